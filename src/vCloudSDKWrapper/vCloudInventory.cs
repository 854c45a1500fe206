/*
 * Maps an inventory tree of organizations, virtual datacenters, vApps and VMs onto lists of
 * reference and VM-info records, making every server call through the m_vCloud session's query and
 * entity helpers. Browse and BrowseDefaultView resolve a backslash path against a caller-held tree
 * node and return that node's children from GetChildren, which picks the next level by the
 * reference's media type. The GetVMList methods turn an entity, name pattern, metadata tag or
 * wildcard into VM records, either by walking GetChildren breadth first down to vApps or by
 * querying VM records directly. They then convert each record with GetVMInfoStructFromVMRec.
 * Directly queried VM records are first filtered through IsParentVappActive, whose vApp expiration
 * lookups are cached per href in m_vAppExpirationStatusMap for as long as the object lives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using vCloudSchema_31;

namespace vCloudSDKWrapper
{
    class vCloudInventory
    {
        #region Private Data

        /// <summary>
        /// The session that every query and GetEntity call goes through; it is set once by the
        /// constructor.
        /// </summary>
        vCloud m_vCloud = null;

        /// <summary>
        /// Maps a vApp href to its expired flag and is filled by IsVappExpired. The code here never
        /// removes or refreshes entries, so each href is queried at most once after its result is
        /// cached.
        /// </summary>
        Dictionary<string, bool> m_vAppExpirationStatusMap = new Dictionary<string, bool>();

        #endregion

        /// <summary>
        /// The ref parameter is read only once, so reassigning the caller's variable afterwards
        /// does not change m_vCloud.
        /// </summary>
        public vCloudInventory(ref vCloud vcloud)
        {
            m_vCloud = vcloud;
        }

        /// <summary>
        /// Dispatches on the path prefix. The root path, a single backslash, yields the top-level
        /// views; paths under \Organizations are resolved against BrowseNode. Catalogs and anything
        /// else return false and leave children unchanged.
        /// </summary>
        public bool Browse(string path, SInventoryLib BrowseNode, ref List<SInventoryLib> children)
        {
            if (path == "\\")
            {
                children = BrowseViews();
                return true;
            }

            if (path.StartsWith("\\Organizations"))
            {
                return BrowseDefaultView(path, BrowseNode, ref children);
            }
            else if (path.StartsWith("\\Catalogs"))
            {
                // not supported yet.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Builds one node per top-level view. Only "Organizations" is listed, with empty href and
        /// type strings and the Unknown inventory type.
        /// </summary>
        List<SInventoryLib> BrowseViews()
        {
            List<SInventoryLib> lViews = new List<SInventoryLib>();

            string[] defViews = { "Organizations" };
            foreach (string view in defViews)
            {
                lViews.Add(new SInventoryLib(view, "", "", EInventoryTypeLib.Unknown));
            }
            return lViews;
        }

        /// <summary>
        /// Finds the node for path inside treeNode, wraps its href and media type in a
        /// ReferenceType and lists its children through GetChildren. When GetChildren returns null
        /// (an unhandled type), children keeps whatever the caller passed in. The method returns
        /// true in every case.
        /// </summary>
        public bool BrowseDefaultView(string path, SInventoryLib treeNode, ref List<SInventoryLib> children)
        {
            SInventoryLib locatedNode = new SInventoryLib();

            LocateNode(path, treeNode, ref locatedNode);

            ReferenceType lNodeReference = new ReferenceType { href = locatedNode.href, type = locatedNode.getMediaType() };
            List<ReferenceType> lChildRef = GetChildren(lNodeReference);
            if (lChildRef != null)
            {
                // Each child reference becomes a new inventory node; the list replaces the
                // caller's list.
                children = lChildRef.Select(i => new SInventoryLib(i)).ToList();
            }

            if (children != null)
            {
                children.ForEach(child => child.debug());
            }

            return true;
        }

        // locatePath: Match partial path to retrieve child node from the given treenode
        // given treeNode = \vCD\org.test.local
        // partial path   = org.test.local
        bool LocateNode(string path, SInventoryLib treeNode, ref SInventoryLib locatedNode)
        {
            // Strips one leading backslash, so "\Organizations\org1" is compared as
            // "Organizations\org1".
            if (path.StartsWith(@"\"))
            {
                path = path.Substring(@"\".Length);
            }

            // A match means the whole remaining path equals this node's name, not just its first
            // segment.
            if (path == treeNode.name)
            {
                locatedNode = treeNode;
                return true;
            }
            else
            {
                if (treeNode.children != null && treeNode.children.Count > 0)
                {
                    // Each child is tried with the path minus its first segment:
                    // "Organizations\org1" becomes "org1" for the children of the node named
                    // Organizations. With no backslash left, IndexOf gives -1 and Substring(0)
                    // passes the path unchanged.
                    foreach (SInventoryLib child in treeNode.children)
                    {
                        // we already matched the current node in this iteration
                        if (LocateNode(path.Substring(path.IndexOf('\\') + 1), child, ref locatedNode))
                        {
                            return true;
                        }
                    }
                }
            }

            // Reached when neither this node nor any descendant matched; locatedNode is then left
            // as it was.
            return false;
        }

        /// <summary>
        /// Picks the next inventory level from the media type. No type means the root and lists
        /// organizations, an org lists its datacenters, a vdc lists its vApps and a vApp lists its
        /// VMs. Any other type, a VM included, returns null, which callers treat as having no
        /// children.
        /// </summary>
        public List<ReferenceType> GetChildren(ReferenceType reference)
        {
            List<ReferenceType> children;
            // String matching is exact and case-sensitive, so a type spelled any other way falls
            // to the default case.
            switch (reference.type)
            {
                case null:
                case "":
                    // Only organizations allowed by the session's FilterOrg are listed, and the
                    // one named "System" is then removed so it never appears as a child.
                    children = m_vCloud.Query.QueryOrgRefsByHref(m_vCloud.FilterOrg);
                    // remove system org reference
                    children.RemoveAll(i => i.name == "System");
                    break;
                case "application/vnd.vmware.vcloud.org+xml":
                    children = GetVDCRefsInOrg(reference);
                    break;
                case "application/vnd.vmware.vcloud.vdc+xml":
                    children = m_vCloud.Query.QueryVappRefsInVDC(reference);
                    break;
                case "application/vnd.vmware.vcloud.vApp+xml":
                    children = m_vCloud.Query.QueryVMRefsInVApp(reference);
                    break;
                default:
                    children = null;
                    break;
            }

            return children;
        }

        /// <summary>
        /// Builds a reference from an href and the media type for inventoryType, then collects the
        /// VMs beneath it.
        /// </summary>
        public List<SVMInfoLib> GetVMListForEntity(string path, EInventoryTypeLib inventoryType)
        {
            ReferenceType reference = new ReferenceType { href = path, type = SInventoryLib.GetMediaType(inventoryType) };
            return GetVMListForEntity(reference);
        }

        /// <summary>
        /// A vApp reference is used as is; anything else is expanded level by level through
        /// GetChildren until vApps are reached. Each vApp's VM records are then queried and
        /// converted, and records that fail conversion are skipped. A reference with an unhandled
        /// type logs an error and yields an empty list.
        /// </summary>
        public List<SVMInfoLib> GetVMListForEntity(ReferenceType inventoryObjRef)
        {
            List<SVMInfoLib> vmList = new List<SVMInfoLib>();
            List<ReferenceType> vappRefList = new List<ReferenceType>();
            Queue<ReferenceType> breadthFirstTraversalQueue = new Queue<ReferenceType>();

            EInventoryTypeLib inventoryType = SInventoryLib.GetInventoryType(inventoryObjRef.type);
            // A vApp is the level at which VM records are queried, so it needs no traversal.
            if (inventoryType == EInventoryTypeLib.VApp)
                vappRefList.Add(inventoryObjRef);
            else
                breadthFirstTraversalQueue.Enqueue(inventoryObjRef);

            // Perform a breadth first traversal to get all vApps that are enclosed in the inventory object
            while (breadthFirstTraversalQueue.Count > 0)
            {
                List<ReferenceType> childrenList = new List<ReferenceType>();
                ReferenceType currentRef = breadthFirstTraversalQueue.Dequeue();

                // A null list ends this branch of the walk after logging; the remaining queued
                // references are still processed.
                childrenList = this.GetChildren(currentRef);
                if (null == childrenList)
                {
                    vCloudLogger.Error("GetVMListForEntity", "Empty child list for entity {0}", currentRef.name);
                }
                else
                {
                    foreach (ReferenceType child in childrenList)
                    {
                        // Only the exact vApp media type stops the descent. Orgs and datacenters
                        // are queued for another round, and any other type is queued too and ends
                        // at the null branch above.
                        if (child.type == "application/vnd.vmware.vcloud.vApp+xml")
                            vappRefList.Add(child);
                        else
                            breadthFirstTraversalQueue.Enqueue(child);
                    }
                }
            }

            foreach (ReferenceType vappRef in vappRefList)
            {
                // Unlike GetVMListForVMRecs, these records are not filtered by parent vApp
                // expiration.
                List<QueryResultRecordType> vmRecList = this.m_vCloud.Query.QueryVMRecordsByVapp<QueryResultRecordType>(vappRef.href);
                if (null == vmRecList)
                {
                    // it is not an error to have VApp without any VM since it can be created by administrator
                    // prior to deploying any VM inside it
                    vCloudLogger.Error("GetVMListForEntity", "Empty vApp {0}", vappRef.name);
                    // A vApp with no VM records only logs and moves on to the next vApp.
                    continue;
                }

                foreach (QueryResultRecordType rec in vmRecList)
                {
                    SVMInfoLib sVMInfo;
                    if (GetVMInfoStructFromVMRec(rec, out sVMInfo) == true)
                        vmList.Add(sVMInfo);
                }
            }

            return vmList;
        }

        /// <summary>
        /// Returns VMs tagged with the name/value pair, minus those in expired vApps; it is null
        /// when the query returns null.
        /// </summary>
        public List<SVMInfoLib> GetVMListForMetadataTag(string tagName, string tagValue)
        {
            List<QueryResultRecordType> vmRecList = this.m_vCloud.Query.QueryVMRecordsByMetadataTag<QueryResultRecordType>(tagName, tagValue);
            return GetVMListForVMRecs(vmRecList);
        }

        /// <summary>
        /// Only the VM-name and guest-OS filters are handled; any other filter type gives an empty
        /// list rather than null.
        /// </summary>
        public List<SVMInfoLib> GetVMListForWildCard(string wildCard, EFilterTypeLib eFilterTypeLib)
        {
            if (eFilterTypeLib == EFilterTypeLib.FilterVMName)
            {
                List<QueryResultRecordType> vmRecList = m_vCloud.Query.QueryVMRecordsByName<QueryResultRecordType>(wildCard, m_vCloud.FilterOrg);
                return GetVMListForVMRecs(vmRecList);
            }
            else if (eFilterTypeLib == EFilterTypeLib.FilterVMGuestOS)
            {
                List<QueryResultRecordType> vmRecList = m_vCloud.Query.QueryVMRecordsByOS<QueryResultRecordType>(wildCard, m_vCloud.FilterOrg);
                return GetVMListForVMRecs(vmRecList);
            }

            return new List<SVMInfoLib>();
        }

        /// <summary>
        /// Accepts a bare id, a urn or an href. It returns null when the entity lookup fails;
        /// otherwise it returns the VM as GetEntity set it.
        /// </summary>
        public vCloudSchema_31.VmType GetVM(string id)
        {
            vCloudSchema_31.VmType vm;

            // QueryAllVms returns a list of actual VM record href but, below vCloud SDK call
            // expects an intermediate entity href. Below, code traslates
            // from actual href of a vm record to an href of the entity.
            if (!id.StartsWith("http"))
            {
                // For example, id "abc" becomes "urn:vcloud:vm:abc". That urn is appended to the
                // session's entity-resolver link, and the resolved entity's VM link then replaces
                // id.
                if (!id.StartsWith("urn"))
                {
                    id = "urn:vcloud:vm:" + id;
                }
                string url = m_vCloud.Utils.FindLinkUrlByType(m_vCloud.Session.Link, "application/vnd.vmware.vcloud.entity+xml");
                vCloudSchema_31.EntityType entity;
                if (!m_vCloud.GetEntity<EntityType>(url + id, out entity))
                    return null;
                id = m_vCloud.Utils.FindLinkUrlByType(entity.Link, "application/vnd.vmware.vcloud.vm+xml");
            }

            m_vCloud.GetEntity<vCloudSchema_31.VmType>(id, out vm);
            return vm;
        }

        /// <summary>
        /// Answers from the cache for a known href; otherwise it queries the vApp record. A vApp
        /// counts as expired only when isExpiredSpecified and isExpired are both true. The result
        /// is cached only when the record is an admin or non-admin vApp record; any other result
        /// returns false and is queried again next time.
        /// </summary>
        public bool IsVappExpired(string vAppHref)
        {
            bool bIsExpired = false;
            // On a miss, TryGetValue leaves bIsExpired false, which is the default when no record
            // type matches below.
            if (!m_vAppExpirationStatusMap.TryGetValue(vAppHref, out bIsExpired))
            {
                QueryResultRecordType vAppRec = m_vCloud.Query.QueryVappRecordByHref<QueryResultRecordType>(vAppHref);
                {
                    // attempt to query for vApp as an admin
                    var adminVAppRec = vAppRec as QueryResultAdminVAppRecordType;
                    if (adminVAppRec != null)
                    {
                        if (adminVAppRec.isExpiredSpecified && adminVAppRec.isExpired) bIsExpired = true;
                        m_vAppExpirationStatusMap[vAppHref] = bIsExpired;
                    }
                    else
                    {
                        // query for vApp as a non-admin
                        QueryResultVAppRecordType vAppRecNonAdmin = vAppRec as QueryResultVAppRecordType;
                        if (vAppRecNonAdmin != null)
                        {
                            if (vAppRecNonAdmin.isExpiredSpecified && vAppRecNonAdmin.isExpired) bIsExpired = true;
                            m_vAppExpirationStatusMap[vAppHref] = bIsExpired;
                        }
                    }
                }
            }

            return bIsExpired;
        }

        /// <summary>
        /// Reads the parent vApp href from the container field of either an admin or a non-admin VM
        /// record.
        /// </summary>
        public bool IsParentVappActive(QueryResultRecordType vmRec)
        {
            string sVappHref = null;
            var adminVmRec = vmRec as QueryResultAdminVMRecordType;
            if ( adminVmRec != null)
                sVappHref = adminVmRec.container;
            else
            {
                var vmRecNonAdmin = vmRec as QueryResultVMRecordType;
                if (vmRecNonAdmin != null)
                    sVappHref = vmRecNonAdmin.container;
            }

            // A record with no container, or of another type, counts as inactive, so
            // GetVMListForVMRecs drops it.
            if (!string.IsNullOrEmpty(sVappHref))
                return !IsVappExpired(sVappHref);

            return false;
        }

        /// <summary>
        /// Resolves a name pattern at the given level. Root, organization, datacenter and vApp
        /// patterns give references that GetVMListForEntity expands; storage-policy and VM patterns
        /// query VM records directly and pass the expiration filter. Other types return null.
        /// </summary>
        public List<SVMInfoLib> GetVMListForEntityByName(string pattern, EInventoryTypeLib inventoryType)
        {
            if (inventoryType == EInventoryTypeLib.Root)
            {
                // An empty href and type make GetChildren take its root case, so the walk starts
                // from all filtered organizations.
                List<ReferenceType> refList = new List<ReferenceType>();
                ReferenceType orgRef = new ReferenceType();
                orgRef.href = "";
                orgRef.type = "";
                refList.Add(orgRef);

                return this.GetVMListForRefs(refList);
            }
            else if (inventoryType == EInventoryTypeLib.Organization)
            {
                List<ReferenceType> refList = this.m_vCloud.Query.QueryOrgRefsByName(pattern, this.m_vCloud.FilterOrg);

                return this.GetVMListForRefs(refList);
            }
            else if(inventoryType == EInventoryTypeLib.Datacenter)
            {
                // The returned references go straight to GetVMListForRefs, and any vApp references
                // among them skip the traversal.
                List<ReferenceType> refList = this.m_vCloud.Query.QueryVappRefsByVDCName(pattern, m_vCloud.FilterOrg);

                return this.GetVMListForRefs(refList);
            }
            else if (inventoryType == EInventoryTypeLib.VApp)
            {
                List<ReferenceType> refList = this.m_vCloud.Query.QueryVappRefsByName(pattern, this.m_vCloud.FilterOrg);

                return this.GetVMListForRefs(refList);
            }
            else if (inventoryType == EInventoryTypeLib.StoragePolicy)
            {
                List<QueryResultRecordType> vmRecList = m_vCloud.Query.QueryVMRecordsByStoragePolicy<QueryResultRecordType>(pattern, m_vCloud.FilterOrg);
                return GetVMListForVMRecs(vmRecList);
            }
            else if (inventoryType == EInventoryTypeLib.VM)
            {
                List<QueryResultRecordType> vmRecList = m_vCloud.Query.QueryVMRecordsByName<QueryResultRecordType>(pattern, m_vCloud.FilterOrg);
                return GetVMListForVMRecs(vmRecList);
            }

            return null;
        }

        /// <summary>
        /// Concatenates the VMs for each reference in order, so a VM reachable from two references
        /// appears twice. Null input gives null, and an empty list gives an empty list.
        /// </summary>
        List<SVMInfoLib> GetVMListForRefs(List<ReferenceType> refList)
        {
            if (refList == null)
                return null;

            List<SVMInfoLib> vmList = new List<SVMInfoLib>();

            foreach (ReferenceType reference in refList)
            {
                List<SVMInfoLib> aVMList = this.GetVMListForEntity(reference);
                vmList.AddRange(aVMList);
            }

            return vmList;
        }

        /// <summary>
        /// Null in gives null out. Records whose parent vApp is expired or unknown are removed
        /// before conversion, and records that fail conversion are skipped. Repeated parents cost
        /// one query each because of the expiration cache.
        /// </summary>
        public List<SVMInfoLib> GetVMListForVMRecs(List<QueryResultRecordType> vmRecList)
        {
            if (vmRecList == null)
                return null;

            List<SVMInfoLib> vmList = new List<SVMInfoLib>();

            // make sure that VM is not part of an expired vApp
            vmRecList = vmRecList.Where(vmRec => IsParentVappActive(vmRec)).ToList();

            foreach (QueryResultRecordType rec in vmRecList)
            {
                SVMInfoLib sVMInfo;
                if (this.GetVMInfoStructFromVMRec(rec, out sVMInfo) == true)
                    vmList.Add(sVMInfo);
            }

            return vmList;
        }

        /// <summary>
        /// Fetches the org and keeps its links that have the vdc media type. If the fetch fails,
        /// the result is an empty list, not null, so the traversal just finds no datacenters.
        /// </summary>
        List<ReferenceType> GetVDCRefsInOrg(ReferenceType orgRef)
        {
            List<ReferenceType> children = new List<ReferenceType>();

            vCloudSchema_31.OrgType orgType;
            if (m_vCloud.GetEntity<OrgType>(orgRef, out orgType))
            {
                List<LinkType> links = m_vCloud.Utils.FindLinkUrlsByType(orgType.Link, "application/vnd.vmware.vcloud.vdc+xml");
                // Cast only reinterprets each link; every element must already be a ReferenceType
                // for it to succeed.
                children = links.Cast<ReferenceType>().ToList();
            }

            return children;
        }

        /// <summary>
        /// Fills the struct from a full VM: name, id without its urn prefix, and status text,
        /// followed by host name, moref and guest OS. It returns false only for a null VM. An
        /// exception while reading the extension or OVF sections is logged, fields set so far are
        /// kept, and it still returns true.
        /// </summary>
        public bool GetVMInfoStructFromVM(VmType vm, out SVMInfoLib sVMInfo)
        {
            sVMInfo = new SVMInfoLib();

            if (vm == null)
                return false;

            sVMInfo.name = vm.name;
            // For example, "urn:vcloud:vm:abc" gives uuid "abc".
            sVMInfo.uuid = vm.id.Replace("urn:vcloud:vm:", "");
            sVMInfo.poweredState = GetVMStatusToString(vm.status);

            // Following values are gathered when we parse the VCloudExtensions element.
            sVMInfo.hostName = "";
            sVMInfo.moref = "";
            // Following values are gathered from OperatingSystemSection_Type element.
            sVMInfo.guestOSName = "";
            sVMInfo.guestOSVersion = "";

            try
            {
                ////////////////////////////////////////////////////////////////////////////////
                // Code below tries to find out hostname and moref value for given VM. 
                // VCloudExtenstion contains enough detail for us, which is why we parse it.
                // Sample element
                // -----------------
                //    <VCloudExtension required="false">
                //      <vmext:VimAdapterExtension>
                //        <vmext:VimServerRef href=".../api/admin/extension/vimServer/<id>" />
                //        <vmext:MoRef>vm-1005</vmext:MoRef>
                //        <vmext:VimObjectType>VIRTUAL_MACHINE</vmext:VimObjectType>
                //      </vmext:VimAdapterExtension>
                //      <vmext:VimAdapterExtension>
                //        < vmext:VimServerRef href=".../api/admin/extension/vimServer/<id>" />
                //        <vmext:MoRef>host-229</vmext:MoRef>
                //        <vmext:VimObjectType>HOST</vmext:VimObjectType>
                //      </vmext:VimAdapterExtension>
                // ...........

                // ["vmext:VimObjectType"] == "HOST" case
                // To find hostname is a 2 step process.
                // Step 1: Find RHS of href attribute of "vmext:VimServerRef" element.
                // This address is url to object of vimServerType.

                // Step 2:
                // Following code get object of a vimServerType then extracts hostname from its Url.

                var extensionNodes = vm.VCloudExtension;
                // Each adapter element is examined on its own: VIRTUAL_MACHINE entries set the
                // moref and HOST entries set the host name. When several entries match, the last
                // one wins.
                foreach (VCloudExtensionType extension in extensionNodes ?? Enumerable.Empty<VCloudExtensionType>())
                {
                    var extensionAny = extension.Any;
                    foreach (XmlElement extensionAnyItem in extensionAny ?? Enumerable.Empty<XmlElement>())
                    {
                        foreach (XmlNode adapterNode in extensionAnyItem?.ChildNodes)
                        {
                            // Child nodes without a VimObjectType element are skipped; the lookup
                            // uses the qualified name as it appears in the XML.
                            var vmextVimObjectTypeNode = adapterNode["vmext:VimObjectType"];
                            if (vmextVimObjectTypeNode == null)
                                continue;

                            if (adapterNode["vmext:VimObjectType"].InnerText == "VIRTUAL_MACHINE")
                            {
                                sVMInfo.moref = adapterNode["vmext:MoRef"].InnerText;
                            }

                            if (adapterNode["vmext:VimObjectType"].InnerText == "HOST")
                            {
                                // Address of an object(vCloud) that gives Url of a vimServerType.
                                // NOTE: This is different than the vCloud API End Point.
                                string vimServerRefHref;

                                vimServerRefHref = adapterNode["vmext:VimServerRef"].Attributes["href"].Value;

                                vCloudSchema_31.VimServerType vimServerInfo;
                                // The vim server entity is fetched by its href, and only the host
                                // part of its Url is kept, without scheme, port or path.
                                m_vCloud.GetEntity<vCloudSchema_31.VimServerType>(vimServerRefHref, out vimServerInfo);

                                Uri vimServerUri = new Uri(vimServerInfo.Url);
                                sVMInfo.hostName = vimServerUri.Host;
                            }
                        }
                    }
                }
                ////////////////////////////////////////////////////////////////////////////////

                var items = vm.Items;
                // Only OperatingSystemSection_Type items matter: the guest OS name comes from the
                // section's description and the version from its vmw:osType attribute.
                foreach (object ovfSection in items ?? Enumerable.Empty<object>())
                {
                    var operatingSystemSection = ovfSection as OperatingSystemSection_Type;
                    if (operatingSystemSection != null)
                    {
                        sVMInfo.guestOSName = operatingSystemSection.Description.Value;

                        foreach (XmlAttribute osAttrib in operatingSystemSection.AnyAttr)
                        {
                            if (osAttrib.Name == "vmw:osType" )
                                sVMInfo.guestOSVersion = osAttrib.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString() );
            }

            return true;
        }

        /// <summary>
        /// Converts a query record, replacing a non-admin record with its admin form looked up by
        /// href, because only the admin record supplies vc, moref and guestOs. It returns true only
        /// when an admin record is available. A failed admin lookup or any exception returns false,
        /// and callers then drop that VM.
        /// </summary>
        public bool GetVMInfoStructFromVMRec(QueryResultRecordType record, out SVMInfoLib sVMInfo)
        {
            sVMInfo = new SVMInfoLib();

            if (record == null)
                return false;

            try
            {
                // If given record is not of admin type try to obtain admin record.
                if (!(record is QueryResultAdminVMRecordType))
                {
                    QueryResultAdminVMRecordType adminVmRec;
                    if (m_vCloud.Query.QueryAdminVMByHref(record.href, out adminVmRec))
                        record = adminVmRec;
                }

                // Try to find out host and MoRef value for vm using an admin vmrecord.
                var adminVMRecord = record as QueryResultAdminVMRecordType;
                if (adminVMRecord != null)
                {
                    sVMInfo.name = adminVMRecord.name;
                    sVMInfo.uuid = m_vCloud.Utils.parseVmHrefForID(adminVMRecord.href);
                    sVMInfo.poweredState = adminVMRecord.status;

                    // The vCenter host name is resolved by the session from the record's vc value.
                    sVMInfo.hostName = this.m_vCloud.GetVcenterHostname(adminVMRecord.vc);
                    sVMInfo.moref = adminVMRecord.moref;
                    sVMInfo.guestOSName = adminVMRecord.guestOs;

                    return true;
                }
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString() );

            }

            return false;
        }

        /// <summary>
        /// Maps a numeric status to its EVMStatusLib name; any value outside the listed cases also
        /// gives "UNKNOWN".
        /// </summary>
        public string GetVMStatusToString(int value)
        {
            switch (value)
            {
                case (int)EVMStatusLib.VM_STATUS_FAILED_CREATION: return "FAILED_CREATION";
                case (int)EVMStatusLib.VM_STATUS_UNRESOLVED: return "UNRESOLVED";
                case (int)EVMStatusLib.VM_STATUS_RESOLVED: return "RESOLVED";
                case (int)EVMStatusLib.VM_STATUS_SUSPENDED: return "SUSPENDED";
                case (int)EVMStatusLib.VM_STATUS_POWERED_ON: return "POWERED_ON";
                case (int)EVMStatusLib.VM_STATUS_WAITING_FOR_INPUT: return "WAITING_FOR_INPUT";
                case (int)EVMStatusLib.VM_STATUS_UNKNOWN: return "UNKNOWN";
                case (int)EVMStatusLib.VM_STATUS_UNRECOGNIZED: return "UNRECOGNIZED";
                case (int)EVMStatusLib.VM_STATUS_POWERED_OFF: return "POWERED_OFF";
                case (int)EVMStatusLib.VM_STATUS_INCONSISTENT_STATE: return "INCONSISTENT_STATE";
                default:
                    return "UNKNOWN";
            }
        }
    }
}
