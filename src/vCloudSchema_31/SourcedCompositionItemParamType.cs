namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public class SourcedCompositionItemParamType : VCloudExtensibleType {
        
        private ReferenceType sourceField;
        
        private VmGeneralParamsType vmGeneralParamsField;
        
        private string vAppScopedLocalIdField;
        
        private InstantiationParamsType instantiationParamsField;
        
        private NetworkAssignmentType[] networkAssignmentField;
        
        private ReferenceType storageProfileField;
        
        private ReferenceType vdcComputePolicyField;
        
        private LocalityParamsType localityParamsField;
        
        private VmCapabilitiesType vmCapabilitiesField;
        
        private bool sourceDeleteField;
        
        private bool sourceDeleteFieldSpecified;
        
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public VmGeneralParamsType VmGeneralParams {
            get {
                return this.vmGeneralParamsField;
            }
            set {
                this.vmGeneralParamsField = value;
            }
        }
        
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }
        
        public InstantiationParamsType InstantiationParams {
            get {
                return this.instantiationParamsField;
            }
            set {
                this.instantiationParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkAssignment")]
        public NetworkAssignmentType[] NetworkAssignment {
            get {
                return this.networkAssignmentField;
            }
            set {
                this.networkAssignmentField = value;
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

        public ReferenceType VdcComputePolicy {
            get {
                return this.vdcComputePolicyField;
            }
            set {
                this.vdcComputePolicyField = value;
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
        
        public VmCapabilitiesType VmCapabilities {
            get {
                return this.vmCapabilitiesField;
            }
            set {
                this.vmCapabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool sourceDelete {
            get {
                return this.sourceDeleteField;
            }
            set {
                this.sourceDeleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceDeleteSpecified {
            get {
                return this.sourceDeleteFieldSpecified;
            }
            set {
                this.sourceDeleteFieldSpecified = value;
            }
        }
    }
}
