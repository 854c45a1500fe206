namespace vCloudSchema_31
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("IdpRecommendedRoles", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class IdpRecommendedRolesType : ResourceType1 {
        
        private string[] idpRecommendedRolesField;

        [System.Xml.Serialization.XmlElementAttribute("IdpRecommendedRoles")]
        public string[] IdpRecommendedRoles {
            get {
                return this.idpRecommendedRolesField;
            }
            set {
                this.idpRecommendedRolesField = value;
            }
        }
    }
}
