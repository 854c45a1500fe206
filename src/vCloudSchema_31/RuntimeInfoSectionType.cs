namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RuntimeInfoSection", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class RuntimeInfoSectionType : Section_Type {
        
        private RuntimeInfoSectionTypeVMWareTools vMWareToolsField;
        
        private System.Xml.XmlElement[] anyField;
        
        public RuntimeInfoSectionTypeVMWareTools VMWareTools {
            get {
                return this.vMWareToolsField;
            }
            set {
                this.vMWareToolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
