namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ShieldManager", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class ShieldManagerType : ServerType {
        private string networkProviderScopeField;

        private ReferenceType associatedVimServerField;

        private string controlVmResourcePoolVcPathField;

        private string controlVmDatastoreNameField;

        private string controlVmManagementInterfaceNameField;

        public string NetworkProviderScope {
            get {
                return this.networkProviderScopeField;
            }
            set {
                this.networkProviderScopeField = value;
            }
        }

        public ReferenceType AssociatedVimServer {
            get {
                return this.associatedVimServerField;
            }
            set {
                this.associatedVimServerField = value;
            }
        }

        public string ControlVmResourcePoolVcPath {
            get {
                return this.controlVmResourcePoolVcPathField;
            }
            set {
                this.controlVmResourcePoolVcPathField = value;
            }
        }

        public string ControlVmDatastoreName {
            get {
                return this.controlVmDatastoreNameField;
            }
            set {
                this.controlVmDatastoreNameField = value;
            }
        }

        public string ControlVmManagementInterfaceName {
            get {
                return this.controlVmManagementInterfaceNameField;
            }
            set {
                this.controlVmManagementInterfaceNameField = value;
            }
        }
    }
}
