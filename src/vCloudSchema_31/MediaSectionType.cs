namespace vCloudSchema_31 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MediaSectionType : VCloudExtensibleType {
        
        private MediaSettingsType[] mediaSettingsField;
        
        [System.Xml.Serialization.XmlElementAttribute("MediaSettings")]
        public MediaSettingsType[] MediaSettings {
            get {
                return this.mediaSettingsField;
            }
            set {
                this.mediaSettingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class MediaSettingsType : VCloudExtensibleType {
        
        private string deviceIdField;
        
        private ReferenceType mediaImageField;
        
        private MediaTypeType mediaTypeField;
        
        private bool mediaTypeFieldSpecified;
        
        private MediaStateType mediaStateField;
        
        private bool mediaStateFieldSpecified;
        
        private int unitNumberField;
        
        private int busNumberField;
        
        private string adapterTypeField;
        
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public ReferenceType MediaImage {
            get {
                return this.mediaImageField;
            }
            set {
                this.mediaImageField = value;
            }
        }
        
        public MediaTypeType MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaTypeSpecified {
            get {
                return this.mediaTypeFieldSpecified;
            }
            set {
                this.mediaTypeFieldSpecified = value;
            }
        }
        
        public MediaStateType MediaState {
            get {
                return this.mediaStateField;
            }
            set {
                this.mediaStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaStateSpecified {
            get {
                return this.mediaStateFieldSpecified;
            }
            set {
                this.mediaStateFieldSpecified = value;
            }
        }
        
        public int UnitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        public int BusNumber {
            get {
                return this.busNumberField;
            }
            set {
                this.busNumberField = value;
            }
        }
        
        public string AdapterType {
            get {
                return this.adapterTypeField;
            }
            set {
                this.adapterTypeField = value;
            }
        }
    }
}
