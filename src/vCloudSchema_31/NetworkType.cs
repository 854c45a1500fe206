namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMWExternalNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgVdcNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgNetworkType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class NetworkType : EntityType {
        private NetworkConfigurationType configurationField;

        public NetworkConfigurationType Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
    }
}
