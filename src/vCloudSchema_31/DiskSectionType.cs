namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class DiskSectionType : VCloudExtensibleType {
        
        private DiskSettingsType[] diskSettingsField;
        
        [System.Xml.Serialization.XmlElementAttribute("DiskSettings")]
        public DiskSettingsType[] DiskSettings {
            get {
                return this.diskSettingsField;
            }
            set {
                this.diskSettingsField = value;
            }
        }
    }
}
