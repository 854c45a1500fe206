/*
 * Wraps vCloud Director REST calls that create, import, recompose, start, stop, update and remove
 * vApps, VMs and related settings. Most operations fill a vCloudSchema_31 parameter object, find
 * the target URL among the links of an entity the caller already holds (usually by media type),
 * and send it through the shared connection. They then block in the utils helper until the
 * returned task or entity resolves, and judge the outcome by its status. Exceptions are caught
 * inside each operation, logged, and turned into a false result. Initialize must run first,
 * because it supplies the connection and utils that the operations share.
 */
using System;
using vCloudSchema_31;

namespace vCloudSDKWrapper
{
    internal class vCloudOperations
    {
        /// <summary>
        /// Set only by Initialize. The operations use these inside their try blocks, so calling one
        /// before Initialize ends in a logged exception and a false result rather than a thrown
        /// error.
        /// </summary>
        private vCloudConnection m_connection = null;
        private vCloudUtils m_utils = null;

        /// <summary>
        /// Stores the references as given and returns true for every input, including nulls;
        /// nothing is checked until an operation uses them.
        /// </summary>
        public bool Initialize(vCloudConnection connection, vCloudUtils utils)
        {
            m_connection = connection;
            m_utils = utils;

            return (true);
        }

        #region vApp operations

        /// <summary>
        /// Composes a vApp with no VMs under the given VDC. The only use of vAppItems is to pick
        /// out a network section; vAppDescription is not sent. Success means the posted vApp
        /// resolved with a status above zero.
        /// </summary>
        public bool CreateEmptyVApp(vCloudSchema_31.VdcType orgVdc, string vAppName, string vAppDescription, object[] vAppItems)
        {
            try
            {
                vCloudSchema_31.ComposeVAppParamsType composeVAppParams = new vCloudSchema_31.ComposeVAppParamsType();

                // Holds one slot, so at most one network section is sent: if vAppItems holds
                // several NetworkSection_Type entries, the last one in the loop wins.
                object[] composeItems = new object[1];

                // A null vAppItems throws here, and the catch block turns that into false. Items
                // of other types are ignored.
                foreach (var vAppItem in vAppItems)
                {
                    if (vAppItem is vCloudSchema_31.NetworkSection_Type)
                        composeItems[0] = vAppItem;
                }

                // Without a network section, InstantiationParams stays null, so the request
                // carries no instantiation parameters.
                if (composeItems[0] != null)
                {
                    composeVAppParams.InstantiationParams = new vCloudSchema_31.InstantiationParamsType();
                    composeVAppParams.InstantiationParams.Items = composeItems;
                }

                string url = "";
                vCloudSchema_31.VAppType response;

                composeVAppParams.name = vAppName;
                composeVAppParams.VAppParent = new vCloudSchema_31.ReferenceType();
                composeVAppParams.VAppParent.href = orgVdc.href;
                // With XmlSerializer-style generated types, a value whose Specified flag is false
                // is left out of the XML. Here the EULA acceptance is written, while deploy,
                // linkedClone and powerOn below are omitted despite being set to false.
                composeVAppParams.AllEULAsAccepted = true;
                composeVAppParams.AllEULAsAcceptedSpecified = true;
                composeVAppParams.deploy = false;
                composeVAppParams.deploySpecified = false;
                composeVAppParams.linkedClone = false;
                composeVAppParams.linkedCloneSpecified = false;
                composeVAppParams.powerOn = false;
                composeVAppParams.powerOnSpecified = false;

                // The compose link is taken from the VDC's own links by media type, so orgVdc must
                // be a fetched VDC that carries its links, not just a bare reference.
                url = m_utils.FindLinkUrlByType(orgVdc.Link, "application/vnd.vmware.vcloud.composeVAppParams+xml");

                // The server answers with the new vApp entity, not a task. A null answer is
                // treated as failure without logging.
                response = m_connection.PostUrl<vCloudSchema_31.ComposeVAppParamsType, vCloudSchema_31.VAppType>(url, composeVAppParams);
                if (response == null)
                    return (false);

                // Passed by ref so the helper can replace response with a refreshed copy. The
                // status check below therefore reads the state after waiting, not the first reply.
                m_utils.WaitForUnresolvedVApp(ref response);

                // Any status of zero or below counts as failure; only a positive status after the
                // wait is accepted.
                if (response.status <= 0)
                {
                    vCloudLogger.error("vApp Creation failed status = {0}", response.status);
                    return (false);
                }

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Imports a vCenter VM as a new vApp in the VDC and returns the resulting vApp through the
        /// out parameter. The import link comes from the vCenter server entity's links, not from
        /// the VDC.
        /// </summary>
        public bool ImportVMIntoNewVApp(
            vCloudSchema_31.VimServerType vCenterServer,
            vCloudSchema_31.VdcType vdc,
            string vAppName,
            bool moveVM,
            string vmName,
            string vmMoref,
            vCloudSchema_31.ReferenceType storageProfile,
            string vmDesc,
            string computerName,
            string vAppScopedLocalId,
            out vCloudSchema_31.VAppType vApp)
        {
            // Out parameters must be assigned on every path, including the catch block, so this
            // runs before the try. After a failed status check, vApp still holds the entity that
            // was posted.
            vApp = null;
            try
            {
                vCloudSchema_31.ImportVmAsVAppParamsType importVmAsVAppParams = new vCloudSchema_31.ImportVmAsVAppParamsType();

                importVmAsVAppParams.sourceMove = moveVM;
                importVmAsVAppParams.name = vAppName;
                importVmAsVAppParams.Description = vmDesc;
                importVmAsVAppParams.VmName = vmName;
                importVmAsVAppParams.VmMoRef = vmMoref;
                importVmAsVAppParams.ComputerName = computerName;
                importVmAsVAppParams.VAppScopedLocalId = vAppScopedLocalId;
                importVmAsVAppParams.Vdc = new vCloudSchema_31.ReferenceType();
                importVmAsVAppParams.Vdc.href = vdc.href;

                // The storage profile is optional. When it is null, no VdcStorageProfile is set on
                // the request.
                if (storageProfile != null)
                {
                    importVmAsVAppParams.VdcStorageProfile = storageProfile;
                }

                string url = m_utils.FindLinkUrlByType(vCenterServer.Link, "application/vnd.vmware.admin.importVmAsVAppParams+xml");

                vApp = m_connection.PostUrl<vCloudSchema_31.ImportVmAsVAppParamsType, vCloudSchema_31.VAppType>(url, importVmAsVAppParams);

                if (vApp == null)
                    return (false);

                // Same ref-based wait as in CreateEmptyVApp. vApp is replaced by the refreshed
                // entity before its status is read.
                m_utils.WaitForUnresolvedVApp(ref vApp);

                if (vApp.status <= 0)
                {
                    vCloudLogger.error("vApp Creation failed status = {0}", vApp.status);
                    return (false);
                }

                vCloudLogger.debug("vApp {0} has been created with id {1}", vApp.name, vApp.id);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Adds a vCenter VM to an existing vApp through a task. On any failure it reports a reason
        /// in taskErrorMessage: a fixed text when no task came back, the task's error message, or
        /// the exception message.
        /// </summary>
        public bool ImportVMIntoExistingVApp(
            vCloudSchema_31.VimServerType vCenterServer,
            vCloudSchema_31.VAppType vApp, 
            bool moveVM, 
            string vmName, string vmMoref,
            vCloudSchema_31.ReferenceType storageProfile,
            string vmDesc,
            string computerName,
            string vAppScopedLocalId,
            out string taskErrorMessage)
        {
            taskErrorMessage = null;
            try
            {
                vCloudSchema_31.ImportVmIntoExistingVAppParamsType importVmIntoExistingVAppParams = new vCloudSchema_31.ImportVmIntoExistingVAppParamsType();
                
                importVmIntoExistingVAppParams.sourceMove = moveVM;
                importVmIntoExistingVAppParams.VmName = vmName;
                importVmIntoExistingVAppParams.VmMoRef = vmMoref;
                // In the computer-name assignment below, a name longer than 15 characters becomes
                // its first 11 characters plus "-001", which is 15 in total. For example, a
                // 20-character name keeps characters 0 to 10 and gains the suffix. A null
                // computerName throws there, and the catch block reports the exception message.
                importVmIntoExistingVAppParams.VmDescription = vmDesc;
                // truncate hostname if more than 15 chars because wizard sets text box do 40 chars which causes
                // vCloud to throw an exception since it does not accept hostname that are > 15 chars.
                importVmIntoExistingVAppParams.ComputerName = computerName.Length <= 15 ? computerName : computerName.Substring(0, 11) + "-001";
                importVmIntoExistingVAppParams.VAppScopedLocalId = vAppScopedLocalId;
                importVmIntoExistingVAppParams.VApp = new vCloudSchema_31.ReferenceType();
                importVmIntoExistingVAppParams.VApp.href = vApp.href;

                if (storageProfile != null)
                {
                    importVmIntoExistingVAppParams.VdcStorageProfile = storageProfile;
                }

                // The media type selects the import-into-existing link on the vCenter server
                // entity. The target vApp is identified only by the href copied above.
                string url = m_utils.FindLinkUrlByType(vCenterServer.Link, "application/vnd.vmware.admin.importVmIntoExistingVAppParams+xml");

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.ImportVmIntoExistingVAppParamsType, vCloudSchema_31.TaskType>(url, importVmIntoExistingVAppParams);

                if (task == null)
                {
                    taskErrorMessage = "Cannot create vCloud importVMIntoExistingVApp Task";
                    return (false);
                }
                
                // The helper replaces task by ref with its final state, so the status compared
                // next is the finished one.
                m_utils.WaitForTask(ref task);

                // Every status other than exactly "success" is treated as failure, and the task's
                // error message is passed back to the caller.
                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    taskErrorMessage = task.Error.message;
                    return (false);
                }

                vCloudLogger.debug("VM {0} has been added to vApp {1}", vmName, vApp.name);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                // Exceptions report only the short message to the caller, while the log receives
                // the full exception text.
                taskErrorMessage = e.Message;
                return (false);
            }
        }

        /// <summary>
        /// Imports a vCenter VM as a new vApp template and returns it through the out parameter.
        /// When a catalog is given, the template is also placed in that catalog through its href.
        /// </summary>
        public bool ImportVMIntoNewVAppTemplate(
            vCloudSchema_31.VimServerType vCenterServer,
            vCloudSchema_31.VdcType vdc,
            vCloudSchema_31.CatalogType catalog,
            string vAppName,
            bool moveVM,
            string vmName,
            string vmMoref,
            string vmDesc,
            string computerName,
            string vAppScopedLocalId,
            out vCloudSchema_31.VAppTemplateType vAppTemplate)
        {
            vAppTemplate = null;
            try
            {
                vCloudSchema_31.ImportVmAsVAppTemplateParamsType importVmAsVAppTemplateParams = new vCloudSchema_31.ImportVmAsVAppTemplateParamsType();

                importVmAsVAppTemplateParams.sourceMove = moveVM;
                importVmAsVAppTemplateParams.name = vAppName;
                importVmAsVAppTemplateParams.Description = vmDesc;
                importVmAsVAppTemplateParams.VmName = vmName;
                importVmAsVAppTemplateParams.VmMoRef = vmMoref;
                importVmAsVAppTemplateParams.ComputerName = computerName;
                importVmAsVAppTemplateParams.VAppScopedLocalId = vAppScopedLocalId;
                importVmAsVAppTemplateParams.Vdc = new vCloudSchema_31.ReferenceType();
                importVmAsVAppTemplateParams.Vdc.href = vdc.href;

                if (catalog != null)
                {
                    importVmAsVAppTemplateParams.Catalog = new vCloudSchema_31.ReferenceType();
                    importVmAsVAppTemplateParams.Catalog.href = catalog.href;
                }

                string url = m_utils.FindLinkUrlByType(vCenterServer.Link, "application/vnd.vmware.admin.importVmAsVAppTemplateParams+xml");
                // Unlike the other imports, this one checks the link lookup result before posting
                // and stops with a logged error when no link was found.
                if (url == "")
                {
                    vCloudLogger.error("Could not find link for ImportVmAsVAppTemplate");
                    return (false);
                }

                vAppTemplate = m_connection.PostUrl<vCloudSchema_31.ImportVmAsVAppTemplateParamsType, vCloudSchema_31.VAppTemplateType>(url, importVmAsVAppTemplateParams);

                if (vAppTemplate == null)
                {
                    vCloudLogger.error("Failed to create new vApp [{0}]", vAppName);
                    return (false);
                }

                // Uses the template-specific wait helper, which refreshes vAppTemplate by ref
                // before the status check below.
                m_utils.WaitForUnresolvedVAppTemplate(ref vAppTemplate);

                if (vAppTemplate.status <= 0)
                {
                    vCloudLogger.error("vApp Creation failed status = {0}", vAppTemplate.status);
                    return (false);
                }

                vCloudLogger.debug("vApp {0} has been created with id {1}", vAppTemplate.name, vAppTemplate.id);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Makes no request: it logs at debug level and returns false for every input.
        /// </summary>
        public bool ImportVMIntoExistingVAppTemplate(
            vCloudSchema_31.VimServerType vCenterServer,
            vCloudSchema_31.VAppTemplateType vAppTemplate,
            bool moveVM,
            string vmName,
            string vmMoref,
            string vmDesc,
            string computerName,
            string vAppScopedLocalId)
        {
            vCloudLogger.debug("ImportVMIntoExistingVAppTemplate is not supported");
            return (false);
        }

        /// <summary>
        /// Removes and adds VMs in a single recompose request against the vApp's own link.
        /// taskErrorMessage is set only when the task finishes unsuccessfully. It stays null when
        /// no task is returned or an exception is caught.
        /// </summary>
        public bool RecomposeVApp(vCloudSchema_31.VAppType vApp, vCloudSchema_31.ReferenceType[] deleteVMs, vCloudSchema_31.SourcedCompositionItemParamType[] addVMs, out string taskErrorMessage)
        {
            taskErrorMessage = null; 
            try
            {
                // Both arrays are assigned as given, so the caller chooses the VM references to
                // delete and the sourced items to add.
                vCloudSchema_31.RecomposeVAppParamsType recomposeVAppParams = new vCloudSchema_31.RecomposeVAppParamsType();
                recomposeVAppParams.DeleteItem = deleteVMs;
                recomposeVAppParams.SourcedItem = addVMs;

                string url = m_utils.FindLinkUrlByType(vApp.Link, "application/vnd.vmware.vcloud.recomposeVAppParams+xml");

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.RecomposeVAppParamsType, vCloudSchema_31.TaskType>(url, recomposeVAppParams);

                if (task == null)
                    return (false);

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    taskErrorMessage = task.Error.message;
                    return (false);
                }

                vCloudLogger.debug("vApp {0} has been recomposed", vApp.name);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Deploys the vApp with powerOn set, so a successful task leaves it deployed and started.
        /// </summary>
        public bool StartVApp(vCloudSchema_31.VAppType vApp)
        {
            try
            {
                vCloudSchema_31.DeployVAppParamsType deployParams = new vCloudSchema_31.DeployVAppParamsType();

                deployParams.powerOn = true;

                string url = m_utils.FindLinkUrlByType(vApp.Link, "application/vnd.vmware.vcloud.deployVAppParams+xml");

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.DeployVAppParamsType, vCloudSchema_31.TaskType>(url, deployParams);

                if (task == null)
                    return (false);

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                vCloudLogger.debug("vApp {0} has been deployed", vApp.name);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Undeploys the vApp with the "powerOff" action. Success requires the task to finish with
        /// status "success".
        /// </summary>
        public bool StopVApp(vCloudSchema_31.VAppType vApp)
        {
            try
            {
                vCloudSchema_31.UndeployVAppParamsType undeployParams = new vCloudSchema_31.UndeployVAppParamsType();

                undeployParams.UndeployPowerAction = "powerOff";

                string url = m_utils.FindLinkUrlByType(vApp.Link, "application/vnd.vmware.vcloud.undeployVAppParams+xml");

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.UndeployVAppParamsType, vCloudSchema_31.TaskType>(url, undeployParams);

                if (task == null)
                    return (false);

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                vCloudLogger.debug("vApp {0} has been undeployed", vApp.name);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        #endregion

        #region VM operations
        /// <summary>
        /// Deploys a single VM by sending deploy parameters to a link found on the VM's own links,
        /// using the same media type as StartVApp.
        /// </summary>
        public bool Deploy(vCloudSchema_31.VmType vm)
        {
            try
            {
                vCloudLogger.error("Deploying VM {0}", vm.name);

                string url = m_utils.FindLinkUrlByType(vm.Link, "application/vnd.vmware.vcloud.deployVAppParams+xml");

                vCloudSchema_31.DeployVAppParamsType deployParams = new vCloudSchema_31.DeployVAppParamsType();

                deployParams.powerOn = true;

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.DeployVAppParamsType, vCloudSchema_31.TaskType>(url, deployParams);

                if (task == null)
                {
                    vCloudLogger.error("Failed to get task details");
                    return (false);
                }

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                vCloudLogger.debug("VM {0} has been deployed", vm.name);

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to deploy VM: Exception - {0}", e.ToString());
            }
            // Reached only after an exception was caught and logged; every other path has already
            // returned.
            return (false);
        }

        /// <summary>
        /// Finds the power-on link by its relation "power:powerOn" rather than by media type, and
        /// posts with no body. Success depends only on the resulting task's status.
        /// </summary>
        public bool PowerON(vCloudSchema_31.VmType vm)
        {
            try
            {
                vCloudLogger.debug("Powering ON VM {0}", vm.name);

                string url = m_utils.FindLinkUrl(vm.Link, null, "power:powerOn", null);

                vCloudSchema_31.TaskType task = m_connection.PostUrl<object, vCloudSchema_31.TaskType>(url, null);

                if (task == null)
                {
                    vCloudLogger.error("Failed to get Power ON task details");
                    return (false);
                }

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    vCloudLogger.error("Failed to Power ON VM from vCloud");
                    return (false);
                }

                vCloudLogger.debug("VM {0} has been powered ON", vm.name);
                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to power ON VM: Exception - {0}", e.ToString());
            }
            return (false);
        }

        /// <summary>
        /// Undeploys a single VM with the "powerOff" action, using the undeploy link from the VM's
        /// links.
        /// </summary>
        public bool Undeploy(vCloudSchema_31.VmType vm)
        {
            try
            {
                vCloudLogger.debug("Undeploying VM {0}", vm.name);

                string url = m_utils.FindLinkUrlByType(vm.Link, "application/vnd.vmware.vcloud.undeployVAppParams+xml");

                vCloudSchema_31.UndeployVAppParamsType undeployParams = new vCloudSchema_31.UndeployVAppParamsType();

                undeployParams.UndeployPowerAction = "powerOff";

                vCloudSchema_31.TaskType task = m_connection.PostUrl<vCloudSchema_31.UndeployVAppParamsType, vCloudSchema_31.TaskType>(url, undeployParams);

                if (task == null)
                {
                    vCloudLogger.error("Failed to get task details");
                    return (false);
                }

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                vCloudLogger.debug("VM {0} has been undeployed", vm.name);

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to undeploy VM: Exception - {0}", e.ToString());
            }
            return (false);
        }

        #endregion

        #region Post Methods

        /// <summary>
        /// Posts metadata to a URL the caller supplies, so choosing the entity's metadata link is
        /// left to the caller. The result is judged by the returned task.
        /// </summary>
        public bool PostEntityMetadata(string url, vCloudSchema_31.MetadataType newMetadata)
        {
            try
            {
                vCloudSchema_31.TaskType task = null;
                task = m_connection.PostUrl<vCloudSchema_31.MetadataType, vCloudSchema_31.TaskType>(url, newMetadata);

                if (task == null)
                    return (false);

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Unlike the task-based calls, the server answers with the control-access settings
        /// themselves. There is no wait, and any non-null reply counts as success.
        /// </summary>
        public bool PostControlAccess(string url, vCloudSchema_31.ControlAccessParamsType controlAccess)
        {
            try
            {
                vCloudSchema_31.ControlAccessParamsType result = m_connection.PostUrl<vCloudSchema_31.ControlAccessParamsType, vCloudSchema_31.ControlAccessParamsType>(url, controlAccess);

                if (result == null)
                {
                    vCloudLogger.error("Control access object returned is null");
                    return (false);
                }

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }
        #endregion

        /// <summary>
        /// Sends any section object with PUT to the caller's URL and waits for the returned task. T
        /// is passed straight to the connection's PutUrl, so it must be a type that PutUrl can
        /// send.
        /// </summary>
        public bool Update<T>(string url, T section)
        {
            try
            {
                vCloudSchema_31.TaskType task = m_connection.PutUrl<T, vCloudSchema_31.TaskType>(url, section);

                if (task == null)
                {
                    vCloudLogger.error("Failed to get task details");
                    return (false);
                }

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to update VCloud VM details: Exception - {0}", e.ToString());
            }
            return (false);
        }

        /// <summary>
        /// Deletes the VM at its href and waits for the returned task.
        /// </summary>
        public bool Remove(vCloudSchema_31.VmType vm)
        {
            try
            {
                vCloudLogger.error("Removing VM {0}", vm.name);

                // The explicit cast throws if DeleteUrl returns an object that is not a TaskType;
                // the catch block turns that into false. A null result passes the cast and is
                // handled just below.
                vCloudSchema_31.TaskType task = (vCloudSchema_31.TaskType)m_connection.DeleteUrl(vm.href, typeof(vCloudSchema_31.TaskType));

                if (task == null)
                {
                    vCloudLogger.error("Failed to get task details");
                    return (false);
                }

                m_utils.WaitForTask(ref task);

                if (task.status != "success")
                {
                    vCloudLogger.error("Task failed {0} {1}", task.status.ToString(), task.Error.message);
                    return (false);
                }

                vCloudLogger.debug("VM {0} has been removed", vm.name);

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to remove VM: Exception - {0}", e.ToString());
            }
            return (false);
        }
    }
}
