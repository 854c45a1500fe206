namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminCatalog", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class AdminCatalogType : CatalogType {
        private CatalogStorageProfilesType catalogStorageProfilesField;

        private ExternalCatalogSubscriptionParamsType externalCatalogSubscriptionParamsField;

        private RemoteUriProbeResultType remoteUriProbeResultField;

        private PublishExternalCatalogParamsType publishExternalCatalogParamsField;

        public CatalogStorageProfilesType CatalogStorageProfiles {
            get {
                return this.catalogStorageProfilesField;
            }
            set {
                this.catalogStorageProfilesField = value;
            }
        }

        public ExternalCatalogSubscriptionParamsType ExternalCatalogSubscriptionParams {
            get {
                return this.externalCatalogSubscriptionParamsField;
            }
            set {
                this.externalCatalogSubscriptionParamsField = value;
            }
        }

        public RemoteUriProbeResultType RemoteUriProbeResult {
            get {
                return this.remoteUriProbeResultField;
            }
            set {
                this.remoteUriProbeResultField = value;
            }
        }

        public PublishExternalCatalogParamsType PublishExternalCatalogParams {
            get {
                return this.publishExternalCatalogParamsField;
            }
            set {
                this.publishExternalCatalogParamsField = value;
            }
        }
    }
}
