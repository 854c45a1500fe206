namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVAppTemplateLeaseSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgVAppTemplateLeaseSettingsType : ResourceType1 {
        
        private bool deleteOnStorageLeaseExpirationField;
        
        private bool deleteOnStorageLeaseExpirationFieldSpecified;
        
        private int storageLeaseSecondsField;
        
        private bool storageLeaseSecondsFieldSpecified;
        
        /// <remarks/>
        public bool DeleteOnStorageLeaseExpiration {
            get {
                return this.deleteOnStorageLeaseExpirationField;
            }
            set {
                this.deleteOnStorageLeaseExpirationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteOnStorageLeaseExpirationSpecified {
            get {
                return this.deleteOnStorageLeaseExpirationFieldSpecified;
            }
            set {
                this.deleteOnStorageLeaseExpirationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StorageLeaseSeconds {
            get {
                return this.storageLeaseSecondsField;
            }
            set {
                this.storageLeaseSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageLeaseSecondsSpecified {
            get {
                return this.storageLeaseSecondsFieldSpecified;
            }
            set {
                this.storageLeaseSecondsFieldSpecified = value;
            }
        }
    }
}
