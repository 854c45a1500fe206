using System.Xml.Serialization;

namespace vCloudSchema_31
{


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LookupServiceParamsType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LookupServiceSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class LookupServiceSettingsType : ResourceType1 {
        
        private string lookupServiceUrlField;
        
        /// <remarks/>
        public string LookupServiceUrl {
            get {
                return this.lookupServiceUrlField;
            }
            set {
                this.lookupServiceUrlField = value;
            }
        }
    }
}
