using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("License", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class LicenseType : ResourceType1 {
        
        private string serialNumberField;
        
        private int licensedVMCountField;
        
        private bool licensedVMCountFieldSpecified;
        
        private System.DateTime expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private bool validSerialField;
        
        private bool validSerialFieldSpecified;
        
        private bool expiredField;
        
        private bool expiredFieldSpecified;
        
        private bool persistedField;
        
        private bool persistedFieldSpecified;
        
        private bool publishingToRemoteSitesFeatureField;
        
        private bool publishingToRemoteSitesFeatureFieldSpecified;
        
        private bool subscribingToRemoteSitesFeatureField;
        
        private bool subscribingToRemoteSitesFeatureFieldSpecified;
        
        private LicenseMetricsInfoType licenseMetricsInfoField;
        
        /// <remarks/>
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        public int LicensedVMCount {
            get {
                return this.licensedVMCountField;
            }
            set {
                this.licensedVMCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicensedVMCountSpecified {
            get {
                return this.licensedVMCountFieldSpecified;
            }
            set {
                this.licensedVMCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ValidSerial {
            get {
                return this.validSerialField;
            }
            set {
                this.validSerialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidSerialSpecified {
            get {
                return this.validSerialFieldSpecified;
            }
            set {
                this.validSerialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool Expired {
            get {
                return this.expiredField;
            }
            set {
                this.expiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiredSpecified {
            get {
                return this.expiredFieldSpecified;
            }
            set {
                this.expiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool Persisted {
            get {
                return this.persistedField;
            }
            set {
                this.persistedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistedSpecified {
            get {
                return this.persistedFieldSpecified;
            }
            set {
                this.persistedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PublishingToRemoteSitesFeature {
            get {
                return this.publishingToRemoteSitesFeatureField;
            }
            set {
                this.publishingToRemoteSitesFeatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishingToRemoteSitesFeatureSpecified {
            get {
                return this.publishingToRemoteSitesFeatureFieldSpecified;
            }
            set {
                this.publishingToRemoteSitesFeatureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SubscribingToRemoteSitesFeature {
            get {
                return this.subscribingToRemoteSitesFeatureField;
            }
            set {
                this.subscribingToRemoteSitesFeatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribingToRemoteSitesFeatureSpecified {
            get {
                return this.subscribingToRemoteSitesFeatureFieldSpecified;
            }
            set {
                this.subscribingToRemoteSitesFeatureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LicenseMetricsInfoType LicenseMetricsInfo {
            get {
                return this.licenseMetricsInfoField;
            }
            set {
                this.licenseMetricsInfoField = value;
            }
        }
    }
}
