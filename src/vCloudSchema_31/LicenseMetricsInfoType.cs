using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    public partial class LicenseMetricsInfoType : ResourceType1 {
        
        private long vRAMField;
        
        private bool vRAMFieldSpecified;
        
        private long vCPUField;
        
        private bool vCPUFieldSpecified;
        
        private long runningVMsField;
        
        private bool runningVMsFieldSpecified;
        
        private long physicalMemoryUsedField;
        
        private bool physicalMemoryUsedFieldSpecified;
        
        private int physicalSocketCountField;
        
        private bool physicalSocketCountFieldSpecified;
        
        private long availablePhysicalMemoryField;
        
        private bool availablePhysicalMemoryFieldSpecified;
        
        private System.DateTime lastUpdateField;
        
        private bool lastUpdateFieldSpecified;
        
        private bool publishingToRemoteSitesField;
        
        private bool publishingToRemoteSitesFieldSpecified;
        
        private bool subscribingToRemoteSitesField;
        
        private bool subscribingToRemoteSitesFieldSpecified;
        
        /// <remarks/>
        public long vRAM {
            get {
                return this.vRAMField;
            }
            set {
                this.vRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vRAMSpecified {
            get {
                return this.vRAMFieldSpecified;
            }
            set {
                this.vRAMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long vCPU {
            get {
                return this.vCPUField;
            }
            set {
                this.vCPUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vCPUSpecified {
            get {
                return this.vCPUFieldSpecified;
            }
            set {
                this.vCPUFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long RunningVMs {
            get {
                return this.runningVMsField;
            }
            set {
                this.runningVMsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunningVMsSpecified {
            get {
                return this.runningVMsFieldSpecified;
            }
            set {
                this.runningVMsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long PhysicalMemoryUsed {
            get {
                return this.physicalMemoryUsedField;
            }
            set {
                this.physicalMemoryUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicalMemoryUsedSpecified {
            get {
                return this.physicalMemoryUsedFieldSpecified;
            }
            set {
                this.physicalMemoryUsedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int PhysicalSocketCount {
            get {
                return this.physicalSocketCountField;
            }
            set {
                this.physicalSocketCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicalSocketCountSpecified {
            get {
                return this.physicalSocketCountFieldSpecified;
            }
            set {
                this.physicalSocketCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long AvailablePhysicalMemory {
            get {
                return this.availablePhysicalMemoryField;
            }
            set {
                this.availablePhysicalMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailablePhysicalMemorySpecified {
            get {
                return this.availablePhysicalMemoryFieldSpecified;
            }
            set {
                this.availablePhysicalMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastUpdate {
            get {
                return this.lastUpdateField;
            }
            set {
                this.lastUpdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateSpecified {
            get {
                return this.lastUpdateFieldSpecified;
            }
            set {
                this.lastUpdateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PublishingToRemoteSites {
            get {
                return this.publishingToRemoteSitesField;
            }
            set {
                this.publishingToRemoteSitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishingToRemoteSitesSpecified {
            get {
                return this.publishingToRemoteSitesFieldSpecified;
            }
            set {
                this.publishingToRemoteSitesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SubscribingToRemoteSites {
            get {
                return this.subscribingToRemoteSitesField;
            }
            set {
                this.subscribingToRemoteSitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribingToRemoteSitesSpecified {
            get {
                return this.subscribingToRemoteSitesFieldSpecified;
            }
            set {
                this.subscribingToRemoteSitesFieldSpecified = value;
            }
        }
    }
}
