namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessSettingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AvailableNetworksType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CapabilitiesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CapacityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogStorageProfilesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogsListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeCapacityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeResourceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlAccessParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomOrgLdapSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeployVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskSectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalCatalogSubscriptionParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalSubjectType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FilesListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayConfigurationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayFeaturesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayInterfaceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayInterfacesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportVmIntoExistingVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVmHardwareCustomizationParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVmHardwareCustomizationParamsTypeDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVmParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiationParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpAddressesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpRangeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpRangesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpScopeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpScopesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalityParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaSectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkAssignmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkConfigurationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkConnectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkFeaturesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkServiceInsertionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkServiceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworksType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgLdapGroupAttributesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgLdapUserAttributesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationReferencesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishExternalCatalogParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RealmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteUriProbeResultType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceEntitiesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceType1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleReferencesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmtpServerSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourcedCompositionItemParamType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourcedVmInstantiationParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourcedVmTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubnetParticipationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyslogServerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UndeployVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppChildrenType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppTemplateChildrenType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcStorageProfileParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcStorageProfilesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcTemplateSpecificationGatewayConfigurationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VendorTemplateAttributesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VendorTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmGeneralParamsType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class VCloudExtensibleType {
        
        private VCloudExtensionType[] vCloudExtensionField;
        
        [System.Xml.Serialization.XmlElementAttribute("VCloudExtension")]
        public VCloudExtensionType[] VCloudExtension {
            get {
                return this.vCloudExtensionField;
            }
            set {
                this.vCloudExtensionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VCloudExtension", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VCloudExtensionType {
        
        private System.Xml.XmlElement[] anyField;
        
        private bool requiredField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public VCloudExtensionType() {
            this.requiredField = true;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AmqpSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BlockingTaskSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrandingSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupsListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdpGroupsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdpRecommendedRolesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KerberosSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LdapSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseMetricsInfoType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LookupServiceSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataEntryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OAuthKeyConfigurationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OAuthKeyConfigurationsListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDCAttributeMappingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgAssociationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgAssociationsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgEmailSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgFederationSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgGeneralSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgLdapSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgLeaseSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgOAuthSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgOperationLimitsSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgPasswordPolicySettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgVAppTemplateLeaseSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationRightsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationRolesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OwnerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RightRefsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SamlAttributeMappingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SamlSPKeyAndCertificateChainType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SessionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmtpSettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemPasswordPolicySettingsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskOperationListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UsersListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppNetworkConfigurationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMWNamedVmGroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcTemplatesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCapabilitiesType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResourceType", Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ResourceType1 : VCloudExtensibleType {
        
        private LinkType[] linkField;
        
        private string hrefField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public LinkType[] Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationReferenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceReferenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcTemplateType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Reference", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class ReferenceType : VCloudExtensibleType {
        
        private string hrefField;
        
        private string idField;
        
        private string typeField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Link", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class LinkType : ReferenceType {
        
        private string relField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rel {
            get {
                return this.relField;
            }
            set {
                this.relField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ResourceReferenceType : ReferenceType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizedLocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceEntityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RightType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VCloudType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMWProviderVdcType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcStorageProfileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Entity", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class EntityType : ResourceType1 {
        
        private string descriptionField;
        
        private string idField;
        
        private string nameField;
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultRecordsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferencesType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ContainerType : ResourceType1 {
        
        private string nameField;
        
        private int pageField;
        
        private bool pageFieldSpecified;
        
        private int pageSizeField;
        
        private bool pageSizeFieldSpecified;
        
        private long totalField;
        
        private bool totalFieldSpecified;
        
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
        public int page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSpecified {
            get {
                return this.pageFieldSpecified;
            }
            set {
                this.pageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSizeSpecified {
            get {
                return this.pageSizeFieldSpecified;
            }
            set {
                this.pageSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Error", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class ErrorType : VCloudExtensibleType {
        
        private string messageField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Owner", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OwnerType : ResourceType1 {
        
        private ReferenceType userField;
        
        public ReferenceType User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
}
