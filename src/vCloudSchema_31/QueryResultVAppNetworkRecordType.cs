namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppNetworkRecord", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class QueryResultVAppNetworkRecordType : QueryResultRecordType {
        private string nameField;
        
        private string ipScopeIdField;
        
        private bool isIpScopeInheritedField;

        private bool isIpScopeInheritedFieldSpecified;
        
        private string gatewayField;
        
        private string netmaskField;

        private int subnetPrefixLengthField;

        private bool subnetPrefixLengthFieldSpecified;
        
        private string dns1Field;
        
        private string dns2Field;
        
        private string dnsSuffixField;
        
        private string vAppField;

        private string vAppNameField;

        private bool isBusyField;

        private bool isBusyFieldSpecified;
        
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
        public string ipScopeId {
            get {
                return this.ipScopeIdField;
            }
            set {
                this.ipScopeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isIpScopeInherited {
            get {
                return this.isIpScopeInheritedField;
            }
            set {
                this.isIpScopeInheritedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIpScopeInheritedSpecified {
            get {
                return this.isIpScopeInheritedFieldSpecified;
            }
            set {
                this.isIpScopeInheritedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vApp {
            get {
                return this.vAppField;
            }
            set {
                this.vAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vAppName {
            get {
                return this.vAppNameField;
            }
            set {
                this.vAppNameField = value;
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
    }
}
