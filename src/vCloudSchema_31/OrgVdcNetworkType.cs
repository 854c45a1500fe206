namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcNetwork", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgVdcNetworkType : NetworkType {
        private string providerInfoField;

        private ReferenceType edgeGatewayField;

        private GatewayFeaturesType serviceConfigField;

        private bool isSharedField;

        private bool isSharedFieldSpecified;

        private VimObjectRefType1 vimPortGroupRefField;

        private int statusField;

        private bool statusFieldSpecified;

        public string ProviderInfo {
            get {
                return this.providerInfoField;
            }
            set {
                this.providerInfoField = value;
            }
        }

        public ReferenceType EdgeGateway {
            get {
                return this.edgeGatewayField;
            }
            set {
                this.edgeGatewayField = value;
            }
        }

        public GatewayFeaturesType ServiceConfig {
            get {
                return this.serviceConfigField;
            }
            set {
                this.serviceConfigField = value;
            }
        }

        public bool IsShared {
            get {
                return this.isSharedField;
            }
            set {
                this.isSharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSharedSpecified {
            get {
                return this.isSharedFieldSpecified;
            }
            set {
                this.isSharedFieldSpecified = value;
            }
        }

        public VimObjectRefType1 VimPortGroupRef {
            get {
                return this.vimPortGroupRefField;
            }
            set {
                this.vimPortGroupRefField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }
}
