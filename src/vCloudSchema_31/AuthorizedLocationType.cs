namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AuthorizedLocation", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class AuthorizedLocationType : EntityType {
        private string locationIdField;

        private string locationNameField;

        private string siteNameField;

        private string orgNameField;

        private string restApiEndpointField;

        private string uIEndpointField;

        private bool useMultisiteTokenField;

        private bool useMultisiteTokenFieldSpecified;

        private string authContextField;

        public string LocationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }

        public string LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
            }
        }

        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }

        public string OrgName {
            get {
                return this.orgNameField;
            }
            set {
                this.orgNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string RestApiEndpoint {
            get {
                return this.restApiEndpointField;
            }
            set {
                this.restApiEndpointField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string UIEndpoint {
            get {
                return this.uIEndpointField;
            }
            set {
                this.uIEndpointField = value;
            }
        }

        public bool UseMultisiteToken {
            get {
                return this.useMultisiteTokenField;
            }
            set {
                this.useMultisiteTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseMultisiteTokenSpecified {
            get {
                return this.useMultisiteTokenFieldSpecified;
            }
            set {
                this.useMultisiteTokenFieldSpecified = value;
            }
        }

        public string AuthContext {
            get {
                return this.authContextField;
            }
            set {
                this.authContextField = value;
            }
        }
    }
}
