namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWNamedVmGroup", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class VMWNamedVmGroupType : ResourceType1 {
        private ReferenceType[] vMWVmGroupReferencesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("VmGroupReference", IsNullable=false)]
        public ReferenceType[] VMWVmGroupReferences {
            get {
                return this.vMWVmGroupReferencesField;
            }
            set {
                this.vMWVmGroupReferencesField = value;
            }
        }
    }
}
