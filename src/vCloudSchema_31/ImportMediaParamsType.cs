using System.ComponentModel;
namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportMediaParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class ImportMediaParamsType : ParamsType {
        
        private string datastoreMoRefField;
        
        private string sourcePathField;
        
        private ReferenceType vdcField;
        
        private ReferenceType catalogField;
        
        private ReferenceType vdcStorageProfileField;
        
        private bool sourceMoveField;
        
        public ImportMediaParamsType() {
            this.sourceMoveField = false;
        }
        
        public string DatastoreMoRef {
            get {
                return this.datastoreMoRefField;
            }
            set {
                this.datastoreMoRefField = value;
            }
        }
        
        public string SourcePath {
            get {
                return this.sourcePathField;
            }
            set {
                this.sourcePathField = value;
            }
        }
        
        public ReferenceType Vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        public ReferenceType Catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }
        
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool sourceMove {
            get {
                return this.sourceMoveField;
            }
            set {
                this.sourceMoveField = value;
            }
        }
    }
}
