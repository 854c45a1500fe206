namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkAssignment", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class NetworkAssignmentType : VCloudExtensibleType {
        
        private string innerNetworkField;
        
        private string containerNetworkField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string innerNetwork {
            get {
                return this.innerNetworkField;
            }
            set {
                this.innerNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string containerNetwork {
            get {
                return this.containerNetworkField;
            }
            set {
                this.containerNetworkField = value;
            }
        }
    }
}
