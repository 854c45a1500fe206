namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWExternalNetwork", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class VMWExternalNetworkType : NetworkType {
        private VimObjectRefType1 vimPortGroupRefField;

        private VimObjectRefType1[] vimPortGroupRefsField;

        public VimObjectRefType1 VimPortGroupRef {
            get {
                return this.vimPortGroupRefField;
            }
            set {
                this.vimPortGroupRefField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", IsNullable=false)]
        public VimObjectRefType1[] VimPortGroupRefs {
            get {
                return this.vimPortGroupRefsField;
            }
            set {
                this.vimPortGroupRefsField = value;
            }
        }
    }
}
