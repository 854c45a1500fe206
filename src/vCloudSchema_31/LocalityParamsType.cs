namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class LocalityParamsType : VCloudExtensibleType {
        
        private ReferenceType[] resourceEntityField;
        
        [System.Xml.Serialization.XmlElementAttribute("ResourceEntity")]
        public ReferenceType[] ResourceEntity {
            get {
                return this.resourceEntityField;
            }
            set {
                this.resourceEntityField = value;
            }
        }
    }
}
