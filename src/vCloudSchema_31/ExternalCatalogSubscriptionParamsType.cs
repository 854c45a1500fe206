namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ExternalCatalogSubscriptionParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class ExternalCatalogSubscriptionParamsType : VCloudExtensibleType {
        private bool subscribeToExternalFeedsField;

        private bool subscribeToExternalFeedsFieldSpecified;

        private string locationField;

        private string passwordField;

        private string expectedSslThumbprintField;

        private bool localCopyField;

        private bool localCopyFieldSpecified;

        private string libraryIdField;

        public bool SubscribeToExternalFeeds {
            get {
                return this.subscribeToExternalFeedsField;
            }
            set {
                this.subscribeToExternalFeedsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribeToExternalFeedsSpecified {
            get {
                return this.subscribeToExternalFeedsFieldSpecified;
            }
            set {
                this.subscribeToExternalFeedsFieldSpecified = value;
            }
        }

        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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

        public string ExpectedSslThumbprint {
            get {
                return this.expectedSslThumbprintField;
            }
            set {
                this.expectedSslThumbprintField = value;
            }
        }

        public bool LocalCopy {
            get {
                return this.localCopyField;
            }
            set {
                this.localCopyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalCopySpecified {
            get {
                return this.localCopyFieldSpecified;
            }
            set {
                this.localCopyFieldSpecified = value;
            }
        }

        public string LibraryId {
            get {
                return this.libraryIdField;
            }
            set {
                this.libraryIdField = value;
            }
        }
    }
}
