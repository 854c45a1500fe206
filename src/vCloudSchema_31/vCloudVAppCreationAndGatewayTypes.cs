namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportVmAsVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateOvfParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComposeVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecomposeVAppParamsType))]
    public class VAppCreationParamsType : ParamsType {
        
        private ReferenceType vAppParentField;
        
        private InstantiationParamsType instantiationParamsField;
        
        private bool deployField;
        
        private bool deployFieldSpecified;
        
        private bool powerOnField;
        
        private bool powerOnFieldSpecified;

        /// <remarks/>
        public ReferenceType VAppParent {
            get {
                return this.vAppParentField;
            }
            set {
                this.vAppParentField = value;
            }
        }

        /// <remarks/>
        public InstantiationParamsType InstantiationParams {
            get {
                return this.instantiationParamsField;
            }
            set {
                this.instantiationParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool deploy {
            get {
                return this.deployField;
            }
            set {
                this.deployField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deploySpecified {
            get {
                return this.deployFieldSpecified;
            }
            set {
                this.deployFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool powerOn {
            get {
                return this.powerOnField;
            }
            set {
                this.powerOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powerOnSpecified {
            get {
                return this.powerOnFieldSpecified;
            }
            set {
                this.powerOnFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportVmAsVAppParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class ImportVmAsVAppParamsType : VAppCreationParamsType {
        
        private string vmNameField;
        
        private string vAppScopedLocalIdField;
        
        private string computerNameField;
        
        private string vmMoRefField;
        
        private ReferenceType vdcStorageProfileField;
        
        private ReferenceType vdcField;
        
        private ImportedDiskType[] importedDiskField;
        
        private bool sourceMoveField;

        /// <remarks/>
        public ImportVmAsVAppParamsType() {
            this.sourceMoveField = false;
        }
        
        /// <remarks/>
        public string VmName {
            get {
                return this.vmNameField;
            }
            set {
                this.vmNameField = value;
            }
        }
        
        /// <remarks/>
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }
        
        /// <remarks/>
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        /// <remarks/>
        public string VmMoRef {
            get {
                return this.vmMoRefField;
            }
            set {
                this.vmMoRefField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType Vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImportedDisk")]
        public ImportedDiskType[] ImportedDisk {
            get {
                return this.importedDiskField;
            }
            set {
                this.importedDiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool sourceMove {
            get {
                return this.sourceMoveField;
            }
            set {
                this.sourceMoveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateOvfParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class InstantiateOvfParamsType : VAppCreationParamsType {
        
        private bool allEULAsAcceptedField;
        
        private bool allEULAsAcceptedFieldSpecified;
        
        private bool removeNonStandardOvfExtensionsField;
        
        private bool removeNonStandardOvfExtensionsFieldSpecified;
        
        private NetworkMappingType[] networkMappingField;
        
        private InstantiateOvfPropertyType[] instantiateOvfPropertyField;
        
        private InstantiateVmParamsType[] instantiateVmParamsField;
        
        private string transferFormatField;

        /// <remarks/>
        public bool AllEULAsAccepted {
            get {
                return this.allEULAsAcceptedField;
            }
            set {
                this.allEULAsAcceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllEULAsAcceptedSpecified {
            get {
                return this.allEULAsAcceptedFieldSpecified;
            }
            set {
                this.allEULAsAcceptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool RemoveNonStandardOvfExtensions {
            get {
                return this.removeNonStandardOvfExtensionsField;
            }
            set {
                this.removeNonStandardOvfExtensionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveNonStandardOvfExtensionsSpecified {
            get {
                return this.removeNonStandardOvfExtensionsFieldSpecified;
            }
            set {
                this.removeNonStandardOvfExtensionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NetworkMapping")]
        public NetworkMappingType[] NetworkMapping {
            get {
                return this.networkMappingField;
            }
            set {
                this.networkMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstantiateOvfProperty")]
        public InstantiateOvfPropertyType[] InstantiateOvfProperty {
            get {
                return this.instantiateOvfPropertyField;
            }
            set {
                this.instantiateOvfPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstantiateVmParams")]
        public InstantiateVmParamsType[] InstantiateVmParams {
            get {
                return this.instantiateVmParamsField;
            }
            set {
                this.instantiateVmParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transferFormat {
            get {
                return this.transferFormatField;
            }
            set {
                this.transferFormatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkMapping", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class NetworkMappingType {
        
        private string sourceField;
        
        private string targetField;

        /// <remarks/>
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public string Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateOvfProperty", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class InstantiateOvfPropertyType {
        
        private string classIdField;
        
        private string instanceIdField;
        
        private string keyField;
        
        private string valueField;

        /// <remarks/>
        public string ClassId {
            get {
                return this.classIdField;
            }
            set {
                this.classIdField = value;
            }
        }
        
        /// <remarks/>
        public string InstanceId {
            get {
                return this.instanceIdField;
            }
            set {
                this.instanceIdField = value;
            }
        }
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
    public class InstantiateVAppParamsType : VAppCreationParamsType {
        
        private ReferenceType sourceField;
        
        private bool isSourceDeleteField;
        
        private bool isSourceDeleteFieldSpecified;
        
        private SourcedVmInstantiationParamsType[] sourcedVmInstantiationParamsField;
        
        private SourcedCompositionItemParamType[] sourcedItemField;
        
        private bool linkedCloneField;
        
        private bool linkedCloneFieldSpecified;

        /// <remarks/>
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSourceDelete {
            get {
                return this.isSourceDeleteField;
            }
            set {
                this.isSourceDeleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSourceDeleteSpecified {
            get {
                return this.isSourceDeleteFieldSpecified;
            }
            set {
                this.isSourceDeleteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourcedVmInstantiationParams")]
        public SourcedVmInstantiationParamsType[] SourcedVmInstantiationParams {
            get {
                return this.sourcedVmInstantiationParamsField;
            }
            set {
                this.sourcedVmInstantiationParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourcedItem")]
        public SourcedCompositionItemParamType[] SourcedItem {
            get {
                return this.sourcedItemField;
            }
            set {
                this.sourcedItemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool linkedClone {
            get {
                return this.linkedCloneField;
            }
            set {
                this.linkedCloneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool linkedCloneSpecified {
            get {
                return this.linkedCloneFieldSpecified;
            }
            set {
                this.linkedCloneFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CloneVAppParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CloneVAppParamsType : InstantiateVAppParamsType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVAppTemplateParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class InstantiateVAppTemplateParamsType : InstantiateVAppParamsType {
        
        private bool allEULAsAcceptedField;
        
        private bool allEULAsAcceptedFieldSpecified;

        /// <remarks/>
        public bool AllEULAsAccepted {
            get {
                return this.allEULAsAcceptedField;
            }
            set {
                this.allEULAsAcceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllEULAsAcceptedSpecified {
            get {
                return this.allEULAsAcceptedFieldSpecified;
            }
            set {
                this.allEULAsAcceptedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ComposeVAppParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecomposeVAppParamsType))]
    public class ComposeVAppParamsType : VAppCreationParamsType {
        
        private SourcedCompositionItemParamType[] sourcedItemField;
        
        private VmType[] createItemField;
        
        private bool allEULAsAcceptedField;
        
        private bool allEULAsAcceptedFieldSpecified;
        
        private bool linkedCloneField;
        
        private bool linkedCloneFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourcedItem")]
        public SourcedCompositionItemParamType[] SourcedItem {
            get {
                return this.sourcedItemField;
            }
            set {
                this.sourcedItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CreateItem")]
        public VmType[] CreateItem {
            get {
                return this.createItemField;
            }
            set {
                this.createItemField = value;
            }
        }
        
        /// <remarks/>
        public bool AllEULAsAccepted {
            get {
                return this.allEULAsAcceptedField;
            }
            set {
                this.allEULAsAcceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllEULAsAcceptedSpecified {
            get {
                return this.allEULAsAcceptedFieldSpecified;
            }
            set {
                this.allEULAsAcceptedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool linkedClone {
            get {
                return this.linkedCloneField;
            }
            set {
                this.linkedCloneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool linkedCloneSpecified {
            get {
                return this.linkedCloneFieldSpecified;
            }
            set {
                this.linkedCloneFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RecomposeVAppParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class RecomposeVAppParamsType : ComposeVAppParamsType {
        
        private ReferenceType[] deleteItemField;
        
        private VmType[] reconfigureItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeleteItem")]
        public ReferenceType[] DeleteItem {
            get {
                return this.deleteItemField;
            }
            set {
                this.deleteItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReconfigureItem")]
        public VmType[] ReconfigureItem {
            get {
                return this.reconfigureItemField;
            }
            set {
                this.reconfigureItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CopyOrMoveCatalogItemParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CopyOrMoveCatalogItemParamsType : ParamsType {
        
        private ReferenceType sourceField;

        /// <remarks/>
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SyslogServerSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class SyslogServerType : VCloudExtensibleType {
        
        private string[] tenantSyslogServerSettingsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SyslogServerIp", IsNullable=false)]
        public string[] TenantSyslogServerSettings {
            get {
                return this.tenantSyslogServerSettingsField;
            }
            set {
                this.tenantSyslogServerSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class SubnetParticipationType : VCloudExtensibleType {
        
        private string gatewayField;
        
        private string netmaskField;
        
        private int subnetPrefixLengthField;
        
        private bool subnetPrefixLengthFieldSpecified;
        
        private string ipAddressField;
        
        private IpRangesType ipRangesField;
        
        private bool useForDefaultRouteField;
        
        private bool useForDefaultRouteFieldSpecified;

        /// <remarks/>
        public string Gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        /// <remarks/>
        public string Netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        /// <remarks/>
        public int SubnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        public IpRangesType IpRanges {
            get {
                return this.ipRangesField;
            }
            set {
                this.ipRangesField = value;
            }
        }
        
        /// <remarks/>
        public bool UseForDefaultRoute {
            get {
                return this.useForDefaultRouteField;
            }
            set {
                this.useForDefaultRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseForDefaultRouteSpecified {
            get {
                return this.useForDefaultRouteFieldSpecified;
            }
            set {
                this.useForDefaultRouteFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class GatewayInterfaceType : VCloudExtensibleType {
        
        private string nameField;
        
        private string displayNameField;
        
        private ReferenceType networkField;
        
        private string interfaceTypeField;
        
        private SubnetParticipationType[] subnetParticipationField;
        
        private bool applyRateLimitField;
        
        private bool applyRateLimitFieldSpecified;
        
        private double inRateLimitField;
        
        private bool inRateLimitFieldSpecified;
        
        private double outRateLimitField;
        
        private bool outRateLimitFieldSpecified;
        
        private bool useForDefaultRouteField;
        
        private bool useForDefaultRouteFieldSpecified;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType Network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        public string InterfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubnetParticipation")]
        public SubnetParticipationType[] SubnetParticipation {
            get {
                return this.subnetParticipationField;
            }
            set {
                this.subnetParticipationField = value;
            }
        }
        
        /// <remarks/>
        public bool ApplyRateLimit {
            get {
                return this.applyRateLimitField;
            }
            set {
                this.applyRateLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplyRateLimitSpecified {
            get {
                return this.applyRateLimitFieldSpecified;
            }
            set {
                this.applyRateLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double InRateLimit {
            get {
                return this.inRateLimitField;
            }
            set {
                this.inRateLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InRateLimitSpecified {
            get {
                return this.inRateLimitFieldSpecified;
            }
            set {
                this.inRateLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double OutRateLimit {
            get {
                return this.outRateLimitField;
            }
            set {
                this.outRateLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutRateLimitSpecified {
            get {
                return this.outRateLimitFieldSpecified;
            }
            set {
                this.outRateLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool UseForDefaultRoute {
            get {
                return this.useForDefaultRouteField;
            }
            set {
                this.useForDefaultRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseForDefaultRouteSpecified {
            get {
                return this.useForDefaultRouteFieldSpecified;
            }
            set {
                this.useForDefaultRouteFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class GatewayInterfacesType : VCloudExtensibleType {
        
        private GatewayInterfaceType[] gatewayInterfaceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GatewayInterface")]
        public GatewayInterfaceType[] GatewayInterface {
            get {
                return this.gatewayInterfaceField;
            }
            set {
                this.gatewayInterfaceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class GatewayConfigurationType : VCloudExtensibleType {
        
        private bool backwardCompatibilityModeField;
        
        private bool backwardCompatibilityModeFieldSpecified;
        
        private string gatewayBackingConfigField;
        
        private GatewayInterfacesType gatewayInterfacesField;
        
        private GatewayFeaturesType edgeGatewayServiceConfigurationField;
        
        private bool haEnabledField;
        
        private bool haEnabledFieldSpecified;
        
        private bool useDefaultRouteForDnsRelayField;
        
        private bool useDefaultRouteForDnsRelayFieldSpecified;
        
        private SyslogServerType syslogServerSettingsField;
        
        private bool advancedNetworkingEnabledField;
        
        private bool advancedNetworkingEnabledFieldSpecified;
        
        private bool distributedRoutingEnabledField;
        
        private bool distributedRoutingEnabledFieldSpecified;
        
        private bool fipsModeEnabledField;
        
        private bool fipsModeEnabledFieldSpecified;

        /// <remarks/>
        public bool BackwardCompatibilityMode {
            get {
                return this.backwardCompatibilityModeField;
            }
            set {
                this.backwardCompatibilityModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackwardCompatibilityModeSpecified {
            get {
                return this.backwardCompatibilityModeFieldSpecified;
            }
            set {
                this.backwardCompatibilityModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string GatewayBackingConfig {
            get {
                return this.gatewayBackingConfigField;
            }
            set {
                this.gatewayBackingConfigField = value;
            }
        }
        
        /// <remarks/>
        public GatewayInterfacesType GatewayInterfaces {
            get {
                return this.gatewayInterfacesField;
            }
            set {
                this.gatewayInterfacesField = value;
            }
        }
        
        /// <remarks/>
        public GatewayFeaturesType EdgeGatewayServiceConfiguration {
            get {
                return this.edgeGatewayServiceConfigurationField;
            }
            set {
                this.edgeGatewayServiceConfigurationField = value;
            }
        }
        
        /// <remarks/>
        public bool HaEnabled {
            get {
                return this.haEnabledField;
            }
            set {
                this.haEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HaEnabledSpecified {
            get {
                return this.haEnabledFieldSpecified;
            }
            set {
                this.haEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool UseDefaultRouteForDnsRelay {
            get {
                return this.useDefaultRouteForDnsRelayField;
            }
            set {
                this.useDefaultRouteForDnsRelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDefaultRouteForDnsRelaySpecified {
            get {
                return this.useDefaultRouteForDnsRelayFieldSpecified;
            }
            set {
                this.useDefaultRouteForDnsRelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SyslogServerType SyslogServerSettings {
            get {
                return this.syslogServerSettingsField;
            }
            set {
                this.syslogServerSettingsField = value;
            }
        }
        
        /// <remarks/>
        public bool AdvancedNetworkingEnabled {
            get {
                return this.advancedNetworkingEnabledField;
            }
            set {
                this.advancedNetworkingEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvancedNetworkingEnabledSpecified {
            get {
                return this.advancedNetworkingEnabledFieldSpecified;
            }
            set {
                this.advancedNetworkingEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool DistributedRoutingEnabled {
            get {
                return this.distributedRoutingEnabledField;
            }
            set {
                this.distributedRoutingEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistributedRoutingEnabledSpecified {
            get {
                return this.distributedRoutingEnabledFieldSpecified;
            }
            set {
                this.distributedRoutingEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool FipsModeEnabled {
            get {
                return this.fipsModeEnabledField;
            }
            set {
                this.fipsModeEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FipsModeEnabledSpecified {
            get {
                return this.fipsModeEnabledFieldSpecified;
            }
            set {
                this.fipsModeEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    public class VMWReservationPoolVdcTemplateSpecificationType : VMWVdcTemplateSpecificationType {
        
        private long cpuAllocationMhzField;
        
        private bool cpuAllocationMhzFieldSpecified;
        
        private long memoryAllocationMBField;
        
        private bool memoryAllocationMBFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
}
