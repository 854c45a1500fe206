namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppNetwork", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class VAppNetworkType : NetworkType {
        private bool deployedField;

        private bool deployedFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool deployed {
            get {
                return this.deployedField;
            }
            set {
                this.deployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedSpecified {
            get {
                return this.deployedFieldSpecified;
            }
            set {
                this.deployedFieldSpecified = value;
            }
        }
    }
}
