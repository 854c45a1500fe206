namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateProviderVdcStorageProfiles", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class UpdateProviderVdcStorageProfilesParamsType : ParamsType {
        
        private string[] addStorageProfileField;
        
        private ReferenceType[] removeStorageProfileField;
        
        [System.Xml.Serialization.XmlElementAttribute("AddStorageProfile")]
        public string[] AddStorageProfile {
            get {
                return this.addStorageProfileField;
            }
            set {
                this.addStorageProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RemoveStorageProfile")]
        public ReferenceType[] RemoveStorageProfile {
            get {
                return this.removeStorageProfileField;
            }
            set {
                this.removeStorageProfileField = value;
            }
        }
    }
}
