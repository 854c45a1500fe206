namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReservationPoolVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocationVappVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocationPoolVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class VdcTemplateSpecificationType {
        
        private int nicQuotaField;
        
        private int vmQuotaField;
        
        private bool vmQuotaFieldSpecified;
        
        private int provisionedNetworkQuotaField;
        
        private VdcTemplateSpecificationGatewayConfigurationType gatewayConfigurationField;
        
        private VdcStorageProfileType[] storageProfileField;
        
        /// <remarks/>
        public int NicQuota {
            get {
                return this.nicQuotaField;
            }
            set {
                this.nicQuotaField = value;
            }
        }
        
        /// <remarks/>
        public int VmQuota {
            get {
                return this.vmQuotaField;
            }
            set {
                this.vmQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmQuotaSpecified {
            get {
                return this.vmQuotaFieldSpecified;
            }
            set {
                this.vmQuotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int ProvisionedNetworkQuota {
            get {
                return this.provisionedNetworkQuotaField;
            }
            set {
                this.provisionedNetworkQuotaField = value;
            }
        }
        
        /// <remarks/>
        public VdcTemplateSpecificationGatewayConfigurationType GatewayConfiguration {
            get {
                return this.gatewayConfigurationField;
            }
            set {
                this.gatewayConfigurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageProfile")]
        public VdcStorageProfileType[] StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminVdcStorageProfileType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcStorageProfile", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VdcStorageProfileType : EntityType {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string unitsField;
        
        private long limitField;
        
        private bool defaultField;
        
        private VdcStorageProfileIopsSettingsType iopsSettingsField;
        
        private long storageUsedMBField;
        
        private bool storageUsedMBFieldSpecified;
        
        private long iopsAllocatedField;
        
        private bool iopsAllocatedFieldSpecified;
        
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
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        /// <remarks/>
        public long Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        public VdcStorageProfileIopsSettingsType IopsSettings {
            get {
                return this.iopsSettingsField;
            }
            set {
                this.iopsSettingsField = value;
            }
        }
        
        /// <remarks/>
        public long StorageUsedMB {
            get {
                return this.storageUsedMBField;
            }
            set {
                this.storageUsedMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageUsedMBSpecified {
            get {
                return this.storageUsedMBFieldSpecified;
            }
            set {
                this.storageUsedMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long IopsAllocated {
            get {
                return this.iopsAllocatedField;
            }
            set {
                this.iopsAllocatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IopsAllocatedSpecified {
            get {
                return this.iopsAllocatedFieldSpecified;
            }
            set {
                this.iopsAllocatedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class VdcStorageProfileIopsSettingsType {
        
        private bool enabledField;
        
        private long diskIopsMaxField;
        
        private long diskIopsDefaultField;
        
        private long storageProfileIopsLimitField;
        
        private bool storageProfileIopsLimitFieldSpecified;
        
        private long diskIopsPerGbMaxField;
        
        private bool diskIopsPerGbMaxFieldSpecified;
        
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
        public long DiskIopsMax {
            get {
                return this.diskIopsMaxField;
            }
            set {
                this.diskIopsMaxField = value;
            }
        }
        
        /// <remarks/>
        public long DiskIopsDefault {
            get {
                return this.diskIopsDefaultField;
            }
            set {
                this.diskIopsDefaultField = value;
            }
        }
        
        /// <remarks/>
        public long StorageProfileIopsLimit {
            get {
                return this.storageProfileIopsLimitField;
            }
            set {
                this.storageProfileIopsLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageProfileIopsLimitSpecified {
            get {
                return this.storageProfileIopsLimitFieldSpecified;
            }
            set {
                this.storageProfileIopsLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long DiskIopsPerGbMax {
            get {
                return this.diskIopsPerGbMaxField;
            }
            set {
                this.diskIopsPerGbMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiskIopsPerGbMaxSpecified {
            get {
                return this.diskIopsPerGbMaxFieldSpecified;
            }
            set {
                this.diskIopsPerGbMaxFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVdcStorageProfile", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class AdminVdcStorageProfileType : VdcStorageProfileType {
        
        private ReferenceType providerVdcStorageProfileField;
        
        /// <remarks/>
        public ReferenceType ProviderVdcStorageProfile {
            get {
                return this.providerVdcStorageProfileField;
            }
            set {
                this.providerVdcStorageProfileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ReservationPoolVdcTemplateSpecificationType : VdcTemplateSpecificationType {
        
        private long cpuAllocationMhzField;
        
        private bool cpuAllocationMhzFieldSpecified;
        
        private long memoryAllocationMBField;
        
        private bool memoryAllocationMBFieldSpecified;
        
        /// <remarks/>
        public long CpuAllocationMhz {
            get {
                return this.cpuAllocationMhzField;
            }
            set {
                this.cpuAllocationMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get {
                return this.cpuAllocationMhzFieldSpecified;
            }
            set {
                this.cpuAllocationMhzFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long MemoryAllocationMB {
            get {
                return this.memoryAllocationMBField;
            }
            set {
                this.memoryAllocationMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get {
                return this.memoryAllocationMBFieldSpecified;
            }
            set {
                this.memoryAllocationMBFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class AllocationVappVdcTemplateSpecificationType : VdcTemplateSpecificationType {
        
        private long cpuAllocationMhzField;
        
        private bool cpuAllocationMhzFieldSpecified;
        
        private long cpuLimitMhzPerVcpuField;
        
        private bool cpuLimitMhzPerVcpuFieldSpecified;
        
        private long memoryAllocationMBField;
        
        private bool memoryAllocationMBFieldSpecified;
        
        private long cpuGuaranteedPercentageField;
        
        private bool cpuGuaranteedPercentageFieldSpecified;
        
        private long memoryGuaranteedPercentageField;
        
        private bool memoryGuaranteedPercentageFieldSpecified;
        
        /// <remarks/>
        public long CpuAllocationMhz {
            get {
                return this.cpuAllocationMhzField;
            }
            set {
                this.cpuAllocationMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get {
                return this.cpuAllocationMhzFieldSpecified;
            }
            set {
                this.cpuAllocationMhzFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CpuLimitMhzPerVcpu {
            get {
                return this.cpuLimitMhzPerVcpuField;
            }
            set {
                this.cpuLimitMhzPerVcpuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuLimitMhzPerVcpuSpecified {
            get {
                return this.cpuLimitMhzPerVcpuFieldSpecified;
            }
            set {
                this.cpuLimitMhzPerVcpuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long MemoryAllocationMB {
            get {
                return this.memoryAllocationMBField;
            }
            set {
                this.memoryAllocationMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get {
                return this.memoryAllocationMBFieldSpecified;
            }
            set {
                this.memoryAllocationMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CpuGuaranteedPercentage {
            get {
                return this.cpuGuaranteedPercentageField;
            }
            set {
                this.cpuGuaranteedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get {
                return this.cpuGuaranteedPercentageFieldSpecified;
            }
            set {
                this.cpuGuaranteedPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long MemoryGuaranteedPercentage {
            get {
                return this.memoryGuaranteedPercentageField;
            }
            set {
                this.memoryGuaranteedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryGuaranteedPercentageSpecified {
            get {
                return this.memoryGuaranteedPercentageFieldSpecified;
            }
            set {
                this.memoryGuaranteedPercentageFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class AllocationPoolVdcTemplateSpecificationType : VdcTemplateSpecificationType {
        
        private long cpuAllocationMhzField;
        
        private bool cpuAllocationMhzFieldSpecified;
        
        private long memoryAllocationMBField;
        
        private bool memoryAllocationMBFieldSpecified;
        
        private long cpuGuaranteedPercentageField;
        
        private bool cpuGuaranteedPercentageFieldSpecified;
        
        private long vCpuInMhzField;
        
        private bool vCpuInMhzFieldSpecified;
        
        private long memoryGuaranteedPercentageField;
        
        private bool memoryGuaranteedPercentageFieldSpecified;
        
        /// <remarks/>
        public long CpuAllocationMhz {
            get {
                return this.cpuAllocationMhzField;
            }
            set {
                this.cpuAllocationMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get {
                return this.cpuAllocationMhzFieldSpecified;
            }
            set {
                this.cpuAllocationMhzFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long MemoryAllocationMB {
            get {
                return this.memoryAllocationMBField;
            }
            set {
                this.memoryAllocationMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get {
                return this.memoryAllocationMBFieldSpecified;
            }
            set {
                this.memoryAllocationMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CpuGuaranteedPercentage {
            get {
                return this.cpuGuaranteedPercentageField;
            }
            set {
                this.cpuGuaranteedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get {
                return this.cpuGuaranteedPercentageFieldSpecified;
            }
            set {
                this.cpuGuaranteedPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long VCpuInMhz {
            get {
                return this.vCpuInMhzField;
            }
            set {
                this.vCpuInMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified {
            get {
                return this.vCpuInMhzFieldSpecified;
            }
            set {
                this.vCpuInMhzFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long MemoryGuaranteedPercentage {
            get {
                return this.memoryGuaranteedPercentageField;
            }
            set {
                this.memoryGuaranteedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryGuaranteedPercentageSpecified {
            get {
                return this.memoryGuaranteedPercentageFieldSpecified;
            }
            set {
                this.memoryGuaranteedPercentageFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminOrgType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Org", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgType : EntityType {
        
        private string fullNameField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        /// <remarks/>
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminOrg", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class AdminOrgType : OrgType {
        
        private OrgSettingsType settingsField;
        
        private UsersListType usersField;
        
        private GroupsListType groupsField;
        
        private CatalogsListType catalogsField;
        
        private VdcsType vdcsField;
        
        private VdcTemplatesType vdcTemplatesField;
        
        private NetworksType networksField;
        
        private OrgAssociationsType orgAssociationsField;
        
        private OrganizationRightsType rightReferencesField;
        
        private OrganizationRolesType roleReferencesField;
        
        private RoleReferencesType roleTemplateReferencesField;
        
        /// <remarks/>
        public OrgSettingsType Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        public UsersListType Users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
            }
        }
        
        /// <remarks/>
        public GroupsListType Groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }
        
        /// <remarks/>
        public CatalogsListType Catalogs {
            get {
                return this.catalogsField;
            }
            set {
                this.catalogsField = value;
            }
        }
        
        /// <remarks/>
        public VdcsType Vdcs {
            get {
                return this.vdcsField;
            }
            set {
                this.vdcsField = value;
            }
        }
        
        /// <remarks/>
        public VdcTemplatesType VdcTemplates {
            get {
                return this.vdcTemplatesField;
            }
            set {
                this.vdcTemplatesField = value;
            }
        }
        
        /// <remarks/>
        public NetworksType Networks {
            get {
                return this.networksField;
            }
            set {
                this.networksField = value;
            }
        }
        
        /// <remarks/>
        public OrgAssociationsType OrgAssociations {
            get {
                return this.orgAssociationsField;
            }
            set {
                this.orgAssociationsField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationRightsType RightReferences {
            get {
                return this.rightReferencesField;
            }
            set {
                this.rightReferencesField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationRolesType RoleReferences {
            get {
                return this.roleReferencesField;
            }
            set {
                this.roleReferencesField = value;
            }
        }
        
        /// <remarks/>
        public RoleReferencesType RoleTemplateReferences {
            get {
                return this.roleTemplateReferencesField;
            }
            set {
                this.roleTemplateReferencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgSettingsType : ResourceType1 {
        
        private OrgGeneralSettingsType orgGeneralSettingsField;
        
        private OrgLeaseSettingsType vAppLeaseSettingsField;
        
        private OrgVAppTemplateLeaseSettingsType vAppTemplateLeaseSettingsField;
        
        private OrgLdapSettingsType orgLdapSettingsField;
        
        private OrgEmailSettingsType orgEmailSettingsField;
        
        private OrgPasswordPolicySettingsType orgPasswordPolicySettingsField;
        
        private OrgOperationLimitsSettingsType orgOperationLimitsSettingsField;
        
        private OrgFederationSettingsType orgFederationSettingsField;
        
        private OrgOAuthSettingsType orgOAuthSettingsField;
        
        /// <remarks/>
        public OrgGeneralSettingsType OrgGeneralSettings {
            get {
                return this.orgGeneralSettingsField;
            }
            set {
                this.orgGeneralSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgLeaseSettingsType VAppLeaseSettings {
            get {
                return this.vAppLeaseSettingsField;
            }
            set {
                this.vAppLeaseSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgVAppTemplateLeaseSettingsType VAppTemplateLeaseSettings {
            get {
                return this.vAppTemplateLeaseSettingsField;
            }
            set {
                this.vAppTemplateLeaseSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgLdapSettingsType OrgLdapSettings {
            get {
                return this.orgLdapSettingsField;
            }
            set {
                this.orgLdapSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgEmailSettingsType OrgEmailSettings {
            get {
                return this.orgEmailSettingsField;
            }
            set {
                this.orgEmailSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgPasswordPolicySettingsType OrgPasswordPolicySettings {
            get {
                return this.orgPasswordPolicySettingsField;
            }
            set {
                this.orgPasswordPolicySettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgOperationLimitsSettingsType OrgOperationLimitsSettings {
            get {
                return this.orgOperationLimitsSettingsField;
            }
            set {
                this.orgOperationLimitsSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgFederationSettingsType OrgFederationSettings {
            get {
                return this.orgFederationSettingsField;
            }
            set {
                this.orgFederationSettingsField = value;
            }
        }
        
        /// <remarks/>
        public OrgOAuthSettingsType OrgOAuthSettings {
            get {
                return this.orgOAuthSettingsField;
            }
            set {
                this.orgOAuthSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GeneralOrgSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgGeneralSettingsType : ResourceType1 {
        
        private bool canPublishCatalogsField;
        
        private bool canPublishCatalogsFieldSpecified;
        
        private bool canPublishExternallyField;
        
        private bool canPublishExternallyFieldSpecified;
        
        private bool canSubscribeField;
        
        private bool canSubscribeFieldSpecified;
        
        private int deployedVMQuotaField;
        
        private bool deployedVMQuotaFieldSpecified;
        
        private int storedVmQuotaField;
        
        private bool storedVmQuotaFieldSpecified;
        
        private bool useServerBootSequenceField;
        
        private bool useServerBootSequenceFieldSpecified;
        
        private int delayAfterPowerOnSecondsField;
        
        private bool delayAfterPowerOnSecondsFieldSpecified;
        
        private int vdcQuotaField;
        
        private bool vdcQuotaFieldSpecified;
        
        private bool vmDiscoveryEnabledField;
        
        private bool vmDiscoveryEnabledFieldSpecified;
        
        /// <remarks/>
        public bool CanPublishCatalogs {
            get {
                return this.canPublishCatalogsField;
            }
            set {
                this.canPublishCatalogsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanPublishCatalogsSpecified {
            get {
                return this.canPublishCatalogsFieldSpecified;
            }
            set {
                this.canPublishCatalogsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool CanPublishExternally {
            get {
                return this.canPublishExternallyField;
            }
            set {
                this.canPublishExternallyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanPublishExternallySpecified {
            get {
                return this.canPublishExternallyFieldSpecified;
            }
            set {
                this.canPublishExternallyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool CanSubscribe {
            get {
                return this.canSubscribeField;
            }
            set {
                this.canSubscribeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanSubscribeSpecified {
            get {
                return this.canSubscribeFieldSpecified;
            }
            set {
                this.canSubscribeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int DeployedVMQuota {
            get {
                return this.deployedVMQuotaField;
            }
            set {
                this.deployedVMQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeployedVMQuotaSpecified {
            get {
                return this.deployedVMQuotaFieldSpecified;
            }
            set {
                this.deployedVMQuotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StoredVmQuota {
            get {
                return this.storedVmQuotaField;
            }
            set {
                this.storedVmQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredVmQuotaSpecified {
            get {
                return this.storedVmQuotaFieldSpecified;
            }
            set {
                this.storedVmQuotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool UseServerBootSequence {
            get {
                return this.useServerBootSequenceField;
            }
            set {
                this.useServerBootSequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseServerBootSequenceSpecified {
            get {
                return this.useServerBootSequenceFieldSpecified;
            }
            set {
                this.useServerBootSequenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int DelayAfterPowerOnSeconds {
            get {
                return this.delayAfterPowerOnSecondsField;
            }
            set {
                this.delayAfterPowerOnSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelayAfterPowerOnSecondsSpecified {
            get {
                return this.delayAfterPowerOnSecondsFieldSpecified;
            }
            set {
                this.delayAfterPowerOnSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int VdcQuota {
            get {
                return this.vdcQuotaField;
            }
            set {
                this.vdcQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcQuotaSpecified {
            get {
                return this.vdcQuotaFieldSpecified;
            }
            set {
                this.vdcQuotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VmDiscoveryEnabled {
            get {
                return this.vmDiscoveryEnabledField;
            }
            set {
                this.vmDiscoveryEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmDiscoveryEnabledSpecified {
            get {
                return this.vmDiscoveryEnabledFieldSpecified;
            }
            set {
                this.vmDiscoveryEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppLeaseSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgLeaseSettingsType : ResourceType1 {
        
        private bool deleteOnStorageLeaseExpirationField;
        
        private bool deleteOnStorageLeaseExpirationFieldSpecified;
        
        private int deploymentLeaseSecondsField;
        
        private bool deploymentLeaseSecondsFieldSpecified;
        
        private int storageLeaseSecondsField;
        
        private bool storageLeaseSecondsFieldSpecified;
        
        private bool powerOffOnRuntimeLeaseExpirationField;
        
        private bool powerOffOnRuntimeLeaseExpirationFieldSpecified;
        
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
        public int DeploymentLeaseSeconds {
            get {
                return this.deploymentLeaseSecondsField;
            }
            set {
                this.deploymentLeaseSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeploymentLeaseSecondsSpecified {
            get {
                return this.deploymentLeaseSecondsFieldSpecified;
            }
            set {
                this.deploymentLeaseSecondsFieldSpecified = value;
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
        
        /// <remarks/>
        public bool PowerOffOnRuntimeLeaseExpiration {
            get {
                return this.powerOffOnRuntimeLeaseExpirationField;
            }
            set {
                this.powerOffOnRuntimeLeaseExpirationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerOffOnRuntimeLeaseExpirationSpecified {
            get {
                return this.powerOffOnRuntimeLeaseExpirationFieldSpecified;
            }
            set {
                this.powerOffOnRuntimeLeaseExpirationFieldSpecified = value;
            }
        }
    }
}
