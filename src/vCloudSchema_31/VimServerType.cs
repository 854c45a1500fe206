namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VimServer", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class VimServerType : ServerType {
        private bool isEnabledField;

        private string rootFolderField;

        private string computeProviderScopeField;

        private bool isConnectedField;

        private bool isConnectedFieldSpecified;

        private string shieldManagerHostField;

        private string shieldManagerUserNameField;

        private string uuidField;

        private string vcProxyField;

        private string vcVersionField;

        private bool useVsphereServiceField;

        private bool useVsphereServiceFieldSpecified;

        private string vsphereWebClientServerUrlField;

        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }

        public string rootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }

        public string ComputeProviderScope {
            get {
                return this.computeProviderScopeField;
            }
            set {
                this.computeProviderScopeField = value;
            }
        }

        public bool IsConnected {
            get {
                return this.isConnectedField;
            }
            set {
                this.isConnectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsConnectedSpecified {
            get {
                return this.isConnectedFieldSpecified;
            }
            set {
                this.isConnectedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ShieldManagerHost {
            get {
                return this.shieldManagerHostField;
            }
            set {
                this.shieldManagerHostField = value;
            }
        }

        public string ShieldManagerUserName {
            get {
                return this.shieldManagerUserNameField;
            }
            set {
                this.shieldManagerUserNameField = value;
            }
        }

        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }

        public string VcProxy {
            get {
                return this.vcProxyField;
            }
            set {
                this.vcProxyField = value;
            }
        }

        public string VcVersion {
            get {
                return this.vcVersionField;
            }
            set {
                this.vcVersionField = value;
            }
        }

        public bool UseVsphereService {
            get {
                return this.useVsphereServiceField;
            }
            set {
                this.useVsphereServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseVsphereServiceSpecified {
            get {
                return this.useVsphereServiceFieldSpecified;
            }
            set {
                this.useVsphereServiceFieldSpecified = value;
            }
        }

        public string VsphereWebClientServerUrl {
            get {
                return this.vsphereWebClientServerUrlField;
            }
            set {
                this.vsphereWebClientServerUrlField = value;
            }
        }
    }
}
