namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmSpecSection", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VmSpecSectionType : Section_Type {
        
        private string osTypeField;
        
        private int numCpusField;
        
        private bool numCpusFieldSpecified;
        
        private int numCoresPerSocketField;
        
        private bool numCoresPerSocketFieldSpecified;
        
        private ComputeResourceType cpuResourceMhzField;
        
        private ComputeResourceType memoryResourceMbField;
        
        private MediaSectionType mediaSectionField;
        
        private DiskSectionType diskSectionField;
        
        private HardwareVersionType hardwareVersionField;
        
        private string vmToolsVersionField;
        
        private string toolsGuestOsIdField;
        
        private VirtualCpuTypeType virtualCpuTypeField;
        
        private bool virtualCpuTypeFieldSpecified;
        
        private bool timeSyncWithHostField;
        
        private bool timeSyncWithHostFieldSpecified;
        
        private bool modifiedField;
        
        private bool modifiedFieldSpecified;
        
        public string OsType {
            get {
                return this.osTypeField;
            }
            set {
                this.osTypeField = value;
            }
        }
        
        public int NumCpus {
            get {
                return this.numCpusField;
            }
            set {
                this.numCpusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumCpusSpecified {
            get {
                return this.numCpusFieldSpecified;
            }
            set {
                this.numCpusFieldSpecified = value;
            }
        }
        
        public int NumCoresPerSocket {
            get {
                return this.numCoresPerSocketField;
            }
            set {
                this.numCoresPerSocketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumCoresPerSocketSpecified {
            get {
                return this.numCoresPerSocketFieldSpecified;
            }
            set {
                this.numCoresPerSocketFieldSpecified = value;
            }
        }
        
        public ComputeResourceType CpuResourceMhz {
            get {
                return this.cpuResourceMhzField;
            }
            set {
                this.cpuResourceMhzField = value;
            }
        }
        
        public ComputeResourceType MemoryResourceMb {
            get {
                return this.memoryResourceMbField;
            }
            set {
                this.memoryResourceMbField = value;
            }
        }
        
        public MediaSectionType MediaSection {
            get {
                return this.mediaSectionField;
            }
            set {
                this.mediaSectionField = value;
            }
        }
        
        public DiskSectionType DiskSection {
            get {
                return this.diskSectionField;
            }
            set {
                this.diskSectionField = value;
            }
        }
        
        public HardwareVersionType HardwareVersion {
            get {
                return this.hardwareVersionField;
            }
            set {
                this.hardwareVersionField = value;
            }
        }
        
        public string VmToolsVersion {
            get {
                return this.vmToolsVersionField;
            }
            set {
                this.vmToolsVersionField = value;
            }
        }
        
        public string ToolsGuestOsId {
            get {
                return this.toolsGuestOsIdField;
            }
            set {
                this.toolsGuestOsIdField = value;
            }
        }
        
        public VirtualCpuTypeType VirtualCpuType {
            get {
                return this.virtualCpuTypeField;
            }
            set {
                this.virtualCpuTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VirtualCpuTypeSpecified {
            get {
                return this.virtualCpuTypeFieldSpecified;
            }
            set {
                this.virtualCpuTypeFieldSpecified = value;
            }
        }
        
        public bool TimeSyncWithHost {
            get {
                return this.timeSyncWithHostField;
            }
            set {
                this.timeSyncWithHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSyncWithHostSpecified {
            get {
                return this.timeSyncWithHostFieldSpecified;
            }
            set {
                this.timeSyncWithHostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedSpecified {
            get {
                return this.modifiedFieldSpecified;
            }
            set {
                this.modifiedFieldSpecified = value;
            }
        }
    }
}
