namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class VimObjectRefType {
        private ReferenceType vimServerRefField;

        private string moRefField;

        private string vimObjectTypeField;

        public ReferenceType VimServerRef {
            get {
                return this.vimServerRefField;
            }
            set {
                this.vimServerRefField = value;
            }
        }

        public string MoRef {
            get {
                return this.moRefField;
            }
            set {
                this.moRefField = value;
            }
        }

        public string VimObjectType {
            get {
                return this.vimObjectTypeField;
            }
            set {
                this.vimObjectTypeField = value;
            }
        }
    }
}
