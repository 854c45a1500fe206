namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVmParams", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public class InstantiateVmParamsType : VCloudExtensibleType {
        
        private NetworkConnectionSectionType networkConnectionSectionField;
        
        private string computerNameField;
        
        private ReferenceType vdcStorageProfileField;
        
        private InstantiateVmHardwareCustomizationParamsType hardwareCustomizationField;
        
        private string idField;
        
        public NetworkConnectionSectionType NetworkConnectionSection {
            get {
                return this.networkConnectionSectionField;
            }
            set {
                this.networkConnectionSectionField = value;
            }
        }
        
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        public ReferenceType VdcStorageProfile {
            get {
                return this.vdcStorageProfileField;
            }
            set {
                this.vdcStorageProfileField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
