namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("QueryResultRecords", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultRecordsType : ContainerType {
        
        private QueryResultRecordType[] recordField;
        
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public QueryResultRecordType[] Record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminGroupRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminOrgNetworkRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminOrgVdcStorageProfileRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminUserRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminVAppRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminVAppTemplateRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminVMRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminVdcRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultCatalogRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultMediaRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultNetworkRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultOrgRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultOrgVdcRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultOrgVdcResourcePoolRelationRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultVAppNetworkRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultAdminVAppNetworkRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultVAppRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultVMRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultVMWProviderVdcRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultVirtualCenterRecordType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class QueryResultRecordType : ResourceType1 {
        
        private string idField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultVMRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string containerNameField;
        
        private string containerField;
        
        private string vdcField;
        
        private bool isVAppTemplateField;
        
        private bool isVAppTemplateFieldSpecified;
        
        private string guestOsField;
        
        private string statusField;
        
        private bool isDeployedField;
        
        private bool isDeployedFieldSpecified;
        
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
        public string containerName {
            get {
                return this.containerNameField;
            }
            set {
                this.containerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isVAppTemplate {
            get {
                return this.isVAppTemplateField;
            }
            set {
                this.isVAppTemplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVAppTemplateSpecified {
            get {
                return this.isVAppTemplateFieldSpecified;
            }
            set {
                this.isVAppTemplateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guestOs {
            get {
                return this.guestOsField;
            }
            set {
                this.guestOsField = value;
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
        public bool isDeployed {
            get {
                return this.isDeployedField;
            }
            set {
                this.isDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get {
                return this.isDeployedFieldSpecified;
            }
            set {
                this.isDeployedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVMRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminVMRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string containerNameField;
        
        private string containerField;
        
        private string statusField;
        
        private string vdcField;
        
        private string hostNameField;
        
        private bool isVAppTemplateField;
        
        private bool isVAppTemplateFieldSpecified;
        
        private string guestOsField;
        
        private bool isDeployedField;
        
        private bool isDeployedFieldSpecified;
        
        private string vcField;
        
        private string morefField;
        
        private string orgField;
        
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
        public string containerName {
            get {
                return this.containerNameField;
            }
            set {
                this.containerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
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
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isVAppTemplate {
            get {
                return this.isVAppTemplateField;
            }
            set {
                this.isVAppTemplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVAppTemplateSpecified {
            get {
                return this.isVAppTemplateFieldSpecified;
            }
            set {
                this.isVAppTemplateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guestOs {
            get {
                return this.guestOsField;
            }
            set {
                this.guestOsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDeployed {
            get {
                return this.isDeployedField;
            }
            set {
                this.isDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get {
                return this.isDeployedFieldSpecified;
            }
            set {
                this.isDeployedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vc {
            get {
                return this.vcField;
            }
            set {
                this.vcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string moref {
            get {
                return this.morefField;
            }
            set {
                this.morefField = value;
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
    [System.Xml.Serialization.XmlRootAttribute("VAppRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultVAppRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string vdcField;
        
        private string vdcNameField;
        
        private bool isBusyField;
        
        private bool isBusyFieldSpecified;
        
        private string statusField;
        
        private bool isDeployedField;
        
        private bool isDeployedFieldSpecified;
        
        private bool isExpiredField;
        
        private bool isExpiredFieldSpecified;
        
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
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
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
        public bool isDeployed {
            get {
                return this.isDeployedField;
            }
            set {
                this.isDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get {
                return this.isDeployedFieldSpecified;
            }
            set {
                this.isDeployedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isExpired {
            get {
                return this.isExpiredField;
            }
            set {
                this.isExpiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExpiredSpecified {
            get {
                return this.isExpiredFieldSpecified;
            }
            set {
                this.isExpiredFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVAppRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminVAppRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string orgField;
        
        private string vdcField;
        
        private string vdcNameField;
        
        private bool isBusyField;
        
        private bool isBusyFieldSpecified;
        
        private string statusField;
        
        private bool isDeployedField;
        
        private bool isDeployedFieldSpecified;
        
        private bool isExpiredField;
        
        private bool isExpiredFieldSpecified;
        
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
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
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
        public bool isDeployed {
            get {
                return this.isDeployedField;
            }
            set {
                this.isDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get {
                return this.isDeployedFieldSpecified;
            }
            set {
                this.isDeployedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isExpired {
            get {
                return this.isExpiredField;
            }
            set {
                this.isExpiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExpiredSpecified {
            get {
                return this.isExpiredFieldSpecified;
            }
            set {
                this.isExpiredFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVAppTemplateRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminVAppTemplateRecordType : QueryResultRecordType {
        
        private string orgField;
        
        private string nameField;
        
        private string vdcField;
        
        private string vdcNameField;
        
        private string catalogField;
        
        private string catalogNameField;
        
        private string statusField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalogName {
            get {
                return this.catalogNameField;
            }
            set {
                this.catalogNameField = value;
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
    [System.Xml.Serialization.XmlRootAttribute("AdminVAppNetworkRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminVAppNetworkRecordType : QueryResultVAppNetworkRecordType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminUserRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminUserRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string fullNameField;
        
        private bool isLdapUserField;
        
        private bool isLdapUserFieldSpecified;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private string orgField;
        
        private string identityProviderTypeField;
        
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
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isLdapUser {
            get {
                return this.isLdapUserField;
            }
            set {
                this.isLdapUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLdapUserSpecified {
            get {
                return this.isLdapUserFieldSpecified;
            }
            set {
                this.isLdapUserFieldSpecified = value;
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
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identityProviderType {
            get {
                return this.identityProviderTypeField;
            }
            set {
                this.identityProviderTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminGroupRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminGroupRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string roleNameField;
        
        private string orgField;
        
        private string identityProviderTypeField;
        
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
        public string roleName {
            get {
                return this.roleNameField;
            }
            set {
                this.roleNameField = value;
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
        public string identityProviderType {
            get {
                return this.identityProviderTypeField;
            }
            set {
                this.identityProviderTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminOrgVdcStorageProfileRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultAdminOrgVdcStorageProfileRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private bool isDefaultStorageProfileField;
        
        private bool isDefaultStorageProfileFieldSpecified;
        
        private long storageUsedMBField;
        
        private bool storageUsedMBFieldSpecified;
        
        private long storageLimitMBField;
        
        private bool storageLimitMBFieldSpecified;
        
        private string vdcField;
        
        private string vdcNameField;
        
        private string storageProfileMorefField;
        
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
        public bool isDefaultStorageProfile {
            get {
                return this.isDefaultStorageProfileField;
            }
            set {
                this.isDefaultStorageProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDefaultStorageProfileSpecified {
            get {
                return this.isDefaultStorageProfileFieldSpecified;
            }
            set {
                this.isDefaultStorageProfileFieldSpecified = value;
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
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string storageProfileMoref {
            get {
                return this.storageProfileMorefField;
            }
            set {
                this.storageProfileMorefField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VirtualCenterRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultVirtualCenterRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private string statusField;
        
        private string urlField;
        
        private string vcVersionField;
        
        private string uuidField;
        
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
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vcVersion {
            get {
                return this.vcVersionField;
            }
            set {
                this.vcVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcResourcePoolRelationRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultOrgVdcResourcePoolRelationRecordType : QueryResultRecordType {
        
        private string vdcField;
        
        private string resourcePoolMorefField;
        
        private string vcField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string resourcePoolMoref {
            get {
                return this.resourcePoolMorefField;
            }
            set {
                this.resourcePoolMorefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vc {
            get {
                return this.vcField;
            }
            set {
                this.vcField = value;
            }
        }
    }
}
