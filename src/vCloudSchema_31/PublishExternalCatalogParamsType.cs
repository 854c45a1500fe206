namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("PublishExternalCatalogParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class PublishExternalCatalogParamsType : VCloudExtensibleType {
        private bool isPublishedExternallyField;

        private bool isPublishedExternallyFieldSpecified;

        private string catalogPublishedUrlField;

        private string passwordField;

        private bool isCacheEnabledField;

        private bool isCacheEnabledFieldSpecified;

        private bool preserveIdentityInfoFlagField;

        private bool preserveIdentityInfoFlagFieldSpecified;

        public bool IsPublishedExternally {
            get {
                return this.isPublishedExternallyField;
            }
            set {
                this.isPublishedExternallyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPublishedExternallySpecified {
            get {
                return this.isPublishedExternallyFieldSpecified;
            }
            set {
                this.isPublishedExternallyFieldSpecified = value;
            }
        }

        public string CatalogPublishedUrl {
            get {
                return this.catalogPublishedUrlField;
            }
            set {
                this.catalogPublishedUrlField = value;
            }
        }

        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public bool IsCacheEnabled {
            get {
                return this.isCacheEnabledField;
            }
            set {
                this.isCacheEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCacheEnabledSpecified {
            get {
                return this.isCacheEnabledFieldSpecified;
            }
            set {
                this.isCacheEnabledFieldSpecified = value;
            }
        }

        public bool PreserveIdentityInfoFlag {
            get {
                return this.preserveIdentityInfoFlagField;
            }
            set {
                this.preserveIdentityInfoFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreserveIdentityInfoFlagSpecified {
            get {
                return this.preserveIdentityInfoFlagFieldSpecified;
            }
            set {
                this.preserveIdentityInfoFlagFieldSpecified = value;
            }
        }
    }
}
