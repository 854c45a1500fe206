namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgEmailSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgEmailSettingsType : ResourceType1 {
        
        private bool isDefaultSmtpServerField;
        
        private bool isDefaultOrgEmailField;
        
        private string fromEmailAddressField;
        
        private string defaultSubjectPrefixField;
        
        private bool isAlertEmailToAllAdminsField;
        
        private string[] alertEmailToField;
        
        private SmtpServerSettingsType smtpServerSettingsField;
        
        /// <remarks/>
        public bool IsDefaultSmtpServer {
            get {
                return this.isDefaultSmtpServerField;
            }
            set {
                this.isDefaultSmtpServerField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDefaultOrgEmail {
            get {
                return this.isDefaultOrgEmailField;
            }
            set {
                this.isDefaultOrgEmailField = value;
            }
        }
        
        /// <remarks/>
        public string FromEmailAddress {
            get {
                return this.fromEmailAddressField;
            }
            set {
                this.fromEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultSubjectPrefix {
            get {
                return this.defaultSubjectPrefixField;
            }
            set {
                this.defaultSubjectPrefixField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAlertEmailToAllAdmins {
            get {
                return this.isAlertEmailToAllAdminsField;
            }
            set {
                this.isAlertEmailToAllAdminsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertEmailTo")]
        public string[] AlertEmailTo {
            get {
                return this.alertEmailToField;
            }
            set {
                this.alertEmailToField = value;
            }
        }
        
        /// <remarks/>
        public SmtpServerSettingsType SmtpServerSettings {
            get {
                return this.smtpServerSettingsField;
            }
            set {
                this.smtpServerSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class SmtpServerSettingsType : VCloudExtensibleType {
        
        private bool isUseAuthenticationField;
        
        private string hostField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string usernameField;
        
        private string passwordField;
        
        private SmtpSecureModeType smtpSecureModeField;
        
        private bool smtpSecureModeFieldSpecified;
        
        private string sslTrustStoreField;
        
        /// <remarks/>
        public bool IsUseAuthentication {
            get {
                return this.isUseAuthenticationField;
            }
            set {
                this.isUseAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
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
        public SmtpSecureModeType SmtpSecureMode {
            get {
                return this.smtpSecureModeField;
            }
            set {
                this.smtpSecureModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmtpSecureModeSpecified {
            get {
                return this.smtpSecureModeFieldSpecified;
            }
            set {
                this.smtpSecureModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SslTrustStore {
            get {
                return this.sslTrustStoreField;
            }
            set {
                this.sslTrustStoreField = value;
            }
        }
    }
}
