namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class OrgLdapUserAttributesType : VCloudExtensibleType {
        
        private string objectClassField;
        
        private string objectIdentifierField;
        
        private string userNameField;
        
        private string emailField;
        
        private string fullNameField;
        
        private string givenNameField;
        
        private string surnameField;
        
        private string telephoneField;
        
        private string groupMembershipIdentifierField;
        
        private string groupBackLinkIdentifierField;
        
        /// <remarks/>
        public string ObjectClass {
            get {
                return this.objectClassField;
            }
            set {
                this.objectClassField = value;
            }
        }
        
        /// <remarks/>
        public string ObjectIdentifier {
            get {
                return this.objectIdentifierField;
            }
            set {
                this.objectIdentifierField = value;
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
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        /// <remarks/>
        public string Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        /// <remarks/>
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        public string GroupMembershipIdentifier {
            get {
                return this.groupMembershipIdentifierField;
            }
            set {
                this.groupMembershipIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public string GroupBackLinkIdentifier {
            get {
                return this.groupBackLinkIdentifierField;
            }
            set {
                this.groupBackLinkIdentifierField = value;
            }
        }
    }
}
