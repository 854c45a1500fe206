namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HardwareVersionType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public abstract partial class HardwareVersionBaseType {
    }
}
