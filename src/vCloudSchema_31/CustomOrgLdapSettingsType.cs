namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class CustomOrgLdapSettingsType : VCloudExtensibleType {
        
        private string hostNameField;
        
        private int portField;
        
        private bool isSslField;
        
        private bool isSslFieldSpecified;
        
        private bool isSslAcceptAllField;
        
        private bool isSslAcceptAllFieldSpecified;
        
        private string customTruststoreField;
        
        private string realmField;
        
        private string searchBaseField;
        
        private string userNameField;
        
        private string passwordField;
        
        private string authenticationMechanismField;
        
        private string groupSearchBaseField;
        
        private bool isGroupSearchBaseEnabledField;
        
        private string connectorTypeField;
        
        private OrgLdapUserAttributesType userAttributesField;
        
        private OrgLdapGroupAttributesType groupAttributesField;
        
        private bool useExternalKerberosField;
        
        private bool useExternalKerberosFieldSpecified;
        
        /// <remarks/>
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <remarks/>
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSsl {
            get {
                return this.isSslField;
            }
            set {
                this.isSslField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSslSpecified {
            get {
                return this.isSslFieldSpecified;
            }
            set {
                this.isSslFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsSslAcceptAll {
            get {
                return this.isSslAcceptAllField;
            }
            set {
                this.isSslAcceptAllField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSslAcceptAllSpecified {
            get {
                return this.isSslAcceptAllFieldSpecified;
            }
            set {
                this.isSslAcceptAllFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CustomTruststore {
            get {
                return this.customTruststoreField;
            }
            set {
                this.customTruststoreField = value;
            }
        }
        
        /// <remarks/>
        public string Realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public string SearchBase {
            get {
                return this.searchBaseField;
            }
            set {
                this.searchBaseField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string AuthenticationMechanism {
            get {
                return this.authenticationMechanismField;
            }
            set {
                this.authenticationMechanismField = value;
            }
        }
        
        /// <remarks/>
        public string GroupSearchBase {
            get {
                return this.groupSearchBaseField;
            }
            set {
                this.groupSearchBaseField = value;
            }
        }
        
        /// <remarks/>
        public bool IsGroupSearchBaseEnabled {
            get {
                return this.isGroupSearchBaseEnabledField;
            }
            set {
                this.isGroupSearchBaseEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string ConnectorType {
            get {
                return this.connectorTypeField;
            }
            set {
                this.connectorTypeField = value;
            }
        }
        
        /// <remarks/>
        public OrgLdapUserAttributesType UserAttributes {
            get {
                return this.userAttributesField;
            }
            set {
                this.userAttributesField = value;
            }
        }
        
        /// <remarks/>
        public OrgLdapGroupAttributesType GroupAttributes {
            get {
                return this.groupAttributesField;
            }
            set {
                this.groupAttributesField = value;
            }
        }
        
        /// <remarks/>
        public bool UseExternalKerberos {
            get {
                return this.useExternalKerberosField;
            }
            set {
                this.useExternalKerberosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseExternalKerberosSpecified {
            get {
                return this.useExternalKerberosFieldSpecified;
            }
            set {
                this.useExternalKerberosFieldSpecified = value;
            }
        }
    }
}
