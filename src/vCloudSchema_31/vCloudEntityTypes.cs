namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class AbstractVAppType : ResourceEntityType {
        
        private ReferenceType vAppParentField;
        
        private object[] itemsField;
        
        private System.DateTime dateCreatedField;
        
        private bool dateCreatedFieldSpecified;
        
        private bool deployedField;
        
        private bool deployedFieldSpecified;
        
        public ReferenceType VAppParent {
            get {
                return this.vAppParentField;
            }
            set {
                this.vAppParentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", typeof(AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", typeof(DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", typeof(DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", typeof(EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", typeof(InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", typeof(NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", typeof(OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", typeof(ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", typeof(ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", typeof(StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", typeof(VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("GuestCustomizationSection", typeof(GuestCustomizationSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("LeaseSettingsSection", typeof(LeaseSettingsSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConfigSection", typeof(NetworkConfigSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConnectionSection", typeof(NetworkConnectionSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("RuntimeInfoSection", typeof(RuntimeInfoSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("VmSpecSection", typeof(VmSpecSectionType), Namespace="http://www.vmware.com/vcloud/v1.5")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified {
            get {
                return this.dateCreatedFieldSpecified;
            }
            set {
                this.dateCreatedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool deployed {
            get {
                return this.deployedField;
            }
            set {
                this.deployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedSpecified {
            get {
                return this.deployedFieldSpecified;
            }
            set {
                this.deployedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VApp", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VAppType : AbstractVAppType {
        
        private OwnerType ownerField;
        
        private bool inMaintenanceModeField;
        
        private bool inMaintenanceModeFieldSpecified;
        
        private VAppChildrenType childrenField;
        
        public OwnerType Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        public bool InMaintenanceMode {
            get {
                return this.inMaintenanceModeField;
            }
            set {
                this.inMaintenanceModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InMaintenanceModeSpecified {
            get {
                return this.inMaintenanceModeFieldSpecified;
            }
            set {
                this.inMaintenanceModeFieldSpecified = value;
            }
        }
        
        public VAppChildrenType Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class VAppChildrenType : VCloudExtensibleType {
        
        private VmType[] vmField;
        
        [System.Xml.Serialization.XmlElementAttribute("Vm")]
        public VmType[] Vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Vm", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VmType : AbstractVAppType {
        
        private string vAppScopedLocalIdField;
        
        private ReferenceType storageProfileField;
        
        private bool needsCustomizationField;
        
        private bool needsCustomizationFieldSpecified;
        
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }
        
        public ReferenceType StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool needsCustomization {
            get {
                return this.needsCustomizationField;
            }
            set {
                this.needsCustomizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool needsCustomizationSpecified {
            get {
                return this.needsCustomizationFieldSpecified;
            }
            set {
                this.needsCustomizationFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppTemplate", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VAppTemplateType : ResourceEntityType {
        
        private OwnerType ownerField;
        
        private VAppTemplateChildrenType childrenField;
        
        private string vAppScopedLocalIdField;
        
        public OwnerType Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        public VAppTemplateChildrenType Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class VAppTemplateChildrenType : VCloudExtensibleType {
        
        private VAppTemplateType[] vmField;
        
        [System.Xml.Serialization.XmlElementAttribute("Vm")]
        public VAppTemplateType[] Vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminCatalogType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Catalog", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class CatalogType : EntityType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Task", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class TaskType : EntityType {
        
        private ErrorType errorField;
        
        private string statusField;
        
        public ErrorType Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Session", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class SessionType : ResourceType1 {
        
        private string userField;
        
        private string orgField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("User", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class UserType : EntityType {
        
        private bool isGroupRoleField;
        
        private bool isGroupRoleFieldSpecified;
        
        private ReferenceType roleField;
        
        private GroupsListType groupReferencesField;
        
        public bool IsGroupRole {
            get {
                return this.isGroupRoleField;
            }
            set {
                this.isGroupRoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGroupRoleSpecified {
            get {
                return this.isGroupRoleFieldSpecified;
            }
            set {
                this.isGroupRoleFieldSpecified = value;
            }
        }
        
        public ReferenceType Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        public GroupsListType GroupReferences {
            get {
                return this.groupReferencesField;
            }
            set {
                this.groupReferencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Group", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class GroupType : EntityType {
        
        private ReferenceType roleField;
        
        public ReferenceType Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class GroupsListType : ResourceType1 {
        
        private ReferenceType[] groupReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute("GroupReference")]
        public ReferenceType[] GroupReference {
            get {
                return this.groupReferenceField;
            }
            set {
                this.groupReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VCloud", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VCloudType : EntityType {
        
        private OrganizationReferencesType organizationReferencesField;
        
        public OrganizationReferencesType OrganizationReferences {
            get {
                return this.organizationReferencesField;
            }
            set {
                this.organizationReferencesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class OrganizationReferencesType : VCloudExtensibleType {
        
        private OrganizationReferenceType[] organizationReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute("OrganizationReference")]
        public OrganizationReferenceType[] OrganizationReference {
            get {
                return this.organizationReferenceField;
            }
            set {
                this.organizationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class OrganizationReferenceType : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgList", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgListType : ResourceType1 {
        
        private ReferenceType[] orgField;
        
        [System.Xml.Serialization.XmlElementAttribute("Org")]
        public ReferenceType[] Org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Metadata", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class MetadataType : ResourceType1 {
        
        private MetadataEntryType[] metadataEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute("MetadataEntry")]
        public MetadataEntryType[] MetadataEntry {
            get {
                return this.metadataEntryField;
            }
            set {
                this.metadataEntryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MetadataEntry", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class MetadataEntryType : ResourceType1 {
        
        private MetadataDomainTagType domainField;
        
        private string keyField;
        
        private MetadataTypedValue typedValueField;
        
        public MetadataDomainTagType Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public MetadataTypedValue TypedValue {
            get {
                return this.typedValueField;
            }
            set {
                this.typedValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MetadataDomainTagType {
        
        private string valueField;
        
        private string visibilityField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string visibility {
            get {
                return this.visibilityField;
            }
            set {
                this.visibilityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataBooleanValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataDateTimeValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataNumberValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataStringValue))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class MetadataTypedValue {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MetadataStringValue : MetadataTypedValue {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MetadataNumberValue : MetadataTypedValue {
        
        private double valueField;
        
        public double Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MetadataBooleanValue : MetadataTypedValue {
        
        private bool valueField;
        
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MetadataDateTimeValue : MetadataTypedValue {
        
        private System.DateTime valueField;
        
        public System.DateTime Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ControlAccessParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class ControlAccessParamsType : VCloudExtensibleType {
        
        private bool isSharedToEveryoneField;
        
        private string everyoneAccessLevelField;
        
        private AccessSettingsType accessSettingsField;
        
        public bool IsSharedToEveryone {
            get {
                return this.isSharedToEveryoneField;
            }
            set {
                this.isSharedToEveryoneField = value;
            }
        }
        
        public string EveryoneAccessLevel {
            get {
                return this.everyoneAccessLevelField;
            }
            set {
                this.everyoneAccessLevelField = value;
            }
        }
        
        public AccessSettingsType AccessSettings {
            get {
                return this.accessSettingsField;
            }
            set {
                this.accessSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class AccessSettingsType : VCloudExtensibleType {
        
        private AccessSettingType[] accessSettingField;
        
        [System.Xml.Serialization.XmlElementAttribute("AccessSetting")]
        public AccessSettingType[] AccessSetting {
            get {
                return this.accessSettingField;
            }
            set {
                this.accessSettingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class AccessSettingType : VCloudExtensibleType {
        
        private object itemField;
        
        private string accessLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute("Subject", typeof(ReferenceType))]
        [System.Xml.Serialization.XmlElementAttribute("ExternalSubject", typeof(ExternalSubjectType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ExternalSubjectType : VCloudExtensibleType {
        
        private string subjectIdField;
        
        private bool isUserField;
        
        private string idpTypeField;
        
        public string SubjectId {
            get {
                return this.subjectIdField;
            }
            set {
                this.subjectIdField = value;
            }
        }
        
        public bool IsUser {
            get {
                return this.isUserField;
            }
            set {
                this.isUserField = value;
            }
        }
        
        public string IdpType {
            get {
                return this.idpTypeField;
            }
            set {
                this.idpTypeField = value;
            }
        }
    }
}
