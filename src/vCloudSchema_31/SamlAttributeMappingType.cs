namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SamlAttributeMapping", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class SamlAttributeMappingType : ResourceType1 {
        
        private string emailAttributeNameField;
        
        private string userNameAttributeNameField;
        
        private string firstNameAttributeNameField;
        
        private string surnameAttributeNameField;
        
        private string fullNameAttributeNameField;
        
        private string groupAttributeNameField;
        
        private string roleAttributeNameField;
        
        /// <remarks/>
        public string EmailAttributeName {
            get {
                return this.emailAttributeNameField;
            }
            set {
                this.emailAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string UserNameAttributeName {
            get {
                return this.userNameAttributeNameField;
            }
            set {
                this.userNameAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string FirstNameAttributeName {
            get {
                return this.firstNameAttributeNameField;
            }
            set {
                this.firstNameAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string SurnameAttributeName {
            get {
                return this.surnameAttributeNameField;
            }
            set {
                this.surnameAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string FullNameAttributeName {
            get {
                return this.fullNameAttributeNameField;
            }
            set {
                this.fullNameAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string GroupAttributeName {
            get {
                return this.groupAttributeNameField;
            }
            set {
                this.groupAttributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string RoleAttributeName {
            get {
                return this.roleAttributeNameField;
            }
            set {
                this.roleAttributeNameField = value;
            }
        }
    }
}
