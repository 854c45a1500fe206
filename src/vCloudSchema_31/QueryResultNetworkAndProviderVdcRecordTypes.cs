namespace vCloudSchema_31 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultNetworkRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string ipScopeIdField;
        
        private string gatewayField;
        
        private string netmaskField;
        
        private int subnetPrefixLengthField;
        
        private bool subnetPrefixLengthFieldSpecified;
        
        private string dns1Field;
        
        private string dns2Field;
        
        private string dnsSuffixField;
        
        private bool isBusyField;
        
        private bool isBusyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ipScopeId {
            get {
                return this.ipScopeIdField;
            }
            set {
                this.ipScopeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultVMWProviderVdcRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private bool isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private int vcpuRatingMhzField;
        
        private bool vcpuRatingMhzFieldSpecified;
        
        private long cpuUsedMhzField;
        
        private bool cpuUsedMhzFieldSpecified;
        
        private long cpuLimitMhzField;
        
        private bool cpuLimitMhzFieldSpecified;
        
        private long cpuAllocationMhzField;
        
        private bool cpuAllocationMhzFieldSpecified;
        
        private long memoryUsedMBField;
        
        private bool memoryUsedMBFieldSpecified;
        
        private long memoryLimitMBField;
        
        private bool memoryLimitMBFieldSpecified;
        
        private long memoryAllocationMBField;
        
        private bool memoryAllocationMBFieldSpecified;
        
        private long storageUsedMBField;
        
        private bool storageUsedMBFieldSpecified;
        
        private long storageLimitMBField;
        
        private bool storageLimitMBFieldSpecified;
        
        private long storageAllocationMBField;
        
        private bool storageAllocationMBFieldSpecified;
        
        private int numberOfDatastoresField;
        
        private bool numberOfDatastoresFieldSpecified;
        
        private int numberOfVdcsField;
        
        private bool numberOfVdcsFieldSpecified;
        
        private bool isBusyField;
        
        private bool isBusyFieldSpecified;
        
        private string statusField;
        
        private int numberOfStorageProfilesField;
        
        private bool numberOfStorageProfilesFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int vcpuRatingMhz {
            get {
                return this.vcpuRatingMhzField;
            }
            set {
                this.vcpuRatingMhzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vcpuRatingMhzSpecified {
            get {
                return this.vcpuRatingMhzFieldSpecified;
            }
            set {
                this.vcpuRatingMhzFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuUsedMhz {
            get {
                return this.cpuUsedMhzField;
            }
            set {
                this.cpuUsedMhzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuUsedMhzSpecified {
            get {
                return this.cpuUsedMhzFieldSpecified;
            }
            set {
                this.cpuUsedMhzFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuLimitMhz {
            get {
                return this.cpuLimitMhzField;
            }
            set {
                this.cpuLimitMhzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLimitMhzSpecified {
            get {
                return this.cpuLimitMhzFieldSpecified;
            }
            set {
                this.cpuLimitMhzFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuAllocationMhz {
            get {
                return this.cpuAllocationMhzField;
            }
            set {
                this.cpuAllocationMhzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuAllocationMhzSpecified {
            get {
                return this.cpuAllocationMhzFieldSpecified;
            }
            set {
                this.cpuAllocationMhzFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryUsedMB {
            get {
                return this.memoryUsedMBField;
            }
            set {
                this.memoryUsedMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryUsedMBSpecified {
            get {
                return this.memoryUsedMBFieldSpecified;
            }
            set {
                this.memoryUsedMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryLimitMB {
            get {
                return this.memoryLimitMBField;
            }
            set {
                this.memoryLimitMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLimitMBSpecified {
            get {
                return this.memoryLimitMBFieldSpecified;
            }
            set {
                this.memoryLimitMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryAllocationMB {
            get {
                return this.memoryAllocationMBField;
            }
            set {
                this.memoryAllocationMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryAllocationMBSpecified {
            get {
                return this.memoryAllocationMBFieldSpecified;
            }
            set {
                this.memoryAllocationMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageUsedMB {
            get {
                return this.storageUsedMBField;
            }
            set {
                this.storageUsedMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified {
            get {
                return this.storageUsedMBFieldSpecified;
            }
            set {
                this.storageUsedMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageLimitMB {
            get {
                return this.storageLimitMBField;
            }
            set {
                this.storageLimitMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageLimitMBSpecified {
            get {
                return this.storageLimitMBFieldSpecified;
            }
            set {
                this.storageLimitMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageAllocationMB {
            get {
                return this.storageAllocationMBField;
            }
            set {
                this.storageAllocationMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageAllocationMBSpecified {
            get {
                return this.storageAllocationMBFieldSpecified;
            }
            set {
                this.storageAllocationMBFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfDatastores {
            get {
                return this.numberOfDatastoresField;
            }
            set {
                this.numberOfDatastoresField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDatastoresSpecified {
            get {
                return this.numberOfDatastoresFieldSpecified;
            }
            set {
                this.numberOfDatastoresFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVdcs {
            get {
                return this.numberOfVdcsField;
            }
            set {
                this.numberOfVdcsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVdcsSpecified {
            get {
                return this.numberOfVdcsFieldSpecified;
            }
            set {
                this.numberOfVdcsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfStorageProfiles {
            get {
                return this.numberOfStorageProfilesField;
            }
            set {
                this.numberOfStorageProfilesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStorageProfilesSpecified {
            get {
                return this.numberOfStorageProfilesFieldSpecified;
            }
            set {
                this.numberOfStorageProfilesFieldSpecified = value;
            }
        }
    }
}
