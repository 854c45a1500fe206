namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TenantMigrationParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateProviderVdcStorageProfilesParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateResourcePoolSetParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMWProviderVdcParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportMediaParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportVmAsVAppTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportVmParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateVdcStorageProfilesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateVdcParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UploadVAppTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneMediaParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateSnapshotParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureVmParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateVmParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVmTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppCreationParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportVmAsVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateOvfParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComposeVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecomposeVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyOrMoveCatalogItemParamsType))]
    public class ParamsType : VCloudExtensibleType {
        
        private string descriptionField;
        
        private string nameField;
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
