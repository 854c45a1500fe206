/*
 * Restores one virtual machine or VM template into vCloud Director by replaying XML sections that
 * were saved at backup time. Init stores the caller's target names and the NIC-to-network map,
 * then RestoreVM runs four phases in a fixed order: it loads the saved sections, resolves or
 * creates the target VDC and vApp, moves or imports the VM, and then re-applies settings. The
 * phases share state only through member fields, and many of those fields start as copies from the
 * backup and are later replaced by live objects read back from vCloud. The moref of the restored
 * VM and any user-facing error text are left in newVmMoRef and m_lastErrorString.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using CVVSWrapperLibManaged;
using vCloudSchema_31;

namespace vCloudSDKWrapper
{
    /// <summary>
    /// Holds the state of a single restore. Init must run before RestoreVM, because every phase
    /// reads the fields that Init sets, and later phases depend on the live VDC, vApp and VM
    /// objects that earlier phases store.
    /// </summary>
    class vCloudRestore
    {
        /// <summary>
        /// Init resets this to null. Failure paths fill it either with fixed text or with the
        /// output text returned by the vCloud operation that failed, so callers read it only after
        /// RestoreVM returns false.
        /// </summary>
        public string m_lastErrorString { get; set; }
        /// <summary>
        /// Receives the moref of the VM as it exists in vCloud once it has been found, moved,
        /// imported or loaded from a template. Init resets it to an empty string, so it stays empty
        /// if the restore stops before that point.
        /// </summary>
        public string newVmMoRef = null;
        //Input parameters

        private vCloud m_vcloud;
        /// <summary>
        /// When true, the backup's org, VDC name, scoped ids, MAC addresses and networks are kept.
        /// When false, the target names come from the parameters, the backup identifiers are
        /// cleared and NICs are remapped.
        /// </summary>
        private bool m_isInPlaceRestore;
        /// <summary>
        /// Applies only to a vApp that already exists. A vApp created during this restore always
        /// gets its saved settings, whatever this flag says.
        /// </summary>
        private bool m_isVappRestore;

        //vCloud metadata

        //Existing Vm info
        private string m_vmName;
        /// <summary>
        /// The VM name in the saved metadata, kept apart from the name passed to Init. m_vmName is
        /// the working name that PrepareVm derives from m_vmNameNew and that every later lookup by
        /// name uses.
        /// </summary>
        private string m_vmNameBackup;
        private string m_vmNameNew;
        private string m_vmMoRef;
        private string m_vCenterServerName;
        /// <summary>
        /// Directory that holds the saved XML files (vCloudVM.xml, vCloudVApp.xml, vCloudOrg.xml
        /// and the others), each read by LoadEntityFromFile.
        /// </summary>
        private string m_restorePath;

        //Existing VApp info
        private string m_vappName;
        /// <summary>
        /// Same pattern as the VM names: backup name, caller-supplied name and working name. For a
        /// non-template VM, PrepareVapp copies the caller's name into the working name whenever it
        /// is non-empty.
        /// </summary>
        private string m_vappNameBackup;
        private string m_vappNameNew;

        //Existing VDC info
        private string m_vdcName;
        /// <summary>
        /// The working VDC name is the backup name for in-place restores. Otherwise it is the
        /// caller's name, which falls back to the backup name when the caller gives none.
        /// </summary>
        private string m_vdcNameBackup;
        private string m_vdcNameNew;

        //Existing Org info
        private string m_orgName;
        /// <summary>
        /// For in-place restores PrepareVdc overwrites this with the backup org name, so an org
        /// name passed to Init is used only for out-of-place restores.
        /// </summary>
        private string m_orgNameNew;

        //Existing Org VDC info
        private string m_ownerNameNew;

        /// <summary>
        /// Identifier of the storage policy that the caller selected. Only an out-of-place restore
        /// uses it, and it is resolved to a reference within the target VDC by SetStorageProfile.
        /// </summary>
        private string m_storageProfileGuid;

        //vCloud VM template metadata
        private ReferenceType m_storageProfile;
        /// <summary>
        /// Starts as the VM section read from the backup, or as a default object when the backup
        /// has no vCloud metadata. It is replaced by the live VM entity after a move, an import or
        /// a match by name, so its href points at the restored VM.
        /// </summary>
        private VmType m_vm;
        /// <summary>
        /// Read from the backup so its name can seed the working vApp name, then replaced in
        /// PrepareVapp by the live vApp entity. All later href-based updates target that live vApp.
        /// </summary>
        private VAppType m_vapp;
        /// <summary>
        /// Starts as the template VM section from the backup. After the import it is replaced with
        /// the entity loaded from the imported VM's record.
        /// </summary>
        private VAppTemplateType m_template;
        private VAppTemplateType m_templateApp;
        /// <summary>
        /// The catalog from the backup. A newly created vApp template is placed into this catalog.
        /// </summary>
        private CatalogType m_catalog;

        /// <summary>
        /// Read from the backup for its name, then replaced in PrepareVdc by the live VDC entity.
        /// That live object is what CreateEmptyVApp and the new-template import receive.
        /// </summary>
        private VdcType m_vdc;
        /// <summary>
        /// Comes only from the backup. Its href scopes the org network lookup, and the object
        /// itself scopes the owner user lookup.
        /// </summary>
        private OrgType m_org;
        private OwnerType m_owner;

        //vCloud vCenter metadata
        private VimServerType m_vCenterServer;

        /// <summary>
        /// Saved sections that are re-applied after the VM is in place. Any of them can stay null
        /// after a soft load failure, and each restore step checks for null and returns false
        /// rather than failing the whole restore.
        /// </summary>
        private GuestCustomizationSectionType m_guestCustomizations;
        private NetworkConnectionSectionType m_netConnections;
        private StartupSection_TypeItem m_vmStartupConfig;
        private LeaseSettingsSectionType m_vappLeaseConfig;
        private NetworkConfigSectionType m_vappNetConfig;
        private OperatingSystemSection_Type m_OSSection;

        private Dictionary<int, string> m_nicInfoMap; //Map VM nic index to network name

        /// <summary>
        /// Set only by the presence of vCloudVMTemplate.xml in the restore path. It switches
        /// loading, vApp naming and the final import between the template flow and the VM flow.
        /// </summary>
        private bool m_isTemplate;
        /// <summary>
        /// Set when PrepareVapp had to create the vApp. This forces vApp settings to be restored
        /// and is the only case in which the vApp network configuration is written.
        /// </summary>
        private bool m_isNewVapp; //Was new VApp created as part of restore
        /// <summary>
        /// When false, no backup files are read and RestoreVM builds a minimal default VM
        /// description instead.
        /// </summary>
        private bool m_isCloudBackup;

        /// <summary>
        /// Metadata entries for the VM and the vApp, plus the vApp access list. Each one is null
        /// when its file is missing, and the matching restore step then logs and skips it.
        /// </summary>
        private MetadataType m_vmMetadata;
        private MetadataType m_vappMetadata;
        private ControlAccessParamsType m_vappControlAccess;

        /// <summary>
        /// Copies the parameters into fields and resets the per-run flags and outputs. It always
        /// returns true: malformed NIC text is only logged, and an empty map simply leaves every
        /// NIC on its backed-up network.
        /// </summary>
        public bool Init(ref vCloud vcloud, string vCenterServerName, string vmName, string vmMoRef, string location, bool isInPlaceRestore,
                         string oopOrgName, string oopOrgVdcName, string oopVappName, string oopNicsInfo, string oopOwnerName,
                         bool isVappRestore, bool isCloudBackup, string storageProfile)
        {
            //Initialize
            m_vcloud = vcloud;
            m_vCenterServerName = vCenterServerName;
            m_vmMoRef = vmMoRef;
            m_restorePath = location;
            m_isInPlaceRestore = isInPlaceRestore;
            m_vmNameNew = vmName;
            m_orgNameNew = oopOrgName;
            m_vdcNameNew = oopOrgVdcName;
            m_vappNameNew = oopVappName;
            m_ownerNameNew = oopOwnerName;
            m_storageProfileGuid = storageProfile;
            m_isVappRestore = isVappRestore;
            m_isTemplate = false;
            m_isNewVapp = false;
            m_isCloudBackup = isCloudBackup;
            m_lastErrorString = null;

            // The map is created even when no NIC text is given. Later lookups therefore throw
            // KeyNotFoundException, which PrepareNetworkConnectionSection catches, instead of
            // hitting a null map.
            m_nicInfoMap = new Dictionary<int, string>();
            if (!String.IsNullOrEmpty(oopNicsInfo))
            {
                if (!ParseNicInfo(oopNicsInfo, ref m_nicInfoMap))
                {
                    vCloudLogger.error("Failed to parse nic information [{0}]. Soft failure", oopNicsInfo);
                }
            }


            newVmMoRef = "";
            return true;
        }

        /// <summary>
        /// Parses text of the form "index=network;index=network". For example, "0=NetA;1=NetB"
        /// gives {0: NetA, 1: NetB}, and "1=" maps NIC 1 to an empty name, which later removes that
        /// NIC.
        /// </summary>
        private bool ParseNicInfo(string info, ref Dictionary<int, string> map)
        {
            map.Clear();

            if (String.IsNullOrEmpty(info))
            {
                return true;
            }

            // A trailing ';' produces an empty entry. It has no '=' and is skipped by the length
            // check, as is any entry with more than one '='.
            foreach (string nicInfo in info.Split(';'))
            {
                string[] keyvalue = nicInfo.Split('=');
                if(keyvalue.Length != 2)
                {
                    vCloudLogger.error("Unable to parse nic info entry [{0}]. Skipping this entry", nicInfo);
                    continue;
                }

                try
                {
                    // A non-numeric index makes Int32.Parse throw, and a repeated index makes
                    // Dictionary.Add throw. Both are caught and the entry is skipped, so for
                    // "0=A;0=B" the first mapping wins.
                    map.Add(Int32.Parse(keyvalue[0]), keyvalue[1]);
                }
                catch (Exception ex)
                {
                    vCloudLogger.error("Unable to parse nic index [{0}]. Skipping this entry. Exception - {1}", keyvalue[0], ex.ToString());
                    continue;
                }
            }

            // Always returns true, because every bad entry is skipped, not treated as a failure.
            return true;
        }

        /// <summary>
        /// Runs load, prepare, restore and post-restore in order. The first three are hard failures
        /// that return false, while post-restore problems are only logged.
        /// </summary>
        public bool RestoreVM()
        {
            //Load metadata
            if (m_isCloudBackup)
            {
                if (!LoadMetadata())
                {
                    vCloudLogger.error("Failed to load VCloud metadata");
                    m_lastErrorString = "Failed to load vCloud metadata from backup";
                    return false;
                }
            }
            else
            {
                // Without vCloud metadata, only m_vm and the guest customization section are
                // created. The vApp, VDC, org and other sections stay unset, and the names come
                // only from Init's parameters.
                vCloudLogger.error("Initializing vCloud metadata to default");
                m_vm = new VmType();
                m_vm.name = m_vmNameNew;
                m_vm.needsCustomization = false;
                m_vm.VAppScopedLocalId = "";
                m_guestCustomizations = new GuestCustomizationSectionType();
                m_guestCustomizations.ComputerName = ""; //this is required to prevent changing the computer name on restore.
            }

            // Update metadata fields
            if (!PrepareForRestore())
            {
                vCloudLogger.error("Failed to prepare for vcloud metadata restore for vm [{0}]", m_vmName);
                m_lastErrorString = "Failed to load vCloud metadata from backup";
                return false;
            }

            //Restore
            if (!Restore())
            {
                vCloudLogger.error("Failed to restore vm [{0}] to vcloud", m_vmName);
                return false;
            }

            //Perform post restore operations
            if (!PostRestore())
            {
                vCloudLogger.error("Failed to perform post restore steps for vm [{0}]. Soft failure", m_vmName);
                //Do not fail.
            }

            return true;
        }

        /// <summary>
        /// Decides between the template and VM flows, loads the matching sections plus the org and
        /// VDC, and seeds the working names from the backup. Any exception is logged and turns into
        /// false.
        /// </summary>
        private bool LoadMetadata()
        {
            try
            {
                string path = Path.Combine(m_restorePath, "vCloudVMTemplate.xml");
                if (File.Exists(path))
                {
                    vCloudLogger.trace("VM [{0}] is a template", m_vmName);
                    m_isTemplate = true;
                }

                //Load VM Metadata from backup location
                if (m_isTemplate)
                {
                    if (!LoadTemplateFromFile())
                    {
                        vCloudLogger.error("Failed to load vCloud template vCloud details");
                        return false;
                    }
                }
                else
                {
                    if (!LoadVmFromFile())
                    {
                        vCloudLogger.error("Failed to load vCloud vm vCloud details");
                        return false;
                    }
                }

                if (!LoadOrgFromFile())
                {
                    vCloudLogger.error("Failed to load vCloud org details");
                    return false;
                }

                // A template's names come from its VAppTemplate elements (the VM's and the vApp
                // template's), while a VM's come from its Vm and VApp elements.
                if (m_isTemplate)
                {
                    m_vmNameBackup = m_template.name;
                    m_vappNameBackup = m_templateApp.name;
                }
                else
                {
                    m_vmNameBackup = m_vm.name;
                    m_vappNameBackup = m_vapp.name;
                }

                m_vdcNameBackup = m_vdc.name;
                // The working names start as the backup names. PrepareForRestore, PrepareVdc,
                // PrepareVapp and PrepareVm then replace them with target names where that
                // applies.
                m_vmName = m_vmNameBackup;
                m_vappName = m_vappNameBackup;
                m_vdcName = m_vdcNameBackup;
                m_orgName = m_org.name;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// All five sections are required, so any missing one fails the restore.
        /// vCloudVMTemplate.xml is parsed three times, once for each section, each time taking the
        /// first element with the given tag.
        /// </summary>
        private bool LoadTemplateFromFile()
        {
            if (!LoadEntityFromFile<VAppTemplateType>("vCloudVMTemplate.xml", m_restorePath, "VAppTemplate", out m_template))
            {
                vCloudLogger.error("Failed to load vCloud template metadata");
                return false;
            }

            if (!LoadEntityFromFile<GuestCustomizationSectionType>(
                    "vCloudVMTemplate.xml", m_restorePath,
                    "GuestCustomizationSection",
                    out m_guestCustomizations))
            {
                vCloudLogger.error("Failed to load vCloud template guest customization metadata");
                return false;
            }

            if (!LoadEntityFromFile<NetworkConnectionSectionType>(
                    "vCloudVMTemplate.xml", m_restorePath,
                    "NetworkConnectionSection",
                    out m_netConnections))
            {
                vCloudLogger.error("Failed to load vCloud template network connection metadata");
                return false;
            }

            if (!LoadEntityFromFile<VAppTemplateType>("vCloudVAppTemplate.xml", m_restorePath, "VAppTemplate", out m_templateApp))
            {
                vCloudLogger.error("Failed to load vCloud vApp template metadata");
                return false;
            }

            if (!LoadEntityFromFile<CatalogType>("vCloudCatalog.xml", m_restorePath, "Catalog", out m_catalog))
            {
                vCloudLogger.error("Failed to load vCloud catalog metadata");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the Vm and VApp sections are hard requirements. Every other section is a soft
        /// failure that leaves its field null, and the matching restore step later skips it.
        /// </summary>
        private bool LoadVmFromFile()
        {
            //Load VM Metadata from backup location
            if (!LoadEntityFromFile<VmType>("vCloudVM.xml", m_restorePath, "Vm", out m_vm))
            {
                vCloudLogger.error("Failed to load vCloud vm metadata");
                return false;
            }

            if (!LoadEntityFromFile<GuestCustomizationSectionType>(
                    "vCloudVM.xml", m_restorePath,
                    "GuestCustomizationSection",
                    out m_guestCustomizations))
            {
                vCloudLogger.error("Failed to load vCloud vm guest customization metadata. Soft failure");
                // We arent going to fail coz we dont customize
            }

            if (!LoadEntityFromFile<NetworkConnectionSectionType>(
                    "vCloudVM.xml", m_restorePath,
                    "NetworkConnectionSection",
                    out m_netConnections))
            {
                vCloudLogger.error("Failed to load vCloud vm network connection metadata. Soft failure");
                // We arent going to fail
            }

            StartupSection_Type startupConfig;
            // The startup section is qualified with the ovf prefix, because LoadEntityFromFile
            // matches the tag by its qualified name as written in the file.
            if (!LoadEntityFromFile<StartupSection_Type>(
                    "vCloudVApp.xml", m_restorePath,
                    "ovf:StartupSection",
                    out startupConfig))
            {
                vCloudLogger.error("Failed to load vCloud vApp startup configuration section from metadata. Soft failure");
                //Not failing here since the restore will work even if import the VM any order.
            }
            else
            {
                // pull out only item corresponding to VM
                foreach (StartupSection_TypeItem item in startupConfig.Item)
                {
                    // Keeps only the startup item whose id equals the VM name from the backup. For
                    // example, items "web" and "db" with VM name "db" keep the "db" item's order,
                    // delays and actions for RestoreVmStartupOrder.
                    if (item.id.Equals(m_vm.name))
                    {
                        m_vmStartupConfig = item;
                        break;
                    }
                }

                // When no item matches, m_vmStartupConfig stays null and the startup order is not
                // restored later.
                if (m_vmStartupConfig == null)
                {
                    vCloudLogger.error("Failed to locate startup section item for VM [{0}] in backup. Soft failure", m_vmNameBackup);
                }
            }
            if (!LoadEntityFromFile<MetadataType>(
                   "vCloudVMMetadata.xml", m_restorePath,
                   "Metadata",
                   out m_vmMetadata))
            {
                vCloudLogger.error("Failed to load vCloud VM metadata");
            }

            //Load vApp(container) Metadata from backup location
            if (!LoadEntityFromFile<VAppType>("vCloudVApp.xml", m_restorePath, "VApp", out m_vapp))
            {
                vCloudLogger.error("Failed to load vCloud vApp metadata");
                return false;
            }

            if (!LoadEntityFromFile<LeaseSettingsSectionType>(
                    "vCloudVApp.xml", m_restorePath,
                    "LeaseSettingsSection",
                    out m_vappLeaseConfig))
            {
                vCloudLogger.error("Failed to load vCloud vApp lease configuration section from metadata. Soft failure");
            }

            if (!LoadEntityFromFile<NetworkConfigSectionType>(
                    "vCloudVApp.xml", m_restorePath,
                    "NetworkConfigSection",
                    out m_vappNetConfig))
            {
                vCloudLogger.error("Failed to load vCloud vApp network configuration section from metadata. Soft failure");
            }

            if (!LoadEntityFromFile<OwnerType>(
                    "vCloudVApp.xml", m_restorePath,
                    "Owner",
                    out m_owner))
            {
                vCloudLogger.error("Failed to load vCloud vApp owner configuration section from metadata. Soft failure");
            }

            if (!LoadEntityFromFile<MetadataType>(
                   "vCloudVAppMetadata.xml", m_restorePath,
                   "Metadata",
                   out m_vappMetadata))
            {
                vCloudLogger.error("Failed to load vCloud vApp metadata");
            }

            if (!LoadEntityFromFile<ControlAccessParamsType>(
                  "vCloudVAppControlAccess.xml", m_restorePath,
                  "ControlAccessParams",
                  out m_vappControlAccess))
            {
                vCloudLogger.error("Failed to load vCloud vApp control access");
            }

            // The operating system section is read from the VM file, not the vApp file, and is
            // later PUT to the restored VM's operatingSystemSection.
            if (!LoadEntityFromFile<OperatingSystemSection_Type>(
                 "vCloudVM.xml", m_restorePath,
                 "ovf:OperatingSystemSection",
                 out m_OSSection))
            {
                vCloudLogger.error("Failed to load vCloud vApp Operating System Section");
            }


            return true;
        }

        /// <summary>
        /// Both the VDC and the org are required. The VDC supplies the backup VDC name, and the org
        /// supplies the name and the href used for user and network lookups.
        /// </summary>
        private bool LoadOrgFromFile()
        {
            //Load VDC Metadata from backup location
            if (!LoadEntityFromFile<VdcType>("vCloudVDC.xml", m_restorePath, "Vdc", out m_vdc))
            {
                vCloudLogger.error("Failed to load vCloud org VDC metadata");
                return false;
            }

            //Load Org Metadata from backup location
            if (!LoadEntityFromFile<OrgType>("vCloudOrg.xml", m_restorePath, "Org", out m_org))
            {
                vCloudLogger.error("Failed to load vCloud org metadata");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the file, moves the reader to the first element whose qualified name equals
        /// tagName, and deserializes that subtree as T. If the tag is absent, the reader ends at
        /// end-of-file and Deserialize throws. That exception, like a missing file, is logged and
        /// returns false with entity left at its default.
        /// </summary>
        private bool LoadEntityFromFile<T>(string fileName, string location, string tagName, out T entity)
        {
            entity = default(T);
            Type entityType = typeof(T);
            try
            {
                string path = Path.Combine(location, fileName);
                if (!System.IO.File.Exists(path))
                {
                    vCloudLogger.error("File [{0}] does not exist", path);
                    return false;
                }

                vCloudLogger.debug("Loading vCloud object of type [{0}] from [{1}]", entityType.ToString(), path);

                using (XmlReader readerXml = XmlReader.Create(path))
                {
                    // ReadToDescendant compares against the element's qualified name, so a tag such as
                    // "ovf:StartupSection" matches only when the file uses that exact prefix.
                    readerXml.ReadToDescendant(tagName);
                    System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(entityType);
                    entity = (T)Serializer.Deserialize(readerXml);
                    readerXml.Close();
                }
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same mechanism as LoadEntityFromFile, but it reads from an XML string already in memory.
        /// RestoreVmStartupOrder uses it on the live vApp XML fetched from vCloud.
        /// </summary>
        private bool LoadEntityFromString<T>(string xmlString, string tagName, out T entity)
        {
            entity = default(T);

            try
            {
                XmlReader readerXml = XmlReader.Create(new StringReader(xmlString));
                readerXml.ReadToDescendant(tagName);
                using (readerXml)
                {
                    System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    entity = (T)Serializer.Deserialize(readerXml);
                    readerXml.Close();
                }
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills blank target names from the backup names, then resolves vCenter, VDC, vApp and VM
        /// in that order. Each step needs the one before it, because the live VDC from PrepareVdc
        /// is what PrepareVapp uses to create a missing vApp.
        /// </summary>
        private bool PrepareForRestore()
        {
            //Do the necesary preparation
            if(String.IsNullOrEmpty(m_orgNameNew))
                m_orgNameNew = m_orgName;
            
            if(String.IsNullOrEmpty(m_vdcNameNew))
                m_vdcNameNew = m_vdcName;
            
            if(String.IsNullOrEmpty(m_vappNameNew))
                m_vappNameNew = m_vappName;

            // The vCenter object found here is passed to every import call later on. Without it, a
            // VM cannot be imported by moref.
            if (!PrepareVcenter())
            {
                vCloudLogger.error("vCloud restore validations failed");
                return false;
            }

            if (!PrepareVdc())
            {
                vCloudLogger.debug("Failed to prepare VCloud Org VDC [{0}] in org [{1}]", m_vdcName, m_orgNameNew);
                return false;
            }

            if (!PrepareVapp())
            {
                vCloudLogger.debug("Failed to prepare VCloud vApp [{0}]", m_vappName);
                return false;
            }

            if (!PrepareVm())
            {
                vCloudLogger.debug("Failed to prepare VCloud VM [{0}]", m_vmName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the vCenter server registered in vCloud under the given name and stores it in
        /// m_vCenterServer.
        /// </summary>
        private bool PrepareVcenter()
        {
            if (!m_vcloud.GetVCenter(m_vCenterServerName, out m_vCenterServer))
            {
                vCloudLogger.debug("Failed to find vCenter with name [{0}] in vCloud", m_vCenterServerName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chooses the org and VDC names for the restore mode, finds the VDC through the admin
        /// query, and then loads its non-admin view into m_vdc, replacing the copy read from the
        /// backup.
        /// </summary>
        private bool PrepareVdc()
        {
            if(!m_isInPlaceRestore)
            {
                if(!String.IsNullOrEmpty(m_vdcNameNew))
                    m_vdcName = m_vdcNameNew;
            }
            else
            {
                if(!String.IsNullOrEmpty(m_orgName))
                    m_orgNameNew = m_orgName;
            }

            QueryResultAdminVdcRecordType qVdc;
            if (!m_vcloud.Query.QueryAdminOrgVdcByName(m_orgNameNew, m_vdcName, out qVdc))
            {
                vCloudLogger.debug("Failed to find VCloud Org VDC with name [{0}] in org [{1}]", m_vdcName, m_orgNameNew);
                return false;
            }

            AdminVdcType vdc;
            if (!m_vcloud.GetAdminVdc(qVdc, out vdc))
            {
                vCloudLogger.debug("Failed to load VCloud Admin Org VDC [{0}] in org [{1}]", m_vdcName, m_orgNameNew);
                return false;
            }

            vCloudUtils utils = new vCloudUtils();

            // The admin VDC record exposes a link whose media type is the non-admin VDC. Following
            // that link gives the VdcType object that the vApp and template operations expect.
            string vdcHref = utils.FindLinkUrlByType(vdc.Link, "application/vnd.vmware.vcloud.vdc+xml");
            if (!m_vcloud.GetEntity<VdcType>(vdcHref, out m_vdc))
            {
                vCloudLogger.debug("Failed to load VCloud Org VDC [{0}] in org [{1}]", m_vdcName, m_orgNameNew);
                return false;
            }

            // Without a cloud backup no org was loaded; the VDC's org is the one the restore uses.
            if (m_org == null)
                m_vcloud.GetEntity<OrgType>(utils.FindLinkUrlByType(m_vdc.Link, "application/vnd.vmware.vcloud.org+xml"), out m_org);

            return true;
        }

        /// <summary>
        /// Finds the target vApp by name within the working VDC and creates an empty one when none
        /// exists. Either way, it loads the live vApp into m_vapp.
        /// </summary>
        private bool PrepareVapp()
        {
            // A template keeps its backed-up vApp name. That name is also what
            // RestoreTemplateToCloud searches for and uses when it creates a new template.
            if (!m_isTemplate) //Cannot change name of template vApp
            {
                if (!String.IsNullOrEmpty(m_vappNameNew))
                {
                    m_vappName = m_vappNameNew;
                }
            }

            QueryResultAdminVAppRecordType qVapp;
            if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out qVapp))
            {
                vCloudLogger.debug("vApp [{0}] doesnt not exist in vCloud Org VDC [{1}]. Will be created", m_vappName, m_vdcName);
                if (!m_vcloud.Operation.CreateEmptyVApp(m_vdc, m_vappName, "" /*empty description*/, new object[0] /*no vApp items*/))
                {
                    vCloudLogger.debug("Failed to create new vApp with name {0} in vCloud Org VDC [{1}]", m_vappName, m_vdcName);
                    return false;
                }

                // CreateEmptyVApp returns only success or failure, so the vApp is queried again to
                // get the record that GetEntity needs.
                if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out qVapp))
                {
                    vCloudLogger.debug("Failed to find newly created vApp {0} in vCloud Org VDC [{1}]", m_vappName, m_vdcName);
                    return false;
                }

                m_isNewVapp = true;
            }
           
            // Replaces the backed-up vApp with the live one, so its href and name refer to the
            // actual target from here on.
            if(!m_vcloud.GetEntity<VAppType>(qVapp, out m_vapp))
            {
                vCloudLogger.debug("Failed to load vApp {0} in vCloud Org VDC [{1}]", m_vappName, m_vdcName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the working VM name from the name passed to Init by removing a bracketed GUID
        /// suffix and, for in-place restores, a short dash suffix. It then clears identifiers and
        /// remaps NICs when restoring out of place. It always returns true.
        /// </summary>
        private bool PrepareVm()
        {
            m_vmName = m_vmNameNew;

            //VC attaches guid and removes it intermittend. Restore to original name (if the name contains a guid).
            if (m_vmName.Length > 38 && m_vmName.EndsWith(")"))
            {
                // Checks for a trailing "(xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx)" of 38 characters.
                // For "web01 (12345678-1234-1234-1234-123456789abc)", which is 44 characters long,
                // index 6 is '(' and indices 15, 20, 25 and 30 are the GUID's dashes.
                if (m_vmName[m_vmName.Length - 38] == '(' &&
                    m_vmName[m_vmName.Length - 14] == '-'
                    && m_vmName[m_vmName.Length - 19] == '-'
                    && m_vmName[m_vmName.Length - 24] == '-'
                    && m_vmName[m_vmName.Length - 29] == '-'
                    )
                {
                    // Length - 39 also drops the character just before '('. In the example above,
                    // this removes the separating space and leaves "web01".
                    string oldVmName = m_vmName.Substring(0, m_vmName.Length - 39);
                    vCloudLogger.debug("Removing vCloud guid from VMName [{0}] => [{1}]", m_vmName, oldVmName);
                    m_vmName = oldVmName;
                }
            }
            else
            {
                vCloudLogger.debug("VM Name [{0}] does not contain a vCloud Guid", m_vmName);
            }

            if (m_isInPlaceRestore)
            {
                //VC attaches a suffix to the VM name if it is created through catalog or enabled for fast provisioning.
                //For in place restore this suffix is removed, otherwise we would always end up in an import case.
                if (m_vmName.StartsWith(m_vmNameBackup) && m_vmName.Length - m_vmNameBackup.Length == 5 && m_vmName[m_vmName.Length - 5] == '-')
                {
                    m_vmName = m_vmNameBackup;
                }
            }

            // Only out-of-place restores clear the backup identifiers and remap NICs. In-place
            // restores keep the scoped ids, the MAC addresses and the backed-up networks.
            if (!m_isInPlaceRestore)
            {
                if (m_isTemplate)
                {
                    ClearTemplateParameters();
                }
                else
                {
                    ClearVMParameters();
                }

                // The return values of the clear and NIC-preparation helpers are not checked,
                // because none of them ever reports failure.
                PrepareNetworkConnectionSection();
            }

            return true;
        }

        /// <summary>
        /// Blanks the template's scoped id so that vCloud assigns a new one. With no template
        /// loaded, there is nothing to clear.
        /// </summary>
        private bool ClearTemplateParameters()
        {
            if (m_template == null)
                return true;

            //This field is used to track a vm per vApp container
            m_template.VAppScopedLocalId = "";

            return true;
        }

        /// <summary>
        /// Blanks the VM's scoped id and every NIC's MAC address. Null entries in the NIC array are
        /// skipped.
        /// </summary>
        private bool ClearVMParameters()
        {
            if (m_vm == null)
                return true;

            //This field is used to track a vm per vApp container
            m_vm.VAppScopedLocalId = "";

            //This needs to be cleared since a copy is created with a new uuid, also the obj will not be saved for a copied VM.
            if (m_netConnections != null && m_netConnections.NetworkConnection != null)
            {
                foreach (NetworkConnectionType networkConnection in m_netConnections.NetworkConnection)
                {
                    if (networkConnection == null)
                    {
                        continue;
                    }

                    networkConnection.MACAddress = "";
                }
            }

            return true;
        }

        /// <summary>
        /// Makes sure a NIC section is available and applies the caller's NIC map to it. NICs
        /// mapped to a network are connected to it, NICs mapped to an empty name are dropped, and
        /// unmapped NICs keep their backed-up network.
        /// </summary>
        private bool PrepareNetworkConnectionSection()
        {
            // Only when the backup gave no NIC section, the section is fetched from the VM's href.
            // A failed fetch leaves it null, and the rest of the method then does nothing.
            if (m_netConnections == null && !String.IsNullOrEmpty(m_vm.href))
            {
                m_vcloud.GetEntity<NetworkConnectionSectionType>(m_vm.href + "/networkConnectionSection/", out m_netConnections);
            }

            if (m_netConnections != null && m_netConnections.NetworkConnection != null)
            {
                List<NetworkConnectionType> connections = m_netConnections.NetworkConnection.ToList();
                // Walks the list backwards so that RemoveAt does not shift NICs that have not been
                // visited yet. With map {0: NetA, 1: ""} and NICs 0, 1 and 2, NIC 1 is removed,
                // NIC 0 moves to NetA, and NIC 2 is left unchanged.
                for (int index = connections.Count - 1; index >= 0 ; index --)
                {
                    try
                    {
                        // The dictionary indexer throws KeyNotFoundException for an index with no
                        // mapping. The catch below logs it and leaves that NIC as it was in the
                        // backup.
                        string vmNetworkName = m_nicInfoMap[connections[index].NetworkConnectionIndex];
                        if (!String.IsNullOrEmpty(vmNetworkName))
                        {
                            connections[index].network = vmNetworkName;
                            connections[index].IsConnected = true;
                        }
                        else
                        {
                            //remove nics with empty networks
                            //This causes restore failures
                            connections.RemoveAt(index);
                        }
                    }
                    catch (Exception ex)
                    {
                        vCloudLogger.debug("Network name for nic [{0}] not found. Using network name from backup. Soft failure", connections[index].NetworkConnectionIndex, ex.ToString());
                    }
                }

                // Writes the edited list back, because ToList made a copy and changes to that copy
                // are not seen by the array.
                m_netConnections.NetworkConnection = connections.ToArray();
            }

            return true;
        }

        /// <summary>
        /// Applies the vApp settings first, then places the VM or template. Only a failure to place
        /// it fails the restore, because RestoreVapp always returns true.
        /// </summary>
        private bool Restore()
        {
            if (!RestoreVapp())
            {
                vCloudLogger.error("Failed to restore vApp [{0}] to vCloud", m_vappName);
                return false;
            }

            if (m_isTemplate)
            {
                if (!RestoreTemplateToCloud())
                {
                    vCloudLogger.error("Failed to restore Template [{0}] to vCloud", m_vmName);
                    m_lastErrorString = "Failed to restore vCloud Template";
                    return false;
                }
            }
            else
            {
                if (!RestoreVmToCloud())
                {
                    vCloudLogger.error("Failed to restore VM [{0}] to vCloud", m_vmName);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Restores the vApp settings when the vApp was just created or when the caller asked for
        /// it. Each step is a soft failure, so this method always returns true.
        /// </summary>
        private bool RestoreVapp()
        {
            if (m_isNewVapp)
            {
                vCloudLogger.trace("Restoring configuration for newly created vApp [{0}]", m_vappName);
            }
            else if (!m_isVappRestore)
            {
                vCloudLogger.trace("User selected not to restore vApp. Not restoring vApp configuration for vApp [{0}]", m_vappName);
                return true;
            }

            vCloudLogger.debug("Restoring vApp configuration for vApp [{0}]", m_vappName);

            // Lease, network, owner, metadata and access are applied one after another against the
            // live vApp href. A failed step is logged and the next one still runs.
            if (!RestoreVappLease())
            {
                vCloudLogger.error("Failed to restore lease configuration for vApp [{0}]. Soft failure", m_vappName);
            }

            if (!RestoreVappNetwork())
            {
                vCloudLogger.error("Failed to restore network configuration for vApp [{0}]. Soft failure", m_vappName);
            }

            if (!RestoreVappOwner())
            {
                vCloudLogger.error("Failed to restore owner for vm [{0}]. Soft failure", m_vmName);
            }

            if (!RestoreMetadata(m_vappMetadata, m_vapp.href))
            {
                vCloudLogger.error("Failed to restore metadata for vApp [{0}]. Soft failure", m_vappName);
            }

            if (!RestoreVappControlAccess())
            {
                vCloudLogger.error("Failed to restore control access for vApp [{0}]. Soft failure", m_vappName);
            }

            return true;
        }

        /// <summary>
        /// PUTs the saved lease section to the live vApp. It returns false when the section was not
        /// loaded.
        /// </summary>
        private bool RestoreVappLease()
        {
            if (m_vappLeaseConfig == null)
            {
                vCloudLogger.error("Unable to restore vapp lease config. Section is not loaded");
                return false;
            }

            vCloudLogger.debug("Restoring lease configuration for vApp [{0}]", m_vappName);
            // With the Specified flags cleared, XmlSerializer leaves out the saved expiration
            // timestamps, so the update carries the lease durations but not the dates from the
            // backup.
            m_vappLeaseConfig.DeploymentLeaseExpirationSpecified = false;
            m_vappLeaseConfig.StorageLeaseExpirationSpecified = false;
            return m_vcloud.Operation.Update<LeaseSettingsSectionType>(m_vapp.href + "/leaseSettingsSection/", m_vappLeaseConfig);
        }

        /// <summary>
        /// Writes the saved vApp network configuration, but only to a vApp created during this
        /// restore. Missing or empty sections return false, and RestoreVapp logs that as a soft
        /// failure.
        /// </summary>
        private bool RestoreVappNetwork()
        {
            if (!m_isNewVapp)
            {
                //vApp network configuration never gets to vapp by calling OperationImportVMIntoExistingVApp or OperationImportVMIntoNewVMVApp
                vCloudLogger.error("Unable to restore vapp network config. Cannot update existing vApp");
                return false;
            }

            if (m_vappNetConfig == null)
            {
                vCloudLogger.error("Unable to restore vapp network config. Section is not loaded");
                return false;
            }

            if (m_vappNetConfig.NetworkConfig == null)
            {
                vCloudLogger.error("Unable to restore vapp network config. Network connection section is empty");
                return false;
            }

            foreach (VAppNetworkConfigurationType vAppNetworkConfig in m_vappNetConfig.NetworkConfig)
            {
                vAppNetworkConfig.VCloudExtension = new VCloudExtensionType[] { }; //To be able to serialize 'network configuration' without 'experimental' type properties.
            }
            vCloudLogger.debug("Restoring network configuration for vApp [{0}]", m_vappName);
            return m_vcloud.Operation.Update<NetworkConfigSectionType>(m_vapp.href + "/networkConfigSection/", m_vappNetConfig);
        }

        /// <summary>
        /// Makes sure each network that a VM NIC uses also exists as a vApp network. For every NIC
        /// network missing from the live vApp config, it copies the org network of the same name
        /// into a new vApp network entry, and it writes the section only when something was added.
        /// </summary>
        private bool AddOrgNetworksToVappNetworkConfigSection(NetworkConnectionSectionType vmNetworkConnection)
        {
            string funcTag = "vCloudRestore::AddOrgNetworksToVappNetworkConfigSection";

            try
            {
                if (String.IsNullOrEmpty(m_vapp.href))
                {
                    vCloudLogger.Error(funcTag, "Error loading vApp details");
                    return false;
                }

                NetworkConfigSectionType netConfigSection = null;

                // Reads the live vApp section instead of the saved one, because the vApp may have
                // gained networks during the move or import.
                m_vcloud.GetEntity<NetworkConfigSectionType>(m_vapp.href + "/networkConfigSection/", out netConfigSection);
                List<VAppNetworkConfigurationType> vmVAppNetworks = new List<VAppNetworkConfigurationType>();

                // If no saved section was loaded, the live section becomes m_vappNetConfig.
                if (m_vappNetConfig == null)
                {
                    m_vappNetConfig = netConfigSection;
                }

                //Append new networks to existing VAppNetworkConfig's 'NetworkConfig' collection
                if (netConfigSection != null && netConfigSection.NetworkConfig != null)
                {
                    foreach (VAppNetworkConfigurationType vAppNetworkConfig in netConfigSection.NetworkConfig)
                    {
                        vAppNetworkConfig.VCloudExtension = new VCloudExtensionType[] { }; //To be able to serialize 'network configuration' without 'experimental' type properties.
                    }
                    vmVAppNetworks = netConfigSection.NetworkConfig.ToList();
                }

                //Check if Network is available at vApp Level, if not, get it from Org and add it
                //To preserve isolation type and other settings which are not available within VM's network connection section.
                bool networkAdded = false;
                foreach (NetworkConnectionType vmNetwork in vmNetworkConnection.NetworkConnection)
                {
                    string vmNetworkName = vmNetwork.network;
                    // Matching is an exact, case-sensitive comparison between the NIC's network
                    // name and the vApp network name. For example, NIC network "Prod" matches vApp
                    // network "Prod" but not "prod".
                    VAppNetworkConfigurationType vmVappNetwork = vmVAppNetworks.Find(vappNetwork => vmNetworkName.Equals(vappNetwork.networkName));

                    //Add Org Network if it is already not added to the VApp.
                    if (vmVappNetwork == null)
                    {
                        QueryResultAdminOrgNetworkRecordType queryResult;
                        // The org network is looked up by name within the backed-up org's href. A
                        // name with no match there is logged and that NIC's network is not added.
                        if (m_vcloud.Query.QueryAdminOrgNetworkByNameAndOrg(vmNetworkName, m_org.href, out queryResult))
                        {
                            OrgNetworkType orgNetwork;
                            if (m_vcloud.GetEntity<OrgNetworkType>(queryResult, out orgNetwork))
                            {
                                vCloudLogger.debug("Organization VDC network [{0}] is not attached to the vapp [{1}]", vmNetworkName, m_vapp.name);

                                vCloudUtils utils = new vCloudUtils();

                                VAppNetworkConfigurationType vAppNetwork = new VAppNetworkConfigurationType();
                                // The new vApp network takes the org network's configuration and
                                // points its parent at that org network by name, id and href, so
                                // settings such as isolation carry over.
                                vAppNetwork.Configuration = orgNetwork.Configuration;
                                vAppNetwork.Configuration.ParentNetwork = new ReferenceType();
                                vAppNetwork.Configuration.ParentNetwork.name = orgNetwork.name;
                                vAppNetwork.Configuration.ParentNetwork.id = utils.parseURNforId(orgNetwork.id);
                                vAppNetwork.Configuration.ParentNetwork.href = orgNetwork.href;
                                vAppNetwork.networkName = vmNetworkName;
                                vmVAppNetworks.Add(vAppNetwork);
                                networkAdded = true;
                            }
                        }
                        else
                        {
                            vCloudLogger.debug("Unable to find network [{0}] in the Org [{1}]", vmNetworkName, m_org.name);
                        }
                    }
                }

                // The section is PUT only when at least one network was added. Otherwise the vApp
                // is left unchanged and the method returns true.
                if (networkAdded)
                {
                    netConfigSection.NetworkConfig = vmVAppNetworks.ToArray();
                    vCloudLogger.debug("Adding required networks to the vApp [{0}]", m_vapp.name);
                    return m_vcloud.Operation.Update(m_vapp.href + "/networkConfigSection/", netConfigSection);
                }

                return true;
            }
            catch (Exception e)
            {
                vCloudLogger.Error(funcTag, "Exception caught - {0}", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets the vApp owner to the user named in Init, searched for within the backed-up org. It
        /// returns false when the owner section is missing, the user is not found, or the update
        /// fails.
        /// </summary>
        private bool RestoreVappOwner()
        {
            try
            {
                if (m_owner == null)
                {
                    vCloudLogger.error("Unable to restore vapp owner. Section is not loaded");
                    return false;
                }

                //Query user in the org here to ensure that user is part of the org.
                QueryResultAdminUserRecordType userRecord;
                if (!m_vcloud.Query.GetUserByName(m_ownerNameNew, m_org, out userRecord))
                {
                    vCloudLogger.debug("Unable to find user [{0}] in Org [{1}]", m_ownerNameNew, m_orgNameNew);
                    return false;
                }

                // Keeps the saved owner section but replaces its user reference with the one found
                // in the org, so the PUT names a user that exists there.
                m_owner.User.name = userRecord.name;
                m_owner.User.href = userRecord.href;
                vCloudLogger.debug("Restoring owner details for vApp [{0}]", m_vappName);

                if (!m_vcloud.Operation.Update<OwnerType>(m_vapp.href + "/owner/", m_owner))
                {
                    vCloudLogger.error("Failed to restore owner details for vApp [{0}]", m_vappName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception caught - {0}", ex.ToString());
                vCloudLogger.error("Failed to restore owner details for vApp [{0}]", m_vappName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts the saved access-control list to the live vApp's controlAccess action. A list that
        /// was not loaded counts as a soft failure.
        /// </summary>
        private bool RestoreVappControlAccess()
        {
            if (m_vappControlAccess == null)
            {
                vCloudLogger.error("Unable to restore vApp control access. Section is not loaded");
                return false;
            }
           
            var target = m_vapp.href + "/action/controlAccess";

            if (!m_vcloud.Operation.PostControlAccess(target, m_vappControlAccess))
            {
                vCloudLogger.error("Failed to post control access for vApp [{0}]", m_vapp.name);
                return false;
            }

            vCloudLogger.debug("Successfully restored control access for vApp [{0}]", m_vapp.name);
            return true;
        }

        /// <summary>
        /// Posts saved metadata to the given entity's metadata URL. Null metadata returns false,
        /// while an empty or missing entry list returns true without calling vCloud.
        /// </summary>
        private bool RestoreMetadata(MetadataType entityMetadata, string entityHref)
        {
            if (entityMetadata == null)
            {
                vCloudLogger.error("Metadata is not loaded");
                return false;
            }

            if (entityMetadata.MetadataEntry == null || entityMetadata.MetadataEntry.Count() <= 0)
            {
                //No metadata maintained for this vapp/vm
                return true;
            }

            var target = entityHref + "/metadata/";

            if (!m_vcloud.Operation.PostEntityMetadata(target, entityMetadata))
            {
                vCloudLogger.error("Failed to post new metadata for [{0}]", target);
                return false;
            }

            vCloudLogger.debug("Successfully restored metadata configuration for [{0}]", target);
            return true;
        }

        /// <summary>
        /// Imports the VM as a template, either into an existing vApp template with the backed-up
        /// vApp name or into a new one placed in the backed-up catalog. It then finds the imported
        /// VM and reloads m_template and newVmMoRef from it.
        /// </summary>
        private bool RestoreTemplateToCloud()
        {
            VAppTemplateType vAppTemplate = null;
            QueryResultAdminVAppTemplateRecordType queryResult;

            // The existing template is looked up by vApp name alone. When none is found, the else
            // branch creates a new template in the live VDC.
            if (m_vcloud.Query.QueryAdminVAppTemplateByName(m_vappName, out queryResult))
            {
                if (!m_vcloud.GetEntity<VAppTemplateType>(queryResult, out vAppTemplate))
                {
                    vCloudLogger.error("Unable to get existing Template vApp [{0}] details", m_vappName);
                    return false;
                }

                vCloudLogger.debug("VM [{0}] will be imported into the existing template vApp [{1}]", m_vmName, vAppTemplate.name);

                if (!m_vcloud.Operation.ImportVMIntoExistingVAppTemplate(m_vCenterServer, vAppTemplate, true,
                    m_vmName, m_vmMoRef, m_template.Description, "", m_template.VAppScopedLocalId))
                {
                    vCloudLogger.error("Failed to import VM [{0}] into vApp Template[{1}]", m_vmName, vAppTemplate.name);
                    return false;
                }
            }
            else
            {
                vCloudLogger.debug("Template vApp [{0}] does not exist and will be created", m_vappName);

                if (!m_vcloud.Operation.ImportVMIntoNewVAppTemplate(m_vCenterServer, m_vdc, m_catalog, m_vapp.name, true, m_vmName, 
                        m_vmMoRef, m_template.Description, "", m_template.VAppScopedLocalId /*vm scoped local id*/, out vAppTemplate))
                {
                    vCloudLogger.error("Failed to import VM [{0}] as template vApp [{1}]", m_vmName, vAppTemplate.name);
                    return false;
                }
            }

            vCloudLogger.debug("VM [{0}] has been imported to vApp template [{1}]", m_vmName, vAppTemplate.name);

            //Find vm in the template vapp - to later attach networks to the vm
            QueryResultAdminVMRecordType vmRecord;
            // The VM is found by its working name inside the template, because the import does not
            // return the VM record that later steps need.
            if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppTemplateType>(m_vmName, vAppTemplate, out vmRecord))
            {
                vCloudLogger.error("Failed to find the imported template [{0}]", m_vmName);
                return false;
            }

            newVmMoRef = vmRecord.moref;
            // From here on, m_template holds the entity loaded from the imported VM's record, not
            // the template section read from the backup.
            if (!m_vcloud.GetEntity<VAppTemplateType>(vmRecord, out m_template))
            {
                vCloudLogger.error("Failed to load details of the imported template [{0}]", m_vmName);
                return false;
            }

            return true;
        }

#region Algorithm Reorg

        /// <summary>
        /// CheckAndWaitForBusyVApp takes makes sure that target vApp is not 
        /// busy before restoring the VM. This is to take care of cases where 
        /// restore is the first operation after OrgVDC creation and VC-vCloud is involved
        /// </summary>
        public void CheckAndWaitForBusyVApp()
        {
            string funcTag = "CheckAndWaitForBusyVApp";
            QueryResultAdminVAppRecordType qVapp;

            // The wait between checks is given in minutes. A non-zero registry value replaces the
            // default of 2, so the pause can never be set to zero.
            int wait = 2; // wait_in_minutes
            int nvWait = 0;

            // Read registry key to override the wait time in minutes
            CVPIWrapper cvpiWrapper = new CVPIWrapper();
            cvpiWrapper.getRegistryValue("nvCloudImportDelay", ref nvWait, int.MinValue, int.MaxValue);

            // If not default
            if (nvWait != 0)
            {
                vCloudLogger.debug(funcTag, "nvCloudImportDelay registry key is set, waiting for {0} minutes before import operation", nvWait);
                wait = nvWait; // wait_in_minutes
            }

            try
            {
                // Polls the vApp's busy flag and sleeps between polls until vCloud reports it
                // idle. Any failure to read the record, or any exception, ends the wait early and
                // lets the restore go ahead.
                do
                {
                    if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out qVapp))
                    {
                        vCloudLogger.error("Failed to get the vApp [{0}] record.Soft failure...", m_vappName);
                        //Cannot be sure if the action can be serially called on the resource without error
                        return;
                    }

                    if (qVapp.isBusy)
                    {
                        System.Threading.Thread.Sleep(new System.TimeSpan(0, wait, 0)); //wait_in_minutes
                    }
                }
                while (qVapp.isBusy);
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception caught - {0}", ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Restores the VM into the target vApp. The VM is moved into the vApp
        /// by recompose when its moref is found in vCloud, else it is imported.
        /// </summary>
        /// <returns></returns>
        private bool RestoreVmToCloud()
        {
            // When a VM with the working name is already in the vApp, it is reused as it is.
            // Otherwise, the VM is moved by recompose, or imported when its moref is not known to
            // vCloud.
            QueryResultAdminVMRecordType vmRecord;

            //Verify if the VM already exists in the vApp
            if (m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmRecord))
            {
                vCloudLogger.debug("VM [{0}] exists in vApp [{1}]", m_vmName, m_vapp.name);
                newVmMoRef = vmRecord.moref;

                //Reload VM data which is already pulled out from the vCloud metadata
                if (!m_vcloud.GetEntity<VmType>(vmRecord, out m_vm))
                {
                    vCloudLogger.error("Failed to reload details of the existing VM [{0}]", m_vmName);
                }
            }
            else
            {
                //Make sure that target vApp is not busy before restoring the VM.
                CheckAndWaitForBusyVApp();

                //Move the VM by its moref; import it when the moref is not found in vCloud.
                //A failed import is retried once.
                int attempt = 0;
                bool retry = false;
                // Trace: if recompose returns -1 and the import fails on attempt 1, retry becomes
                // true and the loop runs again, which repeats RecomposeVApp. If the second import
                // also fails, the method returns false; if it succeeds, the loop ends because
                // attempt is now 2.
                do
                {
                    attempt++;
                    int recomposeResult = RecomposeVApp();
                    // RecomposeVApp returns 1 when the VM was moved, 0 when vCloud rejected the
                    // recompose (a hard failure with no import attempt), and -1 when the moref is
                    // not registered in vCloud, which is the only case that falls through to
                    // ImportVm.
                    if (recomposeResult == 0)
                    {
                        vCloudLogger.error("Failed to move vm [{0}] into vApp [{1}]", m_vmName, m_vappName);
                        return false;
                    }

                    if (recomposeResult == -1)
                    {
                        if (!ImportVm())
                        {
                            if (attempt == 1)
                            {
                                vCloudLogger.error("Failed to import vm [{0}] into vApp [{1}].Retrying...", m_vmName, m_vappName);
                                retry = true;
                            }
                            else
                            {
                                vCloudLogger.error("Failed to import vm [{0}] into vApp [{1}]", m_vmName, m_vappName);
                                return false;
                            }
                        }
                    }
                }
                while (attempt < 2 && retry);
            }

            /* Restore might not have completed 'netConnections' and 'vmStartupConfig'.
             * It might also have failed due to more than on error, but we want to continue
             * trying to restore the rest of the VM configuration. */

            RestoreVmNicConnection();

            // NIC, guest customization, startup order, metadata and operating system settings are
            // re-applied after the VM is in place. Their results are logged or ignored, so none of
            // them can fail the restore.
            if (!RestoreVmGuestCustomization())
            {
                vCloudLogger.error("Failed to restore guest customization for VM [{0}]. Soft failure", m_vmName);
            }

            RestoreVmStartupOrder();

            if (!RestoreMetadata(m_vmMetadata, m_vm.href))
            {
                vCloudLogger.error("Failed to restore metadata for VM [{0}]. Soft failure", m_vmName);
            }


            if (!RestoreOperatingSystemSection())
            {
                vCloudLogger.error("Failed to restore operating system type for VM [{0}]. Soft failure", m_vmName);
            }

            return true;
        }

        /// <summary>
        /// Chooses the storage policy that move and import will use. In place, it takes the policy
        /// recorded in the backed-up VM. Out of place, it resolves the caller's policy identifier
        /// within the working VDC, and if that fails it leaves the current value, which is still
        /// null on first use.
        /// </summary>
        private void SetStorageProfile()
        {
            // Since vCloud 5.1 we need to set the storage profile. 
            if (m_isInPlaceRestore)
            {
                //In place we should restore to same Disk Storage Policy as the orginal.
                m_storageProfile = m_vm.StorageProfile;
            }
            else
            {
                if (!String.IsNullOrEmpty(m_storageProfileGuid))
                {
                    ReferenceType storageProfileRef;
                    // A failed lookup is only logged. m_storageProfile keeps its previous value,
                    // and when it is null the VM lands on the VDC's default policy.
                    if (!m_vcloud.Query.QueryStorageProfileRefByMoref(m_storageProfileGuid, m_vdcName, out storageProfileRef))
                    {
                        vCloudLogger.error("Could not find storage profile info for {0}:[{1}].Soft failure...)", m_vdcName, m_storageProfileGuid);
                        vCloudLogger.debug("VM [{0}] will restored with default storage policy of the vdc", m_vmName);
                    }
                    else
                    {
                        m_storageProfile = storageProfileRef;
                    }
                }
            }
        }

        /// <summary>
        /// Imports the VM by moref into the live vApp unless a VM with the working name is already
        /// there. It then reloads the VM to get its new moref and live entity.
        /// </summary>
        private bool ImportVm()
        {
            SetStorageProfile();

            QueryResultAdminVMRecordType vmRecord;
            //Verify if VM with same name exists in the vApp.
            if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmRecord))
            {

                //Import VM by its moref.
                vCloudLogger.debug("VM [{0}] will be imported into the existing vApp [{1}]", m_vmName, m_vapp.name);

                string restoreOutput = null;
                // The import passes the backed-up description, computer name and scoped id. The id
                // is blank for out-of-place restores, and vCloud's output text becomes
                // m_lastErrorString on failure.
                if (!m_vcloud.Operation.ImportVMIntoExistingVApp(m_vCenterServer, m_vapp, true, m_vmName, m_vmMoRef,
                                                                 m_storageProfile, m_vm.Description, m_guestCustomizations?.ComputerName ?? "",
                                                                 m_vm.VAppScopedLocalId, out restoreOutput))
                {
                    m_lastErrorString = restoreOutput;
                    vCloudLogger.error("Failed to import VM [{0}] into vApp [{1}]", m_vmName, m_vappName);
                    return false;
                }

                vCloudLogger.debug("VM [{0}] has been restored to vApp [{1}]", m_vmName, m_vappName);
            }
            else
            {
                vCloudLogger.debug("VM [{0}] already exists in vApp [{1}]. Not importing", m_vmName, m_vapp.name);
            }

            // The VM is queried again by name whether or not it was just imported, so newVmMoRef
            // and m_vm always come from the live record.
            if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmRecord))
            {
                vCloudLogger.error("Failed to find the imported VM [{0}]", m_vmName);
                m_lastErrorString = "Failed to find the imported VM";
                return false;
            }

            newVmMoRef = vmRecord.moref;

            if (!m_vcloud.GetEntity<VmType>(vmRecord, out m_vm))
            {
                vCloudLogger.error("Failed to load details of the imported VM [{0}]", m_vmName);
                m_lastErrorString = "Failed to load details of the imported VM";
                return false;
            }

            return true;
        }

        /// <summary>
        /// PUTs the saved guest customization section to the restored VM, and returns false when
        /// the section is missing or the update fails.
        /// </summary>
        private bool RestoreVmGuestCustomization()
        {
            if (m_guestCustomizations == null)
            {
                vCloudLogger.error("Failed to restore VM guest customization section. Section is not loaded");
                return false;
            }

            vCloudLogger.debug("Restoring vcloud guest customization details for VM [{0}]", m_vmName);
            if (!m_vcloud.Operation.Update<GuestCustomizationSectionType>(m_vm.href + "/guestCustomizationSection/", m_guestCustomizations))
            {
                vCloudLogger.error("Failed to restore vcloud guest customization section for VM [{0}]", m_vmName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Re-applies the NIC section to the restored VM. If none was loaded, it is taken from the
        /// live VM's sections and remapped first. The networks are then added to the vApp before
        /// the NIC section is PUT.
        /// </summary>
        private bool RestoreVmNicConnection()
        {
            try
            {
                if (m_netConnections == null)
                {
                    if (m_vm.Items != null)
                    {
                        // Scans every item of the live VM. If more than one is a NIC section, the
                        // last one found is used.
                        foreach (object item in m_vm.Items)
                        {
                            if (item is NetworkConnectionSectionType)
                            {
                                m_netConnections = (NetworkConnectionSectionType)item;
                            }
                        }

                        PrepareNetworkConnectionSection();
                    }
                }

                if (m_netConnections == null)
                {
                    vCloudLogger.error("Network section is not loaded");
                    return false;
                }

                // A failure to add the networks to the vApp skips the NIC update entirely, so the
                // VM keeps whatever connections the move or import gave it.
                if (!AddOrgNetworksToVappNetworkConfigSection(m_netConnections))
                {
                    vCloudLogger.error("Failed to Add networks to vApp");
                    return false;
                }

                vCloudLogger.debug("Restoring vcloud networking for VM [{0}]", m_vmName);
                if (!m_vcloud.Operation.Update<NetworkConnectionSectionType>(m_vm.href + "/networkConnectionSection/", m_netConnections))
                {
                    vCloudLogger.error("Failed to restore vcloud network connection section for VM [{0}]", m_vmName);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Failed to restore vcloud network connection section for VM[{0}], Exception - {1}", m_vmName, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Copies the backed-up startup settings for this VM into the live vApp's startup section
        /// and PUTs the whole section back. The other VMs' entries are left as vCloud reports them.
        /// </summary>
        private bool RestoreVmStartupOrder()
        {
            if (m_vmStartupConfig == null)
            {
                vCloudLogger.error("VM startup config is not loaded");
                return false;
            }

            //Get vApp's startup configuration section
            //This is required to do because the vapp will be refreshed after every vm import and therefore we need
            //to get a refreshed copy to ensure that the startup section order is well preserved
            string xml;
            if (!m_vcloud.GetXml(m_vapp.href, out xml))
            {
                vCloudLogger.error("Unable to get vCloud vApp configuration from vCloud");
                return false;
            }

            StartupSection_Type vappStartupConfig;
            if (!LoadEntityFromString<StartupSection_Type>(xml, "ovf:StartupSection", out vappStartupConfig))
            {
                vCloudLogger.error("Unable to load vCloud vApp startup configuration section from metadata");
                return false;
            }

            //Set new configuration for this VM
            foreach (StartupSection_TypeItem item in vappStartupConfig.Item)
            {
                // The live items are matched on the working VM name, while the backed-up item was
                // matched on the backup VM name. If the two names differ and no live item has the
                // working name, the section is written back unchanged.
                if (item.id.Equals(m_vmName))
                {
                    item.stopDelay = m_vmStartupConfig.stopDelay;
                    item.stopAction = m_vmStartupConfig.stopAction;
                    item.startDelay = m_vmStartupConfig.startDelay;
                    item.startAction = m_vmStartupConfig.startAction;
                    item.order = m_vmStartupConfig.order;
                    break;
                }
            }

            vCloudLogger.debug("Restoring startup order configuration for vApp [{0}]", m_vappName);
            return m_vcloud.Operation.Update<StartupSection_Type>(m_vapp.href + "/startupSection/", vappStartupConfig);
        }

        /// <summary>
        /// Performs no work and always returns true.
        /// </summary>
        private bool PostRestore()
        {
            return true;
        }

        /// <summary>
        /// Moves an existing vCloud VM into the target vApp by recompose and returns a three-way
        /// code. It returns -1 when the moref is unknown to vCloud, 0 when the recompose or the
        /// follow-up lookup fails, and 1 on success, with newVmMoRef and m_vm reloaded.
        /// </summary>
        private int RecomposeVApp()
        {
            // Set Source to Old VM and move it to a new vApp, keeping the 
            // moref intact (using the "sourceDelete" parameter).
            QueryResultAdminVMRecordType vmRecord = null;

            // Finding the VM by vCenter name and moref is what separates a move from an import.
            // Only a VM that vCloud already manages can be the source of a recompose.
            if (!m_vcloud.Query.QueryAdminVMByMoref(m_vCenterServerName, m_vmMoRef, out vmRecord))
            {
                vCloudLogger.error("Could not find VM {0}", m_vmMoRef);
                return -1;
            }

            SourcedCompositionItemParamType param = new SourcedCompositionItemParamType();

            ReferenceType vmRef = new ReferenceType();
            vmRef.name = m_vmName;
            vmRef.href = vmRecord.href;

            param.Source = vmRef;
            // sourceDelete is set together with its Specified flag, because XmlSerializer writes
            // the value only when that flag is true.
            param.sourceDelete = true;
            param.sourceDeleteSpecified = true;

            // Set the storage policy
            SetStorageProfile();
            // When no policy is resolved, the StorageProfile element is left out and vCloud picks
            // the placement.
            if (m_storageProfile != null)
            {
                param.StorageProfile = m_storageProfile;
            }

            string outputString;
            if (!m_vcloud.Operation.RecomposeVApp(m_vapp, null, new SourcedCompositionItemParamType[] { param }, out outputString))
            {
                m_lastErrorString = outputString;
                vCloudLogger.error("Failed to recompose vApp [{0}]", m_vappName);
                return 0;
            }

            vCloudLogger.debug("Recomposed vApp [{0}] to include VM [{1}] (moref [{2}])", m_vappName, m_vmName, m_vmMoRef);

            // The moved VM is found again by its working name inside the vApp, because
            // RecomposeVApp returns only output text, not the VM record.
            if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmRecord))
            {
                vCloudLogger.error("Failed to find the VM [{0}] in recomposed vApp [{1}]", m_vmName, m_vappName);
                m_lastErrorString = "Failed to find the imported VM";
                return 0;
            }

            newVmMoRef = vmRecord.moref;

            if (!m_vcloud.GetEntity<VmType>(vmRecord, out m_vm))
            {
                vCloudLogger.error("Failed to load details of the imported VM [{0}]", m_vmName);
                m_lastErrorString = "Failed to load details of the imported VM";
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// PUTs the saved operating system section to the restored VM, and returns false when the
        /// section was not loaded or the update fails.
        /// </summary>
        private bool RestoreOperatingSystemSection()
        {
            if (m_OSSection == null)
            {
                vCloudLogger.error("Unable to restore vapp operatingsystem section. Section is not loaded");
                return false;
            }

            vCloudLogger.debug("Restoring operating system configuration for VM [{0}]", m_vmName);
            return m_vcloud.Operation.Update<OperatingSystemSection_Type>(m_vm.href + "/operatingSystemSection/", m_OSSection);
        }


        #endregion
    }
}
