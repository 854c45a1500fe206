namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ExternalNetwork", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class ExternalNetworkType : NetworkType {
        private string providerInfoField;

        private string networkBackingInfoField;

        public string ProviderInfo {
            get {
                return this.providerInfoField;
            }
            set {
                this.providerInfoField = value;
            }
        }

        public string NetworkBackingInfo {
            get {
                return this.networkBackingInfoField;
            }
            set {
                this.networkBackingInfoField = value;
            }
        }
    }
}
