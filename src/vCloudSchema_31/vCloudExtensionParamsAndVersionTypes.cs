using System;
using System.Xml.Serialization;

namespace vCloudSchema_31
{
  #pragma warning disable 1591
  
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VMWAllocationVappVdcTemplateSpecificationType : VMWVdcTemplateSpecificationType {
      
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
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VMWAllocationPoolVdcTemplateSpecificationType : VMWVdcTemplateSpecificationType {
      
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
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MigrateParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MigrateParamsType {
      
      private ReferenceType[] vmRefField;
      
      private VimObjectRefType1 resourcePoolRefField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("VmRef")]
      public ReferenceType[] VmRef {
        get {
          return this.vmRefField;
        }
        set {
          this.vmRefField = value;
        }
      }
      
      /// <remarks/>
      public VimObjectRefType1 ResourcePoolRef {
        get {
          return this.resourcePoolRefField;
        }
        set {
          this.resourcePoolRefField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EntityRightsType {
      
      private ReferenceType referenceField;
      
      private RightRefsType rightsField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
      public ReferenceType Reference {
        get {
          return this.referenceField;
        }
        set {
          this.referenceField = value;
        }
      }
      
      /// <remarks/>
      public RightRefsType Rights {
        get {
          return this.rightsField;
        }
        set {
          this.rightsField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateRightsParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateRightsParamsType {
      
      private RightType[] addRightField;
      
      private string[] removeRightField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AddRight")]
      public RightType[] AddRight {
        get {
          return this.addRightField;
        }
        set {
          this.addRightField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("RemoveRight")]
      public string[] RemoveRight {
        get {
          return this.removeRightField;
        }
        set {
          this.removeRightField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VSphereWebClientUrl", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VSphereWebClientUrlType {
      
      private string uRLField;
      
      /// <remarks/>
      public string URL {
        get {
          return this.uRLField;
        }
        set {
          this.uRLField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmVimInfo", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VmVimInfoType {
      
      private VimObjectRefType1 vmVimObjectRefField;
      
      private VimObjectRefType1 datastoreVimObjectRefField;
      
      private DiskDatastoreType[] vmDiskDatastoresField;
      
      private VimObjectRefType1 hostVimObjectRefField;
      
      private int virtualDisksMaxChainLengthField;
      
      /// <remarks/>
      public VimObjectRefType1 VmVimObjectRef {
        get {
          return this.vmVimObjectRefField;
        }
        set {
          this.vmVimObjectRefField = value;
        }
      }
      
      /// <remarks/>
      public VimObjectRefType1 DatastoreVimObjectRef {
        get {
          return this.datastoreVimObjectRefField;
        }
        set {
          this.datastoreVimObjectRefField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("VmDiskDatastores")]
      public DiskDatastoreType[] VmDiskDatastores {
        get {
          return this.vmDiskDatastoresField;
        }
        set {
          this.vmDiskDatastoresField = value;
        }
      }
      
      /// <remarks/>
      public VimObjectRefType1 HostVimObjectRef {
        get {
          return this.hostVimObjectRefField;
        }
        set {
          this.hostVimObjectRefField = value;
        }
      }
      
      /// <remarks/>
      public int VirtualDisksMaxChainLength {
        get {
          return this.virtualDisksMaxChainLengthField;
        }
        set {
          this.virtualDisksMaxChainLengthField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmObjectRefsList", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VmObjectRefsListType {
      
      private VmObjectRefType[] vmObjectRefField;
      
      private int numberOfPagesField;
      
      private bool numberOfPagesFieldSpecified;
      
      private int pageField;
      
      private bool pageFieldSpecified;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("VmObjectRef")]
      public VmObjectRefType[] VmObjectRef {
        get {
          return this.vmObjectRefField;
        }
        set {
          this.vmObjectRefField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public int numberOfPages {
        get {
          return this.numberOfPagesField;
        }
        set {
          this.numberOfPagesField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool numberOfPagesSpecified {
        get {
          return this.numberOfPagesFieldSpecified;
        }
        set {
          this.numberOfPagesFieldSpecified = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public int page {
        get {
          return this.pageField;
        }
        set {
          this.pageField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool pageSpecified {
        get {
          return this.pageFieldSpecified;
        }
        set {
          this.pageFieldSpecified = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RegisterVimServerParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterVimServerParamsType {
      
      private VimServerType vimServerField;
      
      private ShieldManagerType shieldManagerField;
      
      /// <remarks/>
      public VimServerType VimServer {
        get {
          return this.vimServerField;
        }
        set {
          this.vimServerField = value;
        }
      }
      
      /// <remarks/>
      public ShieldManagerType ShieldManager {
        get {
          return this.shieldManagerField;
        }
        set {
          this.shieldManagerField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("PrepareHostParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PrepareHostParamsType {
      
      private string usernameField;
      
      private string passwordField;
      
      /// <remarks/>
      public string Username {
        get {
          return this.usernameField;
        }
        set {
          this.usernameField = value;
        }
      }
      
      /// <remarks/>
      public string Password {
        get {
          return this.passwordField;
        }
        set {
          this.passwordField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MultisiteSessionUserInfo", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MultisiteSessionUserInfoType {
      
      private string usernameField;
      
      private string fullNameField;
      
      private string emailField;
      
      private string memberProviderTypeField;
      
      private IdpRecommendedRolesType idpRecommendedRolesField;
      
      private IdpGroupsType idpGroupsField;
      
      /// <remarks/>
      public string Username {
        get {
          return this.usernameField;
        }
        set {
          this.usernameField = value;
        }
      }
      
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
      public string Email {
        get {
          return this.emailField;
        }
        set {
          this.emailField = value;
        }
      }
      
      /// <remarks/>
      public string MemberProviderType {
        get {
          return this.memberProviderTypeField;
        }
        set {
          this.memberProviderTypeField = value;
        }
      }
      
      /// <remarks/>
      public IdpRecommendedRolesType IdpRecommendedRoles {
        get {
          return this.idpRecommendedRolesField;
        }
        set {
          this.idpRecommendedRolesField = value;
        }
      }
      
      /// <remarks/>
      public IdpGroupsType IdpGroups {
        get {
          return this.idpGroupsField;
        }
        set {
          this.idpGroupsField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("HistoricUsageSpec", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HistoricUsageSpecType {
      
      private TimeType itemField;
      
      private TimeType item1Field;
      
      private string[] metricPatternField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AbsoluteStartTime", typeof(AbsoluteTimeType))]
      [System.Xml.Serialization.XmlElementAttribute("RelativeStartTime", typeof(RelativeTimeType))]
      public TimeType Item {
        get {
          return this.itemField;
        }
        set {
          this.itemField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AbsoluteEndTime", typeof(AbsoluteTimeType))]
      [System.Xml.Serialization.XmlElementAttribute("RelativeEndTime", typeof(RelativeTimeType))]
      public TimeType Item1 {
        get {
          return this.item1Field;
        }
        set {
          this.item1Field = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("MetricPattern")]
      public string[] MetricPattern {
        get {
          return this.metricPatternField;
        }
        set {
          this.metricPatternField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbsoluteTimeType : TimeType {
      
      private System.DateTime timeField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public System.DateTime time {
        get {
          return this.timeField;
        }
        set {
          this.timeField = value;
        }
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbsoluteTimeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeTimeType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class TimeType {
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelativeTimeType : TimeType {
      
      private short intervalField;
      
      private TimeUnitType unitField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public short interval {
        get {
          return this.intervalField;
        }
        set {
          this.intervalField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public TimeUnitType unit {
        get {
          return this.unitField;
        }
        set {
          this.unitField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RelocateParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelocateParamsType {
      
      private ReferenceType datastoreField;
      
      /// <remarks/>
      public ReferenceType Datastore {
        get {
          return this.datastoreField;
        }
        set {
          this.datastoreField = value;
        }
      }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmQuestionAnswer", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VmQuestionAnswerType {
      
      private int choiceIdField;
      
      private string questionIdField;
      
      /// <remarks/>
      public int ChoiceId {
        get {
          return this.choiceIdField;
        }
        set {
          this.choiceIdField = value;
        }
      }
      
      /// <remarks/>
      public string QuestionId {
        get {
          return this.questionIdField;
        }
        set {
          this.questionIdField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EdgeGatewayFormFactor", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EdgeGatewayFormFactorType {
      
      private string gatewayTypeField;
      
      /// <remarks/>
      public string gatewayType {
        get {
          return this.gatewayTypeField;
        }
        set {
          this.gatewayTypeField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TaskPrototype", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TaskPrototypeType {
      
      private ReferenceType ownerField;
      
      private string operationField;
      
      private string operationNameField;
      
      /// <remarks/>
      public ReferenceType Owner {
        get {
          return this.ownerField;
        }
        set {
          this.ownerField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string operation {
        get {
          return this.operationField;
        }
        set {
          this.operationField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string operationName {
        get {
          return this.operationNameField;
        }
        set {
          this.operationNameField = value;
        }
      }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/versions")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MediaTypeMappingType {
      
      private string mediaTypeField;
      
      private string complexTypeNameField;
      
      private string schemaLocationField;
      
      private System.Xml.XmlElement[] anyField;
      
      private System.Xml.XmlAttribute[] anyAttrField;
      
      /// <remarks/>
      public string MediaType {
        get {
          return this.mediaTypeField;
        }
        set {
          this.mediaTypeField = value;
        }
      }
      
      /// <remarks/>
      public string ComplexTypeName {
        get {
          return this.complexTypeNameField;
        }
        set {
          this.complexTypeNameField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
      public string SchemaLocation {
        get {
          return this.schemaLocationField;
        }
        set {
          this.schemaLocationField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAnyElementAttribute()]
      public System.Xml.XmlElement[] Any {
        get {
          return this.anyField;
        }
        set {
          this.anyField = value;
        }
      }
      
      /// <remarks/>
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/versions")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VersionInfoType {
      
      private string versionField;
      
      private string loginUrlField;
      
      private MediaTypeMappingType[] mediaTypeMappingField;
      
      private System.Xml.XmlElement[] anyField;
      
      private bool deprecatedField;
      
      private bool deprecatedFieldSpecified;
      
      private System.Xml.XmlAttribute[] anyAttrField;
      
      /// <remarks/>
      public string Version {
        get {
          return this.versionField;
        }
        set {
          this.versionField = value;
        }
      }
      
      /// <remarks/>
      public string LoginUrl {
        get {
          return this.loginUrlField;
        }
        set {
          this.loginUrlField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("MediaTypeMapping")]
      public MediaTypeMappingType[] MediaTypeMapping {
        get {
          return this.mediaTypeMappingField;
        }
        set {
          this.mediaTypeMappingField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAnyElementAttribute()]
      public System.Xml.XmlElement[] Any {
        get {
          return this.anyField;
        }
        set {
          this.anyField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public bool deprecated {
        get {
          return this.deprecatedField;
        }
        set {
          this.deprecatedField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool deprecatedSpecified {
        get {
          return this.deprecatedFieldSpecified;
        }
        set {
          this.deprecatedFieldSpecified = value;
        }
      }
      
      /// <remarks/>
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/versions")]
    [System.Xml.Serialization.XmlRootAttribute("SupportedVersions", Namespace="http://www.vmware.com/vcloud/versions", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SupportedVersionsType {
      
      private VersionInfoType[] versionInfoField;
      
      private System.Xml.XmlElement[] anyField;
      
      private System.Xml.XmlAttribute[] anyAttrField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("VersionInfo")]
      public VersionInfoType[] VersionInfo {
        get {
          return this.versionInfoField;
        }
        set {
          this.versionInfoField = value;
        }
      }
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAnyElementAttribute()]
      public System.Xml.XmlElement[] Any {
        get {
          return this.anyField;
        }
        set {
          this.anyField = value;
        }
      }
      
      /// <remarks/>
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cimReference {
      
      private System.Xml.XmlElement[] anyField;
      
      private System.Xml.XmlAttribute[] anyAttrField;
      
      /// <remarks/>
      [System.Xml.Serialization.XmlAnyElementAttribute()]
      public System.Xml.XmlElement[] Any {
        get {
          return this.anyField;
        }
        set {
          this.anyField = value;
        }
      }
      
      /// <remarks/>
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

#pragma warning restore 1591
}
