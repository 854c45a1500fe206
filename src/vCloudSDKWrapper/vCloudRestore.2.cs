/*
 * Restores one VM or VM template from a backup into vCloud and rebuilds the vCloud-side state
 * around it. Init stores the caller's settings; RestoreVM then runs four phases in order: load
 * backed-up XML sections (or build minimal defaults when the backup is not a cloud backup),
 * prepare the target (vCenter, org VDC, vApp, VM name and NIC mapping), restore (vApp settings,
 * then import or recompose the VM and re-apply its sections), and post-restore. The phases share
 * state only through the member fields, so each depends on fields filled by the one before it.
 * Results reach the caller through newVmMoRef and m_lastErrorString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using vCloudSchema_31;
using CVVSWrapperLibManaged;
using System.Threading;

namespace vCloudSDKWrapper
{
  /// <summary>
  /// Holds state for a single restore: call Init first, then RestoreVM. Most private methods read
  /// and overwrite the same fields, so their order of calls matters.
  /// </summary>
  class vCloudRestore
  {
    /// <summary>
    /// Reset to null by Init. Set on some failure paths, either to the text returned by import or
    /// recompose calls or to a fixed message, so a caller can report why RestoreVM returned false.
    /// </summary>
    public string m_lastErrorString { get; set; }

    #region PrivateVariables
    /// <summary>
    /// Cleared by Init. Set to the moref of the VM record found in vCloud after an import, a
    /// recompose, a template import, or when the VM already exists in the vApp.
    /// </summary>
    public string newVmMoRef = "";

    private vCloud m_vcloud = null;

    /// <summary>
    /// When true, the backed-up org, VDC and VM attributes are kept; when false, the caller's new
    /// names, NIC mapping and storage profile are applied.
    /// </summary>
    private bool m_isInPlaceRestore = false;
    private bool m_isVappRestore = false;

    /// <summary>
    /// Working VM name used for every lookup. PrepareVm overwrites it with the caller's name after
    /// stripping any trailing vCloud GUID.
    /// </summary>
    private string m_vmName = null;
    /// <summary>
    /// VM or template name read from the backup metadata; stays null when the backup is not a cloud
    /// backup.
    /// </summary>
    private string m_vmNameBackup = null;
    private string m_vmNameNew = null;
    /// <summary>
    /// Moref of the source VM in vCenter. It is passed to the import calls and used to find the VM
    /// record for a recompose.
    /// </summary>
    private string m_vmMoRef = null;
    private string m_vCenterServerName = null;
    /// <summary>
    /// Directory that holds the backed-up vCloud XML files read by LoadEntityFromFile.
    /// </summary>
    private string m_restorePath = null;

    private string m_vappName = null;
    private string m_vappNameBackup = null;
    private string m_vappNameNew = null;

    /// <summary>
    /// Working org VDC name. It starts as the backup value, and PrepareVdc replaces it with the new
    /// name for out-of-place restores.
    /// </summary>
    private string m_vdcName = null;
    private string m_vdcNameBackup = null;
    private string m_vdcNameNew = null;

    private string m_orgName = null;
    private string m_orgNameNew = null;

    private string m_ownerNameNew = null;
    /// <summary>
    /// Storage profile identifier from the caller. SetStorageProfile resolves it to
    /// m_storageProfile through a moref query within the target VDC.
    /// </summary>
    private string m_storageProfileGuid = null;
    /// <summary>
    /// Resolved storage profile reference attached to recompose items and imports. It stays null
    /// when nothing is resolved, and the VM then gets the VDC default policy.
    /// </summary>
    private ReferenceType m_storageProfile = null;

    // vCloud Metadata obtained from backup
    private VmType            m_vm = null;
    /// <summary>
    /// Starts as the backed-up vApp. PrepareVapp replaces it with the live target vApp, whose href
    /// is then used by every vApp update.
    /// </summary>
    private VAppType          m_vapp = null;
    private VAppTemplateType  m_template = null;
    /// <summary>
    /// Backed-up vApp template that contains the template VM. Its name becomes the vApp name for
    /// template restores.
    /// </summary>
    private VAppTemplateType  m_templateApp = null;
    private CatalogType       m_catalog = null;
    private VdcType           m_vdc = null;
    private OrgType           m_org = null;
    private OwnerType         m_owner = null;
    private VimServerType     m_vCenterServer = null;
    private GuestCustomizationSectionType   m_guestCustomizations = null;
    private NetworkConnectionSectionType    m_netConnections = null;
    private StartupSection_TypeItem         m_vmStartupConfig = null;
    private LeaseSettingsSectionType        m_vappLeaseConfig = null;
    private NetworkConfigSectionType        m_vappNetConfig = null;
    private OperatingSystemSection_Type     m_OSSection = null;
    /// <summary>
    /// Maps a NIC index to an org network name parsed from the caller's string. An empty name makes
    /// PrepareNetworkConnectionSection drop that NIC.
    /// </summary>
    private Dictionary<int, string>         m_nicInfoMap = null;

    /// <summary>
    /// Set by LoadMetadata when the template XML file exists in the restore path; it chooses the
    /// template path through both prepare and restore.
    /// </summary>
    private bool m_isTemplate = false;
    /// <summary>
    /// Set only when PrepareVapp had to create the vApp. It allows full vApp configuration,
    /// including network configuration, to be restored.
    /// </summary>
    private bool m_isNewVapp = false;
    /// <summary>
    /// When false, RestoreVM skips the XML files and restores with a default VmType carrying only
    /// the new name.
    /// </summary>
    private bool m_isCloudBackup = false;

    private MetadataType   m_vmMetadata = null;
    private MetadataType   m_vappMetadata = null;

    private ControlAccessParamsType m_vappControlAccess = null;

    #endregion PrivateVariables

    #region PublicMethods

    /// <summary>
    /// Copies every parameter into fields and resets the per-run flags and results, so one instance
    /// can be re-initialised for another restore. Returns true in every path; a badly formed NIC
    /// string is only logged and leaves the map partly or fully empty.
    /// </summary>
    public bool Init(ref vCloud vcloud, string vCenterServerName, string vmName, string vmMoRef,
                              string location, bool isInPlaceRestore, string oopOrgName, string oopOrgVdcName,
                              string oopVappName, string oopNicsInfo, string oopOwnerName,
                              bool isVappRestore, bool isCloudBackup, string storageProfile)
    {
      // Init all the parameters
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

      // process nic relocation vm info
      m_nicInfoMap = new Dictionary<int, string>();
      // A null or empty NIC string leaves the map empty. PrepareNetworkConnectionSection then
      // finds no mapping and keeps the backed-up network names.
      if (!string.IsNullOrEmpty(oopNicsInfo))
      {
        if (!ParseNicInfo(oopNicsInfo, ref m_nicInfoMap))
        {
          vCloudLogger.error("Failed to parse nic information [{0}]. Soft failure",
                              oopNicsInfo);
        }
      }

      this.newVmMoRef = "";

      // Return
      return true;
    }

    /// <summary>
    /// Parses "index=network" pairs separated by ';'. For example, "0=Prod;1=" yields {0:"Prod",
    /// 1:""}. An entry without exactly one '=', such as the empty entry after a trailing ';', is
    /// skipped. A non-numeric index makes int.Parse throw, and a repeated index makes Add throw;
    /// both are caught and the entry skipped, so the first occurrence wins. Returns true whatever
    /// the input.
    /// </summary>
    private bool ParseNicInfo(string info, ref Dictionary<int, string> map)
    {
      // Clearing first means the map reflects only this string, even when a map that was already
      // filled is passed in.
      map.Clear();

      if (string.IsNullOrEmpty(info)) return true;

      // The string is in the form: "<nicIndex>=<nic_org_network_name>;<nicIndex>=<nic_org_network_name>;..."
      string[] nics = info.Split(';');
      foreach (string nic in nics)
      {
        string[] nicInfo = nic.Split('=');
        if (nicInfo.Length != 2)
        {
          // cannot parse this entry - either empty or wrong format
          vCloudLogger.error("Unable to parse nic info entry [{0}]. Skipping this entry",
                              nic);
          continue;
        }

        try
        {
          map.Add(int.Parse(nicInfo[0]), nicInfo[1]);
        }
        catch (Exception e)
        {
          vCloudLogger.error("Unable to parse nic index [{0}]. Skipping this entry. Exception - {1}",
                              nicInfo[0], e.ToString());
        }
      }

      return true;
    }

    /// <summary>
    /// Runs the restore phases in sequence and stops at the first hard failure. The post-restore
    /// result is ignored, so a true return means the vApp and VM steps succeeded, while individual
    /// sections may still have failed softly.
    /// </summary>
    public bool RestoreVM()
    {
      //----------------------------------------
      // Load vCloud metadata from previous backup
      //----------------------------------------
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
        // Without a cloud backup no org, VDC or vApp names are loaded, so the fallbacks in
        // PrepareForRestore copy nulls. The caller's new org, VDC and vApp names must therefore be
        // supplied. The empty computer name and scoped id are passed unchanged to the later
        // import.
        vCloudLogger.error("Initializing vCloud metadata to default");
        m_vm = new VmType();
        m_vm.name = m_vmNameNew;
        m_vm.needsCustomization = false;
        m_vm.VAppScopedLocalId = "";
        m_guestCustomizations = new GuestCustomizationSectionType();
        m_guestCustomizations.ComputerName = "";
      }

    //----------------------------------------
    // Prepare(validation) for vCloud restore.
    //--------------------------------------
    if (!PrepareForRestore())
    {
      // m_vmName is still null here for non-cloud backups, because it is only set from the backup
      // or by PrepareVm.
      vCloudLogger.error("Failed to prepare for vcloud metadata restore for vm [{0}]",
                          m_vmName);
      m_lastErrorString = "Failed to load vCloud metadata from backup";
      return false;
    }

      //----------------------------------------
      // Restore vm to vcloud
      //--------------------------------------
      if (!Restore())
      {
        // m_lastErrorString is not set here; the import, recompose and template paths inside
        // Restore set it themselves where they can.
        vCloudLogger.error("Failed to restore vm [{0}] to vcloud",
                            m_vmName);
        return false;
      }

    //----------------------------------------
    // Post restore
    //--------------------------------------
    if (!PostRestore())
    {
      // Post-restore failures are logged only and do not change the overall result.
      vCloudLogger.error("Failed to perform post restore steps for vm [{0}]. Soft failure",
                          m_vmName);
    }

      // Finish
      return true;
    }
    #endregion PublicMethods

    #region LoadBackup
    /// <summary>
    /// The presence of the template XML decides whether the template set of files or the VM and
    /// vApp set is loaded. Both sets are followed by the org and VDC files. Any exception, such as
    /// a required section that deserialized to null, is caught and turns into a false return.
    /// </summary>
    private bool LoadMetadata()
    {
      // Load all the metadata from the appropriate xmls
      try
      {
        // The existence of this file alone marks the backup as a template; its contents are read
        // later by LoadTemplateFromFile.
        string templateFile = Path.Combine(m_restorePath, "vCloudVMTemplate.xml");
        if (File.Exists(templateFile))
        {
          vCloudLogger.trace("VM [{0}] is a template", m_vmName);
          m_isTemplate = true;
        }

        if (m_isTemplate)
        {
          // load template
          if (!LoadTemplateFromFile())
          {
            vCloudLogger.error("Failed to load vCloud template vCloud details");
            return false;
          }
        }
        else
        {
          // load vm
          if (!LoadVmFromFile())
          {
            vCloudLogger.error("Failed to load vCloud vm vCloud details");
            return false;
          }
        }

        // load org
        if (!LoadOrgFromFile())
        {
          vCloudLogger.error("Failed to load vCloud org details");
          return false;
        }

        // remember the org, orgvdc and vm names
        // save the vm name separately as it will be changed during preparation
        if (m_isTemplate)
        {
          // The backup names must be read after the entities are loaded, because they come from
          // the deserialized objects' name attributes.
          m_vmNameBackup = m_template.name;
        }
        else
        {
          m_vmNameBackup = m_vm.name;
        }

        // vapp
        m_vappNameBackup = m_isTemplate ? m_templateApp.name : m_vapp.name;
        //org ven
        m_vdcNameBackup = m_vdc.name;

        // Working names start equal to the backup names. PrepareVdc, PrepareVapp and PrepareVm
        // then replace them as the restore requires.
        m_vmName = m_vmNameBackup;
        m_vappName = m_vappNameBackup;
        m_vdcName = m_vdcNameBackup;
        m_orgName = m_org.name;
      }
      catch (Exception e)
      {
        vCloudLogger.error("Exception - {0}", e.ToString());
        return false;
      }

      return true;
    }

    /// <summary>
    /// Every section in this method is required: the template, its guest customization and network
    /// connection sections, the vApp template and the catalog. The same template file is read three
    /// times, each time positioned at a different element.
    /// </summary>
    private bool LoadTemplateFromFile()
    {
      // template
      if (!LoadEntityFromFile<VAppTemplateType>("vCloudVMTemplate.xml", m_restorePath, "VAppTemplate", out m_template))
      {
        vCloudLogger.error("Failed to load vCloud template metadata");
        return false;
      }

      // guest Cust section
      if (!LoadEntityFromFile<GuestCustomizationSectionType>("vCloudVMTemplate.xml",m_restorePath, "GuestCustomizationSection", out m_guestCustomizations))
      {
        vCloudLogger.error("Failed to load vCloud template guest customization metadata");
        return false;
      }

      // net Connection section
      if (!LoadEntityFromFile<NetworkConnectionSectionType>("vCloudVMTemplate.xml",m_restorePath, "NetworkConnectionSection", out m_netConnections))
      {
        vCloudLogger.error("Failed to load vCloud template network connection metadata");
        return false;
      }

      // templateApp
      if (!LoadEntityFromFile<VAppTemplateType>("vCloudVAppTemplate.xml", m_restorePath, "VAppTemplate", out m_templateApp))
      {
        vCloudLogger.error("Failed to load vCloud vApp template metadata");
        return false;
      }

      // catalog
      if (!LoadEntityFromFile<CatalogType>("vCloudCatalog.xml", m_restorePath, "Catalog", out m_catalog))
      {
        vCloudLogger.error("Failed to load vCloud catalog metadata");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Only the Vm and VApp sections are required. The other sections fail softly and leave their
    /// field null, and each later restore step checks that field and skips its work when it is
    /// null.
    /// </summary>
    private bool LoadVmFromFile()
    {
      // vm
      if (!LoadEntityFromFile<VmType>("vCloudVM.xml", m_restorePath, "Vm", out m_vm))
      {
        vCloudLogger.error("Failed to load vCloud vm metadata");
        return false;
      }

      // guest Cust section
      if (!LoadEntityFromFile<GuestCustomizationSectionType>("vCloudVM.xml", m_restorePath, "GuestCustomizationSection", out m_guestCustomizations))
      {
        vCloudLogger.error("Failed to load vCloud vm guest customization metadata. Soft failure");
      }

      // net Connection section
      if (!LoadEntityFromFile<NetworkConnectionSectionType>("vCloudVM.xml", m_restorePath, "NetworkConnectionSection", out m_netConnections))
      {
        vCloudLogger.error("Failed to load vCloud vm network connection metadata. Soft failure");
      }

      // vm startup config
      StartupSection_Type startupConfig;
      // Startup settings live in the vApp file, so the item for this VM is picked by matching its
      // id against the VM name from the backup.
      if (!LoadEntityFromFile<StartupSection_Type>("vCloudVApp.xml", m_restorePath, "ovf:StartupSection", out startupConfig))
      {
        vCloudLogger.error("Failed to load vCloud vApp startup configuration section from metadata. Soft failure");
      }
      else
      {
        foreach (StartupSection_TypeItem config in startupConfig.Item)
        {
          if (config.id.Equals(m_vm.name))
          {
            m_vmStartupConfig = config;
            break;
          }
        }

        // Stays null when no item matched, and RestoreVmStartupOrder then skips the startup order.
        if (m_vmStartupConfig == null)
        {
          vCloudLogger.error("Failed to locate startup section item for VM [{0}] in backup. Soft failure", m_vmNameBackup);
        }
      }

      if (!LoadEntityFromFile<MetadataType>("vCloudVMMetadata.xml", m_restorePath, "Metadata", out m_vmMetadata))
      {
        vCloudLogger.error("Failed to load vCloud VM metadata");
      }

      //vapp
      if (!LoadEntityFromFile<VAppType>("vCloudVApp.xml", m_restorePath,  "VApp", out m_vapp))
      {
        vCloudLogger.error("Failed to load vCloud vApp metadata");
        return false;
      }

      if (!LoadEntityFromFile<LeaseSettingsSectionType>("vCloudVApp.xml", m_restorePath, "LeaseSettingsSection", out m_vappLeaseConfig))
      {
        vCloudLogger.error("Failed to load vCloud vApp lease configuration section from metadata. Soft failure");
      }

      if (!LoadEntityFromFile<NetworkConfigSectionType>("vCloudVApp.xml", m_restorePath, "NetworkConfigSection", out m_vappNetConfig))
      {
        vCloudLogger.error("Failed to load vCloud vApp network configuration section from metadata. Soft failure");
      }

      if (!LoadEntityFromFile<OwnerType>("vCloudVApp.xml", m_restorePath, "Owner", out m_owner))
      {
        vCloudLogger.error("Failed to load vCloud vApp owner configuration section from metadata. Soft failure");
      }

      if (!LoadEntityFromFile<MetadataType>("vCloudVAppMetadata.xml", m_restorePath, "Metadata", out m_vappMetadata))
      {
        vCloudLogger.error("Failed to load vCloud vApp metadata");
      }

      // Control access is stored in its own file and is later posted unchanged to the target
      // vApp's controlAccess action.
      if (!LoadEntityFromFile<ControlAccessParamsType>("vCloudVAppControlAccess.xml", m_restorePath, "ControlAccessParams", out m_vappControlAccess))
      {
        vCloudLogger.error("Failed to load vCloud vApp control access");
      }

      // The OS section is read from the VM file using its prefixed element name, exactly as the
      // element appears there.
      if (!LoadEntityFromFile<OperatingSystemSection_Type>("vCloudVM.xml", m_restorePath, "ovf:OperatingSystemSection", out m_OSSection))
      {
        vCloudLogger.error("Failed to load vCloud vApp Operating System Section");
      }

      return true;
    }

    /// <summary>
    /// Both VDC and org are required. They supply m_vdcNameBackup and m_orgName, and the org is
    /// later used for user and network lookups.
    /// </summary>
    private bool LoadOrgFromFile()
    {
      if (!LoadEntityFromFile<VdcType>("vCloudVDC.xml", m_restorePath, "Vdc", out m_vdc))
      {
        vCloudLogger.error("Failed to load vCloud org VDC metadata");
        return false;
      }

      if (!LoadEntityFromFile<OrgType>("vCloudOrg.xml", m_restorePath, "Org", out m_org))
      {
        vCloudLogger.error("Failed to load vCloud org metadata");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Opens the file, moves the reader to the first element whose qualified name equals tagName
    /// (so "ovf:StartupSection" must match the prefix used in the file), and deserializes type T
    /// from that point. A missing file returns false without an exception. Any read or
    /// deserialization exception is caught and returns false with entity left at default(T), which
    /// is null for these classes.
    /// </summary>
    private bool LoadEntityFromFile<T>(string fileName, string location, string tagName, out T entity)
    {
      // The out parameter must be assigned before any return, and callers test for null after a
      // soft failure.
      entity = default(T);

      Type t = typeof(T);

      try
      {
        string fullLoc = Path.Combine(location, fileName);
        if (!File.Exists(fullLoc))
        {
          vCloudLogger.error("File [{0}] does not exist",
                              fullLoc);
          return false;
        }

        vCloudLogger.debug("Loading vCloud object of type [{0}] from [{1}]",
                            t.ToString(), fullLoc);

        // The using block disposes the reader even when deserialization throws into the catch
        // below.
        using (XmlReader reader = XmlReader.Create(fullLoc))
        {
          reader.ReadToDescendant(tagName);
          XmlSerializer xmlSerializer = new XmlSerializer(t);
          entity = (T)xmlSerializer.Deserialize(reader);
          reader.Close();
        }
      }
      catch (Exception e)
      {
        vCloudLogger.error("Exception - {0}",
                            e.ToString());
        return false;
      }

      return true;
    }

    /// <summary>
    /// Same positioning and deserialization as LoadEntityFromFile, but reads XML already held in
    /// memory. It is used on vApp XML fetched live from vCloud.
    /// </summary>
    private bool LoadEntityFromString<T>(string xmlString, string tagName, out T entity)
    {
      entity = default(T);

      try
      {
         XmlReader reader = XmlReader.Create(new StringReader(xmlString));
         reader.ReadToDescendant(tagName);

        using (reader)
        {
          XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
          entity = (T)xmlSerializer.Deserialize(reader);
          reader.Close();
        }
      }
      catch (Exception e)
      {
        vCloudLogger.error("Exception - {0}",
                            e.ToString());
        return false;
      }

      return true;
    }

    #endregion LoadBackup

    #region PrepareOperations
    /// <summary>
    /// Fills empty new names from the backup names, then resolves the target in dependency order.
    /// PrepareVdc loads m_vdc, PrepareVapp needs it to create a vApp, and PrepareVm relies on the
    /// loaded vApp context. The first failure stops the chain.
    /// </summary>
    private bool PrepareForRestore()
    {
      // if no new names specified, set the names to be the same as names obtained from backup
      if (string.IsNullOrEmpty(m_orgNameNew)) m_orgNameNew = m_orgName;
      if (string.IsNullOrEmpty(m_vdcNameNew)) m_vdcNameNew = m_vdcName;
      if (string.IsNullOrEmpty(m_vappNameNew)) m_vappNameNew = m_vappName;

      // check vcenter exists
      if (!PrepareVcenter())
      {
        vCloudLogger.error("vCloud restore validations failed");
        return false;
      }

      // check orgvdc exists
      if (!PrepareVdc())
      {
        vCloudLogger.debug("Failed to prepare VCloud Org VDC [{0}] in org [{1}]",
                           m_vdcName, m_orgNameNew);
        return false;
      }

      // check vapp exists
      if (!PrepareVapp())
      {
        vCloudLogger.debug("Failed to prepare VCloud vApp [{0}]",
                            m_vappName);
        return false;
      }

      if (!PrepareVm())
      {
        vCloudLogger.debug("Failed to prepare VCloud VM [{0}]",
                            m_vmName);
        return false;
      }

      // Finish
      return true;
    }

    /// <summary>
    /// Resolves the vCenter registered in vCloud. The resulting m_vCenterServer is required by
    /// every import call later on.
    /// </summary>
    private bool PrepareVcenter()
    {
      if (!m_vcloud.GetVCenter(m_vCenterServerName, out m_vCenterServer))
      {
        vCloudLogger.debug("Failed to find vCenter with name [{0}] in vCloud",
                            m_vCenterServerName);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Out-of-place restores switch to the new VDC name. In-place restores force the org back to
    /// the backup org and keep the backup VDC name. The VDC is found by admin query, loaded as an
    /// admin VDC, and then re-read through its link as a regular VdcType, which replaces any
    /// backed-up m_vdc.
    /// </summary>
    private bool PrepareVdc()
    {
      if (!m_isInPlaceRestore)
      {
        // Use the new VdcName if provided
        if (!string.IsNullOrEmpty(m_vdcNameNew)) m_vdcName = m_vdcNameNew;
      }
      else
      {
        // in place - use the old org
        if (!string.IsNullOrEmpty(m_orgName)) m_orgNameNew = m_orgName;
      }

      // check if org vdc exists
      QueryResultAdminVdcRecordType result;
      if (!m_vcloud.Query.QueryAdminOrgVdcByName(m_orgNameNew, m_vdcName, out result))
      {
        vCloudLogger.debug("Failed to find VCloud Org VDC with name [{0}] in org [{1}]",
                            m_vdcName, m_orgNameNew);
        return false;
      }

      // load admin vdc
      AdminVdcType adminVdc;
      if (!m_vcloud.GetAdminVdc(result, out adminVdc))
      {
        vCloudLogger.debug("Failed to load VCloud Admin Org VDC [{0}] in org [{1}]",
                           m_vdcName, m_orgNameNew);
        return false;
      }

      // load the org vdc
      vCloudUtils vCloudUtils = new vCloudUtils();
      // The admin VDC carries several links; the one with the regular VDC media type points to the
      // representation stored in m_vdc.
      string hrefToLoad = vCloudUtils.FindLinkUrlByType(adminVdc.Link, "application/vnd.vmware.vcloud.vdc+xml");
      if (!m_vcloud.GetEntity<VdcType>(hrefToLoad, out m_vdc))
      {
        vCloudLogger.debug("Failed to load VCloud Org VDC [{0}] in org [{1}]",
                           m_vdcName, m_orgNameNew);
        return false;
      }

      // without a cloud backup no org was loaded - use the org of the vdc
      if (m_org == null)
        m_vcloud.GetEntity<OrgType>(vCloudUtils.FindLinkUrlByType(m_vdc.Link, "application/vnd.vmware.vcloud.org+xml"), out m_org);

      return true;
    }

    /// <summary>
    /// Templates keep the backup vApp name; other restores use the new name, which
    /// PrepareForRestore has already defaulted to the backup name. When no vApp with that name
    /// exists in the VDC, an empty one is created and queried again to obtain its record before
    /// loading it.
    /// </summary>
    private bool PrepareVapp()
    {
      // use the new name only for non-templates
      if (!m_isTemplate && !string.IsNullOrEmpty(m_vappNameNew))
      {
        m_vappName = m_vappNameNew;
      }

      // check if vApp with such name exists in org vdc
      QueryResultAdminVAppRecordType result;
      if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out result))
      {
        vCloudLogger.debug("vApp [{0}] doesnt not exist in vCloud Org VDC [{1}]. Will be created",
                           m_vappName, m_vdcName);

        // create a new vApp
        if (!m_vcloud.Operation.CreateEmptyVApp(m_vdc, m_vappName))
        {
          vCloudLogger.debug("Failed to create new vApp with name {0} in vCloud Org VDC [{1}]",
                             m_vappName, m_vdcName);
          return false;
        }

        // try to see if the vApp has been created
        if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out result))
        {
          vCloudLogger.debug("Failed to find newly created vApp {0} in vCloud Org VDC [{1}]",
                             m_vappName, m_vdcName);
          return false;
        }

        // Marks the vApp as created by this run, which allows RestoreVapp and RestoreVappNetwork
        // to write its full configuration.
        this.m_isNewVapp = true;
      }

      // load the vApp
      if (!m_vcloud.GetEntity(result, out m_vapp))
      {
          vCloudLogger.debug("Failed to load vApp {0} in vCloud Org VDC [{1}]",
                             m_vappName, m_vdcName);
          return false;
      }

      return true;
    }

    /// <summary>
    /// Takes the caller's VM name, strips a trailing " (GUID)" when present, and for out-of-place
    /// restores clears identifiers and applies the NIC mapping. Returns true in all paths.
    /// </summary>
    private bool PrepareVm()
    {
      // remove vCloud Guid from the VM name
      this.m_vmName = this.m_vmNameNew;

      // vCloud Guids are 36 character long, following by 2 characters - ()
      // and prepended by 'space'
      if (this.m_vmName.Length > 38 && this.m_vmName.EndsWith(")"))
      {
        // Trace for "web01 (12345678-1234-1234-1234-123456789abc)" with length 44: '(' is at index
        // 6 (44-38), and the GUID hyphens are at indices 15, 20, 25 and 30 (44-29, -24, -19, -14).
        // Substring(0, 5) then gives "web01" and drops the space before '('.
        if (this.m_vmName[this.m_vmName.Length - 38] == '(' &&
          this.m_vmName[this.m_vmName.Length - 14] == '-' &&
          this.m_vmName[this.m_vmName.Length - 19] == '-' &&
          this.m_vmName[this.m_vmName.Length - 24] == '-' &&
          this.m_vmName[this.m_vmName.Length - 29] == '-' )
        {
          //
          // most likely the name contains vCloud guid -> strip it
          string newName = this.m_vmName.Substring(0, this.m_vmName.Length - 39);
          vCloudLogger.debug("Removing vCloud guid from VMName [{0}] => [{1}]",
                              this.m_vmName, newName);
          this.m_vmName = newName;
        }
      }
      else
      {
        // Logged only when the length or the closing parenthesis test fails. A name that passes
        // those tests but fails the position checks is kept without a log line.
        vCloudLogger.debug("VM Name [{0}] does not contain a vCloud Guid", this.m_vmName);
      }

      // In-place restores skip all of this, so scoped ids, MAC addresses and networks stay as
      // loaded.
      if (!m_isInPlaceRestore)
      {
        // for in place restores attributes should never change
        if (m_isTemplate)
        {
          // clear paramaters that cannot be set during import
          ClearTemplateParameters();
        }
        else
        {
          // clear paramaters that cannot be set during import
          ClearVMParameters();
        }
        //Configure Network connections
        PrepareNetworkConnectionSection();
      }

      return true;
    }

    /// <summary>
    /// Blanks the template's scoped local id, which RestoreTemplateToCloud passes on to the import
    /// calls.
    /// </summary>
    private bool ClearTemplateParameters()
    {
      if (this.m_template == null) return true;

      this.m_template.VAppScopedLocalId = "";

      return true;
    }

    /// <summary>
    /// Blanks the VM's scoped local id and every MAC address in the loaded network connections
    /// before the VM is imported into a possibly different vApp. Null entries in the array are
    /// skipped.
    /// </summary>
    private bool ClearVMParameters()
    {
      if (this.m_vm == null) return true;

      this.m_vm.VAppScopedLocalId = "";

      // clear mac address from network connections
      if (m_netConnections != null &&
          m_netConnections.NetworkConnection != null)
      {
        foreach (NetworkConnectionType networkConnectionItem in m_netConnections.NetworkConnection)
        {
          // Skip if null
          if (networkConnectionItem == null)
          {
            continue;
          }

          networkConnectionItem.MACAddress = "";
        }
      }

      return true;
    }

    /// <summary>
    /// Fetches the VM's live network section when none was loaded and the VM has an href; a default
    /// VmType has none. It then rewrites each NIC from m_nicInfoMap. For example, with map
    /// {0:"Prod", 1:""} and NICs 0, 1 and 2: NIC 0 moves to Prod and is set connected, NIC 1 is
    /// removed, and NIC 2 keeps its backed-up network.
    /// </summary>
    private bool PrepareNetworkConnectionSection()
    {
      // load it, if it has not been loaded before
      if (m_netConnections == null && !string.IsNullOrEmpty(m_vm.href))
      {
        m_vcloud.GetEntity<NetworkConnectionSectionType>(m_vm.href + "/networkConnectionSection/", out m_netConnections);
      }

      if (m_netConnections != null && m_netConnections.NetworkConnection != null)
      {
        // apply the nic->network mapping to the network connection section
        List<NetworkConnectionType> networks = m_netConnections.NetworkConnection.ToList<NetworkConnectionType>();

        // Walking backwards means RemoveAt only shifts entries that have already been visited, so
        // no NIC is skipped.
        for (int i = networks.Count - 1; i >= 0; i--)
        {
          // Check for NIC associated to skip it on restore
          try
          {
            // An index missing from the map throws KeyNotFoundException, and the catch below keeps
            // that NIC unchanged.
            string vmNetworkName = m_nicInfoMap[networks[i].NetworkConnectionIndex];

            if (!string.IsNullOrEmpty(vmNetworkName))
            {
              networks[i].network = vmNetworkName;

              //
              // Anything thats loaded from vm backup contains connection as false
              // Reset the connection state before reconfiguring
              networks[i].IsConnected = true;
            }
            else
            {
              networks.RemoveAt(i);
            }
          }
          catch (Exception e)
          {
            vCloudLogger.debug("Network name for nic [{0}] not found. Using network name from backup. Soft failure",
                                networks[i].NetworkConnectionIndex, e.ToString());
          }
        }

        // overwrite the network section
        m_netConnections.NetworkConnection = networks.ToArray();
      }

      return true;
    }

    #endregion PrepareOperations

    #region Restore
    /// <summary>
    /// The vApp is configured before the VM is placed in it. The template path sets
    /// m_lastErrorString here, while the VM path leaves that to the import and recompose code.
    /// </summary>
    private bool Restore()
    {
      // restore the vApp
      if (!RestoreVapp())
      {
        vCloudLogger.error("Failed to restore vApp [{0}] to vCloud",
                            m_vappName);
        return false;
      }

      //----------------------------------------
      // Restore VM/Template
      //--------------------------------------
      if (m_isTemplate)
      {
        if (!RestoreTemplateToCloud())
        {
          vCloudLogger.error("Failed to restore Template [{0}] to vCloud",
                              m_vmName);
          m_lastErrorString = "Failed to restore vCloud Template";
          return false;
        }
      }
      else
      {
        if (!RestoreVmToCloud())
        {
          vCloudLogger.error("Failed to restore VM [{0}] to vCloud",
                              m_vmName);
          return false;
        }
      }

      // Finish
      return true;
    }

    /// <summary>
    /// Continues for vApps created in this run, or for existing vApps when the caller asked for a
    /// vApp restore. Each step below fails softly, so this returns true once it gets past the
    /// check. Lease, network, owner, metadata and control access are applied in that order.
    /// </summary>
    private bool RestoreVapp()
    {
      // do not overwrite vApp attributes
      if (this.m_isNewVapp)
      {
        vCloudLogger.trace("Restoring configuration for newly created vApp [{0}]",
                            m_vappName);
      }
      else if (!m_isVappRestore)
      {
        vCloudLogger.trace("User selected not to restore vApp. Not restoring vApp configuration for vApp [{0}]",
                            m_vappName);
        // m_isVappRestore can be false if the vms are being recovered out of place
        // out of place storage restore
        // app name can be different due to
        // 1. app doesnt exists on target org vdc -> we cant create a new one
        // 2. App exists in the new org VDC -> restore is done to existing app
        // if app is being restored to an existing container other applications can be awating due to configuration,
        // so do not overwrite configuration of that app
        return true;
      }

      vCloudLogger.debug("Restoring vApp configuration for vApp [{0}]",
                        m_vappName);

      // restore vApp lease settings
      if (!RestoreVappLease())
      {
        vCloudLogger.error("Failed to restore lease configuration for vApp [{0}]. Soft failure",
                           m_vappName);
      }

      // restore vApp network settings, for existing vApps - dont touch them
      if (!RestoreVappNetwork())
      {
        vCloudLogger.error("Failed to restore network configuration for vApp [{0}]. Soft failure",
                            m_vappName);
      }

      // restore vApp owner
      if (!RestoreVappOwner())
      {
        vCloudLogger.error("Failed to restore owner for vm [{0}]. Soft failure",
                            m_vmName);
      }

      // restore vApp metadata
      if (!RestoreMetadata(m_vappMetadata, m_vapp.href))
      {
        vCloudLogger.error("Failed to restore metadata for vApp [{0}]. Soft failure",
                            m_vappName);
      }

      // restore vApp permissions
      if (!RestoreVappControlAccess())
      {
        vCloudLogger.error("Failed to restore control access for vApp [{0}]. Soft failure",
                            m_vappName);
      }
      return true;
    }

    /// <summary>
    /// Sends the backed-up lease section to the live vApp with both expiration Specified flags
    /// cleared. With XmlSerializer, these flags leave out the backed-up expiration timestamps.
    /// </summary>
    private bool RestoreVappLease()
    {
      if (m_vappLeaseConfig == null)
      {
        vCloudLogger.error("Unable to restore vapp lease config. Section is not loaded");
        return false;
      }

      vCloudLogger.debug("Restoring lease configuration for vApp [{0}]",
                          m_vappName);
      m_vappLeaseConfig.DeploymentLeaseExpirationSpecified = false;
      m_vappLeaseConfig.StorageLeaseExpirationSpecified = false;
      return m_vcloud.Operation.Update<LeaseSettingsSectionType>(m_vapp.href + "/leaseSettingsSection/", m_vappLeaseConfig);
    }

    /// <summary>
    /// Runs only for vApps created in this run and only when a backed-up network config with
    /// entries exists. Each network's extension element is replaced by an empty array before the
    /// section is written back.
    /// </summary>
    private bool RestoreVappNetwork()
    {
      if (!m_isNewVapp)
      {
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

      foreach(VAppNetworkConfigurationType networkConfig in m_vappNetConfig.NetworkConfig)
      {
        networkConfig.VCloudExtension = new VCloudExtensionType[0];
      }

      vCloudLogger.debug("Restoring network configuration for vApp [{0}]",
                          m_vappName);
      return m_vcloud.Operation.Update<NetworkConfigSectionType>(m_vapp.href + "/networkConfigSection/", m_vappNetConfig);
    }

    /// <summary>
    /// Makes sure that every network named by the VM's NICs exists in the live vApp. For each NIC
    /// network missing from the vApp's config, the org network with that name is looked up in
    /// m_org. Its configuration is copied with a parent reference pointing at that org network. The
    /// vApp section is written back only when at least one network was added; any exception returns
    /// false.
    /// </summary>
    private bool AddOrgNetworksToVappNetworkConfigSection(NetworkConnectionSectionType vmNetworkConnection)
    {
      string FUNCNAME = "vCloudRestore::AddOrgNetworksToVappNetworkConfigSection";

      try
      {
        if (String.IsNullOrEmpty(m_vapp.href))
        {
           vCloudLogger.Error(FUNCNAME, "Error loading vApp details");
           return false;
        }

        // Get the networkConfigSection for the vApp
        NetworkConfigSectionType vAppNetworkConfigSection = null;
        m_vcloud.GetEntity<NetworkConfigSectionType>(m_vapp.href + "/networkConfigSection/", out vAppNetworkConfigSection);

        List<VAppNetworkConfigurationType> vAppNetworks = new List<VAppNetworkConfigurationType>();
        // When no backup network config was loaded, the live section is kept in m_vappNetConfig.
        if (m_vappNetConfig == null)
        {
          m_vappNetConfig = vAppNetworkConfigSection;
        }

        if (vAppNetworkConfigSection != null && vAppNetworkConfigSection.NetworkConfig != null)
        {
          foreach(VAppNetworkConfigurationType networkConfig in vAppNetworkConfigSection.NetworkConfig)
          {
            // Removing the network configuration section extension to avoid modification of the network
            networkConfig.VCloudExtension = new VCloudExtensionType[0];
          }
          vAppNetworks = vAppNetworkConfigSection.NetworkConfig.ToList<VAppNetworkConfigurationType>();
        }

        bool isNetworkAdded = false;
        foreach (NetworkConnectionType vmNetwork in vmNetworkConnection.NetworkConnection)
        {
          // Get the network Name
          string vmNetworkName = vmNetwork.network;
          // Matching is an exact, case-sensitive string comparison between the NIC's network name
          // and the vApp network name.
          VAppNetworkConfigurationType vappNetwork = vAppNetworks.Find(vAppNetwork => vmNetworkName.Equals(vAppNetwork.networkName));

          // If the required network is not available in the vApp
          if (vappNetwork == null)
          {
            // We need to check if the Organization VDC has it, but not attached to the vApp
            QueryResultAdminOrgNetworkRecordType orgVdcNetworkRecord = new QueryResultAdminOrgNetworkRecordType();
            if (m_vcloud.Query.QueryAdminOrgNetworkByNameAndOrg(vmNetworkName, m_org.href, out orgVdcNetworkRecord))
            {
              OrgNetworkType orgVdcNetwork = null;

              if (m_vcloud.GetEntity<OrgNetworkType>(orgVdcNetworkRecord, out orgVdcNetwork))
              {
                vCloudLogger.debug("Organization VDC network [{0}] is not attached to the vapp [{1}]", vmNetworkName, m_vapp.name);
                // If the network exists in the organization VDC, adding it to the vApp network configuration
                vCloudUtils vcu = new vCloudUtils();
                VAppNetworkConfigurationType vappNetworkConfigurationType  = new VAppNetworkConfigurationType();
                // The org network's Configuration object is reused, and only its ParentNetwork is
                // replaced, with the name, parsed id and href of that org network.
                vappNetworkConfigurationType.Configuration = orgVdcNetwork.Configuration;
                vappNetworkConfigurationType.Configuration.ParentNetwork = new ReferenceType();
                vappNetworkConfigurationType.Configuration.ParentNetwork.name = orgVdcNetwork.name;
                vappNetworkConfigurationType.Configuration.ParentNetwork.id = vcu.parseURNforId(orgVdcNetwork.id);
                vappNetworkConfigurationType.Configuration.ParentNetwork.href = orgVdcNetwork.href;
                vappNetworkConfigurationType.networkName = vmNetworkName;

                vAppNetworks.Add(vappNetworkConfigurationType);
                isNetworkAdded = true;
              }
            }
            else
            {
              vCloudLogger.debug("Unable to find network [{0}] in the Org [{1}]", vmNetworkName, m_org.name);
            }
          }
        }

        // When nothing was added, no update is sent, so an existing vApp's network config stays
        // untouched.
        if (isNetworkAdded)
        {
          // Update the vApp Network ConfigSection
          vAppNetworkConfigSection.NetworkConfig = vAppNetworks.ToArray();
          vCloudLogger.debug("Adding required networks to the vApp [{0}]", m_vapp.name);
          return m_vcloud.Operation.Update<NetworkConfigSectionType>(m_vapp.href + "/networkConfigSection/", vAppNetworkConfigSection);
        }

        // Does not need modification.
        return true;
      }
      catch (Exception e)
      {
        vCloudLogger.Error(FUNCNAME, "Exception caught - {0}", e.ToString());
        return false;
      }
    }

    /// <summary>
    /// Looks up the caller's new owner name among the users of m_org. That org comes from the
    /// backup or, without a cloud backup, from the VDC's org link. The user's name and href go into
    /// the backed-up owner section, which is then written to the live vApp. A missing section,
    /// unknown user, failed update or exception returns false.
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

        QueryResultAdminUserRecordType userRecord;
        if (!m_vcloud.Query.GetUserByName(m_ownerNameNew, m_org, out userRecord))
        {
          vCloudLogger.debug("Unable to find user [{0}] in Org [{1}]",
                              m_ownerNameNew, m_orgNameNew);
          return false;
        }

        m_owner.User.name = userRecord.name;
        m_owner.User.href = userRecord.href;

        vCloudLogger.debug("Restoring owner details for vApp [{0}]",
                            m_vappName);
        if (!m_vcloud.Operation.Update<OwnerType>(m_vapp.href + "/owner/", m_owner))
        {
          vCloudLogger.error("Failed to restore owner details for vApp [{0}]",
                              m_vappName);
          return false;
        }
      }
      catch (Exception e)
      {
        vCloudLogger.error("Exception caught - {0}",
                            e.ToString());
        vCloudLogger.error("Failed to restore owner details for vApp [{0}]",
                            m_vappName);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Posts the backed-up access parameters unchanged to the live vApp's controlAccess action.
    /// </summary>
    private bool RestoreVappControlAccess()
    {
      if (m_vappControlAccess == null)
      {
        vCloudLogger.error("Unable to restore vApp control access. Section is not loaded");
        return false;
      }

      string controlAccessUrl = m_vapp.href + "/action/controlAccess";
      if (!m_vcloud.Operation.PostControlAccess(controlAccessUrl, m_vappControlAccess))
      {
        vCloudLogger.error("Failed to post control access for vApp [{0}]",
                            m_vapp.name);
        return false;
      }

      vCloudLogger.debug("Successfully restored control access for vApp [{0}]",
                         m_vapp.name);
      return true;
    }

    /// <summary>
    /// A null metadata object counts as failure, and callers log it softly. An object with no
    /// entries returns true without any call. Otherwise all entries are posted in one request to
    /// the entity's metadata href.
    /// </summary>
    private bool RestoreMetadata(MetadataType entityMetadata, string entityHref)
    {
      if (entityMetadata == null)
      {
        vCloudLogger.error("Metadata is not loaded");
        return false;
      }

      // Check if there is actually any metadata to restore
      if (entityMetadata.MetadataEntry == null || entityMetadata.MetadataEntry.Count() <= 0)
      {
        return true;
      }

      // Post metadata to the destination
      string metadataHref = entityHref + "/metadata/";
      if (!m_vcloud.Operation.PostEntityMetadata(metadataHref, entityMetadata))
      {
        vCloudLogger.error("Failed to post new metadata for [{0}]",
                            metadataHref);
        return false;
      }

      vCloudLogger.debug("Successfully restored metadata configuration for [{0}]",
                          metadataHref);
      return true;
    }

    /// <summary>
    /// The template vApp is looked up by name alone. If it exists, the VM is imported into it;
    /// otherwise a new template vApp named after m_vapp is created in m_vdc and m_catalog from the
    /// vCenter VM. Afterwards the imported VM is found by name inside the template, its moref is
    /// recorded, and m_template is reloaded from that record.
    /// </summary>
    private bool RestoreTemplateToCloud()
    {
      // first, lookup to find out if there is the vApp template with that name exists
      VAppTemplateType templateApp = null;
      QueryResultAdminVAppTemplateRecordType appResult;

      // check if template vapp exists
      if (m_vcloud.Query.QueryAdminVAppTemplateByName(m_vappName, out appResult))
      {
        // the template exists
        if (!m_vcloud.GetEntity<VAppTemplateType>(appResult, out templateApp))
        {
          vCloudLogger.error("Unable to get existing Template vApp [{0}] details",
                              m_vappName);
          return false;
        }

        vCloudLogger.debug("VM [{0}] will be imported into the existing template vApp [{1}]",
                            m_vmName, templateApp.name);

        // import the vm into the template
        if (!m_vcloud.Operation.ImportVMIntoExistingVAppTemplate(m_vCenterServer, templateApp, true, m_vmName, m_vmMoRef, m_template.Description, "", m_template.VAppScopedLocalId))
        {
          vCloudLogger.error("Failed to import VM [{0}] into vApp Template[{1}]",
                              m_vmName, templateApp.name);
          return false;
        }
      }
      else
      {
        // template does not exist - going to create the new one
        vCloudLogger.debug("Template vApp [{0}] does not exist and will be created",
                           m_vappName);

        // importVM to a new vApp template
        if (!m_vcloud.Operation.ImportVMIntoNewVAppTemplate(m_vCenterServer, m_vdc, m_catalog,
                                              m_vapp.name, true, m_vmName, m_vmMoRef,
                                              m_template.Description, "", m_template.VAppScopedLocalId,
                                              out templateApp))
        {
          vCloudLogger.error("Failed to import VM [{0}] as template vApp [{1}]",
                              m_vmName, templateApp.name);
          return false;
        }
      }

      // we should be here if the template vApp has been restored/created
      vCloudLogger.debug("VM [{0}] has been imported to vApp template [{1}]",
                          m_vmName, templateApp.name);

      // query and reload the template
      QueryResultAdminVMRecordType vmResult;
      if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppTemplateType>(this.m_vmName, templateApp, out vmResult))
      {
        vCloudLogger.error("Failed to find the imported template [{0}]",
                            m_vmName);
        return false;
      }

      this.newVmMoRef = vmResult.moref;
      if (!m_vcloud.GetEntity<VAppTemplateType>(vmResult, out m_template))
      {
        vCloudLogger.error("Failed to load details of the imported template [{0}]",
                            m_vmName);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Polls the target vApp by name until it is no longer busy, sleeping between polls. The wait
    /// has no upper limit while vCloud reports the vApp busy. A failed query ends the wait. An
    /// exception, including one from Thread.Sleep, is logged and also ends it.
    /// </summary>
    public void CheckAndWaitForBusyVApp()
    {
      string FUNCNAME = "CheckAndWaitForBusyVApp";
      QueryResultAdminVAppRecordType result;
      // The default interval is 2 minutes. A non-zero nvCloudImportDelay registry value replaces
      // it; for example, 5 means a 5-minute sleep between polls. A value of 0 keeps the default.
      int sleepTime = 2; // By default 2 mins
      int nVCloudUserPreferedImportTimeDelay = 0; //Value has to be taken in minutes
      CVPIWrapper cvpiWrapper = new CVPIWrapper();
      cvpiWrapper.getRegistryValue("nvCloudImportDelay", ref nVCloudUserPreferedImportTimeDelay, int.MinValue, int.MaxValue);
      if(0 != nVCloudUserPreferedImportTimeDelay)
      {
        vCloudLogger.debug(FUNCNAME, "nvCloudImportDelay registry key is set, waiting for {0} minutes before import operation", nVCloudUserPreferedImportTimeDelay);
        sleepTime = nVCloudUserPreferedImportTimeDelay;
      }
      try
      {
        do
        {
          if (!m_vcloud.Query.QueryAdminVAppByName(m_vappName, m_vdcName, out result))
          {
            vCloudLogger.error("Failed to get the vApp [{0}] record.Soft failure...", m_vappName);
            break;
          }
          if (result.isBusy)
          {
            Thread.Sleep(TimeSpan.FromMinutes(sleepTime));
          }
        }
        while (result.isBusy);
      }
      catch (Exception ex)
      {
        vCloudLogger.error("Exception caught - {0}", ex);
      }
  }

    /// <summary>
    /// A VM that already exists by name in the vApp is only reloaded, and a failed reload is just
    /// logged. Otherwise the method waits for the vApp to become idle and moves the VM in by
    /// recompose, falling back to an import when the VM has no vCloud record. NIC, startup order,
    /// metadata and OS sections are then re-applied, and their failures never change the true
    /// result.
    /// </summary>
    private bool RestoreVmToCloud()
    {
      // check if the VM exists in the vApp
      QueryResultAdminVMRecordType vmResult;
      if (m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmResult))
      {
        vCloudLogger.debug("VM [{0}] exists in vApp [{1}]",
                            m_vmName, m_vapp.name);
        // reload details of the VM
        this.newVmMoRef = vmResult.moref;
        if (!m_vcloud.GetEntity<VmType>(vmResult, out m_vm))
        {
          vCloudLogger.error("Failed to reload details of the existing VM [{0}]",
                              m_vmName);
        }
      }
      else
      {
        // Recompose is attempted only once the vApp is not busy.
        CheckAndWaitForBusyVApp();
        // Trace: on attempt 1, recompose returns -1 and the import fails, so retryFlag is set. On
        // attempt 2, the recompose is tried again, and another import failure returns false. A
        // result of 1 on the first attempt leaves retryFlag false and ends the loop.
        int retryCount = 0;
        bool retryFlag = false;
        do
        {
          retryCount++;
          int recomposeStatus = this.RecomposeVApp();

          // 0 means the VM record was found but the move or the reload failed; this is a hard
          // failure with no retry.
          if (recomposeStatus == 0)
          {
            vCloudLogger.error("Failed to move vm [{0}] into vApp [{1}]",
                                m_vmName, m_vappName);
            return false;
          }

          if (recomposeStatus == -1) // VM is not in vApp
          {
            if (!ImportVm())
            {
              if (retryCount == 1)
              {
                vCloudLogger.error("Failed to import vm [{0}] into vApp [{1}].Retrying...", m_vmName, m_vappName);
                retryFlag = true;
              }
              else
              {
                vCloudLogger.error("Failed to import vm [{0}] into vApp [{1}]", m_vmName, m_vappName);
                return false;
              }
            }
          }
        }
        while (retryCount < 2 & retryFlag);
      }

      // restore Network connection section
      if (!RestoreVmNicConnection())
      {
        // no reason to stop overall restore
      }

      // restore vm startup config
      if (!RestoreVmStartupOrder())
      {
        // no reason to stop overall restore
      }

      if (!RestoreMetadata(m_vmMetadata, m_vm.href))
      {
        vCloudLogger.error("Failed to restore metadata for VM [{0}]. Soft failure",
                            m_vmName);
      }

      if (!RestoreOperatingSystemSection())
      {
        vCloudLogger.error("Failed to restore operating system type for VM [{0}]. Soft failure",
                            m_vmName);
      }
      return true;
    }

    /// <summary>
    /// In-place restores reuse the storage profile of the current m_vm, which before the import is
    /// the backed-up VM or the default VmType. Out-of-place restores with an identifier query it
    /// within the target VDC. A failed query or an empty identifier leaves the current value, null
    /// at first, so the VDC default applies.
    /// </summary>
    private void SetStorageProfile()
    {
      if (m_isInPlaceRestore)
        this.m_storageProfile = m_vm.StorageProfile;
      else if (!string.IsNullOrEmpty(m_storageProfileGuid))
      {
        ReferenceType storageProfileRef;
        if (!m_vcloud.Query.QueryStorageProfileRefByMoref(m_storageProfileGuid, m_vdcName, out storageProfileRef))
        {
          vCloudLogger.error("Could not find storage profile info for {0}:[{1}].Soft failure...)", m_vdcName, m_storageProfileGuid);
          vCloudLogger.debug("VM [{0}] will restored with default storage policy of the vdc", m_vmName);
        }
        else
        {
          this.m_storageProfile = storageProfileRef;
        }
      }
    }

    /// <summary>
    /// Imports the vCenter VM into the live vApp unless a VM with that name is already there. It
    /// passes the storage profile, description, guest computer name (empty without a customization
    /// section) and scoped id. It then re-queries by name to record the new moref and reload m_vm,
    /// so later section updates use the new VM's href.
    /// </summary>
    private bool ImportVm()
    {
      SetStorageProfile();

      // check if VM exists in the vApp
      QueryResultAdminVMRecordType  vmResult;
      if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmResult))
      {
        vCloudLogger.debug("VM [{0}] will be imported into the existing vApp [{1}]",
                            m_vmName, m_vapp.name);
        // import vm into the existing vApp
        string errorString;
        if (!m_vcloud.Operation.ImportVMIntoExistingVApp(m_vCenterServer, m_vapp, true, m_vmName, m_vmMoRef,
                                           m_storageProfile, m_vm.Description,
                                           m_guestCustomizations?.ComputerName ?? "", m_vm.VAppScopedLocalId, out errorString))
        {
          this.m_lastErrorString = errorString;
          vCloudLogger.error("Failed to import VM [{0}] into vApp [{1}]",
                              m_vmName, m_vappName);
          return false;
        }

        vCloudLogger.debug("VM [{0}] has been restored to vApp [{1}]",
                            m_vmName, m_vappName);
      }
      else
      {
        vCloudLogger.debug("VM [{0}] already exists in vApp [{1}]. Not importing",
                            m_vmName, m_vapp.name);
      }

      // search for the newly created VM
      if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(this.m_vmName, m_vapp, out vmResult))
      {
        vCloudLogger.error("Failed to find the imported VM [{0}]",
                            m_vmName);
        this.m_lastErrorString = "Failed to find the imported VM";
        return false;
      }

      // load the properties of the newly restored VM
      this.newVmMoRef = vmResult.moref;

      if (!m_vcloud.GetEntity<VmType>(vmResult, out m_vm))
      {
        vCloudLogger.error("Failed to load details of the imported VM [{0}]",
                            m_vmName);
        this.m_lastErrorString = "Failed to load details of the imported VM";
        return false;
      }

      return true;
    }

    /// <summary>
    /// Writes the backed-up guest customization section to the live VM's href and returns false
    /// when the section was not loaded.
    /// </summary>
    private bool RestoreVmGuestCustomization()
    {
      if (m_guestCustomizations == null)
      {
        vCloudLogger.error("Failed to restore VM guest customization section. Section is not loaded");
        return false;
      }

      vCloudLogger.debug("Restoring vcloud guest customization details for VM [{0}]",
                          m_vmName);
      if (!m_vcloud.Operation.Update<GuestCustomizationSectionType>(m_vm.href + "/guestCustomizationSection/", m_guestCustomizations))
      {
        vCloudLogger.error("Failed to restore vcloud guest customization section for VM [{0}]",
                            m_vmName);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Without a loaded section, the method takes the NetworkConnectionSectionType found in the
    /// live VM's Items (the last one wins) and applies the NIC mapping to it. The vApp networks are
    /// added before the VM section is written, so the networks the NICs name are already in the
    /// vApp's config. Any exception returns false.
    /// </summary>
    private bool RestoreVmNicConnection()
    {
      try
      {
        if (m_netConnections == null)
        {
          if (m_vm.Items != null)
          {
            foreach (var item in m_vm.Items)
            {
              if (item is NetworkConnectionSectionType)
                m_netConnections = (NetworkConnectionSectionType)item;
            }
            PrepareNetworkConnectionSection();
          }
        }

        if (m_netConnections == null)
        {
          vCloudLogger.error("Network section is not loaded");
          return false;
        }

        // Check and add organization networks to vapp network configuration
        if (!AddOrgNetworksToVappNetworkConfigSection(m_netConnections))
        {
          vCloudLogger.error("Failed to Add networks to vApp");
          return false;
        }

        vCloudLogger.debug("Restoring vcloud networking for VM [{0}]",
                            m_vmName);

        if (!m_vcloud.Operation.Update<NetworkConnectionSectionType>(m_vm.href + "/networkConnectionSection/", m_netConnections))
        {
          vCloudLogger.error("Failed to restore vcloud network connection section for VM [{0}]",
                              this.m_vmName);
          return false;
        }

        return true;
      }
      catch (Exception e)
      {
        vCloudLogger.error("Failed to restore vcloud network connection section for VM[{0}], Exception - {1}",
                            m_vmName, e.ToString());
        return false;
      }
    }

    /// <summary>
    /// Fetches the current vApp XML from vCloud and parses its startup section. It copies the five
    /// backed-up start and stop values onto the item whose id equals the working VM name, then
    /// writes the whole section back. The other VMs' items stay as read. With no matching item, the
    /// section is written back unchanged.
    /// </summary>
    private bool RestoreVmStartupOrder()
    {
      if (m_vmStartupConfig == null)
      {
        vCloudLogger.error("VM startup config is not loaded");
        return false;
      }

      string modifiedVAppXML;
      if (!m_vcloud.GetXml(m_vapp.href, out modifiedVAppXML))
      {
        vCloudLogger.error("Unable to get vCloud vApp configuration from vCloud");
        return false;
      }

      StartupSection_Type startupConfig;
      if (!LoadEntityFromString<StartupSection_Type>(modifiedVAppXML, "ovf:StartupSection", out startupConfig))
      {
        vCloudLogger.error("Unable to load vCloud vApp startup configuration section from metadata");
        return false;
      }

      foreach (StartupSection_TypeItem config in startupConfig.Item)
      {
        if (config.id.Equals(m_vmName))
        {
          config.stopDelay = m_vmStartupConfig.stopDelay;
          config.stopAction = m_vmStartupConfig.stopAction;
          config.startDelay = m_vmStartupConfig.startDelay;
          config.startAction = m_vmStartupConfig.startAction;
          config.order = m_vmStartupConfig.order;
          break;
        }
      }

      vCloudLogger.debug("Restoring startup order configuration for vApp [{0}]",
                          m_vappName);
      return m_vcloud.Operation.Update<StartupSection_Type>(m_vapp.href + "/startupSection/", startupConfig);
    }

    /// <summary>
    /// Returns true without doing anything, so the post-restore failure branch in RestoreVM is
    /// never taken.
    /// </summary>
    private bool PostRestore()
    {
      // Any Post Restore steps go here
      return true;
    }

    /// <summary>
    /// Returns a three-way status for RestoreVmToCloud. -1 means no VM record exists for this
    /// vCenter and moref, and the caller then imports instead. 0 means the recompose failed, or the
    /// VM could not be found or loaded afterwards. 1 means the VM was moved into the vApp and m_vm
    /// and newVmMoRef now describe it.
    /// </summary>
    private int RecomposeVApp()
    {
      QueryResultAdminVMRecordType vmRecordResult = null;
      //
      // Lookup VMRef in ORG namespace
      if (!m_vcloud.Query.QueryAdminVMByMoref(m_vCenterServerName, m_vmMoRef, out vmRecordResult))
      {
        vCloudLogger.error("Could not find VM {0}",
                            m_vmMoRef);
        // Return back to caller
        return -1;
      }

      // create the objects to start the compose with
      SourcedCompositionItemParamType          sourceItem       = new SourcedCompositionItemParamType();
      ReferenceType                           sourceRef         = new ReferenceType();

      sourceRef.name = m_vmName;
      sourceRef.href = vmRecordResult.href;
      //
      // This is a move (compose and delete from source)
      sourceItem.Source = sourceRef;
      // sourceDelete makes the recompose a move, so the source VM is removed from where it was and
      // appears only in the target vApp.
      sourceItem.sourceDelete = true;
      sourceItem.sourceDeleteSpecified = true;
      SetStorageProfile();
      if (this.m_storageProfile != null)
      {
        sourceItem.StorageProfile = this.m_storageProfile;
      }

      string errorString;
      if (!m_vcloud.Operation.RecomposeVApp(m_vapp, null, new SourcedCompositionItemParamType[] { sourceItem }, out errorString))
      {
        this.m_lastErrorString = errorString;
        vCloudLogger.error("Failed to recompose vApp [{0}]",
                            m_vappName);
        return 0;
      }

      vCloudLogger.debug("Recomposed vApp [{0}] to include VM [{1}] (moref [{2}])",
                          m_vappName, m_vmName, m_vmMoRef);

      // check the VM now exists in the vApp
      if (!m_vcloud.Query.QueryAdminVMByNameInContainer<VAppType>(m_vmName, m_vapp, out vmRecordResult))
      {
        vCloudLogger.error("Failed to find the VM [{0}] in recomposed vApp [{1}]",
                           m_vmName, m_vappName);
        this.m_lastErrorString = "Failed to find the imported VM";
        return 0;
      }

      // load the VM
      this.newVmMoRef = vmRecordResult.moref;

      if (!m_vcloud.GetEntity<VmType>(vmRecordResult, out m_vm))
      {
        vCloudLogger.error("Failed to load details of the imported VM [{0}]",
                            m_vmName);
        this.m_lastErrorString = "Failed to load details of the imported VM";
        return 0;
      }

      //Success
      return 1;
    }

    /// <summary>
    /// Writes the backed-up OS section to the live VM's href and returns false when the section was
    /// not loaded.
    /// </summary>
    private bool RestoreOperatingSystemSection()
    {
      if (m_OSSection == null)
      {
        vCloudLogger.error("Unable to restore vapp operatingsystem section. Section is not loaded");
        return false;
      }

      vCloudLogger.debug("Restoring operating system configuration for VM [{0}]",
                          m_vmName);
      return m_vcloud.Operation.Update<OperatingSystemSection_Type>(m_vm.href + "/operatingSystemSection/", m_OSSection);
    }
    #endregion Restore

  }
}
