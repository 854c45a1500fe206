/*
 * Provides one facade of mostly boolean-returning calls over a single vCloud session object. It
 * covers login, VM lookup by vApp name or by managed-object reference, power-on, deletion, backup,
 * restore, inventory browsing, and listings of vDCs, vApps, networks, users and storage profiles.
 * Most methods ask the session's Query service for an admin record, load the full entity with
 * GetEntity when they need it, and then act through the Operation service. Backup, restore, user
 * and inventory work goes to helper objects that receive the same session by reference. The vDC,
 * vApp, storage profile, datastore, network and user listings append to collections the caller
 * supplies.
 */
using System;
using System.Linq;
using vCloudSchema_31;
using System.Collections.Generic;

namespace vCloudSDKWrapper
{
    /// <summary>
    /// Each wrapper instance owns its own session object and its own lazily created helpers, so
    /// separate instances share no state.
    /// </summary>
    public class vCloudWrapper
    {
        /// <summary>
        /// The file-name constants and XML element tag names are public so other code can use them;
        /// none of them is read inside this class.
        /// </summary>
        public const string VCLOUD_VM_XML_FILE_NAME = "vCloudVM.xml";
        public const string VCLOUD_VAPP_XML_FILE_NAME = "vCloudVApp.xml";
        public const string VCLOUD_VMTEMPLATE_XML_FILE_NAME = "vCloudVMTemplate.xml";
        public const string VCLOUD_VAPPTEMPLATE_XML_FILE_NAME = "vCloudVAppTemplate.xml";
        public const string VCLOUD_CATALOG_XML_FILE_NAME = "vCloudCatalog.xml";
        public const string VCLOUD_VDC_XML_FILE_NAME = "vCloudVDC.xml";
        public const string VCLOUD_ORG_XML_FILE_NAME = "vCloudOrg.xml";
        public const string VCLOUD_VM_XML_TAG_NAME = "Vm";
        public const string VCLOUD_VAPP_XML_TAG_NAME = "VApp";
        public const string VCLOUD_VAPPTEMPLATE_XML_TAG_NAME = "VAppTemplate";
        public const string VCLOUD_VM_GCSECTION_XML_TAG_NAME = "GuestCustomizationSection";
        public const string VCLOUD_VM_NCSECTION_XML_TAG_NAME = "NetworkConnectionSection";
        public const string VCLOUD_CATALOG_XML_TAG_NAME = "Catalog";
        public const string VCLOUD_VDC_XML_TAG_NAME = "Vdc";
        public const string VCLOUD_ORG_XML_TAG_NAME = "Org";

        public const string VCLOUD_VAPP_LEASE_XML_TAG_NAME = "LeaseSettingsSection";

        public const string VCLOUD_VAPP_NCSECTION_XML_TAG_NAME = "NetworkConfigSection";
        /// <summary>
        /// The tag string carries its namespace prefix, so any match against it has to use the
        /// prefixed element name and not the local name alone.
        /// </summary>
        public const string VCLOUD_VAPP_STARTUP_XML_TAG_NAME = "ovf:StartupSection";
        public const string VCLOUD_VAPP_OWNER_XML_TAG_NAME = "Owner";
        public const string VCLOUD_VAPP_METADATA_XML_TAG_NAME = "Metadata";
        public const string VCLOUD_VAPP_METADATA_XML_FILE_NAME = "vCloudVAppMetadata.xml";

        public const string VCLOUD_VM_METADATA_XML_FILE_NAME = "vCloudVMMetadata.xml";
        public const string VCLOUD_VAPP_CONTROLACCESS_XML_TAG_NAME = "ControlAccessParams";
        public const string VCLOUD_VAPP_CONTROLACCESS_XML_FILE_NAME = "vCloudVAppControlAccess.xml";

        public const string VCLOUD_VAPP_OPERATING_SYSEM_XML_TAG_NAME = "ovf:OperatingSystemSection";

        /// <summary>
        /// These are raw status codes compared against VmType.status. In this class only the
        /// powered-off value is tested, in PowerOnVM, where it selects a plain power-on instead of
        /// a deploy.
        /// </summary>
        public const int VCLOUD_STATUS_POWERED_ON  = 4;
        public const int VCLOUD_STATUS_POWERED_OFF = 8;
        /// <summary>
        /// Only RestoreVM writes this, either from the restore helper's message or from a caught
        /// exception's Message. Nothing clears it, so after a later successful restore
        /// getLastErrorString still returns the older message.
        /// </summary>
        private string m_lastErrorString;

        //
        // Module level API implementation
        //

        // Public methods
        /**
         * Initialize vCloud environment
         */
        public bool Initialize(string focus, string appName, long jobId)
        {
            // Passes the call straight to the session; the result is whatever the session's
            // Initialize reports.
            return m_vCloud.Initialize(focus, appName, jobId);
        }

        /**
         * Log on to vCloud
         */
        public bool Login(string server, string user, string password)
        {
            return (m_vCloud.Login(server, user, password));
        }
        /**
         * Log off vCloud
         */
        public bool Logout()
        {
            return (m_vCloud.Logout());
        }

        /// <summary>
        /// Every method works through this one instance. It is also passed by ref into the backup,
        /// restore, users and inventory helpers, so they all run against the same object that
        /// Initialize and Login were called on.
        /// </summary>
        private vCloud m_vCloud = new vCloud();
        /// <summary>
        /// Created on the first GetUsersForVM call with full-control access settings, then reused
        /// by all later calls.
        /// </summary>
        private vCloudVMUsers m_Users = null;
        /// <summary>
        /// Created by whichever inventory method runs first, then shared by BrowseInventory, the
        /// GetVM* list methods and GetVMInfoForVM.
        /// </summary>
        private vCloudInventory m_inventory = null;


        /**
         * Find a vCenter object by name in vCloud
         */
        public bool FindVCenterServer(string vCenterServerName)
        {
            try
            {
                // The server record is fetched only to confirm it exists. It is discarded, so this
                // method answers true or false and nothing more.
                VimServerType vimServer;

                if (!m_vCloud.GetVCenter(vCenterServerName, out vimServer))
                {
                    return (false);
                }
            }
            catch (Exception e)
            {
                // An exception during the lookup counts as not found: it is logged and the method
                // returns false.
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }
        /**
         * Get vCloud VM record which corresponds to the VM with the given name from the vCloud
         */
        public void GetVMRecordByNameFromVapp(string vmName, string vAppName, string vDcName, out QueryResultAdminVMRecordType vmRecord)
        {
            // The record is preset to null so the caller can test it for null to detect failure.
            // Each early-return branch below leaves it null.
            vmRecord = null;
            try
            {
                QueryResultAdminVAppRecordType vAppRec;

                // The lookup has three stages: find the vApp's admin record by name within the
                // vDC, load the full VAppType it points to, then search that container for the VM
                // by name. A VM with the same name in another vApp is never matched.
                if (!m_vCloud.Query.QueryAdminVAppByName(vAppName, vDcName, out vAppRec))
                {
                    vCloudLogger.error("Could not find vApp ({0}) in vDC ({1})", vAppName, vDcName);
                    return;
                }

                VAppType vApp;

                // The container search needs the loaded vApp entity rather than the query record,
                // so this load has to succeed before the VM can be searched for.
                if (!m_vCloud.GetEntity(vAppRec, out vApp))
                {
                    vCloudLogger.debug("Failed to load vApp ({0}) in vDC ({1})", vAppName, vDcName);
                    return;
                }

                if (!m_vCloud.Query.QueryAdminVMByNameInContainer(vmName, vApp, out vmRecord))
                {
                    vCloudLogger.error("Could not find VM ({0}) in vApp ({1}) in vDC ({2})", vmName, vAppName, vDcName);
                    // The record is reset explicitly because the failed query could have set the
                    // out value before returning false.
                    vmRecord = null;
                    return;
                }
            }
            catch (Exception e)
            {
                // A caught exception is only logged. The method returns normally, and callers see
                // the outcome only through vmRecord.
                vCloudLogger.error("Exception - {0}", e.ToString());
            }
            return;
        }

        public bool FindVMByNameFromVapp(string vmName, string vAppName, string vDcName)
        {
            // Existence check built on GetVMRecordByNameFromVapp; any failed stage of that lookup
            // shows up here as a null record and a false result.
            QueryResultAdminVMRecordType vmRecord = null;

            GetVMRecordByNameFromVapp(vmName, vAppName, vDcName, out vmRecord);

            if (vmRecord == null)
                return (false);


            // The vc field of the record is logged in the slot the message labels as the vDC.
            vCloudLogger.debug("Found VM ({0}) ({1}) in vApp ({2}) in vDC ({3})", vmName, vmRecord.moref, vAppName, vmRecord.vc);

            return (true);
        }

        public bool FindVMByNameFromVappAndGetMoref(string vmName, string vAppName, string vDcName, out string vmMoref)
        {
            QueryResultAdminVMRecordType vmRecord = null;
            // On a false return the caller gets an empty moref, never null.
            vmMoref = "";

            GetVMRecordByNameFromVapp(vmName, vAppName, vDcName, out vmRecord);

            if (vmRecord == null)
                return (false);

            vmMoref = vmRecord.moref;
            vCloudLogger.debug("Found VM ({0}) ({1}) in vApp ({2}) in vDC ({3})", vmName, vmRecord.moref, vAppName, vmRecord.vc);

            return (true);
        }

        /**
         * Delete the VM with the given name from the vApp. Returns true when
         * the VM is not found.
         */
        public bool DeleteVMByNameFromVapp(string vmName, string vAppName, string vDcName)
        {
            // A VM that the name lookup does not find is treated as already deleted and returns
            // true, so repeated calls succeed. The moref-based DeleteVM returns false in the same
            // situation.
            try
            {
                QueryResultAdminVMRecordType vmRecord = null;
                GetVMRecordByNameFromVapp(vmName, vAppName, vDcName, out vmRecord);

                if (vmRecord == null)
                    return (true);

                // The result reflects the template check, undeploy and remove steps in
                // DeleteVMUsingVMRecord.
                return (DeleteVMUsingVMRecord(vmRecord));
            }
            catch (Exception e)
            {
                // An exception that reaches here falls through to the false return below.
                vCloudLogger.error("Exception - {0}", e.ToString());
            }
            return (false);
        }

        /**
         * Find a VM by name from vCloud
         */
        public bool FindVM(string vCenterServerName, string vmName, string vmMoRef)
        {
            // vmName is used only in the log messages; the lookup is keyed on the vCenter name and
            // the moref alone.
            QueryResultAdminVMRecordType adminVM = null;
            try
            {
                if (!m_vCloud.Query.QueryAdminVMByMoref(vCenterServerName, vmMoRef, out adminVM))
                {
                    vCloudLogger.error("Could not find VM {0}({1})", vmName, vmMoRef);
                    return (false);
                }
                else
                {
                    vCloudLogger.debug("Found VM {0}({1}) on vc {2}", vmName, vmMoRef, adminVM.vc);
                }

            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Same moref lookup as FindVM, with one more check that the VM's containing vApp has the
        /// expected name.
        /// </summary>
        public bool FindVMInVApp(string vCenterServerName, string vmName, string vappName, string vmMoRef)
        {
            QueryResultAdminVMRecordType adminVM = null;
            try
            {
                if (!m_vCloud.Query.QueryAdminVMByMoref(vCenterServerName, vmMoRef, out adminVM))
                {
                    vCloudLogger.error("Could not find VM {0}({1})", vmName, vmMoRef);
                    return (false);
                }
                else
                {
                    vCloudLogger.debug("Found VM {0}({1}) on vc {2}, vapp {3}", vmName, vmMoRef, adminVM.vc, adminVM.containerName);

                    // String.Equals is an ordinal, case-sensitive comparison, so a vApp name that
                    // differs only in letter case fails. A null containerName would throw here,
                    // and the catch below turns that into false.
                    if (!adminVM.containerName.Equals(vappName))
                    {
                        vCloudLogger.error("VM {0}({1}) is not found in vApp {2}", vmName, vmMoRef, vappName);
                        return (false);
                    }
                }

            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }

        /**
         * Power on VM in vCloud.
         */
        public bool PowerOnVM(string vCenterServerName, string vmName, string vmMoref)
        {
            // Unlike the other VM methods, this one has no try/catch, so exceptions from the
            // query, load or operations reach the caller.
            QueryResultAdminVMRecordType adminVM = null;

            if (!m_vCloud.Query.QueryAdminVMByMoref(vCenterServerName, vmMoref, out adminVM))
            {
                vCloudLogger.error("Could not find VM {0})", vmName);
                return (false);
            }
            else
            {
                vCloudLogger.debug("Found VM {0} on vc {1}", vmName, adminVM.vc);

                VmType vm = null;

                if (!m_vCloud.GetEntity(adminVM, out vm))
                {
                    vCloudLogger.error("Failed to locate vm object");
                    return (false);
                }

                vCloudLogger.debug("Checking state of VM [{0}] in vCloud", vmName);
                // The branches work out as follows. Deployed with status 8: power on only, and
                // that result is returned. Deployed with any other status, for example 4: fall
                // through and deploy. Not deployed: deploy.
                if (vm.deployed)
                {
                    vCloudLogger.debug("VM [{0}] is already deployed in vCloud", vmName);
                    if (vm.status == VCLOUD_STATUS_POWERED_OFF)
                    {
                        // Powering on a deployed but stopped VM avoids a second deploy. This is
                        // the only path that returns the PowerON result directly.
                        return (m_vCloud.Operation.PowerON(vm));
                    }
                }

                vCloudLogger.debug("Deploying VM [{0}] from vCloud", vmName);
                if (!m_vCloud.Operation.Deploy(vm))
                {
                    vCloudLogger.error("Failed to deploy VM from vCloud");
                    return (false);
                }

                return (true);
            }
        }

        public bool CheckFiles(string location)
        {
            return (true);
        }

        /**
         * Delete VM from vCloud.
         */
        public bool DeleteVM(string vCenterServerName, string orgName, string vmName, string vmMoref)
        {
            // Unlike DeleteVMByNameFromVapp, a VM that is not found returns false here.
            QueryResultAdminVMRecordType adminVM = null;
            try
            {

                // This overload also takes the org name, so a VM with the right moref in a
                // different org is not matched.
                if (!m_vCloud.Query.QueryAdminVMByMoref(vCenterServerName, orgName, vmMoref, out adminVM))
                {
                    vCloudLogger.debug("VM [name = {0}, moref = {1}] not found in VCloud Org {2}", vmName, vmMoref, orgName);
                    return (false);
                }
                return (DeleteVMUsingVMRecord(adminVM));
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to delete VM from VCloud. Exception - {0}", e.ToString());
                return (false);
            }
        }

        /**
         * Backup VM
         */
        public bool BackupVM(string vCenterServerName, string vmName, string vmMoRef, string location,
            out string orgName, out string vdcName, out string vappName, out string nics, out string ownerName)
        {
            // All outputs are preset to empty strings so callers get defined values on every
            // failure path. They are filled only after both initialization and backup succeed.
            orgName = "";
            vdcName = "";
            vappName = "";
            nics = "";
            ownerName = "";
            try
            {

                vCloudBackup vBackup = new vCloudBackup();
                // The session is passed by ref, so the backup helper runs against this wrapper's
                // logged-in session and not a copy.
                if (!vBackup.Init(ref m_vCloud, vCenterServerName, vmName, vmMoRef, location))
                {
                    vCloudLogger.error("Failed to initialize backup context", vmName);
                    return (false);
                }

                // Init and BackupVM must run in this order: Init sets up the context that BackupVM
                // then uses. The org, vDC, vApp, NIC and owner values are read from the helper
                // only once the backup has succeeded.
                if (!vBackup.BackupVM())
                {
                    vCloudLogger.error("Failed to backup vm [{0}] from vCloud", vmName);
                    return (false);
                }

                    orgName = vBackup.orgName;
                    vdcName = vBackup.vdcName;
                    vappName = vBackup.vappName;
                    nics = vBackup.nics;
                    ownerName = vBackup.ownerName;

            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        
        }

        /// <summary>
        /// Same flow as BackupVM, except that the VM is named by a single reference string rather
        /// than a vCenter name and moref. The moref the helper resolves is also returned.
        /// </summary>
        public bool BackupVMWithVMRef(string vmRef, string location,
            out string orgName, out string vdcName, out string vappName, out string nics, out string ownerName, out string vmMoref)
        {
            orgName = "";
            vdcName = "";
            vappName = "";
            nics = "";
            ownerName = "";
            vmMoref = "";
            try
            {

                vCloudBackup vBackup = new vCloudBackup();
                // This Init overload takes only the reference and location; the helper works out
                // the rest, including the moref returned below.
                if (!vBackup.Init(ref m_vCloud, vmRef, location))
                {
                    vCloudLogger.error("Failed to initialize backup context", vmRef);
                    return (false);
                }

                if (!vBackup.BackupVM())
                {
                    vCloudLogger.error("Failed to backup vm [{0}] from vCloud", vmRef);
                    return (false);
                }

                orgName = vBackup.orgName;
                vdcName = vBackup.vdcName;
                vappName = vBackup.vappName;
                nics = vBackup.nics;
                ownerName = vBackup.ownerName;
                vmMoref = vBackup.vmMoref;
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Removes one VM given its admin query record. Callers reach it after either a name-based
        /// or a moref-based lookup.
        /// </summary>
        private bool DeleteVMUsingVMRecord(QueryResultAdminVMRecordType adminVM)
        {
            if (adminVM == null)
                return (false);

            try
            {
                // Removal goes ahead only when the record explicitly states that the VM is not
                // part of a vApp template. If the flag is unspecified, or the VM is in a template,
                // the else branch refuses.
                if (adminVM.isVAppTemplateSpecified && !adminVM.isVAppTemplate)
                {
                    VmType vm = null;

                    if (!m_vCloud.GetEntity(adminVM, out vm))
                    {
                        vCloudLogger.error("Failed to locate VM [{0}][{1}] in VCloud", adminVM.name, adminVM.moref);
                        return (false);
                    }

                    vCloudLogger.debug("Checking state of VM [{0}][{1}] in VCloud", adminVM.name, adminVM.moref);
                    // A deployed VM is undeployed first, and the removal is not attempted if that
                    // step fails. An undeployed VM goes straight to Remove.
                    if (vm.deployed)
                    {
                        vCloudLogger.debug("VM [{0}][{1}] is deployed in VCloud", adminVM.name, adminVM.moref);

                        vCloudLogger.debug("Undeploying VM [{0}][{1}] from VCloud", adminVM.name, adminVM.moref);
                        if (!m_vCloud.Operation.Undeploy(vm))
                        {
                            vCloudLogger.error("Failed to undeploy VM [{0}][{1}] from VCloud", adminVM.name, adminVM.moref);
                            return (false);
                        }
                    }

                    if (!m_vCloud.Operation.Remove(vm))
                    {
                        vCloudLogger.error("Failed to delete VM [{0}][{1}] from VCloud", adminVM.name, adminVM.moref);
                        return (false);
                    }
                }
                else
                {
                    vCloudLogger.error("Cannot remove VM from VCloud. VM is part of a VApp Template");
                    return (false);
                }
            }
            catch (Exception e)
            {
                vCloudLogger.error("Failed to delete VM from VCloud. Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }


        /**
         * Restore VM
         */
        public bool RestoreVM(string vCenterServerName, string vmName, string vmMoRef, string location,
                              bool isInPlaceRestore, string oopOrgName, string oopOrgVdcName, string oopVappName,
                              string oopNicsInfo, string oopOwnerName, bool isVappRestore, out string newVMMoRef, bool bIsCloudBackup, string storageProfileGuid)
        {
            // The new moref stays empty unless initialization and restore both succeed.
            newVMMoRef = "";
            try
            {

                vCloudRestore vRestore = new vCloudRestore();
                // In-place versus out-of-place restore, vApp-level restore, the cloud-backup flag
                // and the storage profile are all handed to the restore helper. The oop* target
                // values are passed unchanged, whichever mode is chosen.
                if (!vRestore.Init(ref m_vCloud, vCenterServerName, vmName, vmMoRef, location,
                                   isInPlaceRestore, oopOrgName, oopOrgVdcName, oopVappName,
                                   oopNicsInfo, oopOwnerName, isVappRestore, bIsCloudBackup, storageProfileGuid))
                {
                    // A failed Init is only logged; m_lastErrorString is not updated on this path.
                    vCloudLogger.error("Failed to initialize restore context");
                    return (false);
                }

                if (!vRestore.RestoreVM())
                {
                    vCloudLogger.error("Failed to restore vm [{0}] to vCloud", vmName);
                    // The helper's own message is copied so callers can read it through
                    // getLastErrorString after this call returns false.
                    m_lastErrorString = vRestore.m_lastErrorString; // Send VM specific error message
                    return (false);
                }
                newVMMoRef = vRestore.newVmMoRef;

            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                // Exceptions are reported through the same channel, using only e.Message; the full
                // text with the stack trace goes to the log.
                m_lastErrorString = e.Message; // Send VM specific error message
                return (false);
            }

            return (true);
        }

        /* Debug Methods*/
        public void DumpUrl(string url)
        {
            // Passes the URL to the session's own dump routine unchanged.
            m_vCloud.DumpUrl(url);
        }

        /* Sample methods for debugging to be called from main as required */
        public void GetQueryList()
        {
            try
            {
                QueryListType qList;

                m_vCloud.GetQueryList(out qList);

                // Prints the links of the query list returned by the session; an exception is
                // caught and logged.
                m_vCloud.DumpLinks(qList.Link);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
            }
        }
        /* Sample methods for debugging to be called from main as required */
        public void GetOrgList()
        {
            try
            {
                ReferenceType[] aOrgList;

                // For each org reference the full OrgType entity is loaded so both its name and
                // its full name can be printed. An exception stops the loop and is logged.
                m_vCloud.GetOrgList(out aOrgList);

                foreach (ReferenceType org in aOrgList)
                {
                    Console.WriteLine("{0}", org.name);

                    OrgType orgType;

                    m_vCloud.GetEntity(org, out orgType);

                    Console.WriteLine("{0} - {1}", orgType.name, orgType.FullName);
                }
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
            }
        }

        /// <summary>
        /// Debug listing written to the console. It has no try/catch, so a failed or throwing query
        /// reaches the caller.
        /// </summary>
        public void GetVMList()
        {
            QueryResultAdminVMRecordType[] aVMList;

            m_vCloud.Query.QueryAdminVMList(out aVMList);

            foreach (QueryResultAdminVMRecordType vm in aVMList)
            {
                Console.WriteLine("{0} {1} {2}", vm.name, vm.moref, vm.containerName);
                Console.WriteLine("     {0}", vm.href);
                Console.WriteLine("     {0}", vm.vc);
                Console.WriteLine("     {0}", vm.container);
            }
        }
        /*
         * Get user list of the VM [{name, access}]
         */
        public bool GetUsersForVM(string vCenterServerName, string vmName, string vmMoRef, out List<SVCloudUserLib> vmUsers)
        {
            // vmUsers is null on every false return, so callers should check the return value
            // before using the list.
            vmUsers = null;

            try
            {
                if (m_Users == null)
                {
                    // The helper is built once with full-control access settings. Later calls
                    // reuse it with the same setting, whatever VM they ask about.
                    m_Users = new vCloudVMUsers(ref m_vCloud, EVCloudUserAccessSettingLib.FullControl);
                }
                if (!m_Users.GetUsersForVM(vCenterServerName, vmMoRef, out vmUsers))
                {
                    vCloudLogger.error("Unable to get vCloud users for VM [{0} : {1}]", vmName, vmMoRef);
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

        // Query Methods

        public bool GetVdcListInOrg(string orgname, ref List<string> vdcList)
        {
            // The caller's list must be non-null. Names are appended to it without clearing, so
            // calling twice with the same list gives duplicates.
            QueryResultAdminVdcRecordType[] aVdcList;

            if (!m_vCloud.Query.QueryAdminOrgVdcList(orgname, out aVdcList))
            {
                vCloudLogger.error("Could not find VDCs in Org {0})", orgname);
                return (false);
            }
            else
            {
                // A successful query that returns no array leaves the list unchanged and still
                // returns true.
                if (aVdcList != null)
                {
                    foreach (QueryResultAdminVdcRecordType vdc in aVdcList)
                    {
                        vdcList.Add(vdc.name);
                    }
                }
            }
            return (true);
        }


        /// <summary>
        /// The vDC is resolved within the named org first, and its vApps are then queried through
        /// that vDC record. A failure at either stage returns false, and nothing is added.
        /// </summary>
        public bool GetVappListInVdc(string orgname, string vdcname, ref List<string> vappList)
        {
            QueryResultAdminVdcRecordType adminVdc;

            if (!m_vCloud.Query.QueryAdminOrgVdcByName(orgname, vdcname, out adminVdc))
            {
                vCloudLogger.error("Could not find VDC {0} in Org {1})", vdcname, orgname);
                return (false);
            }
            else
            {
                QueryResultAdminVAppRecordType[] aVappList;
                if (!m_vCloud.Query.QueryAdminVAppList(adminVdc, out aVappList))
                {
                    vCloudLogger.error("Could not find VApps in VDC {0})", vdcname);
                    return (false);
                }
                else
                {
                    if (aVappList != null)
                    {
                        foreach (QueryResultAdminVAppRecordType vapp in aVappList)
                        {
                            vappList.Add(vapp.name);
                        }
                    }
                    return (true);
                }
            }
        }
        
        /// <summary>
        /// Fields are assigned directly on the out parameter, so SStorageProfileInfoLib is a value
        /// type and every field has to be set before the method returns. If the query succeeds but
        /// gives no record, these empty defaults are returned along with true.
        /// </summary>
        public bool GetStorageProfileInfoByMoref(string moref, string vdcname, out SStorageProfileInfoLib sp)
        {
            sp.name = "";
            sp.guid = "";
            sp.moref = "";
            sp.i64TotalSizeInBytes = 0;
            sp.i64FreeSpaceInBytes = 0;
            sp.isDefault = false;

            QueryResultAdminOrgVdcStorageProfileRecordType storageProfile;
            // The profile is looked up by its vCenter moref, limited to the named vDC.
            if (!m_vCloud.Query.QueryStorageProfileByMoref(moref, vdcname, out storageProfile))
            {
                vCloudLogger.error("Could not find storage profile info for {0})", moref);
                return (false);
            }
            else
            {
                if (storageProfile != null)
                {
                    sp.name = storageProfile.name;
                    // The guid field holds the profile's href and not a bare identifier.
                    // GetStorageProfileInfo's guid parameter and RestoreVM's storageProfileGuid
                    // take values of this kind.
                    sp.guid = storageProfile.href;
                    sp.moref = storageProfile.storageProfileMoref;
                    // StorageLimitMB is in Megabytes (MB)
                    sp.i64TotalSizeInBytes = storageProfile.storageLimitMB * 1024 * 1024;
                    // Free space is the limit minus usage, converted the same way. For example,
                    // 2048 MB limit with 512 MB used gives 1536 MB, which is 1610612736 bytes.
                    sp.i64FreeSpaceInBytes = (storageProfile.storageLimitMB - storageProfile.storageUsedMB) * 1024 * 1024;
                    sp.isDefault = storageProfile.isDefaultStorageProfile;
                }
            }
            return (true);
        }

        /// <summary>
        /// Same as GetStorageProfileInfoByMoref, but the profile is found by the guid value alone,
        /// with no vDC to narrow the search.
        /// </summary>
        public bool GetStorageProfileInfo(string guid, out SStorageProfileInfoLib sp)
        {
            sp.name = "";
            sp.guid = "";
            sp.moref = "";
            sp.i64TotalSizeInBytes = 0;
            sp.i64FreeSpaceInBytes = 0;
            sp.isDefault = false;

            QueryResultAdminOrgVdcStorageProfileRecordType storageProfile;
            // Storage profiles do not all have to live in one vDC, because no vDC name is passed
            // to this query.
            if (!m_vCloud.Query.QueryStorageProfileByGuid(guid, out storageProfile))
            {
                vCloudLogger.error("Could not find storage profile info for {0})", guid);
                return (false);
            }
            else
            {
                if (storageProfile != null)
                {
                    sp.name = storageProfile.name;
                    sp.guid = storageProfile.href;
                    sp.moref = storageProfile.storageProfileMoref;
                    // StorageLimitMB is in Megabytes (MB)
                    sp.i64TotalSizeInBytes = storageProfile.storageLimitMB * 1024 * 1024;
                    sp.i64FreeSpaceInBytes = (storageProfile.storageLimitMB - storageProfile.storageUsedMB) * 1024 * 1024;
                    sp.isDefault = storageProfile.isDefaultStorageProfile;
                }
            }
            return (true);
        }

        /// <summary>
        /// Resolves the vDC within its org, then queries its storage profiles by the vDC's href.
        /// Each profile is converted exactly as in the single-profile methods.
        /// </summary>
        public bool GetStorageProfileListInVDC(string orgname, string vdcname, ref List<SStorageProfileInfoLib> storageProfileList)
        {
            QueryResultAdminVdcRecordType adminVdc;

            if (!m_vCloud.Query.QueryAdminOrgVdcByName(orgname, vdcname, out adminVdc))
            {
                vCloudLogger.error("Could not find VDC {0} in Org {1})", vdcname, orgname);
                return (false);
            }
            else
            {
                QueryResultAdminOrgVdcStorageProfileRecordType[] aStorageProfileList;
                if (!m_vCloud.Query.QueryStorageProfilesForVDC(adminVdc.href, out aStorageProfileList))
                {
                    vCloudLogger.error("Could not find storage profiles in VDC {0})", vdcname);
                    return (false);
                }
                else
                {
                    if (aStorageProfileList != null)
                    {
                        foreach (QueryResultAdminOrgVdcStorageProfileRecordType storageProfile in aStorageProfileList)
                        {
                            // A fresh struct is built for each profile, and Add stores a copy, so
                            // each list entry is independent.
                            SStorageProfileInfoLib sp = new SStorageProfileInfoLib();
                            sp.name = storageProfile.name;
                            sp.guid = storageProfile.href;
                            sp.moref = storageProfile.storageProfileMoref;
                            // StorageLimitMB is in Megabytes (MB)
                            sp.i64TotalSizeInBytes = storageProfile.storageLimitMB * 1024 * 1024;
                            sp.i64FreeSpaceInBytes = (storageProfile.storageLimitMB - storageProfile.storageUsedMB) * 1024 * 1024;
                            sp.isDefault = storageProfile.isDefaultStorageProfile;
                            storageProfileList.Add(sp);
                        }
                    }
                    return (true);
                }
            }
        }
        
        /// <summary>
        /// The path runs vDC by name (no org given), then its provider vDC through the extension
        /// URL on the vDC record, then that provider's datastore references. Only each datastore's
        /// moref is appended.
        /// </summary>
        public bool GetAssociatedDatastoreListForVdc(string vdcname, ref List<string> datastoreList)
        {
            try
            {
                QueryResultAdminVdcRecordType adminVdc;

                // This overload takes no org name, so which vDC is chosen when several orgs share
                // the name depends on the query service.
                if (!m_vCloud.Query.QueryAdminOrgVdcByName(vdcname, out adminVdc))
                {
                    vCloudLogger.error("Could not find VDC {0} ", vdcname);
                    return (false);
                }

                VMWProviderVdcType pvdc;
                if (!m_vCloud.GetPvdcByExtensionUrl(adminVdc.providerVdc, out pvdc))
                {
                    vCloudLogger.error("Could not find Pvdc {0} ", adminVdc.providerVdcName);
                    return (false);
                }

                // If an exception interrupts this loop, the morefs already appended stay in the
                // caller's list even though the method returns false.
                foreach (VimObjectRefType1 datastoreRef in pvdc.DataStoreRefs)
                {
                    datastoreList.Add(datastoreRef.MoRef);
                }
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }

            return (true);
        }




        /// <summary>
        /// Because the collection is a SortedSet, network names are kept in sorted order and
        /// duplicates collapse into one entry.
        /// </summary>
        public bool GetNetworkListInOrg(string orgname, ref SortedSet<string> networkList)
        {
            QueryResultOrgRecordType org;

            if (!m_vCloud.Query.QueryOrgByName(orgname, out org))
            {
                vCloudLogger.error("Could not find Org {0})", orgname);
                return (false);
            }
            else
            {
                QueryResultAdminOrgNetworkRecordType[] aNetworkList;
                // Org networks are queried by the org's href, taken from the record found by name
                // above.
                if (!m_vCloud.Query.QueryAdminOrgNetworkListByOrg(org.href, out aNetworkList))
                {
                    vCloudLogger.error("Could not find users in Org {0})", orgname);
                    return (false);
                }
                else 
                {
                    if (aNetworkList != null)
                    {
                        foreach (QueryResultAdminOrgNetworkRecordType orgNetwork in aNetworkList)
                        {
                            networkList.Add(orgNetwork.name);
                        }
                    }
                    return (true);
                }
            }
        }

        /// <summary>
        /// Always returns true. Failures are only logged, and whatever was gathered is still
        /// returned. The org's networks and the vApp's own networks are merged into one SortedSet,
        /// so the caller receives sorted, de-duplicated names appended to its list.
        /// </summary>
        public bool GetNetworkListInVApp(string orgname, string vdcname, string vappname, ref List<string> networkList)
        {
            SortedSet<string> allNetworks = new SortedSet<string>();

            // The org network lookup is not required. If it fails, the vApp networks alone can
            // still be returned.
            if (!GetNetworkListInOrg(orgname, ref allNetworks))
            {
                vCloudLogger.error("Could not find networks in Org {0})", orgname);
            }
            
            QueryResultAdminVdcRecordType adminVdc;

            // If the vDC cannot be resolved, the vApp lookup is skipped and only org networks are
            // returned.
            if (!m_vCloud.Query.QueryAdminOrgVdcByName(orgname, vdcname, out adminVdc))
            {
                vCloudLogger.error("Could not find VDC {0} in Org {1})", vdcname, orgname);
            }
            else
            {
                // Initialized to null so the null check below also covers the case where the vApp
                // is not found and no network query runs.
                QueryResultAdminVAppNetworkRecordType[] aNetworkList = null;
                QueryResultAdminVAppRecordType adminVapp;
                // The vApp is looked up by vApp and vDC names only; the org is not part of this
                // query.
                if (!m_vCloud.Query.QueryAdminVAppByName(vappname, vdcname, out adminVapp))
                {
                    vCloudLogger.error("Could not find VApp {0} in VDC {1})", vappname, vdcname);
                }
                else
                {
                    if (!m_vCloud.Query.QueryAdminVAppNetworkList(adminVapp, out aNetworkList))
                    {
                        vCloudLogger.error("Could not find VApps in VDC {0})", vdcname);
                    }
                }

                if (aNetworkList != null)
                {
                    foreach (QueryResultAdminVAppNetworkRecordType vappNetwork in aNetworkList)
                    {
                        allNetworks.Add(vappNetwork.name);
                    }
                }
            }
            
            // Copies happen in the set's sorted order. Existing entries in the caller's list are
            // kept, and a name already there can appear twice.
            foreach (string network in allNetworks)
                networkList.Add(network);
            return (true);
        }

        public bool GetUserListInOrg(string orgname, ref List<string> userList)
        {
            QueryResultOrgRecordType org;

            if (!m_vCloud.Query.QueryOrgByName(orgname, out org))
            {
                vCloudLogger.error("Could not find Org {0})", orgname);
                return (false);
            }
            else
            {
                QueryResultAdminUserRecordType[] aUserList;
                if (!m_vCloud.Query.QueryAdminOrgUserList(org, out aUserList))
                {
                    vCloudLogger.error("Could not find users in Org {0})", orgname);
                    return (false);
                }
                else
                {
                    // Add 'system' user which is not listed using QueryAdminUserList
                    userList.Add("system");

                    if (aUserList != null)
                    {
                        foreach (QueryResultAdminUserRecordType ur in aUserList)
                        {
                            userList.Add(ur.name);
                        }
                    }
                    return (true);
                }
            }
        }
        /*
         * Get list of all VCs found in vCloud
         */
        public List<SInventoryLib> GetManagedHypervisorsInCloud()
        {
            // Results: null if the query reports failure or throws, an empty list if the query
            // succeeds with no array, and otherwise one entry per vCenter.
            QueryResultVirtualCenterRecordType[] aHypervisorList = null;
            List<SInventoryLib> aHypervisors = new List<SInventoryLib>();
            try
            {
                if (m_vCloud.Query.QueryVCenterList(out aHypervisorList))
                {

                    if (aHypervisorList != null)
                    {
                        // Each vCenter's url is passed for both the second and the third
                        // constructor argument, and the inventory type is left as Unknown.
                        aHypervisors = (from vc in aHypervisorList select new SInventoryLib(vc.name, vc.url, vc.url, EInventoryTypeLib.Unknown)).ToList();
                    }

                    if (aHypervisors != null)
                    {
                        // Each entry is logged through its own debug method before the list is
                        // returned.
                        aHypervisors.ForEach(child => child.debug());
                    }
                }
                else
                {
                    vCloudLogger.error("Could not find any managed vCenters in vCloud Director");
                    return null;
                }
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return null;
            }

            return aHypervisors;
        }

        /**
         * Get the error mesage if any during restore
         */
        public string getLastErrorString()
        {
            // Returns the message left by the most recent failed RestoreVM, or null if no restore
            // has failed on this instance.
            return m_lastErrorString;
        }

        /* Inventory operations */

        /**
         * Browse the inventory at entity pointed at strPath each inventory type can be
         * managed hypervisor(vC), or a compute resource (Host Cluster),
         * or a compute resource(ESX Host), or VApp directory
         */
        public List<SInventoryLib> BrowseInventory(string strPath, SInventoryLib BrowseNode, UInt64 nBasicPropFlags, int nExPropFlags)
        {
            // The shared inventory helper is created on first use of any inventory method.
            if (m_inventory == null)
            {
                m_inventory = new vCloudInventory(ref m_vCloud);
            }

            // Browse fills this list. On failure the caller gets null rather than a list that may
            // be partly filled.
            List<SInventoryLib> children = new List<SInventoryLib>();

            // Get the vcList children
            if (m_inventory.Browse(strPath, BrowseNode, ref children))
                return (children);

            return (null);
        }

        /**
         * Get the list of VMs contained in an entity and populate the information in the given struct list
         */
        public List<SVMInfoLib> GetVMStructListForEntity(string strPath, EInventoryTypeLib inventoryType, UInt64 nBasicPropFlags, int nExPropFlags)
        {
            // nBasicPropFlags and nExPropFlags are not passed on; the helper receives only the
            // path and the inventory type.
            if (m_inventory == null)
            {
                m_inventory = new vCloudInventory(ref m_vCloud);
            }

            return m_inventory.GetVMListForEntity(strPath, inventoryType);
        }
        public List<SVMInfoLib> GetVMInfoListForMetadataTag(string tagName, string tagValue, UInt64 nBasicPropFlags, int nExPropFlags) {

            // The search is rejected only when the tag name and the tag value are both null or
            // empty. Either one alone is enough to search.
            if (String.IsNullOrEmpty(tagName) && String.IsNullOrEmpty(tagValue))
                return null;

            if (m_inventory == null) {
                m_inventory = new vCloudInventory(ref m_vCloud);
            }

            return m_inventory.GetVMListForMetadataTag(tagName, tagValue);

        }

        public List<SVMInfoLib> GetVMStructListForWildCard(string wildCard, EFilterTypeLib eFilterTypeLib)
        {
            if (m_inventory == null)
            {
                m_inventory = new vCloudInventory(ref m_vCloud);
            }

            // The wildcard and the filter type go to the helper unchanged; how matching works is
            // up to the helper.
            return m_inventory.GetVMListForWildCard(wildCard, eFilterTypeLib);
        }

        /**
         * Get information of a VM that is packaged into a neutral struct
         */
        public bool GetVMInfoForVM(string name, string strPath, string vApp, out SVMInfoLib sVMInfo)
        {
            if (m_inventory == null)
            {
                m_inventory = new vCloudInventory(ref m_vCloud);
            }

            // The VM is found by strPath alone. The helper then converts the loaded VmType into
            // the neutral struct and supplies the return value.
            VmType vm = m_inventory.GetVM(strPath);

            return m_inventory.GetVMInfoStructFromVM(vm, out sVMInfo);
        }

        /// <summary>
        /// Finds the vCenter behind a vDC in three steps: the vDC's resource-pool relation record,
        /// the vCenter entity fetched by the id in that relation, then the host part of its URL.
        /// </summary>
        public bool QueryVcenterForVDC(string orgVDCName, out string vCenterHostName, out string resPoolMoref)
        {
            vCenterHostName = "";
            resPoolMoref = "";
            // The result becomes true only after the vCenter URL has parsed. A malformed URL makes
            // the Uri constructor throw, and the catch below returns false.
            bool bRetCode = false;
            try
            {
                QueryResultOrgVdcResourcePoolRelationRecordType relation;
                if (!m_vCloud.Query.QueryResourcePoolRelationForVDC(orgVDCName, out relation))
                {
                    vCloudLogger.error("Failed to find vCenter corresponding to the vDC - [{0}]", orgVDCName);
                    return (false);
                }

                VimServerType vimServer;
                // The vCenter is fetched by its id together with the vCloud admin media type for
                // virtual-center objects, so the response is read as a VimServerType.
                if (!m_vCloud.GetEntityById(relation.vc, "application/vnd.vmware.admin.vmwvirtualcenter+xml", out vimServer))
                {
                    vCloudLogger.error("Failed to get vCenter details for [{0}]", relation.vc);
                    return (false);
                }

                Uri vCenterUri = new Uri(vimServer.Url);
                // Uri.Host keeps only the host name, dropping the scheme, port and path.
                vCenterHostName = vCenterUri.Host;
                bRetCode = true;
                // The resource pool moref comes straight from the relation record found at the
                // start.
                resPoolMoref = relation.resourcePoolMoref;
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
            }

            return (bRetCode);
        }

        public bool GetMgmtVersion(out SMgmtVersionLib mgmtVersionLib)
        {
            mgmtVersionLib = new SMgmtVersionLib();

            try
            {
                // The full description string is stored before it is split, so strFullVersion is
                // filled even when the split below fails.
                String strVersion = m_vCloud.getDescription();
                mgmtVersionLib.strFullVersion = strVersion;
                // With null separators the split is on whitespace, into at most two parts. For
                // example, "X Y Z" gives version "X" and build "Y Z". A string with no whitespace
                // yields only one part, so reading index 1 throws and the method returns false.
                String[] strversions = strVersion.Split(null, 2);
                mgmtVersionLib.strVersion = strversions[0];
                mgmtVersionLib.strBuild = strversions[1];

                return (true);
            }
            catch (Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return (false);
            }
        }

        /// <summary>
        /// Same as GetVMStructListForEntity except that the helper's by-name variant resolves the
        /// entity. The property flags are not passed on here either.
        /// </summary>
        public List<SVMInfoLib> GetVMStructListForEntityByName(string strPath, EInventoryTypeLib inventoryType, UInt64 nBasicPropFlags, int nExPropFlags)
        {
            if (m_inventory == null)
                m_inventory = new vCloudInventory(ref m_vCloud);

            return (m_inventory.GetVMListForEntityByName(strPath, inventoryType));
        }
    }
}
