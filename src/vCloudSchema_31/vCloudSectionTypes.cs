namespace vCloudSchema_31 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkConfigSection", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class NetworkConfigSectionType : Section_Type {
        
        private LinkType[] linkField;
        
        private VAppNetworkConfigurationType[] networkConfigField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string hrefField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public LinkType[] Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkConfig")]
        public VAppNetworkConfigurationType[] NetworkConfig {
            get {
                return this.networkConfigField;
            }
            set {
                this.networkConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class VAppNetworkConfigurationType : ResourceType1 {
        
        private string descriptionField;
        
        private NetworkConfigurationType configurationField;
        
        private bool isDeployedField;
        
        private bool isDeployedFieldSpecified;
        
        private string networkNameField;
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public NetworkConfigurationType Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        public bool IsDeployed {
            get {
                return this.isDeployedField;
            }
            set {
                this.isDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeployedSpecified {
            get {
                return this.isDeployedFieldSpecified;
            }
            set {
                this.isDeployedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string networkName {
            get {
                return this.networkNameField;
            }
            set {
                this.networkNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class NetworkConfigurationType : VCloudExtensibleType {
        
        private bool backwardCompatibilityModeField;
        
        private bool backwardCompatibilityModeFieldSpecified;
        
        private IpScopesType ipScopesField;
        
        private ReferenceType parentNetworkField;
        
        private string fenceModeField;
        
        private bool retainNetInfoAcrossDeploymentsField;
        
        private bool retainNetInfoAcrossDeploymentsFieldSpecified;
        
        private NetworkFeaturesType featuresField;
        
        private System.Xml.XmlElement[] anyField;
        
        public bool BackwardCompatibilityMode {
            get {
                return this.backwardCompatibilityModeField;
            }
            set {
                this.backwardCompatibilityModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackwardCompatibilityModeSpecified {
            get {
                return this.backwardCompatibilityModeFieldSpecified;
            }
            set {
                this.backwardCompatibilityModeFieldSpecified = value;
            }
        }
        
        public IpScopesType IpScopes {
            get {
                return this.ipScopesField;
            }
            set {
                this.ipScopesField = value;
            }
        }
        
        public ReferenceType ParentNetwork {
            get {
                return this.parentNetworkField;
            }
            set {
                this.parentNetworkField = value;
            }
        }
        
        public string FenceMode {
            get {
                return this.fenceModeField;
            }
            set {
                this.fenceModeField = value;
            }
        }
        
        public bool RetainNetInfoAcrossDeployments {
            get {
                return this.retainNetInfoAcrossDeploymentsField;
            }
            set {
                this.retainNetInfoAcrossDeploymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetainNetInfoAcrossDeploymentsSpecified {
            get {
                return this.retainNetInfoAcrossDeploymentsFieldSpecified;
            }
            set {
                this.retainNetInfoAcrossDeploymentsFieldSpecified = value;
            }
        }
        
        public NetworkFeaturesType Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class IpScopesType : VCloudExtensibleType {
        
        private IpScopeType[] ipScopeField;
        
        [System.Xml.Serialization.XmlElementAttribute("IpScope")]
        public IpScopeType[] IpScope {
            get {
                return this.ipScopeField;
            }
            set {
                this.ipScopeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class IpScopeType : VCloudExtensibleType {
        
        private bool isInheritedField;
        
        private string gatewayField;
        
        private string netmaskField;
        
        private int subnetPrefixLengthField;
        
        private bool subnetPrefixLengthFieldSpecified;
        
        private string dns1Field;
        
        private string dns2Field;
        
        private string dnsSuffixField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private IpRangesType ipRangesField;
        
        private System.Xml.XmlElement[] anyField;
        
        public bool IsInherited {
            get {
                return this.isInheritedField;
            }
            set {
                this.isInheritedField = value;
            }
        }
        
        public string Gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        public string Netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        public int SubnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }
        
        public string Dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }
        
        public string Dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }
        
        public string DnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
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
        
        public IpRangesType IpRanges {
            get {
                return this.ipRangesField;
            }
            set {
                this.ipRangesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class IpRangesType : VCloudExtensibleType {
        
        private IpRangeType[] ipRangeField;
        
        [System.Xml.Serialization.XmlElementAttribute("IpRange")]
        public IpRangeType[] IpRange {
            get {
                return this.ipRangeField;
            }
            set {
                this.ipRangeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class IpRangeType : VCloudExtensibleType {
        
        private string startAddressField;
        
        private string endAddressField;
        
        public string StartAddress {
            get {
                return this.startAddressField;
            }
            set {
                this.startAddressField = value;
            }
        }
        
        public string EndAddress {
            get {
                return this.endAddressField;
            }
            set {
                this.endAddressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class NetworkFeaturesType : VCloudExtensibleType {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkConnectionSection", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class NetworkConnectionSectionType : Section_Type {
        
        private int primaryNetworkConnectionIndexField;
        
        private bool primaryNetworkConnectionIndexFieldSpecified;
        
        private NetworkConnectionType[] networkConnectionField;
        
        private LinkType[] linkField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string hrefField;
        
        private string typeField;
        
        public int PrimaryNetworkConnectionIndex {
            get {
                return this.primaryNetworkConnectionIndexField;
            }
            set {
                this.primaryNetworkConnectionIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryNetworkConnectionIndexSpecified {
            get {
                return this.primaryNetworkConnectionIndexFieldSpecified;
            }
            set {
                this.primaryNetworkConnectionIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkConnection")]
        public NetworkConnectionType[] NetworkConnection {
            get {
                return this.networkConnectionField;
            }
            set {
                this.networkConnectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public LinkType[] Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkConnection", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class NetworkConnectionType : VCloudExtensibleType {
        
        private int networkConnectionIndexField;
        
        private string ipAddressField;
        
        private string externalIpAddressField;
        
        private bool isConnectedField;
        
        private string mACAddressField;
        
        private string ipAddressAllocationModeField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string networkField;
        
        private bool needsCustomizationField;
        
        private bool needsCustomizationFieldSpecified;
        
        public int NetworkConnectionIndex {
            get {
                return this.networkConnectionIndexField;
            }
            set {
                this.networkConnectionIndexField = value;
            }
        }
        
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        public string ExternalIpAddress {
            get {
                return this.externalIpAddressField;
            }
            set {
                this.externalIpAddressField = value;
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
        
        public string MACAddress {
            get {
                return this.mACAddressField;
            }
            set {
                this.mACAddressField = value;
            }
        }
        
        public string IpAddressAllocationMode {
            get {
                return this.ipAddressAllocationModeField;
            }
            set {
                this.ipAddressAllocationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool needsCustomization {
            get {
                return this.needsCustomizationField;
            }
            set {
                this.needsCustomizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool needsCustomizationSpecified {
            get {
                return this.needsCustomizationFieldSpecified;
            }
            set {
                this.needsCustomizationFieldSpecified = value;
            }
        }
    }
}
