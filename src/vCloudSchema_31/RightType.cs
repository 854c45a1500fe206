namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Right", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class RightType : EntityType {
        private string rightType1Field;

        private string categoryField;

        private string bundleKeyField;

        private string serviceNamespaceField;

        [System.Xml.Serialization.XmlElementAttribute("RightType")]
        public string RightType1 {
            get {
                return this.rightType1Field;
            }
            set {
                this.rightType1Field = value;
            }
        }

        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }

        public string BundleKey {
            get {
                return this.bundleKeyField;
            }
            set {
                this.bundleKeyField = value;
            }
        }

        public string ServiceNamespace {
            get {
                return this.serviceNamespaceField;
            }
            set {
                this.serviceNamespaceField = value;
            }
        }
    }
}
