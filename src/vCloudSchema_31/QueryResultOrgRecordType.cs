namespace vCloudSchema_31
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class QueryResultOrgRecordType : QueryResultRecordType {
        
        private string nameField;

        private bool isReadOnlyField;

        private bool isReadOnlyFieldSpecified;

        private bool isEnabledField;

        private bool isEnabledFieldSpecified;

        private int deployedVMQuotaField;

        private bool deployedVMQuotaFieldSpecified;

        private int storedVMQuotaField;

        private bool storedVMQuotaFieldSpecified;

        private string displayNameField;

        private bool canPublishCatalogsField;

        private bool canPublishCatalogsFieldSpecified;

        private int numberOfCatalogsField;

        private bool numberOfCatalogsFieldSpecified;

        private int numberOfVdcsField;

        private bool numberOfVdcsFieldSpecified;

        private int numberOfVAppsField;

        private bool numberOfVAppsFieldSpecified;

        private int numberOfGroupsField;

        private bool numberOfGroupsFieldSpecified;

        private int numberOfDisksField;

        private bool numberOfDisksFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isReadOnlySpecified {
            get {
                return this.isReadOnlyFieldSpecified;
            }
            set {
                this.isReadOnlyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int deployedVMQuota {
            get {
                return this.deployedVMQuotaField;
            }
            set {
                this.deployedVMQuotaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedVMQuotaSpecified {
            get {
                return this.deployedVMQuotaFieldSpecified;
            }
            set {
                this.deployedVMQuotaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int storedVMQuota {
            get {
                return this.storedVMQuotaField;
            }
            set {
                this.storedVMQuotaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storedVMQuotaSpecified {
            get {
                return this.storedVMQuotaFieldSpecified;
            }
            set {
                this.storedVMQuotaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool canPublishCatalogs {
            get {
                return this.canPublishCatalogsField;
            }
            set {
                this.canPublishCatalogsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canPublishCatalogsSpecified {
            get {
                return this.canPublishCatalogsFieldSpecified;
            }
            set {
                this.canPublishCatalogsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfCatalogs {
            get {
                return this.numberOfCatalogsField;
            }
            set {
                this.numberOfCatalogsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCatalogsSpecified {
            get {
                return this.numberOfCatalogsFieldSpecified;
            }
            set {
                this.numberOfCatalogsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVdcs {
            get {
                return this.numberOfVdcsField;
            }
            set {
                this.numberOfVdcsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVdcsSpecified {
            get {
                return this.numberOfVdcsFieldSpecified;
            }
            set {
                this.numberOfVdcsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVApps {
            get {
                return this.numberOfVAppsField;
            }
            set {
                this.numberOfVAppsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppsSpecified {
            get {
                return this.numberOfVAppsFieldSpecified;
            }
            set {
                this.numberOfVAppsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfGroups {
            get {
                return this.numberOfGroupsField;
            }
            set {
                this.numberOfGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfGroupsSpecified {
            get {
                return this.numberOfGroupsFieldSpecified;
            }
            set {
                this.numberOfGroupsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfDisks {
            get {
                return this.numberOfDisksField;
            }
            set {
                this.numberOfDisksField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDisksSpecified {
            get {
                return this.numberOfDisksFieldSpecified;
            }
            set {
                this.numberOfDisksFieldSpecified = value;
            }
        }
    }
}
