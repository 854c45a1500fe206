using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EmailSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class EmailSettingsType : ResourceType1 {
        
        private string senderEmailAddressField;
        
        private string emailSubjectPrefixField;
        
        private bool alertEmailToAllAdminsField;
        
        private string alertEmailToField;
        
        private SmtpSettingsType smtpSettingsField;
        
        /// <remarks/>
        public string SenderEmailAddress {
            get {
                return this.senderEmailAddressField;
            }
            set {
                this.senderEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string EmailSubjectPrefix {
            get {
                return this.emailSubjectPrefixField;
            }
            set {
                this.emailSubjectPrefixField = value;
            }
        }
        
        /// <remarks/>
        public bool AlertEmailToAllAdmins {
            get {
                return this.alertEmailToAllAdminsField;
            }
            set {
                this.alertEmailToAllAdminsField = value;
            }
        }
        
        /// <remarks/>
        public string AlertEmailTo {
            get {
                return this.alertEmailToField;
            }
            set {
                this.alertEmailToField = value;
            }
        }
        
        /// <remarks/>
        public SmtpSettingsType SmtpSettings {
            get {
                return this.smtpSettingsField;
            }
            set {
                this.smtpSettingsField = value;
            }
        }
    }
}
