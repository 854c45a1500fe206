using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("KerberosSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class KerberosSettingsType : ResourceType1 {
        
        private RealmType[] realmField;
        
        private bool allowLowerCaseRealmsField;
        
        private bool allowLowerCaseRealmsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Realm")]
        public RealmType[] Realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool allowLowerCaseRealms {
            get {
                return this.allowLowerCaseRealmsField;
            }
            set {
                this.allowLowerCaseRealmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowLowerCaseRealmsSpecified {
            get {
                return this.allowLowerCaseRealmsFieldSpecified;
            }
            set {
                this.allowLowerCaseRealmsFieldSpecified = value;
            }
        }
    }
}
