namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmObjectRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostObjectRefType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VimObjectRefType", Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    public partial class VimObjectRefType1 {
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
