namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgFederationSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgFederationSettingsType : ResourceType1 {
        
        private string sAMLMetadataField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private System.DateTime certificateExpirationField;
        
        private bool certificateExpirationFieldSpecified;
        
        private string samlSPEntityIdField;
        
        private string roleAttributeNameField;
        
        private SamlAttributeMappingType samlAttributeMappingField;
        
        private SamlSPKeyAndCertificateChainType samlSPKeyAndCertificateChainField;
        
        /// <remarks/>
        public string SAMLMetadata {
            get {
                return this.sAMLMetadataField;
            }
            set {
                this.sAMLMetadataField = value;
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
        public System.DateTime CertificateExpiration {
            get {
                return this.certificateExpirationField;
            }
            set {
                this.certificateExpirationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CertificateExpirationSpecified {
            get {
                return this.certificateExpirationFieldSpecified;
            }
            set {
                this.certificateExpirationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string SamlSPEntityId {
            get {
                return this.samlSPEntityIdField;
            }
            set {
                this.samlSPEntityIdField = value;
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
        
        /// <remarks/>
        public SamlAttributeMappingType SamlAttributeMapping {
            get {
                return this.samlAttributeMappingField;
            }
            set {
                this.samlAttributeMappingField = value;
            }
        }
        
        /// <remarks/>
        public SamlSPKeyAndCertificateChainType SamlSPKeyAndCertificateChain {
            get {
                return this.samlSPKeyAndCertificateChainField;
            }
            set {
                this.samlSPKeyAndCertificateChainField = value;
            }
        }
    }
}
