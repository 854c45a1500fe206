namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgNetwork", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgNetworkType : NetworkType {
        private ReferenceType networkPoolField;

        private IpAddressesType allowedExternalIpAddressesField;

        public ReferenceType NetworkPool {
            get {
                return this.networkPoolField;
            }
            set {
                this.networkPoolField = value;
            }
        }

        public IpAddressesType AllowedExternalIpAddresses {
            get {
                return this.allowedExternalIpAddressesField;
            }
            set {
                this.allowedExternalIpAddressesField = value;
            }
        }
    }
}
