namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OAuthKeyConfigurations", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OAuthKeyConfigurationsListType : ResourceType1 {
        
        private OAuthKeyConfigurationType[] oAuthKeyConfigurationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OAuthKeyConfiguration")]
        public OAuthKeyConfigurationType[] OAuthKeyConfiguration {
            get {
                return this.oAuthKeyConfigurationField;
            }
            set {
                this.oAuthKeyConfigurationField = value;
            }
        }
    }
}
