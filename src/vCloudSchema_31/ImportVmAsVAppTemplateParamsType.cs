using System.ComponentModel;
namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportVmAsVAppTemplateParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class ImportVmAsVAppTemplateParamsType : ParamsType {
        
        private string vmNameField;
        
        private string vAppScopedLocalIdField;
        
        private string computerNameField;
        
        private string vmMoRefField;
        
        private ReferenceType vdcField;
        
        private ReferenceType vdcStorageProfileField;
        
        private ReferenceType catalogField;
        
        private bool sourceMoveField;
        
        private bool goldMasterField;
        
        public ImportVmAsVAppTemplateParamsType() {
            this.sourceMoveField = false;
            this.goldMasterField = false;
        }
        
        public string VmName {
            get {
                return this.vmNameField;
            }
            set {
                this.vmNameField = value;
            }
        }
        
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }
        
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        public string VmMoRef {
            get {
                return this.vmMoRefField;
            }
            set {
                this.vmMoRefField = value;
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
        
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool goldMaster {
            get {
                return this.goldMasterField;
            }
            set {
                this.goldMasterField = value;
            }
        }
    }
}
