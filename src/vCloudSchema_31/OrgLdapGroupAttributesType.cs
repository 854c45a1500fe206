namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class OrgLdapGroupAttributesType : VCloudExtensibleType {
        
        private string objectClassField;
        
        private string objectIdentifierField;
        
        private string groupNameField;
        
        private string membershipField;
        
        private string membershipIdentifierField;
        
        private string backLinkIdentifierField;
        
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
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        public string Membership {
            get {
                return this.membershipField;
            }
            set {
                this.membershipField = value;
            }
        }
        
        /// <remarks/>
        public string MembershipIdentifier {
            get {
                return this.membershipIdentifierField;
            }
            set {
                this.membershipIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public string BackLinkIdentifier {
            get {
                return this.backLinkIdentifierField;
            }
            set {
                this.backLinkIdentifierField = value;
            }
        }
    }
}
