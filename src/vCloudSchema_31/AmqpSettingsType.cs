using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class AmqpSettingsType : ResourceType1 {
        
        private string amqpHostField;
        
        private int amqpPortField;
        
        private string amqpUsernameField;
        
        private string amqpPasswordField;
        
        private string amqpExchangeField;
        
        private string amqpVHostField;
        
        private bool amqpUseSSLField;
        
        private bool amqpSslAcceptAllField;
        
        private bool amqpSslAcceptAllFieldSpecified;
        
        private string amqpPrefixField;
        
        /// <remarks/>
        public string AmqpHost {
            get {
                return this.amqpHostField;
            }
            set {
                this.amqpHostField = value;
            }
        }
        
        /// <remarks/>
        public int AmqpPort {
            get {
                return this.amqpPortField;
            }
            set {
                this.amqpPortField = value;
            }
        }
        
        /// <remarks/>
        public string AmqpUsername {
            get {
                return this.amqpUsernameField;
            }
            set {
                this.amqpUsernameField = value;
            }
        }
        
        /// <remarks/>
        public string AmqpPassword {
            get {
                return this.amqpPasswordField;
            }
            set {
                this.amqpPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string AmqpExchange {
            get {
                return this.amqpExchangeField;
            }
            set {
                this.amqpExchangeField = value;
            }
        }
        
        /// <remarks/>
        public string AmqpVHost {
            get {
                return this.amqpVHostField;
            }
            set {
                this.amqpVHostField = value;
            }
        }
        
        /// <remarks/>
        public bool AmqpUseSSL {
            get {
                return this.amqpUseSSLField;
            }
            set {
                this.amqpUseSSLField = value;
            }
        }
        
        /// <remarks/>
        public bool AmqpSslAcceptAll {
            get {
                return this.amqpSslAcceptAllField;
            }
            set {
                this.amqpSslAcceptAllField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmqpSslAcceptAllSpecified {
            get {
                return this.amqpSslAcceptAllFieldSpecified;
            }
            set {
                this.amqpSslAcceptAllFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AmqpPrefix {
            get {
                return this.amqpPrefixField;
            }
            set {
                this.amqpPrefixField = value;
            }
        }
    }
}
