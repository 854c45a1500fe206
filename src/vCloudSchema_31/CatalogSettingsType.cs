using System.Xml.Serialization;

namespace vCloudSchema_31
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class CatalogSettingsType : ResourceType1 {
        
        private bool isSyncEnabledField;
        
        private System.DateTime syncStartDateField;
        
        private bool syncStartDateFieldSpecified;
        
        private System.DateTime syncStopDateField;
        
        private bool syncStopDateFieldSpecified;
        
        private long refreshIntervalField;
        
        private bool refreshIntervalFieldSpecified;
        
        /// <remarks/>
        public bool isSyncEnabled {
            get {
                return this.isSyncEnabledField;
            }
            set {
                this.isSyncEnabledField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SyncStartDate {
            get {
                return this.syncStartDateField;
            }
            set {
                this.syncStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncStartDateSpecified {
            get {
                return this.syncStartDateFieldSpecified;
            }
            set {
                this.syncStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SyncStopDate {
            get {
                return this.syncStopDateField;
            }
            set {
                this.syncStopDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncStopDateSpecified {
            get {
                return this.syncStopDateFieldSpecified;
            }
            set {
                this.syncStopDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long RefreshInterval {
            get {
                return this.refreshIntervalField;
            }
            set {
                this.refreshIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefreshIntervalSpecified {
            get {
                return this.refreshIntervalFieldSpecified;
            }
            set {
                this.refreshIntervalFieldSpecified = value;
            }
        }
    }
}
