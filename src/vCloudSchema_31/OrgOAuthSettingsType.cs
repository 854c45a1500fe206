namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgOAuthSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgOAuthSettingsType : ResourceType1 {
        
        private string issuerIdField;
        
        private OAuthKeyConfigurationsListType oAuthKeyConfigurationsField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string clientIdField;
        
        private string clientSecretField;
        
        private string userAuthorizationEndpointField;
        
        private string accessTokenEndpointField;
        
        private string userInfoEndpointField;
        
        private string scimEndpointField;
        
        private string[] scopeField;
        
        private OIDCAttributeMappingType oIDCAttributeMappingField;
        
        private int maxClockSkewField;
        
        private bool maxClockSkewFieldSpecified;
        
        /// <remarks/>
        public string IssuerId {
            get {
                return this.issuerIdField;
            }
            set {
                this.issuerIdField = value;
            }
        }
        
        /// <remarks/>
        public OAuthKeyConfigurationsListType OAuthKeyConfigurations {
            get {
                return this.oAuthKeyConfigurationsField;
            }
            set {
                this.oAuthKeyConfigurationsField = value;
            }
        }
        
        /// <remarks/>
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string ClientSecret {
            get {
                return this.clientSecretField;
            }
            set {
                this.clientSecretField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string UserAuthorizationEndpoint {
            get {
                return this.userAuthorizationEndpointField;
            }
            set {
                this.userAuthorizationEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string AccessTokenEndpoint {
            get {
                return this.accessTokenEndpointField;
            }
            set {
                this.accessTokenEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string UserInfoEndpoint {
            get {
                return this.userInfoEndpointField;
            }
            set {
                this.userInfoEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ScimEndpoint {
            get {
                return this.scimEndpointField;
            }
            set {
                this.scimEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Scope")]
        public string[] Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public OIDCAttributeMappingType OIDCAttributeMapping {
            get {
                return this.oIDCAttributeMappingField;
            }
            set {
                this.oIDCAttributeMappingField = value;
            }
        }
        
        /// <remarks/>
        public int MaxClockSkew {
            get {
                return this.maxClockSkewField;
            }
            set {
                this.maxClockSkewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxClockSkewSpecified {
            get {
                return this.maxClockSkewFieldSpecified;
            }
            set {
                this.maxClockSkewFieldSpecified = value;
            }
        }
    }
}
