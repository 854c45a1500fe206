namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVdcRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminVdcRecordType : QueryResultRecordType {
        private string nameField;
        
        private string descriptionField;
        
        private string computeProviderScopeField;
        
        private string networkProviderScopeField;
        
        private bool isEnabledField;

        private bool isEnabledFieldSpecified;

        private long cpuAllocationMhzField;

        private bool cpuAllocationMhzFieldSpecified;

        private long cpuLimitMhzField;

        private bool cpuLimitMhzFieldSpecified;

        private long cpuUsedMhzField;

        private bool cpuUsedMhzFieldSpecified;

        private long memoryAllocationMBField;

        private bool memoryAllocationMBFieldSpecified;

        private long memoryLimitMBField;

        private bool memoryLimitMBFieldSpecified;

        private long memoryUsedMBField;

        private bool memoryUsedMBFieldSpecified;

        private long storageAllocationMBField;

        private bool storageAllocationMBFieldSpecified;

        private long storageLimitMBField;

        private bool storageLimitMBFieldSpecified;

        private long storageUsedMBField;

        private bool storageUsedMBFieldSpecified;
        
        private string providerVdcNameField;
        
        private string providerVdcField;
        
        private string orgNameField;

        private string orgField;
        
        private int numberOfVAppsField;

        private bool numberOfVAppsFieldSpecified;

        private int numberOfUnmanagedVAppsField;

        private bool numberOfUnmanagedVAppsFieldSpecified;

        private int numberOfMediaField;

        private bool numberOfMediaFieldSpecified;

        private int numberOfDisksField;

        private bool numberOfDisksFieldSpecified;

        private int numberOfVAppTemplatesField;

        private bool numberOfVAppTemplatesFieldSpecified;
        
        private bool isSystemVdcField;

        private bool isSystemVdcFieldSpecified;

        private bool isBusyField;

        private bool isBusyFieldSpecified;
        
        private string statusField;
        
        private string networkPoolField;
        
        private int numberOfStorageProfilesField;

        private bool numberOfStorageProfilesFieldSpecified;

        private int numberOfVMsField;

        private bool numberOfVMsFieldSpecified;
        
        private string networkPoolUniversalIdField;
        
        private int numberOfRunningVMsField;

        private bool numberOfRunningVMsFieldSpecified;
        
        private int numberOfDeployedVAppsField;

        private bool numberOfDeployedVAppsFieldSpecified;
        
        private int numberOfDeployedUnmanagedVAppsField;

        private bool numberOfDeployedUnmanagedVAppsFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string computeProviderScope {
            get {
                return this.computeProviderScopeField;
            }
            set {
                this.computeProviderScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string networkProviderScope {
            get {
                return this.networkProviderScopeField;
            }
            set {
                this.networkProviderScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuAllocationMhz {
            get {
                return this.cpuAllocationMhzField;
            }
            set {
                this.cpuAllocationMhzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuAllocationMhzSpecified {
            get {
                return this.cpuAllocationMhzFieldSpecified;
            }
            set {
                this.cpuAllocationMhzFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuLimitMhz {
            get {
                return this.cpuLimitMhzField;
            }
            set {
                this.cpuLimitMhzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLimitMhzSpecified {
            get {
                return this.cpuLimitMhzFieldSpecified;
            }
            set {
                this.cpuLimitMhzFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long cpuUsedMhz {
            get {
                return this.cpuUsedMhzField;
            }
            set {
                this.cpuUsedMhzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuUsedMhzSpecified {
            get {
                return this.cpuUsedMhzFieldSpecified;
            }
            set {
                this.cpuUsedMhzFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryAllocationMB {
            get {
                return this.memoryAllocationMBField;
            }
            set {
                this.memoryAllocationMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryAllocationMBSpecified {
            get {
                return this.memoryAllocationMBFieldSpecified;
            }
            set {
                this.memoryAllocationMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryLimitMB {
            get {
                return this.memoryLimitMBField;
            }
            set {
                this.memoryLimitMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLimitMBSpecified {
            get {
                return this.memoryLimitMBFieldSpecified;
            }
            set {
                this.memoryLimitMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long memoryUsedMB {
            get {
                return this.memoryUsedMBField;
            }
            set {
                this.memoryUsedMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryUsedMBSpecified {
            get {
                return this.memoryUsedMBFieldSpecified;
            }
            set {
                this.memoryUsedMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageAllocationMB {
            get {
                return this.storageAllocationMBField;
            }
            set {
                this.storageAllocationMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageAllocationMBSpecified {
            get {
                return this.storageAllocationMBFieldSpecified;
            }
            set {
                this.storageAllocationMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageLimitMB {
            get {
                return this.storageLimitMBField;
            }
            set {
                this.storageLimitMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageLimitMBSpecified {
            get {
                return this.storageLimitMBFieldSpecified;
            }
            set {
                this.storageLimitMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageUsedMB {
            get {
                return this.storageUsedMBField;
            }
            set {
                this.storageUsedMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified {
            get {
                return this.storageUsedMBFieldSpecified;
            }
            set {
                this.storageUsedMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string providerVdcName {
            get {
                return this.providerVdcNameField;
            }
            set {
                this.providerVdcNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string providerVdc {
            get {
                return this.providerVdcField;
            }
            set {
                this.providerVdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string orgName {
            get {
                return this.orgNameField;
            }
            set {
                this.orgNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVApps {
            get {
                return this.numberOfVAppsField;
            }
            set {
                this.numberOfVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppsSpecified {
            get {
                return this.numberOfVAppsFieldSpecified;
            }
            set {
                this.numberOfVAppsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfUnmanagedVApps {
            get {
                return this.numberOfUnmanagedVAppsField;
            }
            set {
                this.numberOfUnmanagedVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfUnmanagedVAppsSpecified {
            get {
                return this.numberOfUnmanagedVAppsFieldSpecified;
            }
            set {
                this.numberOfUnmanagedVAppsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfMedia {
            get {
                return this.numberOfMediaField;
            }
            set {
                this.numberOfMediaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfMediaSpecified {
            get {
                return this.numberOfMediaFieldSpecified;
            }
            set {
                this.numberOfMediaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfDisks {
            get {
                return this.numberOfDisksField;
            }
            set {
                this.numberOfDisksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDisksSpecified {
            get {
                return this.numberOfDisksFieldSpecified;
            }
            set {
                this.numberOfDisksFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVAppTemplates {
            get {
                return this.numberOfVAppTemplatesField;
            }
            set {
                this.numberOfVAppTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppTemplatesSpecified {
            get {
                return this.numberOfVAppTemplatesFieldSpecified;
            }
            set {
                this.numberOfVAppTemplatesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isSystemVdc {
            get {
                return this.isSystemVdcField;
            }
            set {
                this.isSystemVdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSystemVdcSpecified {
            get {
                return this.isSystemVdcFieldSpecified;
            }
            set {
                this.isSystemVdcFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string networkPool {
            get {
                return this.networkPoolField;
            }
            set {
                this.networkPoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfStorageProfiles {
            get {
                return this.numberOfStorageProfilesField;
            }
            set {
                this.numberOfStorageProfilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStorageProfilesSpecified {
            get {
                return this.numberOfStorageProfilesFieldSpecified;
            }
            set {
                this.numberOfStorageProfilesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVMs {
            get {
                return this.numberOfVMsField;
            }
            set {
                this.numberOfVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVMsSpecified {
            get {
                return this.numberOfVMsFieldSpecified;
            }
            set {
                this.numberOfVMsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string networkPoolUniversalId {
            get {
                return this.networkPoolUniversalIdField;
            }
            set {
                this.networkPoolUniversalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfRunningVMs {
            get {
                return this.numberOfRunningVMsField;
            }
            set {
                this.numberOfRunningVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRunningVMsSpecified {
            get {
                return this.numberOfRunningVMsFieldSpecified;
            }
            set {
                this.numberOfRunningVMsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfDeployedVApps {
            get {
                return this.numberOfDeployedVAppsField;
            }
            set {
                this.numberOfDeployedVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedVAppsSpecified {
            get {
                return this.numberOfDeployedVAppsFieldSpecified;
            }
            set {
                this.numberOfDeployedVAppsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfDeployedUnmanagedVApps {
            get {
                return this.numberOfDeployedUnmanagedVAppsField;
            }
            set {
                this.numberOfDeployedUnmanagedVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedUnmanagedVAppsSpecified {
            get {
                return this.numberOfDeployedUnmanagedVAppsFieldSpecified;
            }
            set {
                this.numberOfDeployedUnmanagedVAppsFieldSpecified = value;
            }
        }
    }
}
