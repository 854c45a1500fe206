/*
 * Resolves an organization and virtual datacenter by name, looks for the named vApp and the VM
 * inside it, and refuses to continue when that VM exists and overwriting is off. DeleteAndCreateVM
 * then makes sure the restore catalog and the blank template exist, creating the catalog through
 * the admin API and uploading the embedded OVF descriptor as a template when they are missing. It
 * then either recomposes the existing vApp or composes a new one from the template's first child
 * VM. Every server lookup and refetch goes through the one client taken at construction. Most
 * failures are logged and returned as null or false, and lastErrorString carries a message for the
 * top-level failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

using com.vmware.vcloud.sdk;
using com.vmware.vcloud.sdk.admin;
using com.vmware.vcloud.api.rest.schema;
using com.vmware.vcloud.sdk.utility;

namespace vCloudSDKWrapper
{
    internal class vCloudRestoreHelper
    {
        /// <summary>
        /// Set only by DeleteAndCreateVM and PrepareVMForRestore just before they return false; the
        /// other methods only log, so a false result can leave an earlier message in place.
        /// </summary>
        public string lastErrorString { get; set; }
        private vCloudClient vcloudClient = null;
        /// <summary>
        /// Catalog and template names are matched with a case-sensitive Equals against the names
        /// the server returns.
        /// </summary>
        private const string restoreCatalogName = "CVCatalog";
        private const string restoreTemplateName = "CVTemplate";
        /// <summary>
        /// Only the client is read from the passed object; it is used for every refetch in this
        /// class.
        /// </summary>
        public vCloudRestoreHelper(ref vCloud vcloud)
        {
            vcloudClient = vcloud.m_cloudClient;
        }

        #region public methods

        /// <summary>
        /// Composes a new vApp that takes VMName as its own name and description and holds one VM
        /// sourced from VMRef, neither powered on nor deployed; any exception is logged and gives
        /// null.
        /// </summary>
        public Vapp CreateVappWithSourceVM(Vdc vdc, string VMName, ReferenceType VMRef)
        {
            try
            {
                //Create the vAppParams
                ComposeVAppParamsType composeVappParams = new ComposeVAppParamsType();
                composeVappParams.name = VMName;
                composeVappParams.Description = VMName;
                composeVappParams.powerOn = false;
                composeVappParams.deploy = false;

                // The loop runs exactly once, so the request carries a single sourced item.
                List<SourcedCompositionItemParamType> sourcedItems = new List<SourcedCompositionItemParamType>();
                for (int i = 0; i < 1; i++)
                {
                    ReferenceType sourceRef = new ReferenceType();
                    sourceRef.name = VMName;
                    // Only the href is taken from VMRef; the reference is given VMName, and
                    // DeleteAndCreateVM later finds the new VM by that name.
                    sourceRef.href = VMRef.href;

                    SourcedCompositionItemParamType sourcedItem = new SourcedCompositionItemParamType();
                    sourcedItem.Source = sourceRef;

                    // Add it to the list
                    sourcedItems.Add(sourcedItem);

                }
                composeVappParams.SourcedItem = sourcedItems.ToArray();

                //Create the Vapp from VApp Template
                Vapp vApp = vdc.ComposeVapp(composeVappParams);
                // If the compose result has no task, this index throws and the catch returns null.
                vApp.Tasks[0].WaitForTask(0);
                // The vApp is refetched so the caller sees the children created by the finished
                // task.
                return Vapp.GetVappByReference(vcloudClient, vApp.Reference);
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Adds one VM sourced from VMRefToAdd under VMNameToAdd and, in the same recompose
        /// request, removes VMRefToDelete when it is given; the refetched vApp is returned, or null
        /// after any logged exception.
        /// </summary>
        public Vapp RecomposeVapp(Vapp vApp, string VMNameToAdd, ReferenceType VMRefToAdd, ReferenceType VMRefToDelete)
        {
            try
            {
                //Create the vAppParams
                RecomposeVAppParamsType recomposeVAppParams = new RecomposeVAppParamsType();

                List<SourcedCompositionItemParamType> AddItems = new List<SourcedCompositionItemParamType>();
                for (int i = 0; i < 1; i++)
                {
                    ReferenceType VMRef = new ReferenceType();
                    VMRef.name = VMNameToAdd;
                    VMRef.href = VMRefToAdd.href;

                    SourcedCompositionItemParamType AddItem = new SourcedCompositionItemParamType();
                    AddItem.Source = VMRef;

                    // Add it to the list
                    AddItems.Add(AddItem);
                }

                recomposeVAppParams.SourcedItem = AddItems.ToArray();
                // With no VM to delete, DeleteItem stays unset and the request only adds.
                if (VMRefToDelete != null)
                {
                    List<ReferenceType> DeleteItems = new List<ReferenceType>();
                    DeleteItems.Add(VMRefToDelete);

                    recomposeVAppParams.DeleteItem = DeleteItems.ToArray();
                }

                Task recomposeTask = vApp.RecomposeVapp(recomposeVAppParams);
                // The refetch below happens only after this wait, so the returned vApp reflects
                // the recompose result.
                recomposeTask.WaitForTask(0);
                return Vapp.GetVappByReference(vcloudClient, vApp.Reference);
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        #endregion
        /// <summary>
        /// Create, upload and wait for VappTemplate
        /// </summary>
        public VappTemplate UploadVappTemplate(Vdc vdc, Stream ovfContents, string vappTemplName = null,
                                               string vAppTemplDesc = null)
        {
            // Creates an empty template entry, uploads the OVF descriptor, and waits for the
            // server to accept it. It then polls until the template's status reaches 8 and returns
            // the template, or returns null on a failed status or after any logged exception.
            try
            {
                UploadVAppTemplateParamsType createVappTemplateParam = new UploadVAppTemplateParamsType();
                createVappTemplateParam.name = vappTemplName;
                createVappTemplateParam.Description = vAppTemplDesc;
                VappTemplate vappTemplate = vdc.CreateVappTemplate(createVappTemplateParam);
                // Reading Length needs a stream that knows its size, such as the MemoryStream that
                // FindOrCreateVappTemplate passes.
                vappTemplate.UploadOVFFile(ovfContents, ovfContents.Length);
                vappTemplate = VappTemplate.GetVappTemplateByReference(vcloudClient, vappTemplate.Reference);

                // This refetches without pausing until the descriptor flag is set.
                while (!vappTemplate.Resource.ovfDescriptorUploaded)
                {
                    vappTemplate = VappTemplate.GetVappTemplateByReference(vcloudClient, vappTemplate.Reference);
                }
                // The caller's stream is closed only on this success path; after an exception it
                // stays open.
                ovfContents.Close();

                vappTemplate = VappTemplate.GetVappTemplateByReference(vcloudClient, vappTemplate.Reference);
                // Polls every two seconds until the server reports status 8, or a failed status.
                while (vappTemplate.Resource.status != vCloudWrapper.VCLOUD_STATUS_POWERED_OFF)
                {
                    if (vappTemplate.Resource.status < 0)
                    {
                        vCloudLogger.error("vApp template [{0}] failed with status {1}", vappTemplName, vappTemplate.Resource.status);
                        return null;
                    }
                    Thread.Sleep(1000 * 2);
                    vappTemplate = VappTemplate.GetVappTemplateByReference(vcloudClient, vappTemplate.Reference);
                }
                return vappTemplate;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Find VappTemplate
        /// </summary>
        public VappTemplate FindVappTemplate(Organization org, Vdc vdc, string vappTemplateName)
        {
            // Returns the first template in the datacenter whose name matches exactly, or null
            // when none matches or the lookup throws.
            try
            {
                ReferenceType[] refVappTemplates = vdc.GetVappTemplateRefs();
                foreach (ReferenceType refVappTemplate in refVappTemplates)
                {
                    if (refVappTemplate.name.Equals(vappTemplateName))
                    {
                        return VappTemplate.GetVappTemplateByReference(vcloudClient, refVappTemplate);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Add VAppTemplate to Catalog
        /// </summary>
        private bool AddVappTemplateToCatalog(ReferenceType catalogRef, VappTemplate vAppTemplate)
        {
            // A null reference here comes from FindOrCreateCatalog, which returns null on failure.
            if (catalogRef == null)
            {
                vCloudLogger.error("Catalog was not found");
                return false;
            }

            CatalogItemType catalogItemType = new CatalogItemType();
            // The catalog item takes the template's name for both its name and its description.
            catalogItemType.name = vAppTemplate.Reference.name;
            catalogItemType.Description = vAppTemplate.Reference.name;
            catalogItemType.Entity = vAppTemplate.Reference;

            Catalog catalog = Catalog.GetCatalogByReference(vcloudClient, catalogRef);

            // Exceptions from this call are not caught here or in FindOrCreateVappTemplate and
            // DeleteAndCreateVM, so they reach PrepareVMForRestore's caller.
            catalog.AddCatalogItem(catalogItemType);

            return true;
        }

        /// <summary>
        /// Find VappTemplate. Create if it does not exist
        /// </summary>
        public VappTemplate FindOrCreateVappTemplate(Organization org, Vdc vdc,
                                                     ReferenceType catalogRef, string vappTemplateName)
        {
            // An existing template is returned as it is, without being added to the catalog again.
            VappTemplate vappTemplate = FindVappTemplate(org, vdc, vappTemplateName);
            if (vappTemplate != null) return vappTemplate;

            // The embedded descriptor becomes a seekable MemoryStream so that UploadVappTemplate
            // can read its Length.
            byte[] ovfBytes = Encoding.UTF8.GetBytes(blankVmXML);
            Stream ovfStream = new MemoryStream(ovfBytes);

            // The name is a fixed literal, not vappTemplateName. The lookup above still finds it
            // later only because DeleteAndCreateVM passes restoreTemplateName, which holds the
            // same text.
            VappTemplate vappTemplateNew = UploadVappTemplate(vdc, ovfStream, "CVTemplate", "Template to create new VMs from for Pelvevel");
            vCloudLogger.debug("Created VappTemplate CVTemplate");
            if (vappTemplateNew != null && AddVappTemplateToCatalog(catalogRef, vappTemplateNew)) return vappTemplateNew;
            return null;
        }

        /// <summary>
        /// Builds the creation payload with only the name set; no server call is made here.
        /// </summary>
        private static AdminCatalogType CreateCatalogParams(string catalogName)
        {
            try
            {
                AdminCatalogType catalogParams = new AdminCatalogType();
                catalogParams.name = catalogName;
                return catalogParams;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Wraps the first task in the catalog's in-progress list, or returns null when the list is
        /// absent. Any exception is rethrown as a VCloudException that keeps only the message.
        /// </summary>
        public Task GetFirstTask(AdminCatalog adminCatalog)
        {
            try
            {
                TasksInProgressType tasksInProgress = adminCatalog.Resource.Tasks;
                if (tasksInProgress != null)
                {
                    TaskType[] tasks = tasksInProgress.Task;
                    foreach (TaskType task in tasks)
                    {
                        return new Task(vcloudClient, task);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new VCloudException(ex.Message);
            }
        }


        /// <summary>
        /// Exact-name scan of the organization's catalogs that returns null when none matches; it
        /// has no catch, so FindOrCreateCatalog's handler covers its errors.
        /// </summary>
        public ReferenceType FindCatalog(Organization org, string catalogName)
        {
            ReferenceType[] refArray = org.GetCatalogRefs();
            foreach (ReferenceType r in refArray)
            {
                if (r.name.Equals(catalogName))
                {
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an existing catalog's reference. Otherwise it creates the catalog through the
        /// admin view of the same organization, waits on the creation task, and returns a
        /// hand-built reference. Any failure is logged and gives null.
        /// </summary>
        public ReferenceType FindOrCreateCatalog(Organization org, string catalogName)
        {
            try
            {
                ReferenceType catalogRef = FindCatalog(org, catalogName);
                if (catalogRef != null)
                {
                    return catalogRef;
                }
                VcloudAdmin vcloudAdmin = vcloudClient.GetVcloudAdmin();
                ReferenceType adminOrgRef = null;
                var adminOrgsRefsByName = vcloudAdmin.GetAdminOrgRefsByName();
                // The admin organization is matched by the name of the ordinary organization
                // passed in.
                if (adminOrgsRefsByName[org.Reference.name] != null)
                    adminOrgRef = adminOrgsRefsByName[org.Reference.name];

                AdminOrganization adminOrg = AdminOrganization.GetAdminOrgByReference(vcloudClient, adminOrgRef);

                AdminCatalog adminCatalog = adminOrg.CreateCatalog(CreateCatalogParams(catalogName));
                // Creation may still be running, so its first task is awaited when one is
                // reported.
                Task t = GetFirstTask(adminCatalog);
                if (t != null) t.WaitForTask(2000);

                catalogRef = new ReferenceType();
                catalogRef.href = adminCatalog.Reference.href;
                catalogRef.name = adminCatalog.Reference.name;
                // The catalog media type is set so that Catalog.GetCatalogByReference in
                // AddVappTemplateToCatalog can load the item from this reference.
                catalogRef.type = "application/vnd.vmware.vcloud.catalog+xml";
                return catalogRef;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Delete VM
        /// </summary>
        public bool DeleteVM(VM vm)
        {
            // Waits on the delete task when one is returned and reports any logged exception as
            // false; DeleteAndCreateVM does not use this and removes the old VM by recomposing
            // instead.
            try
            {
                Task t = vm.Delete();
                if (t != null) t.WaitForTask(2000);
                return true;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Called to delete the whole VM and then recreate a container for the restore
        /// </summary>
        public bool DeleteAndCreateVM(Organization org, Vdc vdc, Vapp vApp, string vmName, ref VM vm)
        {
            // The catalog must come first because a newly uploaded template is added to it.
            ReferenceType catalogRef = FindOrCreateCatalog(org, restoreCatalogName);
            if (catalogRef == null)
            {
                lastErrorString = "Unable to find the required catalog " + restoreCatalogName;
                return false;
            }

            VappTemplate vappTemplate = FindOrCreateVappTemplate(org, vdc, catalogRef, restoreTemplateName);
            if (vappTemplate == null)
            {
                lastErrorString = "Unable to find a template " + restoreTemplateName + " to create VMs from";
                return false;
            }

            // For an existing vApp, the template's first VM is added as vmName and the old VM,
            // when found, is deleted in the same recompose. Without a vApp, a new one is composed,
            // and it takes vmName rather than the requested vApp name.
            if (vApp != null)
            {
                vApp = RecomposeVapp(vApp, vmName, vappTemplate.GetChildren()[0].Reference, vm != null ? vm.Reference : null);
            }
            else
            {
                vApp = CreateVappWithSourceVM(vdc, vmName, vappTemplate.GetChildren()[0].Reference);
            }

            // The new VM is handed back through vm by name. If no child matches, vm keeps the
            // value passed in while true is still returned.
            if (vApp != null)
            {
                foreach (VM c in vApp.GetChildrenVms())
                {
                    if (c.Reference.name == vmName) vm = c;
                }
                return true;
            }
            // Reached when the compose or recompose step returned null; lastErrorString is not set
            // on this path.
            return false;
        }

        /// <summary>
        /// Returns true with vm set to the empty shell, or false with lastErrorString explaining
        /// the organization, datacenter or existing-VM failures.
        /// </summary>
        public bool PrepareVMForRestore(string orgName, string vdcName, string vAppName, string vmName, bool overWrite, out VM vm)
        {
            Organization org = null;
            Vdc vdc = null;
            Vapp vApp = null;
            vm = null;

            try
            {
                // Only KeyNotFoundException is caught here, for an unknown organization or
                // datacenter name; other exceptions propagate to the caller.
                org = Organization.GetOrganizationByReference(vcloudClient, vcloudClient.GetOrgRefByName(orgName));
                vdc = Vdc.GetVdcByReference(vcloudClient, org.GetVdcRefByName(vdcName));
            }
            catch (KeyNotFoundException ex)
            {
                
                lastErrorString = "Unable to find the required org and vdc and vapp";
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return false;
            }

            try
            {
                // A missing vApp is not an error: the exception is logged at debug level and vApp
                // stays null, so DeleteAndCreateVM composes a new one.
                vApp = Vapp.GetVappByReference(vcloudClient, vdc.GetVappRefByName(vAppName));
                if (vApp != null)
                {
                    foreach (VM c in vApp.GetChildrenVms())
                        if (c.Reference.name == vmName) vm = c;
                }
            }
            catch (KeyNotFoundException ex)
            {
                vCloudLogger.Debug("Exception - {0}", ex.ToString());
                vCloudLogger.Debug("vApp {0} not found. A new vApp will be created", vAppName);
            }
            // An existing VM blocks the restore unless overwrite is true; in that case its
            // reference goes on to DeleteAndCreateVM to be removed during recomposition.
            if (vm != null)
            {
                if (overWrite == false)
                { 
                    lastErrorString = "VM already exists!";
                    return false;
                }
            }
            // vm is deleted and empty one added
            return DeleteAndCreateVM(org, vdc, vApp, vmName, ref vm);
        }

        /// <summary>
        /// Blank VM XML to create VM shell 
        /// </summary>
        private static string blankVmXML = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<ovf:Envelope xmlns:ovf=""http://schemas.dmtf.org/ovf/envelope/1"" xmlns:rasd=""http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData"" xmlns:vssd=""http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:schemaLocation=""http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2.22.0/CIM_VirtualSystemSettingData.xsd http://schemas.dmtf.org/ovf/envelope/1 http://schemas.dmtf.org/ovf/envelope/1/dsp8023_1.1.0.xsd http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2.22.0/CIM_ResourceAllocationSettingData.xsd"">
    <ovf:References/>
    <ovf:DiskSection>
        <ovf:Info>Virtual disk information</ovf:Info>
    </ovf:DiskSection>
    <ovf:NetworkSection>
        <ovf:Info>The list of logical networks</ovf:Info>
    </ovf:NetworkSection>
    <ovf:VirtualSystem ovf:id=""vmname"">
        <ovf:Info>A virtual machine: </ovf:Info>
        <ovf:Name>vmname</ovf:Name>
        <ovf:OperatingSystemSection xmlns:vmw=""http://www.vmware.com/schema/ovf"" ovf:id=""69"" vmw:osType=""winNetStandardGuest"">
            <ovf:Info>Specifies the operating system installed</ovf:Info>
            <ovf:Description>Microsoft Windows Server 2003, Standard Edition (32-bit)</ovf:Description>
        </ovf:OperatingSystemSection>
        <ovf:VirtualHardwareSection ovf:transport="""">
            <ovf:Info>Virtual hardware requirements</ovf:Info>
            <ovf:System>
                <vssd:ElementName>Virtual Hardware Family</vssd:ElementName>
                <vssd:InstanceID>0</vssd:InstanceID>
                <vssd:VirtualSystemIdentifier>vmname</vssd:VirtualSystemIdentifier>
                <vssd:VirtualSystemType>vmx-07</vssd:VirtualSystemType>
            </ovf:System>
            <ovf:Item>
                <rasd:Address>0</rasd:Address>
                <rasd:Description>IDE Controller</rasd:Description>
                <rasd:ElementName>IDE Controller 0</rasd:ElementName>
                <rasd:InstanceID>1</rasd:InstanceID>
                <rasd:ResourceType>5</rasd:ResourceType>
            </ovf:Item>
            <ovf:Item>
                <rasd:AddressOnParent>0</rasd:AddressOnParent>
                <rasd:AutomaticAllocation>false</rasd:AutomaticAllocation>
                <rasd:Description>CD/DVD Drive</rasd:Description>
                <rasd:ElementName>CD/DVD Drive 1</rasd:ElementName>
                <rasd:HostResource/>
                <rasd:InstanceID>3000</rasd:InstanceID>
                <rasd:Parent>1</rasd:Parent>
                <rasd:ResourceType>15</rasd:ResourceType>
            </ovf:Item>
            <ovf:Item>
                <rasd:AddressOnParent>0</rasd:AddressOnParent>
                <rasd:AutomaticAllocation>false</rasd:AutomaticAllocation>
                <rasd:Description>Floppy Drive</rasd:Description>
                <rasd:ElementName>Floppy Drive 1</rasd:ElementName>
                <rasd:HostResource/>
                <rasd:InstanceID>8000</rasd:InstanceID>
                <rasd:ResourceType>14</rasd:ResourceType>
            </ovf:Item>
            <ovf:Item>
                <rasd:AllocationUnits>hertz * 10^6</rasd:AllocationUnits>
                <rasd:Description>Number of Virtual CPUs</rasd:Description>
                <rasd:ElementName>1 virtual CPU(s)</rasd:ElementName>
                <rasd:InstanceID>2</rasd:InstanceID>
                <rasd:Limit>256</rasd:Limit>
                <rasd:Reservation>2</rasd:Reservation>
                <rasd:ResourceType>3</rasd:ResourceType>
                <rasd:VirtualQuantity>1</rasd:VirtualQuantity>
                <rasd:Weight>1000</rasd:Weight>
            </ovf:Item>
            <ovf:Item>
                <rasd:AllocationUnits>byte * 2^20</rasd:AllocationUnits>
                <rasd:Description>Memory Size</rasd:Description>
                <rasd:ElementName>512 MB of memory</rasd:ElementName>
                <rasd:InstanceID>3</rasd:InstanceID>
                <rasd:Limit>512</rasd:Limit>
                <rasd:Reservation>512</rasd:Reservation>
                <rasd:ResourceType>4</rasd:ResourceType>
                <rasd:VirtualQuantity>512</rasd:VirtualQuantity>
                <rasd:Weight>5120</rasd:Weight>
            </ovf:Item>
        </ovf:VirtualHardwareSection>
    </ovf:VirtualSystem>
</ovf:Envelope>";
    }
}
