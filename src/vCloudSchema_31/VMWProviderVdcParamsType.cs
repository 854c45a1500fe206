namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class VMWProviderVdcParamsType : ParamsType {
        
        private VimObjectRefType1[] resourcePoolRefsField;
        
        private ReferenceType[] vimServerField;
        
        private ReferenceType nsxTManagerReferenceField;
        
        private ReferenceType vxlanNetworkPoolField;
        
        private string highestSupportedHardwareVersionField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private string[] storageProfileField;
        
        private HostObjectRefType[] hostRefsField;
        
        private string defaultPasswordField;
        
        private string defaultUsernameField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", IsNullable=false)]
        public VimObjectRefType1[] ResourcePoolRefs {
            get {
                return this.resourcePoolRefsField;
            }
            set {
                this.resourcePoolRefsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VimServer")]
        public ReferenceType[] VimServer {
            get {
                return this.vimServerField;
            }
            set {
                this.vimServerField = value;
            }
        }
        
        public ReferenceType NsxTManagerReference {
            get {
                return this.nsxTManagerReferenceField;
            }
            set {
                this.nsxTManagerReferenceField = value;
            }
        }
        
        public ReferenceType VxlanNetworkPool {
            get {
                return this.vxlanNetworkPoolField;
            }
            set {
                this.vxlanNetworkPoolField = value;
            }
        }
        
        public string HighestSupportedHardwareVersion {
            get {
                return this.highestSupportedHardwareVersionField;
            }
            set {
                this.highestSupportedHardwareVersionField = value;
            }
        }
        
        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StorageProfile")]
        public string[] StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HostObjectRef", IsNullable=false)]
        public HostObjectRefType[] HostRefs {
            get {
                return this.hostRefsField;
            }
            set {
                this.hostRefsField = value;
            }
        }
        
        public string DefaultPassword {
            get {
                return this.defaultPasswordField;
            }
            set {
                this.defaultPasswordField = value;
            }
        }
        
        public string DefaultUsername {
            get {
                return this.defaultUsernameField;
            }
            set {
                this.defaultUsernameField = value;
            }
        }
    }
}
