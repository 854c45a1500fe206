namespace vCloudSchema_31
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("OIDCAttributeMapping", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class OIDCAttributeMappingType : ResourceType1
    {

        private string subjectAttributeNameField;

        private string emailAttributeNameField;

        private string fullNameAttributeNameField;

        private string firstNameAttributeNameField;

        private string lastNameAttributeNameField;

        private string groupsAttributeNameField;

        private string rolesAttributeNameField;

        public string SubjectAttributeName
        {
            get
            {
                return this.subjectAttributeNameField;
            }
            set
            {
                this.subjectAttributeNameField = value;
            }
        }

        public string EmailAttributeName
        {
            get
            {
                return this.emailAttributeNameField;
            }
            set
            {
                this.emailAttributeNameField = value;
            }
        }

        public string FullNameAttributeName
        {
            get
            {
                return this.fullNameAttributeNameField;
            }
            set
            {
                this.fullNameAttributeNameField = value;
            }
        }

        public string FirstNameAttributeName
        {
            get
            {
                return this.firstNameAttributeNameField;
            }
            set
            {
                this.firstNameAttributeNameField = value;
            }
        }

        public string LastNameAttributeName
        {
            get
            {
                return this.lastNameAttributeNameField;
            }
            set
            {
                this.lastNameAttributeNameField = value;
            }
        }

        public string GroupsAttributeName
        {
            get
            {
                return this.groupsAttributeNameField;
            }
            set
            {
                this.groupsAttributeNameField = value;
            }
        }

        public string RolesAttributeName
        {
            get
            {
                return this.rolesAttributeNameField;
            }
            set
            {
                this.rolesAttributeNameField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class CatalogsListType : VCloudExtensibleType
    {

        private ReferenceType[] catalogReferenceField;

        [XmlElementAttribute("CatalogReference")]
        public ReferenceType[] CatalogReference
        {
            get
            {
                return this.catalogReferenceField;
            }
            set
            {
                this.catalogReferenceField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("VdcTemplates", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class VdcTemplatesType : ResourceType1
    {

        private VdcTemplateType[] vdcTemplateField;

        [XmlElementAttribute("VdcTemplate")]
        public VdcTemplateType[] VdcTemplate
        {
            get
            {
                return this.vdcTemplateField;
            }
            set
            {
                this.vdcTemplateField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("OrgAssociations", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class OrgAssociationsType : ResourceType1
    {

        private OrgAssociationType[] orgAssociationMemberField;

        [XmlElementAttribute("OrgAssociationMember")]
        public OrgAssociationType[] OrgAssociationMember
        {
            get
            {
                return this.orgAssociationMemberField;
            }
            set
            {
                this.orgAssociationMemberField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("OrgAssociationMember", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class OrgAssociationType : ResourceType1
    {

        private string siteIdField;

        private string orgIdField;

        private string siteNameField;

        private string orgNameField;

        private string orgPublicKeyField;

        private string statusField;

        public string SiteId
        {
            get
            {
                return this.siteIdField;
            }
            set
            {
                this.siteIdField = value;
            }
        }

        public string OrgId
        {
            get
            {
                return this.orgIdField;
            }
            set
            {
                this.orgIdField = value;
            }
        }

        public string SiteName
        {
            get
            {
                return this.siteNameField;
            }
            set
            {
                this.siteNameField = value;
            }
        }

        public string OrgName
        {
            get
            {
                return this.orgNameField;
            }
            set
            {
                this.orgNameField = value;
            }
        }

        public string OrgPublicKey
        {
            get
            {
                return this.orgPublicKeyField;
            }
            set
            {
                this.orgPublicKeyField = value;
            }
        }

        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("OrgRights", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class OrganizationRightsType : ResourceType1
    {

        private ReferenceType[] rightReferenceField;

        [XmlElementAttribute("RightReference")]
        public ReferenceType[] RightReference
        {
            get
            {
                return this.rightReferenceField;
            }
            set
            {
                this.rightReferenceField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("OrgRoles", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class OrganizationRolesType : ResourceType1
    {

        private ReferenceType[] roleReferenceField;

        [XmlElementAttribute("RoleReference")]
        public ReferenceType[] RoleReference
        {
            get
            {
                return this.roleReferenceField;
            }
            set
            {
                this.roleReferenceField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("Vdc", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    [XmlIncludeAttribute(typeof(AdminVdcType))]
    public class VdcType : EntityType
    {

        private string computeProviderScopeField;

        private string networkProviderScopeField;

        private string allocationModelField;

        private CapacityWithUsageType storageCapacityField;

        private ComputeCapacityType computeCapacityField;

        private ResourceEntitiesType resourceEntitiesField;

        private AvailableNetworksType availableNetworksField;

        private CapabilitiesType capabilitiesField;

        private int nicQuotaField;

        private bool nicQuotaFieldSpecified;

        private int networkQuotaField;

        private bool networkQuotaFieldSpecified;

        private int usedNetworkCountField;

        private bool usedNetworkCountFieldSpecified;

        private int vmQuotaField;

        private bool vmQuotaFieldSpecified;

        private bool isEnabledField;

        private bool isEnabledFieldSpecified;

        private VdcStorageProfilesType vdcStorageProfilesField;

        private ReferenceType defaultComputePolicyField;

        private long vCpuInMhz2Field;

        private bool vCpuInMhz2FieldSpecified;

        private int statusField;

        private bool statusFieldSpecified;

        public string ComputeProviderScope
        {
            get
            {
                return this.computeProviderScopeField;
            }
            set
            {
                this.computeProviderScopeField = value;
            }
        }

        public string NetworkProviderScope
        {
            get
            {
                return this.networkProviderScopeField;
            }
            set
            {
                this.networkProviderScopeField = value;
            }
        }

        public string AllocationModel
        {
            get
            {
                return this.allocationModelField;
            }
            set
            {
                this.allocationModelField = value;
            }
        }

        public CapacityWithUsageType StorageCapacity
        {
            get
            {
                return this.storageCapacityField;
            }
            set
            {
                this.storageCapacityField = value;
            }
        }

        public ComputeCapacityType ComputeCapacity
        {
            get
            {
                return this.computeCapacityField;
            }
            set
            {
                this.computeCapacityField = value;
            }
        }

        public ResourceEntitiesType ResourceEntities
        {
            get
            {
                return this.resourceEntitiesField;
            }
            set
            {
                this.resourceEntitiesField = value;
            }
        }

        public AvailableNetworksType AvailableNetworks
        {
            get
            {
                return this.availableNetworksField;
            }
            set
            {
                this.availableNetworksField = value;
            }
        }

        public CapabilitiesType Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public int NicQuota
        {
            get
            {
                return this.nicQuotaField;
            }
            set
            {
                this.nicQuotaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NicQuotaSpecified
        {
            get
            {
                return this.nicQuotaFieldSpecified;
            }
            set
            {
                this.nicQuotaFieldSpecified = value;
            }
        }

        public int NetworkQuota
        {
            get
            {
                return this.networkQuotaField;
            }
            set
            {
                this.networkQuotaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NetworkQuotaSpecified
        {
            get
            {
                return this.networkQuotaFieldSpecified;
            }
            set
            {
                this.networkQuotaFieldSpecified = value;
            }
        }

        public int UsedNetworkCount
        {
            get
            {
                return this.usedNetworkCountField;
            }
            set
            {
                this.usedNetworkCountField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UsedNetworkCountSpecified
        {
            get
            {
                return this.usedNetworkCountFieldSpecified;
            }
            set
            {
                this.usedNetworkCountFieldSpecified = value;
            }
        }

        public int VmQuota
        {
            get
            {
                return this.vmQuotaField;
            }
            set
            {
                this.vmQuotaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool VmQuotaSpecified
        {
            get
            {
                return this.vmQuotaFieldSpecified;
            }
            set
            {
                this.vmQuotaFieldSpecified = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this.isEnabledField;
            }
            set
            {
                this.isEnabledField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified
        {
            get
            {
                return this.isEnabledFieldSpecified;
            }
            set
            {
                this.isEnabledFieldSpecified = value;
            }
        }

        public VdcStorageProfilesType VdcStorageProfiles
        {
            get
            {
                return this.vdcStorageProfilesField;
            }
            set
            {
                this.vdcStorageProfilesField = value;
            }
        }

        public ReferenceType DefaultComputePolicy
        {
            get
            {
                return this.defaultComputePolicyField;
            }
            set
            {
                this.defaultComputePolicyField = value;
            }
        }

        public long VCpuInMhz2
        {
            get
            {
                return this.vCpuInMhz2Field;
            }
            set
            {
                this.vCpuInMhz2Field = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool VCpuInMhz2Specified
        {
            get
            {
                return this.vCpuInMhz2FieldSpecified;
            }
            set
            {
                this.vCpuInMhz2FieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class CapacityWithUsageType : CapacityType
    {

        private long reservedField;

        private bool reservedFieldSpecified;

        private long usedField;

        private bool usedFieldSpecified;

        private long overheadField;

        private bool overheadFieldSpecified;

        public long Reserved
        {
            get
            {
                return this.reservedField;
            }
            set
            {
                this.reservedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ReservedSpecified
        {
            get
            {
                return this.reservedFieldSpecified;
            }
            set
            {
                this.reservedFieldSpecified = value;
            }
        }

        public long Used
        {
            get
            {
                return this.usedField;
            }
            set
            {
                this.usedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UsedSpecified
        {
            get
            {
                return this.usedFieldSpecified;
            }
            set
            {
                this.usedFieldSpecified = value;
            }
        }

        public long Overhead
        {
            get
            {
                return this.overheadField;
            }
            set
            {
                this.overheadField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool OverheadSpecified
        {
            get
            {
                return this.overheadFieldSpecified;
            }
            set
            {
                this.overheadFieldSpecified = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(CapacityWithUsageType))]
    public class CapacityType : VCloudExtensibleType
    {

        private string unitsField;

        private long allocatedField;

        private bool allocatedFieldSpecified;

        private long limitField;

        public string Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        public long Allocated
        {
            get
            {
                return this.allocatedField;
            }
            set
            {
                this.allocatedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AllocatedSpecified
        {
            get
            {
                return this.allocatedFieldSpecified;
            }
            set
            {
                this.allocatedFieldSpecified = value;
            }
        }

        public long Limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class ComputeCapacityType : VCloudExtensibleType
    {

        private CapacityWithUsageType cpuField;

        private CapacityWithUsageType memoryField;

        public CapacityWithUsageType Cpu
        {
            get
            {
                return this.cpuField;
            }
            set
            {
                this.cpuField = value;
            }
        }

        public CapacityWithUsageType Memory
        {
            get
            {
                return this.memoryField;
            }
            set
            {
                this.memoryField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class ResourceEntitiesType : VCloudExtensibleType
    {

        private ResourceReferenceType[] resourceEntityField;

        [XmlElementAttribute("ResourceEntity")]
        public ResourceReferenceType[] ResourceEntity
        {
            get
            {
                return this.resourceEntityField;
            }
            set
            {
                this.resourceEntityField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("VdcStorageProfiles", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class VdcStorageProfilesType : VCloudExtensibleType
    {

        private ReferenceType[] vdcStorageProfileField;

        [XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType[] VdcStorageProfile
        {
            get
            {
                return this.vdcStorageProfileField;
            }
            set
            {
                this.vdcStorageProfileField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("AdminVdc", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class AdminVdcType : VdcType
    {

        private double resourceGuaranteedMemoryField;

        private bool resourceGuaranteedMemoryFieldSpecified;

        private double resourceGuaranteedCpuField;

        private bool resourceGuaranteedCpuFieldSpecified;

        private long vCpuInMhzField;

        private bool vCpuInMhzFieldSpecified;

        private bool isThinProvisionField;

        private bool isThinProvisionFieldSpecified;

        private ReferenceType networkPoolReferenceField;

        private VendorServicesType vendorServicesField;

        private ReferenceType providerVdcReferenceField;

        private VimObjectRefType1[] resourcePoolRefsField;

        private bool usesFastProvisioningField;

        private bool usesFastProvisioningFieldSpecified;

        private bool overCommitAllowedField;

        private bool vmDiscoveryEnabledField;

        private bool vmDiscoveryEnabledFieldSpecified;

        private ReferenceType universalNetworkPoolReferenceField;

        public AdminVdcType()
        {
            this.overCommitAllowedField = true;
        }

        public double ResourceGuaranteedMemory
        {
            get
            {
                return this.resourceGuaranteedMemoryField;
            }
            set
            {
                this.resourceGuaranteedMemoryField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ResourceGuaranteedMemorySpecified
        {
            get
            {
                return this.resourceGuaranteedMemoryFieldSpecified;
            }
            set
            {
                this.resourceGuaranteedMemoryFieldSpecified = value;
            }
        }

        public double ResourceGuaranteedCpu
        {
            get
            {
                return this.resourceGuaranteedCpuField;
            }
            set
            {
                this.resourceGuaranteedCpuField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ResourceGuaranteedCpuSpecified
        {
            get
            {
                return this.resourceGuaranteedCpuFieldSpecified;
            }
            set
            {
                this.resourceGuaranteedCpuFieldSpecified = value;
            }
        }

        public long VCpuInMhz
        {
            get
            {
                return this.vCpuInMhzField;
            }
            set
            {
                this.vCpuInMhzField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified
        {
            get
            {
                return this.vCpuInMhzFieldSpecified;
            }
            set
            {
                this.vCpuInMhzFieldSpecified = value;
            }
        }

        public bool IsThinProvision
        {
            get
            {
                return this.isThinProvisionField;
            }
            set
            {
                this.isThinProvisionField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool IsThinProvisionSpecified
        {
            get
            {
                return this.isThinProvisionFieldSpecified;
            }
            set
            {
                this.isThinProvisionFieldSpecified = value;
            }
        }

        public ReferenceType NetworkPoolReference
        {
            get
            {
                return this.networkPoolReferenceField;
            }
            set
            {
                this.networkPoolReferenceField = value;
            }
        }

        public VendorServicesType VendorServices
        {
            get
            {
                return this.vendorServicesField;
            }
            set
            {
                this.vendorServicesField = value;
            }
        }

        public ReferenceType ProviderVdcReference
        {
            get
            {
                return this.providerVdcReferenceField;
            }
            set
            {
                this.providerVdcReferenceField = value;
            }
        }

        [XmlArrayItemAttribute("VimObjectRef", Namespace = "http://www.vmware.com/vcloud/extension/v1.5", IsNullable = false)]
        public VimObjectRefType1[] ResourcePoolRefs
        {
            get
            {
                return this.resourcePoolRefsField;
            }
            set
            {
                this.resourcePoolRefsField = value;
            }
        }

        public bool UsesFastProvisioning
        {
            get
            {
                return this.usesFastProvisioningField;
            }
            set
            {
                this.usesFastProvisioningField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UsesFastProvisioningSpecified
        {
            get
            {
                return this.usesFastProvisioningFieldSpecified;
            }
            set
            {
                this.usesFastProvisioningFieldSpecified = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool OverCommitAllowed
        {
            get
            {
                return this.overCommitAllowedField;
            }
            set
            {
                this.overCommitAllowedField = value;
            }
        }

        public bool VmDiscoveryEnabled
        {
            get
            {
                return this.vmDiscoveryEnabledField;
            }
            set
            {
                this.vmDiscoveryEnabledField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool VmDiscoveryEnabledSpecified
        {
            get
            {
                return this.vmDiscoveryEnabledFieldSpecified;
            }
            set
            {
                this.vmDiscoveryEnabledFieldSpecified = value;
            }
        }

        public ReferenceType UniversalNetworkPoolReference
        {
            get
            {
                return this.universalNetworkPoolReferenceField;
            }
            set
            {
                this.universalNetworkPoolReferenceField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("VendorServices", Namespace = "http://www.vmware.com/vcloud/extension/v1.5", IsNullable = false)]
    public class VendorServicesType
    {

        private NetworkServiceInsertionType[] networkServicesField;

        private NetworkServiceInsertionType[] edgeGatewayServicesField;

        [XmlElementAttribute("NetworkServices")]
        public NetworkServiceInsertionType[] NetworkServices
        {
            get
            {
                return this.networkServicesField;
            }
            set
            {
                this.networkServicesField = value;
            }
        }

        [XmlElementAttribute("EdgeGatewayServices")]
        public NetworkServiceInsertionType[] EdgeGatewayServices
        {
            get
            {
                return this.edgeGatewayServicesField;
            }
            set
            {
                this.edgeGatewayServicesField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("NetworkServiceInsertion", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    public class NetworkServiceInsertionType : VCloudExtensibleType
    {

        private string nameField;

        private string idField;

        private string categoryField;

        private string categoryTypeField;

        private VendorTemplateType[] vendorTemplatesField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        public string CategoryType
        {
            get
            {
                return this.categoryTypeField;
            }
            set
            {
                this.categoryTypeField = value;
            }
        }

        [XmlElementAttribute("VendorTemplates")]
        public VendorTemplateType[] VendorTemplates
        {
            get
            {
                return this.vendorTemplatesField;
            }
            set
            {
                this.vendorTemplatesField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class VendorTemplateType : VCloudExtensibleType
    {

        private string nameField;

        private string idField;

        private VendorTemplateAttributesType[] vendorTemplateAttributesField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElementAttribute("VendorTemplateAttributes")]
        public VendorTemplateAttributesType[] VendorTemplateAttributes
        {
            get
            {
                return this.vendorTemplateAttributesField;
            }
            set
            {
                this.vendorTemplateAttributesField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class VendorTemplateAttributesType : VCloudExtensibleType
    {

        private string nameField;

        private string keyField;

        private string valueField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    [XmlRootAttribute("ResourceEntity", Namespace = "http://www.vmware.com/vcloud/v1.5", IsNullable = false)]
    [XmlIncludeAttribute(typeof(NetworkPoolType))]
    [XmlIncludeAttribute(typeof(VMWNetworkPoolType))]
    [XmlIncludeAttribute(typeof(VxlanPoolType))]
    [XmlIncludeAttribute(typeof(FencePoolType))]
    [XmlIncludeAttribute(typeof(VlanPoolType))]
    [XmlIncludeAttribute(typeof(PortGroupPoolType))]
    [XmlIncludeAttribute(typeof(VAppTemplateType))]
    [XmlIncludeAttribute(typeof(MediaType))]
    [XmlIncludeAttribute(typeof(DiskType))]
    [XmlIncludeAttribute(typeof(AbstractVAppType))]
    [XmlIncludeAttribute(typeof(VAppType))]
    [XmlIncludeAttribute(typeof(VmCheckPGCType))]
    [XmlIncludeAttribute(typeof(VmType))]
    public class ResourceEntityType : EntityType
    {

        private FilesListType filesField;

        private int statusField;

        private bool statusFieldSpecified;

        public FilesListType Files
        {
            get
            {
                return this.filesField;
            }
            set
            {
                this.filesField = value;
            }
        }

        [XmlAttributeAttribute()]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.vmware.com/vcloud/v1.5")]
    public class FilesListType : VCloudExtensibleType
    {

        private FileType[] fileField;

        [XmlElementAttribute("File")]
        public FileType[] File
        {
            get
            {
                return this.fileField;
            }
            set
            {
                this.fileField = value;
            }
        }
    }
}
