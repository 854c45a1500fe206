namespace vCloudSchema_31
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("IdpGroups", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class IdpGroupsType : ResourceType1 {
        
        private string[] idpGroupsField;

        [System.Xml.Serialization.XmlElementAttribute("IdpGroups")]
        public string[] IdpGroups {
            get {
                return this.idpGroupsField;
            }
            set {
                this.idpGroupsField = value;
            }
        }
    }
}
