/*
 * Builds VMware vCloud inventory, VM and user-access records, and works out which organization
 * users and groups may reach a given VM. vCloudVMUsers.GetUsersForVM finds the VM by vCenter name
 * and MoRef, then takes the owner and control-access entries from the VM's vApp or, for template
 * VMs, from the catalog that holds the template. It then adds either every organization member or
 * only the administrators, depending on the shared-to-everyone level. Each href keeps only its
 * highest access level, and levels below the required one are dropped. vCloudOrgUsers lazily
 * caches one organization's users, groups, administrators, domain prefix and name, and vCloudUtils
 * supplies link lookup, ID parsing and polling helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace vCloudSDKWrapper
{
   /// <summary>
   /// Node of an inventory tree: each instance owns a children list that callers fill, and type is
   /// derived from the vCloud media type string.
   /// </summary>
   public struct SInventoryLib
   {
      public String name;
      /// <summary>
      /// Builds a node from a vCloud reference and maps its media type through GetInventoryType
      /// before deciding how to store href.
      /// </summary>
      public SInventoryLib( vCloudSchema_31.ReferenceType _reference )
      {
         name = _reference.name;
         id = _reference.id;
         type = GetInventoryType( _reference.type );
         // For VMs only the text after "vApp/vm-" is kept, so ".../api/vApp/vm-42" stores "42";
         // every other type keeps the full href.
         if ( type == EInventoryTypeLib.VM )
         {
            string[] hrefParts = Regex.Split( _reference.href, "vApp/vm-" );
            href = hrefParts[1];
         }
         else
            href = _reference.href;
         // A new empty list per instance; copying the struct copies the list reference, so copies
         // share the same children.
         children = new List<SInventoryLib>();
      }

      public SInventoryLib( String _name, String _id, String _href, EInventoryTypeLib _type )
      {
         name = _name;
         id = _id;
         href = _href;
         type = _type;
         children = new List<SInventoryLib>();
      }

      public void debug()
      {
         vCloudLogger.debug( "Inventory object {0} {1} {2}", name, href, (int)type );
      }
      public string getMediaType()
      {
         return GetMediaType( type );
      }
      /// <summary>
      /// Matches the exact, case-sensitive media type; any other string, including null, falls
      /// through to Unknown.
      /// </summary>
      public static EInventoryTypeLib GetInventoryType( string mediaType )
      {
         switch ( mediaType )
         {
            case "application/vnd.vmware.vcloud.vApp+xml":
               return EInventoryTypeLib.VApp;

            case "application/vnd.vmware.vcloud.org+xml":
               return EInventoryTypeLib.Organization;

            case "application/vnd.vmware.vcloud.vdc+xml":
               return EInventoryTypeLib.Datacenter;

            case "application/vnd.vmware.vcloud.vm+xml":
               return EInventoryTypeLib.VM;

            default:
               return EInventoryTypeLib.Unknown;
         }
      }
      /// <summary>
      /// Inverse of GetInventoryType for its four mapped types; Root, StoragePolicy and Unknown
      /// have no media type and give null.
      /// </summary>
      public static string GetMediaType( EInventoryTypeLib type )
      {
         switch ( type )
         {
            case EInventoryTypeLib.VApp:
               return "application/vnd.vmware.vcloud.vApp+xml";
            case EInventoryTypeLib.Organization:
               return "application/vnd.vmware.vcloud.org+xml";
            case EInventoryTypeLib.Datacenter:
               return "application/vnd.vmware.vcloud.vdc+xml";
            case EInventoryTypeLib.VM:
               return "application/vnd.vmware.vcloud.vm+xml";
            default:
               return null;
         }
      }
      public string id;
      /// <summary>
      /// For nodes built from a VM reference this holds only the VM id suffix, not a full URL.
      /// </summary>
      public String href;
      public EInventoryTypeLib type;
      public List<SInventoryLib> children;
   }

   public enum EInventoryTypeLib
   {
      Unknown,
      Root,
      Organization,
      Datacenter,
      VApp,
      StoragePolicy,
      VM
   }

   public enum EFilterTypeLib
   {
      FilterVMName,
      FilterVMGuestOS
   }

   // The API's VM status codes
   public enum EVMStatusLib
   {
      VM_STATUS_FAILED_CREATION = -1,
      VM_STATUS_UNRESOLVED = 0,
      VM_STATUS_RESOLVED = 1,
      VM_STATUS_SUSPENDED = 3,
      VM_STATUS_POWERED_ON = 4,
      VM_STATUS_WAITING_FOR_INPUT = 5,
      VM_STATUS_UNKNOWN = 6,
      VM_STATUS_UNRECOGNIZED = 7,
      VM_STATUS_POWERED_OFF = 8,
      VM_STATUS_INCONSISTENT_STATE = 9
   }

   public struct SVMInfoLib
   {
      public string name;
      public string uuid;
      public string poweredState;
      public string hostName;
      public string moref;
      public string guestOSName;
      public string guestOSVersion;
   }

   public struct SStorageProfileInfoLib
   {
      public string name;
      public string guid;
      public string moref;
      public long i64TotalSizeInBytes;
      public long i64FreeSpaceInBytes;
      public bool isDefault;
   }

   public struct SMgmtVersionLib
   {
      public string strFullVersion;
      public string strVersion;
      public string strBuild;
   }

   #region ACE (Permissions Management) Structures

   // Ordered by the rights they give: comparisons keep users with at least the required level
   public enum EVCloudUserAccessSettingLib
   {
      None,
      ReadOnly,
      Change,
      BackupOperation,
      FullControl
   }

   public enum EVCloudGrpNUsrType
   {
      UNKNOWN_TYPE,
      VCLOUD_LOCAL,
      LDAP,
      SAML
   }

   /// <summary>
   /// One access entry for a user or group, keyed elsewhere by href; every constructor derives
   /// fullAccess and readAccess from the access level it stores.
   /// </summary>
   public struct SVCloudUserLib
   {
      public string name;
      public string href;
      public bool group;
      public EVCloudUserAccessSettingLib accessSetting;
      public EVCloudGrpNUsrType userType;
      public bool fullAccess;
      public bool readAccess;

      public SVCloudUserLib( string _name, string _href, bool _group, EVCloudUserAccessSettingLib _accessSetting
         , EVCloudGrpNUsrType _userType )
      {
         name = _name;
         href = _href;
         group = _group;
         accessSetting = _accessSetting;
         // fullAccess is true only at the top level, FullControl.
         fullAccess = (_accessSetting == EVCloudUserAccessSettingLib.FullControl);
         readAccess = (_accessSetting <= EVCloudUserAccessSettingLib.BackupOperation);
         userType = _userType;
      }
      /// <summary>
      /// The group flag comes from an exact match on the admin group media type; any other
      /// reference type counts as a user.
      /// </summary>
      public SVCloudUserLib( vCloudSchema_31.ReferenceType subject, string _name
       , EVCloudUserAccessSettingLib _accessSetting, EVCloudGrpNUsrType _userType )
      {
         name = _name;
         href = subject.href;
         group = subject.type.Equals( "application/vnd.vmware.admin.group+xml" );
         accessSetting = _accessSetting;
         fullAccess = (accessSetting == EVCloudUserAccessSettingLib.FullControl);
         readAccess = (accessSetting <= EVCloudUserAccessSettingLib.BackupOperation);
         userType = _userType;
      }
      /// <summary>
      /// An owner is stored as a single user with FullControl, whatever the control-access settings
      /// say.
      /// </summary>
      public SVCloudUserLib( vCloudSchema_31.OwnerType owner, string _name, EVCloudGrpNUsrType _userType )
      {
         name = _name;
         href = owner.User.href;
         group = false;
         accessSetting = EVCloudUserAccessSettingLib.FullControl;
         fullAccess = (accessSetting == EVCloudUserAccessSettingLib.FullControl);
         readAccess = (accessSetting <= EVCloudUserAccessSettingLib.BackupOperation);
         userType = _userType;
      }
      /// <summary>
      /// Entry for an organization user record; group is always false here.
      /// </summary>
      public SVCloudUserLib( vCloudSchema_31.QueryResultAdminUserRecordType userRecord, string _name, EVCloudUserAccessSettingLib _accessSetting
       , EVCloudGrpNUsrType _userType )
      {
         name = _name;
         href = userRecord.href;
         group = false;
         accessSetting = _accessSetting;
         fullAccess = (accessSetting == EVCloudUserAccessSettingLib.FullControl);
         readAccess = (accessSetting <= EVCloudUserAccessSettingLib.BackupOperation);
         userType = _userType;
      }

      /// <summary>
      /// Entry for an organization group record; group is always true and userType takes the
      /// group's provider type.
      /// </summary>
      public SVCloudUserLib( vCloudSchema_31.QueryResultAdminGroupRecordType groupRecord, string _name
       , EVCloudUserAccessSettingLib _accessSetting, EVCloudGrpNUsrType _grpType )
      {
         name = _name;
         href = groupRecord.href;
         group = true;
         accessSetting = _accessSetting;
         fullAccess = (accessSetting == EVCloudUserAccessSettingLib.FullControl);
         readAccess = (accessSetting <= EVCloudUserAccessSettingLib.BackupOperation);
         userType = _grpType;
      }

      /// <summary>
      /// Enum.Parse is case-sensitive, so "FullControl" gives FullControl while "fullcontrol"
      /// throws and gives None. An empty string throws ArgumentException, and null throws
      /// ArgumentNullException, which derives from it. Both cases therefore come back as None.
      /// </summary>
      public static EVCloudUserAccessSettingLib GetAccessSetting( string strAccessSetting )
      {
         try
         {
            return (EVCloudUserAccessSettingLib)Enum.Parse( typeof( EVCloudUserAccessSettingLib ), strAccessSetting );
         }
         catch ( ArgumentException )
         {
            return EVCloudUserAccessSettingLib.None;
         }
      }

      public void dumpToLog()
      {
         vCloudLogger.debugLow( "{0} \t {1}", href, name );
      }
   }

   /// <summary>
   /// Collects the users and groups with at least m_requiredAccess on one VM per call, and reuses
   /// the per-organization caches across calls.
   /// </summary>
   internal class vCloudVMUsers
   {
      private vCloud m_vcloud;
      private vCloudUtils m_utils;
      /// <summary>
      /// Threshold for every entry: addUserToMap drops lower levels, and it also decides whether
      /// everyone-sharing pulls in all organization members.
      /// </summary>
      private EVCloudUserAccessSettingLib m_requiredAccess;
      /// <summary>
      /// Working set for one GetUsersForVM call, keyed by href so each principal appears once at
      /// its highest level; it is cleared before the call returns.
      /// </summary>
      private Dictionary<string, SVCloudUserLib> m_userMap = new Dictionary<string, SVCloudUserLib>();
      /// <summary>
      /// One vCloudOrgUsers per organization URL, kept for the life of this object so that user,
      /// group and admin queries run once per organization.
      /// </summary>
      private Dictionary<string, vCloudOrgUsers> m_orgMap = new Dictionary<string, vCloudOrgUsers>();
      public vCloudVMUsers( ref vCloud vcloud, EVCloudUserAccessSettingLib requiredAccess
         = EVCloudUserAccessSettingLib.FullControl )
      {
         m_vcloud = vcloud;
         // Created without Initialize, so only its link lookup and ID parsing helpers are used
         // here; the polling helpers need a connection.
         m_utils = new vCloudUtils();
         m_requiredAccess = requiredAccess;
      }

      /*****************************************************************************************************
         * Get the users who have access for the particular VM as per the syste settings and user access
         *****************************************************************************************************/
      public bool GetUsersForVM( string vCenterServerName, string vmMoRef, out List<SVCloudUserLib> vmUsers )
      {
         // Set to null first so that a failed VM lookup returns false with no list.
         vmUsers = null;
         vCloudSchema_31.QueryResultAdminVMRecordType vmRecord;
         if ( !m_vcloud.Query.QueryAdminVMByMoref( vCenterServerName, vmMoRef, out vmRecord ) )
         {
            vCloudLogger.error( "Could not find VM [Moref : {0}] belonging to vCenter [{1}] in vCloud", vmMoRef
             , vCenterServerName );
            return false;
         }

         vCloudOrgUsers orgUsers;
         // A missing or null cache entry is replaced by a new vCloudOrgUsers stored under the VM's
         // organization URL.
         if ( !m_orgMap.TryGetValue( vmRecord.org, out orgUsers ) || ( orgUsers == null ) )
         {
            orgUsers = new vCloudOrgUsers( ref m_vcloud, vmRecord.org );
            m_orgMap[vmRecord.org] = orgUsers;
         }
         bool isSharedToEveryone = false;
         string everyoneAccessLevel = "";
         // VMs in a vApp template have no vApp, so ownership comes from the template and sharing
         // comes from the catalog's control-access settings on the organization.
         if ( vmRecord.isVAppTemplateSpecified && vmRecord.isVAppTemplate ) //Catalog item - Another location to get the ownership
         {
            vCloudSchema_31.VAppTemplateType roVAppTemplate = null;
            if ( m_vcloud.GetEntity( vmRecord.container, out roVAppTemplate ) )
            {
               // The owner is added only when the organization's user list holds the owner's href;
               // otherwise name and type lookups would find no record.
               if ( orgUsers.isOrgUser( roVAppTemplate.Owner.User ) )
                  addUserToMap( new SVCloudUserLib( roVAppTemplate.Owner, orgUsers.getUserNameWithDomain( roVAppTemplate.Owner.User ), orgUsers.getUserType( roVAppTemplate.Owner.User ) ) );
               vCloudSchema_31.CatalogType catalog;
               if ( m_vcloud.GetCatalogFromVAppTemplate( roVAppTemplate, out catalog ) )
               {
                  vCloudSchema_31.OrgType orgType;
                  // The catalog's organization link leads to the org, whose control-access link is
                  // picked by rel "down" and by an href containing the catalog id taken from the
                  // catalog URN. For example, "urn:vcloud:catalog:abc" gives "abc".
                  if ( m_vcloud.GetEntity( m_utils.FindLinkUrlByType( catalog.Link, "application/vnd.vmware.vcloud.org+xml" ), out orgType ) )
                  {
                     string accessUrl = m_utils.FindLinkUrl( orgType.Link, "application/vnd.vmware.vcloud.controlAccess+xml", "down", m_utils.parseURNforId( catalog.id ) );
                     if ( !GetUsersFromControlAccess( accessUrl, ref orgUsers, out isSharedToEveryone, out everyoneAccessLevel ) )
                     {
                        vCloudLogger.error( "Failed to get vCloud users who share the catalog {0}", catalog.href );
                     }
                  }
               }
            }
         }
         else
         {
            vCloudSchema_31.VAppType vApp;
            if ( m_vcloud.GetEntity( vmRecord.container, out vApp ) )
            {
               if ( orgUsers.isOrgUser( vApp.Owner.User ) )
                  addUserToMap( new SVCloudUserLib( vApp.Owner, orgUsers.getUserNameWithDomain( vApp.Owner.User ), orgUsers.getUserType( vApp.Owner.User ) ) );
               // A failed control-access fetch is logged only; the owner already added stays in
               // the result, and the sharing outputs stay false and "".
               if ( !GetUsersFromControlAccess( m_utils.FindLinkUrlByType( vApp.Link, "application/vnd.vmware.vcloud.controlAccess+xml" ), ref orgUsers, out isSharedToEveryone, out everyoneAccessLevel ) )
               {
                  vCloudLogger.error( "Failed to get vCloud users who share Vapp {0}", vmRecord.container );
               }
            }
         }
         // When nothing set an everyone level the string is "", which maps to None.
         EVCloudUserAccessSettingLib accessSetting = SVCloudUserLib.GetAccessSetting( everyoneAccessLevel );
         // Everyone-sharing counts only when its level reaches the threshold; for example, with
         // the default FullControl threshold, sharing at "ReadOnly" gives false, and only explicit
         // entries and administrators are added.
         bool getAllUsers = isSharedToEveryone && (accessSetting.CompareTo( m_requiredAccess ) >= 0);
         // Entries from getOrgUsers also pass through addUserToMap, so a member already listed at
         // a higher level keeps that level.
         addUsersToMap( orgUsers.getOrgUsers( getAllUsers, accessSetting ) );

         vmUsers = m_userMap.Values.ToList();

         vCloudLogger.debugLow( "vCloud Users and Groups discovered for VM {0} :", vmRecord.name );
         foreach ( SVCloudUserLib user in vmUsers )
                  user.dumpToLog();

         // Cleared so that the next call starts from an empty set; the list returned above was
         // built before the clear.
         m_userMap.Clear();
         return true;
      }


      /*****************************************************************************************************
       * Get the users who have access for the particualr containers [vApps,vAppTemplates] as per the access
       *****************************************************************************************************/
      private bool GetUsersFromControlAccess( string accessUrl, ref vCloudOrgUsers orgUsers, out bool isSharedToEveryone, out string everyoneAccessLevel )
      {
         // Outputs are reset first so that an empty URL and a failed fetch both report "not shared
         // to everyone".
         isSharedToEveryone = false;
         everyoneAccessLevel = "";
         if ( String.IsNullOrEmpty( accessUrl ) )
            return true; //[Bug in vCloud] CatalogItems and Owners does not have ACP, members of Org can view
         vCloudSchema_31.ControlAccessParamsType accessParams = null;
         if ( !m_vcloud.GetEntity( accessUrl, out accessParams ) )
         {
            vCloudLogger.error( "Failed to get url {0}", accessUrl );
            return false;
         }
         // Everyone-sharing is passed back to the caller rather than expanded here, because
         // expanding it needs the threshold check in GetUsersForVM.
         isSharedToEveryone = accessParams.IsSharedToEveryone;
         everyoneAccessLevel = accessParams.EveryoneAccessLevel;
         if ( accessParams.AccessSettings != null )
         {
            foreach ( vCloudSchema_31.AccessSettingType accessSetting in accessParams.AccessSettings.AccessSetting )
            {
               // Items that are not references are logged and skipped; the remaining entries are
               // still processed.
               vCloudSchema_31.ReferenceType userRef = accessSetting.Item as vCloudSchema_31.ReferenceType;
               if ( userRef == null )
               {
                  vCloudLogger.error( "Failed to get user. Recieved type {0}", accessSetting.Item.GetType().ToString() );
               }
               else if ( userRef.type.Equals( "application/vnd.vmware.admin.group+xml" ) )
               {
                  // Groups and users take their names and types from different lookups: group
                  // names get a domain only for LDAP groups, and user names follow the user's
                  // identity provider.
                  addUserToMap( new SVCloudUserLib( userRef, orgUsers.getGroupNameWithDomain( userRef )
                      , SVCloudUserLib.GetAccessSetting( accessSetting.AccessLevel ), orgUsers.getGroupType( userRef ) ) );
               }
               else
               {
                  addUserToMap( new SVCloudUserLib( userRef, orgUsers.getUserNameWithDomain( userRef )
                      , SVCloudUserLib.GetAccessSetting( accessSetting.AccessLevel ), orgUsers.getUserType( userRef ) ) );
               }
            }
         }
         return true;
      }
      private void addUserToMap( SVCloudUserLib userToAdd )
      {
         //Add users who have at least the required access only
         if ( (userToAdd.href == null) || (userToAdd.accessSetting < m_requiredAccess) )
            return;
         // Duplicate hrefs keep the higher level; for example, ReadOnly then FullControl for the
         // same href leaves FullControl, and equal levels keep the first entry.
         SVCloudUserLib existingUser;
         if ( m_userMap.TryGetValue( userToAdd.href, out existingUser ) )
         {
            if ( existingUser.accessSetting < userToAdd.accessSetting )
               m_userMap[userToAdd.href] = userToAdd;
         }
         else
         {
            m_userMap[userToAdd.href] = userToAdd;
         }
      }
      /// <summary>
      /// A null list is ignored, and each item goes through the same threshold and duplicate rules.
      /// </summary>
      private void addUsersToMap( List<SVCloudUserLib> usersToAdd )
      {
         if ( usersToAdd != null )
         {
            foreach ( SVCloudUserLib user in usersToAdd )
               addUserToMap( user );
         }
      }
   }

   /// <summary>
   /// Per-organization cache of user and group records and derived names. Members load on first use
   /// through populateOrgUsers, and every lookup by reference scans those cached arrays by href.
   /// </summary>
   internal class vCloudOrgUsers
   {
      private vCloud m_vcloud;
      private string m_url;
      /// <summary>
      /// Built once by populateAdmins; null means not built yet, and an empty list means no
      /// administrators were found.
      /// </summary>
      private List<SVCloudUserLib> m_cachedAdmins;
      private vCloudSchema_31.QueryResultAdminUserRecordType[] m_orgUsers;
      private vCloudSchema_31.QueryResultAdminGroupRecordType[] m_orgGroups;
      public const string SYSTEM_ADMINISTRATOR = "System Administrator";
      public const string ORG_ADMINISTRATOR = "Organization Administrator";

      /// <summary>
      /// Set after the first query attempt, even if the queries filled nothing, so failed queries
      /// are not retried.
      /// </summary>
      private bool usersCached = false;
      /// <summary>
      /// null until first computed; afterwards "" or the domain prefix ending in a backslash.
      /// </summary>
      string m_domainName = null;
      string m_OrgName = null;

      public vCloudOrgUsers( ref vCloud vcloud, string orgUrl )
      {
         m_vcloud = vcloud;
         m_url = orgUrl;
      }

      /// <summary>
      /// With getAllUsers every enabled user and every group comes back at the everyone level.
      /// Administrators at FullControl are appended when getAllUsers is false or the level is below
      /// BackupOperation. For example, everyone at Change adds administrators, and everyone at
      /// BackupOperation does not.
      /// </summary>
      public List<SVCloudUserLib> getOrgUsers( bool getAllUsers, EVCloudUserAccessSettingLib everyoneAccessSetting )
      {
         List<SVCloudUserLib> orgUsers = new List<SVCloudUserLib>();
         if ( getAllUsers )
         {
            populateOrgUsers();
            if ( m_orgUsers != null )
            {
               foreach ( vCloudSchema_31.QueryResultAdminUserRecordType user in m_orgUsers )
               {
                  // A user whose enabled flag is unspecified is treated as disabled and left out.
                  if ( user.isEnabledSpecified && user.isEnabled )
                     orgUsers.Add( new SVCloudUserLib( user, getUserNameWithDomain( user ), everyoneAccessSetting, getUserType( user ) ) );
               }
            }
            if ( m_orgGroups != null )
            {
               foreach ( vCloudSchema_31.QueryResultAdminGroupRecordType group in m_orgGroups )
               {
                  // Groups have no enabled check, so every cached group is added.
                  orgUsers.Add( new SVCloudUserLib( group, getGroupNameWithDomain( group ), everyoneAccessSetting, getGroupType( group ) ) );
               }
            }
         }
         //Get the administrators if everyonesetting is not Full Control
         if ( !getAllUsers || (everyoneAccessSetting < EVCloudUserAccessSettingLib.BackupOperation) )
         {
            populateAdmins();
            orgUsers.AddRange( m_cachedAdmins );
         }
         return orgUsers;
      }

      /// <summary>
      /// Both queries run once per instance. Their arrays may stay null, which is why callers guard
      /// with null checks or an empty array.
      /// </summary>
      private void populateOrgUsers()
      {
         if ( !usersCached )
         {
            m_vcloud.Query.GetUsersByOrg( m_url, out m_orgUsers );
            m_vcloud.Query.GetGroupsByOrg( m_url, out m_orgGroups );
            usersCached = true;
         }
      }
      /// <summary>
      /// Fetches the full user entity for each enabled user to read roles, one request per user,
      /// but only on the first call per instance.
      /// </summary>
      private void populateAdmins()
      {
         if ( m_cachedAdmins == null )
         {
            m_cachedAdmins = new List<SVCloudUserLib>();
            populateOrgUsers();
            if ( m_orgUsers != null )
            {
               foreach ( vCloudSchema_31.QueryResultAdminUserRecordType user in m_orgUsers )
               {
                  vCloudSchema_31.UserType usr;
                  if ( user.isEnabledSpecified && user.isEnabled && m_vcloud.GetEntity( user.href, out usr ) )
                  {
                     if ( isAdmin( usr ) )
                        m_cachedAdmins.Add( new SVCloudUserLib( user, getUserNameWithDomain( user ), EVCloudUserAccessSettingLib.FullControl, getUserType( user ) ) );
                  }
               }
            }
            if ( m_orgGroups != null )
            {
               foreach ( vCloudSchema_31.QueryResultAdminGroupRecordType group in m_orgGroups )
               {
                  if ( isAdmin( group ) )
                     m_cachedAdmins.Add( new SVCloudUserLib( group, getGroupNameWithDomain( group ), EVCloudUserAccessSettingLib.FullControl, getGroupType( group ) ) );
               }
            }
         }
      }
      /// <summary>
      /// Finds the admin organization whose last URL segment matches this organization's. When LDAP
      /// settings exist it builds a prefix from the DN's domain components, or from the LDAP
      /// hostname if none parse, followed by a backslash.
      /// </summary>
      private string getDomainName()
      {
         if ( m_domainName == null )
         {
            vCloudSchema_31.VCloudType vcloudObj = m_vcloud.GetAdminVCloud();
            vCloudSchema_31.AdminOrgType adminOrg = null;
            vCloudUtils utils = new vCloudUtils();
            string orgid = utils.parseURLforID( m_url );
            // Set before the lookup so that a failed or non-LDAP lookup caches "" and is not
            // repeated.
            m_domainName = "";
            if ( vcloudObj != null && vcloudObj.OrganizationReferences != null && vcloudObj.OrganizationReferences.OrganizationReference != null )
            {
               foreach ( vCloudSchema_31.OrganizationReferenceType orgRef in vcloudObj.OrganizationReferences.OrganizationReference )
               {
                  // Compares the trailing URL segment of each reference with the organization id,
                  // so differing URL prefixes still match.
                  if ( orgid.Equals( utils.parseURLforID( orgRef.href ) ) )
                  {
                     m_vcloud.GetEntity( orgRef.href, out adminOrg );
                     break;
                  }
               }
            }
            if ( adminOrg != null && adminOrg.Settings != null && adminOrg.Settings.OrgLdapSettings != null && adminOrg.Settings.OrgLdapSettings.OrgLdapMode != null )
            {
               string ldapHostname = "";
               ldapHostname = getLDAPDomainNameFromDN(ref adminOrg);
               if ( String.IsNullOrEmpty( ldapHostname ) )
               {
                  ldapHostname = getLDAPHostname( ref adminOrg );
               }
               if ( !String.IsNullOrEmpty( ldapHostname ) )
               {
                  // For example, domain components "corp" and "local" give the prefix
                  // "corp.local\", which addDomainToUsername puts in front of the account name.
                  m_domainName = ldapHostname + "\\";
               }
            }
         }
         return m_domainName;
      }
      /// <summary>
      /// SYSTEM mode uses the connection-wide LDAP host and CUSTOM mode uses the organization's own
      /// host; any other mode gives "".
      /// </summary>
      private string getLDAPHostname( ref vCloudSchema_31.AdminOrgType adminOrg )
      {
         string ldapHost = "";
         string ldapMode = adminOrg.Settings.OrgLdapSettings.OrgLdapMode;
         if ( ldapMode.Equals( "SYSTEM" ) )
         {
            ldapHost = m_vcloud.GetLDAPhostname();
         }
         else if ( ldapMode.Equals( "CUSTOM" ) )
         {
            ldapHost = adminOrg.Settings.OrgLdapSettings.CustomOrgLdapSettings.HostName;
         }
         return ldapHost;
      }
      /// <summary>
      /// Takes the DN from the users OU in SYSTEM mode or from the search base in CUSTOM mode, and
      /// joins its DC values with dots. Any exception is logged and gives "", so getDomainName
      /// falls back to the hostname.
      /// </summary>
      private string getLDAPDomainNameFromDN( ref vCloudSchema_31.AdminOrgType adminOrg )
      {
         string ldapDomainName = "";
         try
         {
            string ldapString = "";
            string ldapMode = adminOrg.Settings.OrgLdapSettings.OrgLdapMode;
            if ( ldapMode.Equals( "SYSTEM" ) )
            {
               ldapString = adminOrg.Settings.OrgLdapSettings.CustomUsersOu;
            }
            else if ( ldapMode.Equals( "CUSTOM" ) )
            {
               ldapString = adminOrg.Settings.OrgLdapSettings.CustomOrgLdapSettings.SearchBase;
            }

            // Captures each DC value up to an unescaped comma or the end, either as a quoted run
            // or as characters where "\," counts as text; the match ignores case.
            String pattern = @"DC\s*=\s*(?<domainComp>""[^""]+""|(?:\\,|[^,])+)\s*(?:,|$)";
            var matches = Regex.Matches( ldapString, pattern, RegexOptions.IgnoreCase );
            if ( matches.Count > 0 )
            {
               var dcNames = from m in matches.Cast<Match>()
                             select m.Groups["domainComp"].Value.Trim().Trim( '\"' );
               // For example, "OU=Users,DC=corp,DC=local" yields "corp.local"; surrounding spaces
               // and quotes are trimmed from each part.
               ldapDomainName = string.Join( ".", dcNames );
            }
            else
            {
               vCloudLogger.error( "Unable to parse LDAP distinguished name [{0}] to get domain components" , ldapString );
            }
         }
         catch (Exception ex)
         {
            vCloudLogger.error( "Failed to parse LDAP distinguished name to get domain name : Exception - {0}", ex.ToString() );
         }
         return ldapDomainName;
      }
      /// <summary>
      /// Cached only on success; if the fetch fails the null stays, and the next call tries again.
      /// </summary>
      private string getOrgName()
      {
         if ( m_OrgName == null )
         {
            vCloudSchema_31.OrgType orgType = null;
            if ( m_vcloud.GetEntity<vCloudSchema_31.OrgType>( m_url, out orgType ) )
               m_OrgName = orgType.name;
         }
         return m_OrgName;
      }
      /// <summary>
      /// LDAP users get the domain prefix, SAML users keep the bare name, and anyone else gets the
      /// external-auth form built by addOrgToUsername.
      /// </summary>
      public string getUserNameWithDomain( vCloudSchema_31.QueryResultAdminUserRecordType userRecord )
      {
         if ( isLDAPUser( userRecord ) )
            return addDomainToUsername( userRecord.name );
         else if ( isSAMLUser( userRecord ) )
            return userRecord.name;
         else
            return addOrgToUsername( userRecord.name );
      }
      /// <summary>
      /// Reference form of the same rule: each provider check scans the cached records for the
      /// reference's href, so an unknown href falls to the external-auth form.
      /// </summary>
      public string getUserNameWithDomain( vCloudSchema_31.ReferenceType user )
      {
         if ( isLDAPUser( user ) )
            return addDomainToUsername( user.name );
         else if ( isSAMLUser( user ) )
            return user.name;
         else
            return addOrgToUsername( user.name );
      }
      /// <summary>
      /// Only INTEGRATED groups get the domain prefix; SAML and other groups keep the bare name.
      /// </summary>
      public string getGroupNameWithDomain( vCloudSchema_31.QueryResultAdminGroupRecordType groupRecord )
      {
         if ( getGroupType( groupRecord ) == EVCloudGrpNUsrType.LDAP )
            return addDomainToUsername( groupRecord.name );
         else
            return groupRecord.name;
      }
      public string getGroupNameWithDomain( vCloudSchema_31.ReferenceType group )
      {
         if ( getGroupType( group ) == EVCloudGrpNUsrType.LDAP )
            return addDomainToUsername( group.name );
         else
            return group.name;
      }
      private string addDomainToUsername( string userName )
      {
         return getDomainName() + userName;
      }
      private string addOrgToUsername( string userName )
      {
         return "EXT_AUTH_USER\\" + userName + "@" + getOrgName();
      }
      /// <summary>
      /// True only when a cached record has the same href and that record passes the LDAP test.
      /// </summary>
      public bool isLDAPUser( vCloudSchema_31.ReferenceType user )
      {
         populateOrgUsers();
         foreach ( vCloudSchema_31.QueryResultAdminUserRecordType userRec in m_orgUsers ?? new vCloudSchema_31.QueryResultAdminUserRecordType[0] )
         {
            if ( userRec.href.Equals( user.href ) && isLDAPUser( userRec ) )
               return true;
         }
         return false;
      }
      /// <summary>
      /// Membership means only that the href appears among the cached organization user records;
      /// groups are not searched.
      /// </summary>
      public bool isOrgUser( vCloudSchema_31.ReferenceType user )
      {
         populateOrgUsers();
         foreach ( vCloudSchema_31.QueryResultAdminUserRecordType userRec in m_orgUsers ?? new vCloudSchema_31.QueryResultAdminUserRecordType[0] )
         {
            if ( userRec.href.Equals( user.href ) )
               return true;
         }
         return false;
      }
      /// <summary>
      /// Needs both the specified isLdapUser flag and the INTEGRATED provider type.
      /// </summary>
      private bool isLDAPUser( vCloudSchema_31.QueryResultAdminUserRecordType userRecord )
      {
         return ( userRecord.isLdapUserSpecified && userRecord.isLdapUser
                  && userRecord.identityProviderType.Equals( "INTEGRATED" ) );
      }
      public bool isSAMLUser( vCloudSchema_31.ReferenceType user )
      {
         populateOrgUsers();
         foreach ( vCloudSchema_31.QueryResultAdminUserRecordType userRec in m_orgUsers ?? new vCloudSchema_31.QueryResultAdminUserRecordType[0] )
         {
            if ( userRec.href.Equals( user.href ) && isSAMLUser( userRec ) )
               return true;
         }
         return false;
      }
      /// <summary>
      /// A case-sensitive match on the record's provider type.
      /// </summary>
      private bool isSAMLUser( vCloudSchema_31.QueryResultAdminUserRecordType userRecord )
      {
         return userRecord.identityProviderType.Equals( "SAML" );
      }
      /// <summary>
      /// An href missing from the cache gives UNKNOWN_TYPE; a matching record gives LDAP, SAML or
      /// VCLOUD_LOCAL in that order of checks.
      /// </summary>
      public EVCloudGrpNUsrType getUserType( vCloudSchema_31.ReferenceType user )
      {
         populateOrgUsers();
         foreach ( vCloudSchema_31.QueryResultAdminUserRecordType userRec in m_orgUsers ?? new vCloudSchema_31.QueryResultAdminUserRecordType[0] )
         {
            if ( userRec.href.Equals( user.href ) )
            {
               if ( isLDAPUser( userRec ) )
                  return EVCloudGrpNUsrType.LDAP;
               else if ( isSAMLUser( userRec ) )
                  return EVCloudGrpNUsrType.SAML;
               else
                  return EVCloudGrpNUsrType.VCLOUD_LOCAL;
            }
         }
         return EVCloudGrpNUsrType.UNKNOWN_TYPE;
      }
      private EVCloudGrpNUsrType getUserType( vCloudSchema_31.QueryResultAdminUserRecordType userRecord )
      {
         if ( isLDAPUser( userRecord ) )
            return EVCloudGrpNUsrType.LDAP;
         else if ( isSAMLUser( userRecord ) )
            return EVCloudGrpNUsrType.SAML;
         else return EVCloudGrpNUsrType.VCLOUD_LOCAL;
      }
      /// <summary>
      /// A matching group with a provider other than INTEGRATED or SAML breaks out of the loop, so
      /// it gets UNKNOWN_TYPE like an href that is not found.
      /// </summary>
      public EVCloudGrpNUsrType getGroupType( vCloudSchema_31.ReferenceType group )
      {
         populateOrgUsers();
         foreach ( vCloudSchema_31.QueryResultAdminGroupRecordType grpRec in m_orgGroups ?? new vCloudSchema_31.QueryResultAdminGroupRecordType[0] )
         {
            if ( grpRec.href.Equals( group.href ) )
            {
               if ( grpRec.identityProviderType.Equals( "INTEGRATED" ) )
                  return EVCloudGrpNUsrType.LDAP;
               else if ( grpRec.identityProviderType.Equals( "SAML" ) )
                  return EVCloudGrpNUsrType.SAML;
               else break;
            }
         }
         return EVCloudGrpNUsrType.UNKNOWN_TYPE;
      }
      /// <summary>
      /// Unlike the user version, anything other than INTEGRATED or SAML gives UNKNOWN_TYPE rather
      /// than a local type.
      /// </summary>
      private EVCloudGrpNUsrType getGroupType( vCloudSchema_31.QueryResultAdminGroupRecordType grpRecord )
      {
         if ( grpRecord.identityProviderType.Equals( "INTEGRATED" ) )
            return EVCloudGrpNUsrType.LDAP;
         else if ( grpRecord.identityProviderType.Equals( "SAML" ) )
            return EVCloudGrpNUsrType.SAML;
         else return EVCloudGrpNUsrType.UNKNOWN_TYPE;
      }
      /// <summary>
      /// Group records carry their role name directly, so no extra fetch is needed.
      /// </summary>
      private bool isAdmin( vCloudSchema_31.QueryResultAdminGroupRecordType orgGroup )
      {
         return ( orgGroup.roleName.Equals( SYSTEM_ADMINISTRATOR ) || orgGroup.roleName.Equals( ORG_ADMINISTRATOR ) );
      }
      /// <summary>
      /// Users whose role comes from groups are administrators if any of those groups has an
      /// administrator role. Groups that cannot be fetched are skipped, and other users are judged
      /// by their own role.
      /// </summary>
      private bool isAdmin( vCloudSchema_31.UserType user )
      {
         try
         {
            if ( user.IsGroupRoleSpecified && user.IsGroupRole )
            {
               foreach ( vCloudSchema_31.ReferenceType group in user.GroupReferences.GroupReference )
               {
                  vCloudSchema_31.GroupType grp;
                  if ( !m_vcloud.GetEntity( group.href, out grp ) )
                  {
                     vCloudLogger.error( "Failed to get [{0}] Group details", group.name );
                     continue;
                  }
                  if ( grp.Role.name.Equals( SYSTEM_ADMINISTRATOR )
                     || grp.Role.name.Equals( ORG_ADMINISTRATOR ) )
                     return true;
               }
               return false;
            }
            return ( user.Role.name.Equals( SYSTEM_ADMINISTRATOR ) || user.Role.name.Equals( ORG_ADMINISTRATOR ) );
         }
         catch ( Exception ex )
         {
            // Any exception, such as a missing role or group list, is logged with the user's name
            // and href and treated as not an administrator.
            vCloudLogger.error( "Failed to determine user role [{0}] [{1}] \n [{2}]" , user.name , user.href , ex.ToString() );
            return false;
         }
      }
   }
   #endregion

   /// <summary>
   /// Link lookup, ID parsing and polling helpers; the polling methods need Initialize to have set
   /// the connection first.
   /// </summary>
   internal class vCloudUtils
   {
      /// <summary>
      /// Stores the connection used by the WaitFor methods and always reports success.
      /// </summary>
      public bool Initialize( vCloudConnection connection )
      {
         m_connection = connection;
         return true;
      }


      /**********************************************************************************************************
       * Get the pertinent Link URL based on the given type - This method will be used where the LinkType instance is fixed
       * for example Org attribute in  Organization reference is taken from Link of type "application/vnd.vmware.vcloud.org+xml"
       **********************************************************************************************************/
      public string FindLinkUrlByType( vCloudSchema_31.LinkType[] links, string type )
      {
         // Returns the first link whose type matches exactly; if none matches it logs every link
         // and returns "", which callers treat as not found.
         foreach ( vCloudSchema_31.LinkType link in links )
         {
            if ( link.type == type )
               return link.href;
         }
         vCloudLogger.error( "Unable to locate link of type {0}", type );
         DumpLinks( links );
         return "";
      }

      /**********************************************************************************************************
       * Get the pertinent Link URL based on the given type.rel,subStr - This method will be used where the LinkType instance is
       * ambigous for example 
       * CatalogURL is taken from Link of type "application/vnd.vmware.vcloud.catalog+xml" , rel "down"  and catalog details url
       * in Org url as shown below :
       * <Link href="https://vcloud.example/api/catalog/05a8b02e-dd98-4c1f-bc25-15efe90d6f08" rel="down" type="application/vnd.vmware.vcloud.catalog+xml" />
       * <Link href="https://vcloud.example/api/catalog/6a2356d1-81ef-429e-9731-a3e8a82984c6" rel="down" type="application/vnd.vmware.vcloud.catalog+xml" />
       * ControlAccessUrl for the catalog is taken from Link of type "application/vnd.vmware.vcloud.controlAccess+xml",  rel "down" and Catalog ID as shown below :
       * <Link href="https://vcloud.example/api/catalog/TaskOrg_30_cat_8cb0ada1-ff2d-47a7-9955-21b6e79efbd6/controlAccess/" rel="down" type="application/vnd.vmware.vcloud.controlAccess+xml" />
       * <Link href="https://vcloud.example/api/catalog/test_cat_7824daae-6a1f-4c75-8e80-5c06b5b79dda/controlAccess/" rel="down" type="application/vnd.vmware.vcloud.controlAccess+xml" />
       * <Link href="https://vcloud.example/api/catalog/6a2356d1-81ef-429e-9731-a3e8a82984c6/controlAccess/" rel="down" type="application/vnd.vmware.vcloud.catalog+xml" />
       **********************************************************************************************************/
      public string FindLinkUrl( vCloudSchema_31.LinkType[] links, string type, string rel, string subStr = null )
      {
         // A null filter matches any value. If all three filters are null, "" comes back without a
         // search or a log entry; otherwise the first link passing every set filter wins.
         if(type != null || rel != null || subStr != null)
         {
            foreach( vCloudSchema_31.LinkType link in links )
            {
               if( ( (type == null) || (link.type == type) )
                   && ( (rel == null) || (link.rel == rel) )
                   && ( (subStr == null) || (link.href.Contains( subStr )) ) )
                  return link.href;
            }
            vCloudLogger.error( "Unable to locate link of type {0}, rel {1}, containing string {2}", type , rel , subStr );
            DumpLinks( links );
         }
         return "";
      }
      public void DumpLinks( vCloudSchema_31.LinkType[] links )
      {
         foreach ( vCloudSchema_31.LinkType link in links )
         {
            vCloudLogger.debug( "{0,-50} {1}", link.type, link.href );
         }
      }

      /// <summary>
      /// Polls every two seconds and replaces the caller's task with a fresh copy each time. It
      /// returns once the status is neither "running" nor "queued".
      /// </summary>
      public void WaitForTask( ref vCloudSchema_31.TaskType task )
      {
         while ( task.status == "running" || task.status == "queued" )
         {
            System.Threading.Thread.Sleep( 2000 );

            task = (vCloudSchema_31.TaskType)m_connection.GetUrl( task.href, typeof( vCloudSchema_31.TaskType ) );
         }
      }

      /// <summary>
      /// Re-fetches the vApp every two seconds while its status equals the unresolved code 0, and
      /// hands the latest copy back through the ref.
      /// </summary>
      public void WaitForUnresolvedVApp( ref vCloudSchema_31.VAppType vApp )
      {
         while ( vApp.status == (int)EVMStatusLib.VM_STATUS_UNRESOLVED )
		   {
             System.Threading.Thread.Sleep( 2000 );

             vApp = (vCloudSchema_31.VAppType)m_connection.GetUrl( vApp.href, typeof( vCloudSchema_31.VAppType ) );
		   }
      }

      /// <summary>
      /// Same polling loop as for vApps, but for a template whose status is the unresolved code.
      /// </summary>
      public void WaitForUnresolvedVAppTemplate( ref vCloudSchema_31.VAppTemplateType vAppTemplate )
      {
         while ( vAppTemplate.status == (int)EVMStatusLib.VM_STATUS_UNRESOLVED )
         {
            System.Threading.Thread.Sleep( 2000 );

            vAppTemplate = (vCloudSchema_31.VAppTemplateType)m_connection.GetUrl( vAppTemplate.href, typeof( vCloudSchema_31.VAppTemplateType ) );
         }
      }

      /// <summary>
      /// Returns the text after the last colon, so "urn:vcloud:catalog:abc" gives "abc"; with no
      /// colon, LastIndexOf gives -1 and the whole string comes back.
      /// </summary>
      public string parseURNforId( string urn )
      {
         return urn.Substring( urn.LastIndexOf( ':' ) + 1 );
      }

      /// <summary>
      /// Returns the last path segment, so ".../org/abc" gives "abc"; a URL ending in "/" gives "".
      /// </summary>
      public string parseURLforID( string url )
      {
         return url.Substring( url.LastIndexOf( '/' ) + 1 );
      }

      /**********************************************************************************************************
      * Get the Link list based on the given type
      **********************************************************************************************************/
      public List<vCloudSchema_31.LinkType> FindLinkUrlsByType( vCloudSchema_31.LinkType[] links, string type )
      {
         // Collects every link of the exact type in order; an empty result is logged along with
         // all links but still returned.
         List<vCloudSchema_31.LinkType> typeLinks = new List<vCloudSchema_31.LinkType>();
         foreach ( vCloudSchema_31.LinkType link in links )
         {
            if ( link.type == type )
               typeLinks.Add( link );
         }
         if ( !typeLinks.Any() )
         {
            vCloudLogger.error( "Unable to locate link of type {0}", type );
            DumpLinks( links );
         }
         return typeLinks;
      }

      /// <summary>
      /// Returns the text after the last "/vm-", so ".../vApp/vm-42" gives "42".
      /// </summary>
      public string parseVmHrefForID( string href )
      {
         string vmpre = "/vm-";
         return href.Substring( href.LastIndexOf( vmpre ) + vmpre.Length );
      }

      /// <summary>
      /// Set only by Initialize; the WaitFor methods read it.
      /// </summary>
      private vCloudConnection m_connection = null;
   }
}
