namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportVmParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class ImportVmParamsType : ParamsType {
        
        private string vmNameField;
        
        private string vAppScopedLocalIdField;
        
        private string computerNameField;
        
        private string vmMoRefField;
        
        private ReferenceType vdcStorageProfileField;
        
        private ReferenceType vdcField;
        
        private ImportedDiskType[] importedDiskField;
        
        private bool sourceMoveField;
        
        public ImportVmParamsType() {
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
    [System.Xml.Serialization.XmlRootAttribute("UpdateVdcStorageProfiles", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class UpdateVdcStorageProfilesType : ParamsType {
        
        private VdcStorageProfileParamsType[] addStorageProfileField;
        
        private ReferenceType[] removeStorageProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddStorageProfile")]
        public VdcStorageProfileParamsType[] AddStorageProfile {
            get {
                return this.addStorageProfileField;
            }
            set {
                this.addStorageProfileField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RemoveStorageProfile")]
        public ReferenceType[] RemoveStorageProfile {
            get {
                return this.removeStorageProfileField;
            }
            set {
                this.removeStorageProfileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CreateVdcParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CreateVdcParamsType : ParamsType {
        
        private string allocationModelField;

        private ComputeCapacityType computeCapacityField;
        
        private int nicQuotaField;
        
        private bool nicQuotaFieldSpecified;
        
        private int networkQuotaField;
        
        private bool networkQuotaFieldSpecified;
        
        private int vmQuotaField;
        
        private bool vmQuotaFieldSpecified;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private VdcStorageProfileParamsType[] vdcStorageProfileField;
        
        private double resourceGuaranteedMemoryField;
        
        private bool resourceGuaranteedMemoryFieldSpecified;
        
        private double resourceGuaranteedCpuField;
        
        private bool resourceGuaranteedCpuFieldSpecified;
        
        private long vCpuInMhzField;
        
        private bool vCpuInMhzFieldSpecified;
        
        private bool isThinProvisionField;
        
        private bool isThinProvisionFieldSpecified;
        
        private ReferenceType networkPoolReferenceField;
        
        private ReferenceType providerVdcReferenceField;
        
        private VimObjectRefType1[] resourcePoolRefsField;
        
        private bool usesFastProvisioningField;
        
        private bool usesFastProvisioningFieldSpecified;
        
        private bool overCommitAllowedField;
        
        private bool vmDiscoveryEnabledField;
        
        private bool vmDiscoveryEnabledFieldSpecified;
        
        public CreateVdcParamsType() {
            this.overCommitAllowedField = true;
        }

        /// <remarks/>
        public string AllocationModel {
            get {
                return this.allocationModelField;
            }
            set {
                this.allocationModelField = value;
            }
        }

                /// <remarks/>
        public ComputeCapacityType ComputeCapacity {
            get {
                return this.computeCapacityField;
            }
            set {
                this.computeCapacityField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NicQuotaSpecified {
            get {
                return this.nicQuotaFieldSpecified;
            }
            set {
                this.nicQuotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int NetworkQuota {
            get {
                return this.networkQuotaField;
            }
            set {
                this.networkQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkQuotaSpecified {
            get {
                return this.networkQuotaFieldSpecified;
            }
            set {
                this.networkQuotaFieldSpecified = value;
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
        
                /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public VdcStorageProfileParamsType[] VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
            }
        }
        
        /// <remarks/>
        public double ResourceGuaranteedMemory {
            get {
                return this.resourceGuaranteedMemoryField;
            }
            set {
                this.resourceGuaranteedMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceGuaranteedMemorySpecified {
            get {
                return this.resourceGuaranteedMemoryFieldSpecified;
            }
            set {
                this.resourceGuaranteedMemoryFieldSpecified = value;
            }
        }
        
                /// <remarks/>
        public double ResourceGuaranteedCpu {
            get {
                return this.resourceGuaranteedCpuField;
            }
            set {
                this.resourceGuaranteedCpuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceGuaranteedCpuSpecified {
            get {
                return this.resourceGuaranteedCpuFieldSpecified;
            }
            set {
                this.resourceGuaranteedCpuFieldSpecified = value;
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
        public bool IsThinProvision {
            get {
                return this.isThinProvisionField;
            }
            set {
                this.isThinProvisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsThinProvisionSpecified {
            get {
                return this.isThinProvisionFieldSpecified;
            }
            set {
                this.isThinProvisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType NetworkPoolReference {
            get {
                return this.networkPoolReferenceField;
            }
            set {
                this.networkPoolReferenceField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType ProviderVdcReference {
            get {
                return this.providerVdcReferenceField;
            }
            set {
                this.providerVdcReferenceField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
        public VimObjectRefType1[] ResourcePoolRefs {
            get {
                return this.resourcePoolRefsField;
            }
            set {
                this.resourcePoolRefsField = value;
            }
        }
        
                /// <remarks/>
        public bool UsesFastProvisioning {
            get {
                return this.usesFastProvisioningField;
            }
            set {
                this.usesFastProvisioningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsesFastProvisioningSpecified {
            get {
                return this.usesFastProvisioningFieldSpecified;
            }
            set {
                this.usesFastProvisioningFieldSpecified = value;
            }
        }
        
                /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool OverCommitAllowed {
            get {
                return this.overCommitAllowedField;
            }
            set {
                this.overCommitAllowedField = value;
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
    [System.Xml.Serialization.XmlRootAttribute("CloneVAppTemplateParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CloneVAppTemplateParamsType : ParamsType {
        
        private ReferenceType sourceField;
        
        private bool isSourceDeleteField;
        
        private bool isSourceDeleteFieldSpecified;
        
        private ReferenceType vdcStorageProfileField;
        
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
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UploadVAppTemplateParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class UploadVAppTemplateParamsType : ParamsType {
        
        private ReferenceType vdcStorageProfileField;
        
        private string transferFormatField;
        
        private bool manifestRequiredField;
        
        private bool manifestRequiredFieldSpecified;
        
        private string sourceHrefField;
        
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transferFormat {
            get {
                return this.transferFormatField;
            }
            set {
                this.transferFormatField = value;
            }

        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool manifestRequired {
            get {
                return this.manifestRequiredField;
            }
            set {
                this.manifestRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manifestRequiredSpecified {
            get {
                return this.manifestRequiredFieldSpecified;
            }
            set {
                this.manifestRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string sourceHref {
            get {
                return this.sourceHrefField;
            }
            set {
                this.sourceHrefField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CloneMediaParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CloneMediaParamsType : ParamsType {
        
        private ReferenceType sourceField;
        
        private bool isSourceDeleteField;
        
        private bool isSourceDeleteFieldSpecified;
        
        private ReferenceType vdcStorageProfileField;
        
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
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CreateSnapshotParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CreateSnapshotParamsType : ParamsType {
        
        private bool memoryField;
        
        private bool memoryFieldSpecified;
        
        private bool quiesceField;
        
        private bool quiesceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memorySpecified {
            get {
                return this.memoryFieldSpecified;
            }
            set {
                this.memoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool quiesce {
            get {
                return this.quiesceField;
            }
            set {
                this.quiesceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quiesceSpecified {
            get {
                return this.quiesceFieldSpecified;
            }
            set {
                this.quiesceFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class CaptureVmParamsType : ParamsType {
        
        private ReferenceType sourceField;
        
        private ReferenceType vdcComputePolicyField;
        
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
        public ReferenceType VdcComputePolicy {
            get {
                return this.vdcComputePolicyField;
            }
            set {
                this.vdcComputePolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CaptureVAppParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CaptureVAppParamsType : ParamsType {
        
        private ReferenceType sourceField;
        
        private CaptureVmParamsType[] captureVmParamsField;
        
        private object[] itemsField;
        
        private ReferenceType vdcStorageProfileField;
        
        private ReferenceType targetCatalogItemField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("CaptureVmParams")]
        public CaptureVmParamsType[] CaptureVmParams {
            get {
                return this.captureVmParamsField;
            }
            set {
                this.captureVmParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", typeof(AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", typeof(DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", typeof(DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", typeof(EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", typeof(InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", typeof(NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", typeof(OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", typeof(ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", typeof(ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("Section", typeof(Section_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", typeof(StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", typeof(VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("PlatformSection", typeof(PlatformSection_Type), Namespace="http://schemas.dmtf.org/ovf/environment/1")]
        [System.Xml.Serialization.XmlElementAttribute("PropertySection", typeof(PropertySection_Type), Namespace="http://schemas.dmtf.org/ovf/environment/1")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
        public ReferenceType TargetCatalogItem {
            get {
                return this.targetCatalogItemField;
            }
            set {
                this.targetCatalogItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RegisterVAppParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class RegisterVAppParamsType : ParamsType {
        
        private string ovfField;
        
        private VsToVmxMapTypeEntry[] vsToVmxMapField;
        
        private OvfToVdcNetworkMapTypeEntry[] ovfToVdcNetworkMapField;
        
        private ExternalNatIpMapTypeEntry[] externalNatIpMapField;
        
        private NicIpMapTypeEntry[] nicIpMapField;
        
        /// <remarks/>
        public string Ovf {
            get {
                return this.ovfField;
            }
            set {
                this.ovfField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public VsToVmxMapTypeEntry[] VsToVmxMap {
            get {
                return this.vsToVmxMapField;
            }
            set {
                this.vsToVmxMapField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public OvfToVdcNetworkMapTypeEntry[] OvfToVdcNetworkMap {
            get {
                return this.ovfToVdcNetworkMapField;
            }
            set {
                this.ovfToVdcNetworkMapField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public ExternalNatIpMapTypeEntry[] ExternalNatIpMap {
            get {
                return this.externalNatIpMapField;
            }
            set {
                this.externalNatIpMapField = value;
            }
        }
        
                /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public NicIpMapTypeEntry[] NicIpMap {
            get {
                return this.nicIpMapField;
            }
            set {
                this.nicIpMapField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CreateVmParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class CreateVmParamsType : ParamsType {
        
        private VmType createVmField;
        
        private ReferenceType mediaField;
        
        private bool powerOnField;
        
        private bool powerOnFieldSpecified;
        
        /// <remarks/>
        public VmType CreateVm {
            get {
                return this.createVmField;
            }
            set {
                this.createVmField = value;
            }
        }

                /// <remarks/>
        public ReferenceType Media {
            get {
                return this.mediaField;
            }
            set {
                this.mediaField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVmTemplateParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class InstantiateVmTemplateParamsType : ParamsType {
        
        private SourcedVmTemplateParamsType sourcedVmTemplateItemField;
        
        private bool allEULAsAcceptedField;
        
        private bool allEULAsAcceptedFieldSpecified;
        
        private bool powerOnField;
        
        private bool powerOnFieldSpecified;
        
        /// <remarks/>
        public SourcedVmTemplateParamsType SourcedVmTemplateItem {
            get {
                return this.sourcedVmTemplateItemField;
            }
            set {
                this.sourcedVmTemplateItemField = value;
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
}
