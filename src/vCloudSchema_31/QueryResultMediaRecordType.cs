namespace vCloudSchema_31
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MediaRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class QueryResultMediaRecordType : QueryResultRecordType {
        
        private string ownerNameField;

        private string catalogNameField;

        private bool isPublishedField;

        private bool isPublishedFieldSpecified;

        private string nameField;

        private string vdcField;

        private string vdcNameField;

        private string orgField;

        private System.DateTime creationDateField;

        private bool creationDateFieldSpecified;

        private bool isBusyField;

        private bool isBusyFieldSpecified;

        private long storageBField;

        private bool storageBFieldSpecified;

        private string ownerField;

        private string catalogField;

        private string catalogItemField;

        private string statusField;

        private string storageProfileNameField;

        private long versionField;

        private bool versionFieldSpecified;

        private System.DateTime lastSuccessfulSyncField;

        private bool lastSuccessfulSyncFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalogName {
            get {
                return this.catalogNameField;
            }
            set {
                this.catalogNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isPublished {
            get {
                return this.isPublishedField;
            }
            set {
                this.isPublishedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified {
            get {
                return this.isPublishedFieldSpecified;
            }
            set {
                this.isPublishedFieldSpecified = value;
            }
        }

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
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime creationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationDateSpecified {
            get {
                return this.creationDateFieldSpecified;
            }
            set {
                this.creationDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long storageB {
            get {
                return this.storageBField;
            }
            set {
                this.storageBField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageBSpecified {
            get {
                return this.storageBFieldSpecified;
            }
            set {
                this.storageBFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalogItem {
            get {
                return this.catalogItemField;
            }
            set {
                this.catalogItemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string storageProfileName {
            get {
                return this.storageProfileNameField;
            }
            set {
                this.storageProfileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime lastSuccessfulSync {
            get {
                return this.lastSuccessfulSyncField;
            }
            set {
                this.lastSuccessfulSyncField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastSuccessfulSyncSpecified {
            get {
                return this.lastSuccessfulSyncFieldSpecified;
            }
            set {
                this.lastSuccessfulSyncFieldSpecified = value;
            }
        }
    }
}
