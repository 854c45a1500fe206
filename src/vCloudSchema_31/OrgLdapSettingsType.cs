namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgLdapSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgLdapSettingsType : ResourceType1 {
        
        private string orgLdapModeField;
        
        private string customUsersOuField;
        
        private CustomOrgLdapSettingsType customOrgLdapSettingsField;
        
        /// <remarks/>
        public string OrgLdapMode {
            get {
                return this.orgLdapModeField;
            }
            set {
                this.orgLdapModeField = value;
            }
        }
        
        /// <remarks/>
        public string CustomUsersOu {
            get {
                return this.customUsersOuField;
            }
            set {
                this.customUsersOuField = value;
            }
        }
        
        /// <remarks/>
        public CustomOrgLdapSettingsType CustomOrgLdapSettings {
            get {
                return this.customOrgLdapSettingsField;
            }
            set {
                this.customOrgLdapSettingsField = value;
            }
        }
    }
}
