using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    public partial class SmtpSettingsType : ResourceType1 {
        
        private bool useAuthenticationField;
        
        private string smtpServerNameField;
        
        private int smtpServerPortField;
        
        private bool smtpServerPortFieldSpecified;
        
        private bool sslField;
        
        private bool sslFieldSpecified;
        
        private SmtpSecureModeType smtpSecureModeField;
        
        private bool smtpSecureModeFieldSpecified;
        
        private string sslTrustStoreField;
        
        private string userNameField;
        
        private string passwordField;
        
        /// <remarks/>
        public bool UseAuthentication {
            get {
                return this.useAuthenticationField;
            }
            set {
                this.useAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public string SmtpServerName {
            get {
                return this.smtpServerNameField;
            }
            set {
                this.smtpServerNameField = value;
            }
        }
        
        /// <remarks/>
        public int SmtpServerPort {
            get {
                return this.smtpServerPortField;
            }
            set {
                this.smtpServerPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmtpServerPortSpecified {
            get {
                return this.smtpServerPortFieldSpecified;
            }
            set {
                this.smtpServerPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ssl {
            get {
                return this.sslField;
            }
            set {
                this.sslField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sslSpecified {
            get {
                return this.sslFieldSpecified;
            }
            set {
                this.sslFieldSpecified = value;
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
    }
}
