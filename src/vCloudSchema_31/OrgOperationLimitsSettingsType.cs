namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgOperationLimitsSettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgOperationLimitsSettingsType : ResourceType1 {
        
        private int consolesPerVmLimitField;
        
        private bool consolesPerVmLimitFieldSpecified;
        
        private int operationsPerUserField;
        
        private bool operationsPerUserFieldSpecified;
        
        private int operationsPerOrgField;
        
        private bool operationsPerOrgFieldSpecified;
        
        private int queuedOperationsPerUserField;
        
        private bool queuedOperationsPerUserFieldSpecified;
        
        private int queuedOperationsPerOrgField;
        
        private bool queuedOperationsPerOrgFieldSpecified;
        
        /// <remarks/>
        public int ConsolesPerVmLimit {
            get {
                return this.consolesPerVmLimitField;
            }
            set {
                this.consolesPerVmLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsolesPerVmLimitSpecified {
            get {
                return this.consolesPerVmLimitFieldSpecified;
            }
            set {
                this.consolesPerVmLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int OperationsPerUser {
            get {
                return this.operationsPerUserField;
            }
            set {
                this.operationsPerUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationsPerUserSpecified {
            get {
                return this.operationsPerUserFieldSpecified;
            }
            set {
                this.operationsPerUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int OperationsPerOrg {
            get {
                return this.operationsPerOrgField;
            }
            set {
                this.operationsPerOrgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationsPerOrgSpecified {
            get {
                return this.operationsPerOrgFieldSpecified;
            }
            set {
                this.operationsPerOrgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QueuedOperationsPerUser {
            get {
                return this.queuedOperationsPerUserField;
            }
            set {
                this.queuedOperationsPerUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueuedOperationsPerUserSpecified {
            get {
                return this.queuedOperationsPerUserFieldSpecified;
            }
            set {
                this.queuedOperationsPerUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QueuedOperationsPerOrg {
            get {
                return this.queuedOperationsPerOrgField;
            }
            set {
                this.queuedOperationsPerOrgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueuedOperationsPerOrgSpecified {
            get {
                return this.queuedOperationsPerOrgFieldSpecified;
            }
            set {
                this.queuedOperationsPerOrgFieldSpecified = value;
            }
        }
    }
}
