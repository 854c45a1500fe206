namespace vCloudSchema_31
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RightRefs", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class RightRefsType : ResourceType1 {
        
        private ReferenceType[] rightField;

        [System.Xml.Serialization.XmlElementAttribute("Right")]
        public ReferenceType[] Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
    }
}
