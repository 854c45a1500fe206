namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class InstantiateVmHardwareCustomizationParamsType : VCloudExtensibleType {
        
        private int numberOfCpusField;
        
        private bool numberOfCpusFieldSpecified;
        
        private int coresPerSocketField;
        
        private bool coresPerSocketFieldSpecified;
        
        private long memorySizeField;
        
        private bool memorySizeFieldSpecified;
        
        private InstantiateVmHardwareCustomizationParamsTypeDisk[] diskField;
        
        public int NumberOfCpus {
            get {
                return this.numberOfCpusField;
            }
            set {
                this.numberOfCpusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfCpusSpecified {
            get {
                return this.numberOfCpusFieldSpecified;
            }
            set {
                this.numberOfCpusFieldSpecified = value;
            }
        }
        
        public int CoresPerSocket {
            get {
                return this.coresPerSocketField;
            }
            set {
                this.coresPerSocketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresPerSocketSpecified {
            get {
                return this.coresPerSocketFieldSpecified;
            }
            set {
                this.coresPerSocketFieldSpecified = value;
            }
        }
        
        public long MemorySize {
            get {
                return this.memorySizeField;
            }
            set {
                this.memorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemorySizeSpecified {
            get {
                return this.memorySizeFieldSpecified;
            }
            set {
                this.memorySizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Disk")]
        public InstantiateVmHardwareCustomizationParamsTypeDisk[] Disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
    }
}
