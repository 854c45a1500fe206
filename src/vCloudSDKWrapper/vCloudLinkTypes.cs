/*
 * Holds the vCloud media-type strings that vCloud passes to FindLinkUrlByType to pick a link by
 * its type. It also holds a few relation and action names, a generic content type, and the URN
 * prefix that SetFilterOrg puts before an org name to make an entity id.
 */
namespace vCloudSDKWrapper
{
    class vCloudLinkTypes
    {
        // Standard fields
        public const string ORGLIST = "application/vnd.vmware.vcloud.orgList+xml";
        public const string ADMIN_VCLOUD = "application/vnd.vmware.admin.vcloud+xml";
        public const string ADMIN_EXTENSION = "application/vnd.vmware.admin.vmwExtension+xml";
        public const string QUERYLIST = "application/vnd.vmware.vcloud.query.queryList+xml";
        public const string ENTITY = "application/vnd.vmware.vcloud.entity+xml";
        public const string ORG = "application/vnd.vmware.vcloud.org+xml";
        public const string VDC = "application/vnd.vmware.vcloud.vdc+xml";
        public const string VAPP = "application/vnd.vmware.vcloud.vApp+xml";
        public const string VM = "application/vnd.vmware.vcloud.vm+xml";
        public const string OWNER = "application/vnd.vmware.vcloud.owner+xml";
        public const string METADATA = "application/vnd.vmware.vcloud.metadata+xml";
        public const string CATALOG = "application/vnd.vmware.vcloud.catalog+xml";
        public const string CATALOG_ITEM = "application/vnd.vmware.vcloud.catalogItem+xml";

        // Administrator fields
        public const string ADMIN_VM_REF_LIST = "application/vnd.vmware.admin.vmsObjectRefsList+xml";
        public const string ADMIN_HOST_REFERENCES = "application/vnd.vmware.admin.vmwHostReferences+xml";
        /// <summary>
        /// ADMIN_RESOURCE_POOL_LIST and RESOURCE_POOL_LIST hold the same string, so both names
        /// match the same links.
        /// </summary>
        public const string ADMIN_RESOURCE_POOL_LIST = "application/vnd.vmware.admin.resourcePoolList+xml";
        public const string ADMIN_VIM_SERVER_REFERENCES = "application/vnd.vmware.admin.vimServerNetworks+xml";
        public const string ADMIN_IMPORT_VM_AS_VAPP = "application/vnd.vmware.admin.importVmAsVAppParams+xml";
        public const string ADMIN_IMPORT_VM_AS_VAPP_TEMPLATE = "application/vnd.vmware.admin.importVmAsVAppTemplateParams+xml";
        public const string ADMIN_IMPORT_VM_INTO_EXISTING_VAPP = "application/vnd.vmware.admin.importVmIntoExistingVAppParams+xml";
        public const string ADMIN_IMPORT_VM_INTO_EXISTING_VAPP_TEMPLATE = "application/vnd.vmware.admin.importVmIntoExistingVAppTemplateParams+xml";
        public const string ADMIN_IMPORT_MEDIA = "application/vnd.vmware.admin.importMediaParams+xml";
        public const string ADMIN_SYSTEM_ORG = "application/vnd.vmware.admin.systemOrganization+xml";
        public const string ADMIN_GROUP = "application/vnd.vmware.admin.group+xml";
        public const string VCENTER = "application/vnd.vmware.admin.vmwvirtualcenter+xml";
        public const string RESOURCE_POOL_LIST = "application/vnd.vmware.admin.resourcePoolList+xml";
        public const string COMPOSE_VAPP = "application/vnd.vmware.vcloud.composeVAppParams+xml";
        public const string RECOMPOSE_VAPP = "application/vnd.vmware.vcloud.recomposeVAppParams+xml";
        public const string DEPLOY_VAPP = "application/vnd.vmware.vcloud.deployVAppParams+xml";
        public const string UNDEPLOY_VAPP = "application/vnd.vmware.vcloud.undeployVAppParams+xml";
        public const string CONTROL_ACCESS = "application/vnd.vmware.vcloud.controlAccess+xml";

        // Send any Request to URL
        public const string REL_DOWN = "down";
        /// <summary>
        /// Names a relation and an action rather than media types, so they are compared with other
        /// fields than a link's type.
        /// </summary>
        public const string POWER_ON = "power:powerOn";
        public const string GENERIC_CONTENT_TYPE = "application/*+xml";

        // URN for organizations
        public const string ORG_URN = "urn:vcloud:org:";
    }
}
