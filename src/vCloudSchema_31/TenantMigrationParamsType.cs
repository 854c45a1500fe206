namespace vCloudSchema_31 {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TenantMigrationParams", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public class TenantMigrationParamsType : ParamsType
    {

        private OrgsType orgsField;

        private DatastoresType sourceDatastoresField;

        private DatastoresType targetDatastoresField;

        public OrgsType orgs
        {
            get
            {
                return this.orgsField;
            }
            set
            {
                this.orgsField = value;
            }
        }

        public DatastoresType sourceDatastores
        {
            get
            {
                return this.sourceDatastoresField;
            }
            set
            {
                this.sourceDatastoresField = value;
            }
        }

        public DatastoresType targetDatastores
        {
            get
            {
                return this.targetDatastoresField;
            }
            set
            {
                this.targetDatastoresField = value;
            }
        }
    }
}
