namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class SourcedVmInstantiationParamsType : VCloudExtensibleType {
        
        private ReferenceType sourceField;
        
        private ReferenceType storageProfileField;
        
        private LocalityParamsType localityParamsField;
        
        private InstantiateVmHardwareCustomizationParamsType hardwareCustomizationField;
        
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public ReferenceType StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
        
        public LocalityParamsType LocalityParams {
            get {
                return this.localityParamsField;
            }
            set {
                this.localityParamsField = value;
            }
        }
        
        public InstantiateVmHardwareCustomizationParamsType HardwareCustomization {
            get {
                return this.hardwareCustomizationField;
            }
            set {
                this.hardwareCustomizationField = value;
            }
        }
    }
}
