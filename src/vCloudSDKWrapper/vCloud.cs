/*
 * Wraps a vCloud Director REST session behind one object that logs in, keeps the session, and
 * fetches typed entities by following links found in the session and in earlier replies. Login
 * must run first: it fills the session through _Login and only then initializes the shared
 * connection for the utils, queries and operations helpers that the rest of the class and callers
 * rely on. Most lookups find a link URL by media type, then hand it to GetEntity<T>, which casts
 * the typed reply from the connection. Failures are logged and turned into false, null or empty
 * results instead of exceptions. Admin info, LDAP host, entity URL and vCenter host names are
 * cached per instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using Microsoft.Http;
using CVVSWrapperLibManaged;
using System.Threading;

namespace vCloudSDKWrapper
{
    using vCloudSchema_31;
    using System.Net;

    class vCloud
    {
        /// <summary>
        /// Holds the org href chosen through a login URL that names an org; stays empty when the
        /// login URL names none.
        /// </summary>
        public string FilterOrg { get; private set; } = "";

        #region Operations

        /// <summary>
        /// The next four accessors hand out the shared helpers and session; the helpers are
        /// initialized only by a successful Login, so reading them earlier gives objects that have
        /// no connection yet.
        /// </summary>
        public vCloudQueries Query
        {
            get { return m_queries; }
        }

        public vCloudOperations Operation
        {
            get { return m_operations; }
        }

        public SessionType Session
        {
            get { return m_session; }
        }

        public vCloudUtils Utils
        {
            get { return m_utils; }
        }

        /// <summary>
        /// Points the SDK logger at the caller's log; the result is true on every call.
        /// </summary>
        public bool Initialize(string focus, string appName, long jobId)
        {
            // Set the VCLOUD SDK logger to use the same log as this DLL.
            vCloudLogger.Initialize(appName, focus, jobId);

            return true;
        }

        /// <summary>
        /// Makes up to two connection attempts; the out parameter refills m_session on each
        /// attempt, so the session reflects the last attempt.
        /// </summary>
        public bool _Login(string server, string user, string password)
        {
            // ServicePointManager settings are process-wide, so this enables TLS 1.0 to 1.2 for
            // every HTTP connection the process makes after this point.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            vCloudLogger.debugLow("Attempting to connect via all available channels {0}", ServicePointManager.SecurityProtocol);

            bool loggedIn = m_connection.Login(server, user, password, out m_session);
            if (!loggedIn)
            {
                // Sometimes the first attempt fails due to timeout issues. Retry again.
                vCloudLogger.error("Login attempt failed. Retyring...");
                loggedIn = m_connection.Login(server, user, password, out m_session);
            }

            return loggedIn;
        }

        /// <summary>
        /// Reads proxy and retry settings from the registry, logs in, then wires the helpers to the
        /// new session and applies any org filter carried in the server URL.
        /// </summary>
        public bool Login(string server, string user, string password)
        {
            CVPIWrapper pinvoke = new CVPIWrapper();

            // If bypass proxy is set to TRUE bypass Proxy.
            bool bBypassProxy = false;
            // bBypassProxy keeps false when the registry read leaves it untouched, so the proxy
            // stays in use by default.
            pinvoke.getRegistryValue("BypassWebProxy", ref bBypassProxy);
            if (bBypassProxy)
            {
                vCloudLogger.error("Bypassing Web Proxy");
                m_connection.SetBypassProxy(bBypassProxy);
            }

            try
            {
                string filterOrg = "";
                // Login to the vCloud Server.
                string actualServer = server;
                string[] words = server.Split(new string[] { "/api/org/" }, StringSplitOptions.RemoveEmptyEntries);
                if ( words != null)
                {
                    actualServer = words[0];
                    if ( words.Length > 1)
                        filterOrg = words[1];
                }
                // Counts outer attempts, each of which is a _Login call with its own inner retry,
                // so the default of 1 means up to two connection attempts.
                int nMaxLoginRetry = 1;
                pinvoke.getRegistryValue("nMaxLoginRetry", ref nMaxLoginRetry, Int32.MinValue, Int32.MaxValue);
                // Post-decrement makes the count exact: with 3, the first failure leaves 2 and
                // sleeps 10 s, the second leaves 1 and sleeps, and the third leaves 0 and returns
                // false.
                while (nMaxLoginRetry-- > 0)
                {
                    if (!_Login(actualServer, user, password))
                    {
                        if (nMaxLoginRetry == 0)
                        {
                            vCloudLogger.error("Login attempt(s) failed. Returning..");
                            return false;
                        }
                        else
                        {
                            vCloudLogger.error("Login attempt failed. Remaining retries {0} after 10 seconds", nMaxLoginRetry);
                            Thread.Sleep(10000);
                        }

                    }
                    else
                    {
                        vCloudLogger.debug("Login attempt succeeded for user {0}.", user);
                        break;
                    }

                }
                    // Print vCloud description
                string description = getDescription();
                if (description != null)
                    vCloudLogger.debug("vCloud Description : {0}", description);

                // Initalize utils and queries based on the new logged in session.
                m_utils.Initialize(m_connection);
                // The query helper gets the query-list link from the fresh session, so it must run
                // after the login loop has set m_session.
                m_queries.Initialize(m_connection, m_utils,
                                      m_utils.FindLinkUrlByType(m_session.Link,
                                                    vCloudLinkTypes.QUERYLIST));
                m_operations.Initialize(m_connection, m_utils);

                // If the user specified a filter Org, use it.
                if (!String.IsNullOrEmpty(filterOrg))
                    return SetFilterOrg(filterOrg);

                // Success!
                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        public bool Logout()
        {
            try
            {
                m_connection.Logout();

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Reads the raw reply and deserializes it as a QueryListType; the reply is disposed after
        /// reading.
        /// </summary>
        public bool GetQueryList(out QueryListType returnQueryList)
        {
            // Validate.
            returnQueryList = null;

            try
            {
                // Get the Query List Link.
                string queryListUrl = m_utils.FindLinkUrlByType(m_session.Link,
                                                                vCloudLinkTypes.QUERYLIST);

                // Request the Query List.
                HttpResponseMessage reply = m_connection.GetUrl(queryListUrl);
                if (reply == null)
                    return false;

                using (reply)
                {
                    // Serialize the result to what is expected. In this case serialize to xml.
                    System.Xml.Serialization.XmlSerializer serialization = new System.Xml.Serialization.XmlSerializer(typeof(QueryListType));
                    returnQueryList = (QueryListType)reply.Content.ReadAsXmlSerializable(serialization);
                }

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Returns the org references straight from the org list, which may be null if the list has
        /// no Org elements.
        /// </summary>
        public bool GetOrgList(out ReferenceType[] returnOrgList)
        {
            // Validate.
            returnOrgList = null;

            try
            {
                // Find the Org List Url.
                string orgListUrl = m_utils.FindLinkUrlByType(m_session.Link, vCloudLinkTypes.ORGLIST);

                // Get the list of Orgs that exist.
                OrgListType vcloudOrgList = (OrgListType)m_connection.GetUrl(orgListUrl, typeof(OrgListType));
                if (vcloudOrgList == null)
                    return false;

                returnOrgList = vcloudOrgList.Org;

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }
        /// <summary>
        /// Caches only a successful fetch; a failed one leaves the field null, so the next call
        /// tries again.
        /// </summary>
        public VCloudType GetAdminVCloud()
        {
            if (m_adminVcloud == null)
            {
                if (!GetEntity<VCloudType>( m_utils.FindLinkUrlByType(
                                        m_session.Link,
                                        vCloudLinkTypes.ADMIN_VCLOUD),
                                         out m_adminVcloud))
                    return null;
            }

            return m_adminVcloud;
        }

        /// <summary>
        /// Returns null when the admin vCloud cannot be read, for example without admin rights.
        /// </summary>
        public string getDescription()
        {
            GetAdminVCloud();
            if (m_adminVcloud == null)
                return null;

            return m_adminVcloud.Description;
        }

        /// <summary>
        /// Sets the cache to "" before the lookup, so a missing extension link or LDAP settings are
        /// remembered as empty and never fetched again.
        /// </summary>
        public string GetLDAPhostname()
        {
            if (m_LDAPHostname == null)
            {
                m_LDAPHostname = "";
                string adminExUrl = m_utils.FindLinkUrlByType(
                                               m_session.Link,
                                               vCloudLinkTypes.ADMIN_EXTENSION);
                if (adminExUrl != null)
                {
                    LdapSettingsType ldapSettingsType = null;
                    // LDAP settings sit under the admin extension URL at the
                    // "/settings/ldapSettings" path.
                    if (GetEntity<LdapSettingsType>(adminExUrl + "/settings/ldapSettings", out ldapSettingsType))
                    {
                        if (ldapSettingsType != null && ldapSettingsType.HostName != null)
                            m_LDAPHostname = ldapSettingsType.HostName;
                    }
                }
            }

            return m_LDAPHostname;
        }

        public bool GetPvdcByExtensionUrl(string url, out VMWProviderVdcType returnPvdc)
        {
            return GetEntity<VMWProviderVdcType>(url, out returnPvdc);
        }

        /// <summary>
        /// Uses a server-side name filter on the org list and then fetches the full org only when
        /// exactly one reference matches.
        /// </summary>
        public bool GetOrgByName(string orgName, out OrgType returnOrg)
        {
            // Validate.
            returnOrg = null;

            try
            {
                // Find the Org List Url.
                string orgListUrl = m_utils.FindLinkUrlByType(m_session.Link, vCloudLinkTypes.ORGLIST);
                // An empty link URL means the session has no org-list link.
                if (orgListUrl == "")
                    return false;

                // Add a filter to the org to look for this particular one.
                orgListUrl += String.Format("?filter=(name={0})", orgName);

                // Get the Org.
                OrgListType vcloudOrgList = (OrgListType)m_connection.GetUrl(orgListUrl, typeof(OrgListType));
                if ((vcloudOrgList == null) ||
                    (vcloudOrgList.Org == null) ||
                    (vcloudOrgList.Org.Length == 0))
                {
                    return false;
                }
                // More than one match is treated as ambiguous and reported as failure.
                if (vcloudOrgList.Org.Length > 1)
                {
                    return false;
                }

               return GetEntity<OrgType>(vcloudOrgList.Org[0].href, out returnOrg);
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            // Error
            return false;
        }

        public bool GetOrgFromVdc(VdcType vdc, out OrgType returnOrg)
        {
            return GetEntity<OrgType>(m_utils.FindLinkUrlByType(vdc.Link, vCloudLinkTypes.ORG), out returnOrg);
        }

        public bool GetVdcFromVApp(VAppType vApp, out VdcType returnVdc)
        {
            // Get the Vdc Url.
            string vdcUrl = m_utils.FindLinkUrlByType(vApp.Link, vCloudLinkTypes.VDC);
            return GetEntity<VdcType>(vdcUrl, out returnVdc);
        }

        /// <summary>
        /// Falls back to the non-admin vDC view when the admin view cannot be read; the result then
        /// carries only the href.
        /// </summary>
        public bool GetAdminVdc(QueryResultAdminVdcRecordType vdcRecord, out AdminVdcType returnVdc)
        {
            // Get the Vdc.
            bool success = GetEntity<AdminVdcType>(vdcRecord.href, out returnVdc);

            // If we cannot get this vDC, because we don't have admin permissions
            // Then create a generic admin vDc so that we can ignore the failures and 
            // incorrectly parsed items.
            if (!success)
            {
                VdcType vDc;
                if (!GetEntity<VdcType>(vdcRecord.href, out vDc))
                {
                    // Something fundamentally wrong.
                    return false;
                }

                returnVdc = new AdminVdcType();
                returnVdc.href = vDc.href;
            }

            return true;
        }

        /// <summary>
        /// Given a specific vCenter Server, iterate through all the VMs defined on all ESX Hosts.
        /// </summary>
        public bool GetVCenterServerVMList(VimServerType vCenterServer, out VmObjectRefType[] returnVMList)
        {
            // Validate.
            returnVMList = null;

            try
            {
                // Get the vCenter Hosting the templates.
                string vmRefListUrl = m_utils.FindLinkUrlByType(vCenterServer.Link, vCloudLinkTypes.ADMIN_VM_REF_LIST);
                if (vmRefListUrl == "")
                    return false;
                // Kept apart so each next page URL is built from the base, not from a URL that
                // already has a page query.
                string baseVmRefListUrl = vmRefListUrl;

                bool fAnotherPage = false;
                List<VmObjectRefType> lall_vm_objects = new List<VmObjectRefType>();

                do // while (fAnotherPage)
                {
                    // Get the list of entities in the vCenter Server
                    HttpResponseMessage reply = m_connection.GetUrl(vmRefListUrl);
                    if (reply == null)
                        return false;

                    using (reply)
                    {
                        // Serialize the result to what is expected. In this case serialize to xml.
                        System.Xml.Serialization.XmlSerializer serialization = new System.Xml.Serialization.XmlSerializer(typeof(VmObjectRefsListType));

                        // We expect the result to be of type VmObjectRefsListType
                        VmObjectRefsListType vcloudVmObjectRefsList = (VmObjectRefsListType)reply.Content.ReadAsXmlSerializable(serialization);

                        // Append to the known returned objects.
                        lall_vm_objects.AddRange(vcloudVmObjectRefsList.VmObjectRef);

                        // With page 1 of 3 the next request is base + "?page=2"; when page reaches
                        // numberOfPages the loop ends.
                        if (vcloudVmObjectRefsList.page < vcloudVmObjectRefsList.numberOfPages)
                        {
                            fAnotherPage = true;
                            vmRefListUrl = String.Format("{0}?page={1}", baseVmRefListUrl, vcloudVmObjectRefsList.page + 1);
                        }
                        else
                        {
                            fAnotherPage = false;
                        }
                    }
                } while (fAnotherPage);

                returnVMList = lall_vm_objects.ToArray();

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Given a specific vCenter Server and VM, find the entity loaded in the admin portal
        /// </summary>
        public bool GetVCenterServerVMByName(VimServerType vCenterServer, string vmName, out VmObjectRefType returnVM)
        {
            // Validate.
            returnVM = null;

            try
            {
                // This early check returns false before fetching the list when the vCenter has no
                // VM ref list link.
                string vmRefListUrl = m_utils.FindLinkUrlByType(vCenterServer.Link, vCloudLinkTypes.ADMIN_VM_REF_LIST);
                if (vmRefListUrl == "")
                    return false;

                // all VMs
                VmObjectRefType[] VMList;
                if (!GetVCenterServerVMList(vCenterServer, out VMList))
                    return false;

                // check for our VM
                foreach (VmObjectRefType vm in VMList)
                {
                    if (vm.name == vmName)
                    {
                        returnVM = vm;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Walks three hops: vApp template to catalog item, catalog item to catalog link, then
        /// fetches the catalog itself.
        /// </summary>
        public bool GetCatalogFromVAppTemplate(VAppTemplateType vAppTemplate, out CatalogType returnCatalog)
        {
            // Validate.
            returnCatalog = null;

            try
            {
                // Get the Catalog item Url
                string vAppTemplateToCatalogUrl = m_utils.FindLinkUrlByType(vAppTemplate.Link, vCloudLinkTypes.CATALOG_ITEM);
                if (vAppTemplateToCatalogUrl == "")
                    return false;

                // Get the catalog item.
                CatalogItemType vcloudCatalogItem = (CatalogItemType)m_connection.GetUrl(vAppTemplateToCatalogUrl, typeof(CatalogItemType));
                if (vcloudCatalogItem == null)
                    return false;

                // Find the vAppTemplate's catalog
                string catalogItemToCatalogUrl = m_utils.FindLinkUrlByType(vcloudCatalogItem.Link, vCloudLinkTypes.CATALOG);
                if (catalogItemToCatalogUrl == "")
                    return false;

                returnCatalog = (CatalogType)m_connection.GetUrl(catalogItemToCatalogUrl, typeof(CatalogType));
                if (returnCatalog == null)
                    return false;

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }
        /// <summary>
        /// Given a VAppTemplate URL, walk the links to find the catalog that is contained in.
        /// </summary>
        public bool GetCatalogUrlFromVAppTemplate(string vAppTemplateUrl, out string catalogUrl)
        {
            // Validate.
            catalogUrl = "";

            VAppTemplateType vAppTemplate = null;
            if (!GetEntity<VAppTemplateType>(vAppTemplateUrl, out vAppTemplate))
            {
                return false;
            }

            try
            {
                // Get the Catalog item Url
                string vAppTemplateToCatalogUrl = m_utils.FindLinkUrlByType(vAppTemplate.Link, vCloudLinkTypes.CATALOG_ITEM);
                if (vAppTemplateToCatalogUrl == "")
                    return false;

                // Get the catalog item.
                CatalogItemType vcloudCatalogItem = (CatalogItemType)m_connection.GetUrl(vAppTemplateToCatalogUrl, typeof(CatalogItemType));
                if (vcloudCatalogItem == null)
                    return false;

                // Find the vAppTemplate's catalog
                catalogUrl = m_utils.FindLinkUrlByType(vcloudCatalogItem.Link, vCloudLinkTypes.CATALOG);
                if (catalogUrl == "")
                    return false;

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Posts to the admin record's href plus "/power/action/powerOn"; the result reflects only
        /// whether a reply came back, not its status.
        /// </summary>
        public bool PowerOnVM(QueryResultAdminVMRecordType vmadminRecord)
        {
            try
            {
                HttpResponseMessage reply = null;

               // Craft the URL from the admin record.
                string PowerOnActionUrl = String.Format("{0}/power/action/powerOn", vmadminRecord.href);
                reply = m_connection.PostUrl(PowerOnActionUrl);

                if (reply == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        public void DumpUrl(string url)
        {
            m_connection.DumpUrl(url);
        }

        public void DumpLinks(LinkType[] links)
        {
            m_utils.DumpLinks(links);
        }

        /// <summary>
        /// Returns the reply body as text; an empty body counts as failure.
        /// </summary>
        public bool GetXml(string url, out string xml)
        {
            // Cleanup.
            xml = "";

            try
            {
                // Get the data from the url.
                HttpResponseMessage reply = m_connection.GetUrl(url);
                if ((reply == null) || (reply.Content == null))
                    return false;

                // Read the result.
                xml = reply.Content.ReadAsString();
                if (xml == "")
                    return false;

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            // Error
            return false;
        }

        /// <summary>
        /// Resolves a vCenter by name through the query helper, then fetches its full record from
        /// the href.
        /// </summary>
        public bool GetVCenter(string vCenterName, out VimServerType vCenterServer)
        {
            // Validate.
            vCenterServer = null;

            try
            {
                QueryResultVirtualCenterRecordType vimServerRecord = null;
                if (!m_queries.QueryVCenterRecord(vCenterName, out vimServerRecord))
                {
                    vCloudLogger.error("could not find vCenter [{0}]", vCenterName);
                    // Lists the vCenters that do exist in the log so a wrong name can be spotted.
                    DumpVCenterServerList();
                    return false;
                }

                // Get details on the vCenter Server.
                if (!GetEntity<VimServerType>(vimServerRecord.href, out vCenterServer))
                {
                    vCloudLogger.error("Could not get VCenter [{0}] details", vCenterName);
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            // Error
            return false;
        }

        private void DumpVCenterServerList()
        {
            QueryResultVirtualCenterRecordType[] vimServerRecords = null;
            try
            {
                if (m_queries.QueryVCenterList(out vimServerRecords) && vimServerRecords != null)
                {
                    vCloudLogger.debug("Available vCenterServers:");
                    foreach (QueryResultVirtualCenterRecordType vimServerRecord in vimServerRecords)
                    {
                        vCloudLogger.debug("   VCenter: {0}", vimServerRecord.name);
                    }
                }
                else
                {
                    vCloudLogger.error("Could not find any vCenter serves in the cloud");
                }
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }
        }

        /// <summary>
        /// Writes the XML to location/fileName; StreamWriter with a path replaces any existing file
        /// of that name.
        /// </summary>
        public bool SaveXmlFile(string xml, string fileName, string location)
        {
            try
            {
                // Construct the save name
                string nameToSave = Path.Combine(location, fileName);
                vCloudLogger.debug("Saving vCloud object to [{0}]", nameToSave);

                // Save the file to the name specified.
                using (StreamWriter file = new StreamWriter(nameToSave))
                {
                    file.Write(xml);
                    file.Close();
                }

                return true;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            // Error
            return false;
        }
        #endregion

        #region Low Level query

        /// <summary>
        /// Both overloads just forward the reference or record href to the URL form below.
        /// </summary>
        public bool GetEntity<T>(vCloudSchema_31.ReferenceType reference, out T entity)
        {
            return GetEntity<T>(reference.href, out entity);
        }

        public bool GetEntity<T>(QueryResultRecordType record, out T entity)
        {
            return GetEntity<T>(record.href, out entity);
        }

        /// <summary>
        /// Every typed fetch in this class ends here; entity is default(T) whenever false is
        /// returned, apart from an entity that came back null.
        /// </summary>
        public bool GetEntity<T>(string url, out T entity)
        {
            // Cleanup
            entity = default(T);

            try
            {
                entity = (T)m_connection.GetUrl(url, typeof(T));
                if (entity == null)
                    return false;
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the entity URL from the session's entity link plus the id, fetches that entity,
        /// and returns its link of the given media type, or "" on any failure.
        /// </summary>
        public string GetEntityHrefById(string id, string xmlType)
        {
            try
            {
                // Get the Entity Id.
                if (String.IsNullOrEmpty(m_entityUrl))
                {
                    m_entityUrl = Utils.FindLinkUrlByType(Session.Link, vCloudLinkTypes.ENTITY);
                }

                if (!String.IsNullOrEmpty(m_entityUrl))
                {
                    // get the entity
                    EntityType entity;
                    GetEntity<EntityType>(m_entityUrl + id, out entity);

                    // Get the Url of the requested type.
                    return Utils.FindLinkUrlByType(entity.Link, xmlType);
                }
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return "";
        }

        /// <summary>
        /// Resolves the id to an href of the given media type, then fetches that href as T.
        /// </summary>
        public bool GetEntityById<T>(string id, string xmlType, out T entity)
        {
            // Cleanup
            entity = default(T);

            try
            {
                // Get the entity Url.
                string entityUrl = GetEntityHrefById(id, xmlType);
                if (!String.IsNullOrEmpty(entityUrl))
                {
                    return GetEntity<T>(entityUrl, out entity);
                }

                vCloudLogger.error("Failed to get entity [{0}]", id);
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Turns an org name into its URN, for example "acme" becomes "urn:vcloud:org:acme", and
        /// resolves it to the org href stored in FilterOrg.
        /// </summary>
        private bool SetFilterOrg(string org)
        {
            try
            {
                // Get the Org Url.
                string orgUrl = GetEntityHrefById(vCloudLinkTypes.ORG_URN + org, vCloudLinkTypes.ORG);
                if (!String.IsNullOrEmpty(orgUrl))
                {
                    FilterOrg = orgUrl;

                    vCloudLogger.debugLow("Browse and discovery are limited to Organization [{0}]", orgUrl);
                    return true;
                }
            }
            catch (Exception exc)
            {
                vCloudLogger.error("Exception - {0}", exc.ToString());
            }

            vCloudLogger.Error("Unable to limit browse to Organization [{0}]", org);
            return false;
        }
        #endregion Low Level query

        #region Local members

        /// <summary>
        /// The single connection shared with every helper; all requests in this class go through
        /// it.
        /// </summary>
        vCloudConnection m_connection = new vCloudConnection();

        vCloudUtils m_utils = new vCloudUtils();
        vCloudQueries m_queries = new vCloudQueries();
        vCloudOperations m_operations = new vCloudOperations();

        /// <summary>
        /// Set by _Login through its out parameter; methods that read its links need a successful
        /// Login first.
        /// </summary>
        SessionType m_session = null;

        VCloudType m_adminVcloud = null;
        string m_LDAPHostname = null;

        string m_entityUrl = null;
        /// <summary>
        /// Created on first use; holds only hrefs whose vCenter could be fetched.
        /// </summary>
        Dictionary<string, string> m_vcenterHostnameMap = null;

        #endregion Local members

        /// <summary>
        /// Create a mapping of a vCenter href to its hostname
        /// </summary>
        public string GetVcenterHostname(string vCenterHref)
        {
            //search our map to find an existing match and return it
            if (m_vcenterHostnameMap == null)
                m_vcenterHostnameMap = new Dictionary<string, string>();

            string vCenterHostName = "";
            // TryGetValue sets the out value to null on a miss, so the result is null when the
            // vCenter cannot be fetched.
            if (!m_vcenterHostnameMap.TryGetValue(vCenterHref, out vCenterHostName))
            {
                // didn't find the href to query so query that object and get the hostname
                VimServerType vCenter;
                if (GetEntity<VimServerType>(vCenterHref, out vCenter))
                {
                    // create a Uri out of the Href so that we can find the Authority
                    Uri uri = new Uri(vCenter.Url);
                    vCenterHostName = uri.Host;

                    // save the result for future caching
                    m_vcenterHostnameMap[vCenterHref] = vCenterHostName;
                }
            }

            return vCenterHostName;
        }
    }
}
