namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateResourcePoolSetParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class UpdateResourcePoolSetParamsType : ParamsType {
        
        private VimObjectRefType1[] addItemField;
        
        private ReferenceType[] deleteItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("AddItem")]
        public VimObjectRefType1[] AddItem {
            get {
                return this.addItemField;
            }
            set {
                this.addItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeleteItem")]
        public ReferenceType[] DeleteItem {
            get {
                return this.deleteItemField;
            }
            set {
                this.deleteItemField = value;
            }
        }
    }
}
