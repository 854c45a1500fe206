namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class DiskSettingsType : VCloudExtensibleType {
        
        private string diskIdField;
        
        private long sizeMbField;
        
        private int unitNumberField;
        
        private int busNumberField;
        
        private string adapterTypeField;
        
        private bool thinProvisionedField;
        
        private ReferenceType diskField;
        
        private ReferenceType storageProfileField;
        
        private bool overrideVmDefaultField;
        
        private bool overrideVmDefaultFieldSpecified;
        
        private long iopsField;
        
        private bool iopsFieldSpecified;
        
        private string virtualQuantityUnitField;
        
        private long virtualQuantityField;
        
        private bool virtualQuantityFieldSpecified;
        
        public string DiskId {
            get {
                return this.diskIdField;
            }
            set {
                this.diskIdField = value;
            }
        }
        
        public long SizeMb {
            get {
                return this.sizeMbField;
            }
            set {
                this.sizeMbField = value;
            }
        }
        
        public int UnitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        public int BusNumber {
            get {
                return this.busNumberField;
            }
            set {
                this.busNumberField = value;
            }
        }
        
        public string AdapterType {
            get {
                return this.adapterTypeField;
            }
            set {
                this.adapterTypeField = value;
            }
        }
        
        public bool ThinProvisioned {
            get {
                return this.thinProvisionedField;
            }
            set {
                this.thinProvisionedField = value;
            }
        }
        
        public ReferenceType Disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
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
        
        public bool overrideVmDefault {
            get {
                return this.overrideVmDefaultField;
            }
            set {
                this.overrideVmDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideVmDefaultSpecified {
            get {
                return this.overrideVmDefaultFieldSpecified;
            }
            set {
                this.overrideVmDefaultFieldSpecified = value;
            }
        }
        
        public long iops {
            get {
                return this.iopsField;
            }
            set {
                this.iopsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsSpecified {
            get {
                return this.iopsFieldSpecified;
            }
            set {
                this.iopsFieldSpecified = value;
            }
        }
        
        public string VirtualQuantityUnit {
            get {
                return this.virtualQuantityUnitField;
            }
            set {
                this.virtualQuantityUnitField = value;
            }
        }
        
        public long VirtualQuantity {
            get {
                return this.virtualQuantityField;
            }
            set {
                this.virtualQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VirtualQuantitySpecified {
            get {
                return this.virtualQuantityFieldSpecified;
            }
            set {
                this.virtualQuantityFieldSpecified = value;
            }
        }
    }
}
