namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgPasswordPolicySettings", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class OrgPasswordPolicySettingsType : ResourceType1 {
        
        private bool accountLockoutEnabledField;
        
        private int invalidLoginsBeforeLockoutField;
        
        private int accountLockoutIntervalMinutesField;
        
        /// <remarks/>
        public bool AccountLockoutEnabled {
            get {
                return this.accountLockoutEnabledField;
            }
            set {
                this.accountLockoutEnabledField = value;
            }
        }
        
        /// <remarks/>
        public int InvalidLoginsBeforeLockout {
            get {
                return this.invalidLoginsBeforeLockoutField;
            }
            set {
                this.invalidLoginsBeforeLockoutField = value;
            }
        }
        
        /// <remarks/>
        public int AccountLockoutIntervalMinutes {
            get {
                return this.accountLockoutIntervalMinutesField;
            }
            set {
                this.accountLockoutIntervalMinutesField = value;
            }
        }
    }
}
