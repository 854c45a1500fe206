namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class SamlSPKeyAndCertificateChainType : ResourceType1 {
        
        private string keyField;
        
        private string certificateChainField;
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string CertificateChain {
            get {
                return this.certificateChainField;
            }
            set {
                this.certificateChainField = value;
            }
        }
    }
}
