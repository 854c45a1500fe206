namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class VmGeneralParamsType : VCloudExtensibleType {
        
        private string nameField;
        
        private string descriptionField;
        
        private bool needsCustomizationField;
        
        private bool needsCustomizationFieldSpecified;
        
        private bool regenerateBiosUuidField;
        
        private bool regenerateBiosUuidFieldSpecified;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool NeedsCustomization {
            get {
                return this.needsCustomizationField;
            }
            set {
                this.needsCustomizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeedsCustomizationSpecified {
            get {
                return this.needsCustomizationFieldSpecified;
            }
            set {
                this.needsCustomizationFieldSpecified = value;
            }
        }
        
        public bool RegenerateBiosUuid {
            get {
                return this.regenerateBiosUuidField;
            }
            set {
                this.regenerateBiosUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegenerateBiosUuidSpecified {
            get {
                return this.regenerateBiosUuidFieldSpecified;
            }
            set {
                this.regenerateBiosUuidFieldSpecified = value;
            }
        }
    }
}
