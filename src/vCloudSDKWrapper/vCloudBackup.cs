/*
 * Collects the vCloud description of one VM and the entities around it as XML strings, then writes
 * each string to its own file in a backup folder. A caller first runs one of the public Init
 * overloads, which looks up the VM's admin query record and stores the connection, path and a
 * fresh vCloudUtils. BackupVM then fetches either the VM and vApp set or the template, vApp
 * template and catalog set, adds the VDC and Org, and passes all strings to SaveXmlFiles. While
 * fetching, LoadXml deserializes parts of the XML so the public name and NIC fields can be filled
 * and link URLs found. A failing step logs an error and returns false, and BackupVM stops at the
 * first one.
 */
using System;
using System.Linq;

using System.IO;
using System.Xml;

using System.Xml.Serialization;
using CVVSWrapperLibManaged;

using vCloudSchema_31;

namespace vCloudSDKWrapper
{
    class vCloudBackup
    {
        /// <summary>
        /// File names under which SaveXmlFiles writes each fetched document inside the backup
        /// location.
        /// </summary>
        public const string vCloudVMFile = "vCloudVM.xml";
        public const string vCloudVMMetadataFile = "vCloudVMMetadata.xml";
        public const string vCloudVAppFile = "vCloudVApp.xml";
        public const string vCloudVAppMetadataFile = "vCloudVAppMetadata.xml";
        public const string vCloudVAppControlAccessFile = "vCloudVAppControlAccess.xml";
        public const string vCloudVMTemplateFile = "vCloudVMTemplate.xml";
        public const string vCloudVAppTemplateFile = "vCloudVAppTemplate.xml";
        public const string vCloudCatalogFile = "vCloudCatalog.xml";
        public const string vCloudVDCFile = "vCloudVDC.xml";
        public const string vCloudOrgFile = "vCloudOrg.xml";
        /// <summary>
        /// Query record of the VM being backed up, set by an Init overload; BackupVM reads it
        /// without a null check, so a successful Init must come first.
        /// </summary>
        private QueryResultAdminVMRecordType m_vmRecord = null;
        /// <summary>
        /// Descriptive fields reset to "" by the private Init and filled as side effects of
        /// BackupVM; they keep "" for any step that was not reached.
        /// </summary>
        public string orgName;
        public string vdcName;
        public string vappName;
        /// <summary>
        /// Set by ExtractNicDetails as "index=network" pairs joined by ';', for example
        /// "0=Net1;1=Net2".
        /// </summary>
        public string nics;
        public string ownerName;
        /// <summary>
        /// Assigned only by the Init overload that looks the VM up by ID, copied from the record's
        /// moref.
        /// </summary>
        public string vmMoref;

        vCloud m_vcloud;
        string m_backupPath;
        vCloudUtils m_utils;

        /// <summary>
        /// Finds the VM by vCenter server name and managed object reference; the query writes
        /// straight into m_vmRecord. vmName is used only in the log message.
        /// </summary>
        public bool Init(ref vCloud vcloud, string vCenterServerName, string vmName, string vmMoRef, string backupPath)
        {
            if (!vcloud.Query.QueryAdminVMByMoref(vCenterServerName, vmMoRef, out m_vmRecord))
            {
                vCloudLogger.error("Could not find VM {0}({1}) in vCloud", vmName, vmMoRef);
                return false;
            }

            Init(ref vcloud, backupPath);            
            return true;
        }

        /// <summary>
        /// Finds the VM by its vCloud reference. The record is held in a local and copied into
        /// m_vmRecord only after the query succeeds.
        /// </summary>
        public bool Init(ref vCloud vcloud, string vmRef, string backupPath)
        {
            QueryResultAdminVMRecordType vmRecord;
            if (!vcloud.Query.QueryAdminVMByID(vmRef, out vmRecord))
            {
                vCloudLogger.error("Could not find VM {0} in vCloud", vmRef);
                return false;
            }

            m_vmRecord = vmRecord;
            vmMoref = vmRecord.moref;

            Init(ref vcloud, backupPath);
            return true;

        }

        /// <summary>
        /// Shared tail of both public overloads, run only after a record was found; it stores the
        /// connection and path that every later fetch and save uses.
        /// </summary>
        private void Init(ref vCloud vcloud, string backupPath)
        {            
            m_vcloud = vcloud;
            m_backupPath = backupPath;

            orgName = "";
            vdcName = "";
            vappName = "";
            nics = "";
            ownerName = "";
            m_utils = new vCloudUtils();
        }

        public bool BackupVM()
        {
            string vmXml = "";
            string vappXml = "";
            string templateXml = "";
            string templateAppXml = "";
            string catalogXml = "";
            string vdcXml = "";
            string orgXml = "";
            string vmMetadataXml = "";
            string vappMetadataXml = "";
            string vappControlAccessXml = "";

            // The regular VM path runs only when the record states the flag and it is false; a
            // record with the flag unset goes down the template path.
            if (m_vmRecord.isVAppTemplateSpecified && !m_vmRecord.isVAppTemplate)
            {
                if (!GetVmXml(m_vmRecord, ref vmXml, ref vappXml, ref vmMetadataXml, ref vappMetadataXml, ref vappControlAccessXml))
                {
                    vCloudLogger.error("Failed to get vm and vApp details from vCloud for VM {0}", m_vmRecord.name);
                    return false;
                }
            }
            else
            {
                if (!GetTemplateXml(m_vmRecord, ref templateXml, ref templateAppXml, ref catalogXml))
                {
                    vCloudLogger.error("Failed to get template and catalog details from vCloud for VM {0}", m_vmRecord.name);
                    return false;
                }

            }

            // VDC and Org are fetched on both paths.
            if (!GetOrgXml(m_vmRecord, ref vdcXml, ref orgXml))
            {
                vCloudLogger.error("Failed to get Org and VDC details from vCloud for VM {0}", m_vmRecord.name);
                return false;
            }
            

            // Strings from the branch not taken stay "", and SaveXmlFiles relies on templateAppXml
            // being "" to tell the regular VM path from the template path.
            if (!SaveXmlFiles(vmXml, vappXml, templateXml, templateAppXml, catalogXml, vdcXml, orgXml,
                vmMetadataXml, vappMetadataXml, vappControlAccessXml, m_backupPath))
            {
                vCloudLogger.error("Failed to save one or more vcloud xml for VM {0}", m_vmRecord.name);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Order matters: the VM XML is parsed for its NICs and for its links, which lead to the VM
        /// metadata; the record's container then gives the vApp XML, whose links lead to the vApp
        /// metadata and control access. Sets nics, vappName and ownerName.
        /// </summary>
        private bool GetVmXml(QueryResultAdminVMRecordType vmRecord, ref string vmXml, ref string vappXml,
            ref string vmMetadataXml, ref string vappMetadataXml, ref string vappControlAccessXml)
        {
            if (!m_vcloud.GetXml(vmRecord.href, out vmXml))
            {
                vCloudLogger.error("Failed to get vm details from vCloud for VM {0}", vmRecord.name);
                return false;
            }

            NetworkConnectionSectionType netSection;
            // Deserializes the first NetworkConnectionSection element found inside the VM XML.
            if (!this.LoadXml<NetworkConnectionSectionType>(vmXml, "NetworkConnectionSection", out netSection))
            {
                vCloudLogger.error("Failed to load network connection details from xml string: [{0}]", vmXml);
                return false;
            }


            // A VM without a section or without connections leaves nics as "".
            if (netSection != null && netSection.NetworkConnection != null)
            {                
                nics = ExtractNicDetails(netSection.NetworkConnection);
                vCloudLogger.debug("VM {0} vCloud network connections: {1}", vmRecord.name, nics);
            }

            VmType vm;
            // Parsed only to reach the VM's links for the metadata lookup.
            if (!this.LoadXml<VmType>(vmXml, "Vm", out vm))
            {
                vCloudLogger.error("Failed to load VM details from xml string: [{0}]", vmXml);
                return false;
            }

            if (!GetEntityMetadataXml(vm.Link, out vmMetadataXml))
            {
                vCloudLogger.error("Failed to load VM [{0}] metadata", vmRecord.name);
                return false;
            }
            
            // For a non-template VM the record's container reference is its vApp.
            if (!m_vcloud.GetXml(vmRecord.container, out vappXml))
            {
                vCloudLogger.error("Failed to get vapp details from vCloud for VM {0}", vmRecord.name);
                return false;
            }

            VAppType vapp;
            if (!this.LoadXml<VAppType>(vappXml, "VApp", out vapp))
            {
                vCloudLogger.error("Failed to load vapp details from xml string: [{0}]", vappXml);
                return false;
            }

            if (!GetEntityMetadataXml(vapp.Link, out vappMetadataXml))
            {
                vCloudLogger.error("Failed to load vApp metadata for VM [{0}]", vmRecord.name);
                return false;
            }

            if (!GetVappControlAccessXml(vapp.Link, out vappControlAccessXml))
            {
                vCloudLogger.error("Failed to load vApp control access for VM [{0}]", vmRecord.name);
                return false;
            }
            
            vappName = vapp.name;
            // Reads the owner through Owner.User, so the vApp XML must carry both parts.
            ownerName = vapp.Owner.User.name;
            vCloudLogger.debug("VM {0} is in vCloud VApp {1} with owner {2}", vmRecord.name, vappName, ownerName);

            return true;
        }

        /// <summary>
        /// Picks the link with the vCloud metadata media type and rel "down" and fetches it. A
        /// missing link counts as failure, so an entity without one makes the whole backup fail;
        /// metadata is "" whenever false is returned early.
        /// </summary>
        private bool GetEntityMetadataXml(LinkType[] linkURLs, out string metadata)
        {
            metadata = "";

            string url = m_utils.FindLinkUrl(linkURLs,
                "application/vnd.vmware.vcloud.metadata+xml", "down", "");

            if (string.IsNullOrEmpty(url))
                return false;

            if (!m_vcloud.GetXml(url, out metadata))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern as the metadata lookup, but for the control access media type; only the
        /// vApp's links are searched.
        /// </summary>
        private bool GetVappControlAccessXml(LinkType[] linkURLs, out string controlAccessXml)
        {
            controlAccessXml = "";

            string url = m_utils.FindLinkUrl(linkURLs,
                "application/vnd.vmware.vcloud.controlAccess+xml", "down", "");

            if (string.IsNullOrEmpty(url))
                return false;

            if (!m_vcloud.GetXml(url, out controlAccessXml))
                return false;

            return true;
        }

        /// <summary>
        /// Template path: fetches the VM template XML and its NICs, then the vApp template named by
        /// the record's container, then the catalog that holds that template. No metadata or
        /// control access is collected here.
        /// </summary>
        private bool GetTemplateXml(QueryResultAdminVMRecordType vmRecord, ref string templateXml,
            ref string templateAppXml, ref string catalogXml)
        {
            if (!m_vcloud.GetXml(vmRecord.href, out templateXml))
            {
                vCloudLogger.error("Failed to get vm template details for VM {0}", vmRecord.name);
                return false;
            }

            NetworkConnectionSectionType netSection;
            if (!this.LoadXml<NetworkConnectionSectionType>(templateXml, "NetworkConnectionSection", out netSection))
            {
                vCloudLogger.error("Failed to load network connection details from xml string: [{0}]", templateXml);
                return false;
            }

            if (netSection != null && netSection.NetworkConnection != null)
            {
                nics = ExtractNicDetails(netSection.NetworkConnection);
                vCloudLogger.debug("VM {0} vCloud network connections: {1}", vmRecord.name, nics);
            }

            if (!m_vcloud.GetXml(vmRecord.container, out templateAppXml))
            {
                vCloudLogger.error("Failed to get vapp template details for VM {0}", vmRecord.name);
                return false;
            }

            VAppTemplateType vapptemplate;
            // Parsed for the template's name and owner.
            if (!this.LoadXml<VAppTemplateType>(templateAppXml, "VAppTemplate", out vapptemplate))
            {
                vCloudLogger.error("Failed to load vapp template details from xml string: [{0}]", templateAppXml);
                return false;
            }
            
            vappName = vapptemplate.name;
            ownerName = vapptemplate.Owner.User.name;
            vCloudLogger.debug("VM {0} is in vCloud VApp Template {1} with owner {2}", vmRecord.name, vappName, ownerName);

            string catalogUrl;
            // The catalog is located from the vApp template reference, and its URL is then fetched
            // like any other entity.
            if (!m_vcloud.GetCatalogUrlFromVAppTemplate(vmRecord.container, out catalogUrl))
            {
                vCloudLogger.error("Failed to locate catalog for VM {0}", vmRecord.name);
                return false;
            }

            if (!m_vcloud.GetXml(catalogUrl, out catalogXml))
            { 
                vCloudLogger.error("Failed to get catalog details for VM {0}", vmRecord.name);
                return false;
            }

            return true;
        }
        

        /// <summary>
        /// Uses the VDC and Org references carried on the query record itself, so it works the same
        /// for VMs and templates; sets vdcName, then orgName.
        /// </summary>
        private bool GetOrgXml(QueryResultAdminVMRecordType vmRecord, ref string vdcXml, ref string orgXml)
        {
            if (!m_vcloud.GetXml(vmRecord.vdc, out vdcXml))
            {
                vCloudLogger.error("Failed to get vdc details for VM {0}", vmRecord.name);
                return false;
            }

            VdcType vdc;
            // Only the name is taken from the parsed VDC; the raw XML is what gets saved.
            if (!this.LoadXml<VdcType>(vdcXml, "Vdc", out vdc))
            {
                vCloudLogger.error("Failed to load org vdc details from xml string: [{0}]", vdcXml);
                return false;
            }
            
            vdcName = vdc.name;
            vCloudLogger.debug("VM {0} is in vCloud VDC {1}", vmRecord.name, vdcName);

            if (!m_vcloud.GetXml(vmRecord.org,out orgXml))
            {
                vCloudLogger.error("Failed to get org details for VM {0}", vmRecord.name);
                return false;
            }

            OrgType org;
            if (!this.LoadXml<OrgType>(orgXml, "Org", out org))
            {
                vCloudLogger.error("Failed to load org details from xml string: [{0}]", orgXml);
                return false;
            }
                       
            orgName = org.name;
            vCloudLogger.debug("VM {0} is in vCloud Org {1}", vmRecord.name, orgName);
            return true;
        }

        /// <summary>
        /// Builds "index=network" for each connection in array order and puts ';' between entries:
        /// index 0 on "A" and index 1 on "B" give "0=A;1=B". An empty array gives "".
        /// </summary>
        private string ExtractNicDetails(NetworkConnectionType[] connections)
        {
            String nicList = "";
            foreach (NetworkConnectionType conn in connections)
            {
                string attributes = conn.NetworkConnectionIndex.ToString() + "=" + conn.network;
                nicList = nicList + attributes;

                // The separator is skipped only for the element that is the array's last one, so
                // no trailing ';' appears.
                if (conn != connections.Last())
                {
                    nicList = nicList + ";";
                }
            }

            return nicList;
        }

        /// <summary>
        /// Writes five files for a regular VM (VM, vApp, both metadata sets, control access) or
        /// three for a template (VM template, vApp template, catalog), then VDC and Org in both
        /// cases. Saving stops at the first failure, and files already written stay in the
        /// location.
        /// </summary>
        private bool SaveXmlFiles(string vmXml, string vappXml, string vmTemplateXml, string vappTemplateXml,
            string catalogXml, string orgVdcXml, string orgXml, string vmMetadataXml, string vappMetadataXml,
            string vappControlAccessXml, string location)
        {
            try
            {

                // An empty vApp template string marks the regular VM path from BackupVM.
                if (vappTemplateXml == "")
                {
                    if (!m_vcloud.SaveXmlFile(vmXml, vCloudVMFile, location))
                    {
                        vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudVMFile);
                        return false;
                    }
                    
                    if (!m_vcloud.SaveXmlFile(vappXml, vCloudVAppFile, location))
                    {
                        vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudVAppFile);
                        return false;
                    }
                    
                    if (!m_vcloud.SaveXmlFile(vmMetadataXml, vCloudVMMetadataFile, location))
                    {
                        vCloudLogger.error("Failed to save VM metadata xml file {0}", vCloudVMMetadataFile);
                        return false;
                    }

                    if (!m_vcloud.SaveXmlFile(vappMetadataXml, vCloudVAppMetadataFile, location))
                    {
                        vCloudLogger.error("Failed to save vApp metadata xml file {0}", vCloudVAppMetadataFile);
                        return false;
                    }

                    if (!m_vcloud.SaveXmlFile(vappControlAccessXml, vCloudVAppControlAccessFile, location))
                    {
                        vCloudLogger.error("Failed to save vApp metadata xml file {0}", vCloudVAppControlAccessFile);
                        return false;
                    }
                }
                else
                {
                    if (!m_vcloud.SaveXmlFile(vmTemplateXml, vCloudVMTemplateFile, location))
                    {
                        vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudVMTemplateFile);
                        return false;
                    }
                    
                    if (!m_vcloud.SaveXmlFile(vappTemplateXml, vCloudVAppTemplateFile, location))
                    {
                        vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudVAppTemplateFile);
                        return false;
                    }
                    
                    if (!m_vcloud.SaveXmlFile(catalogXml, vCloudCatalogFile, location))
                    {
                        vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudCatalogFile);
                        return false;
                    }
                }
                
                // Written last on both paths.
                if (!m_vcloud.SaveXmlFile(orgVdcXml, vCloudVDCFile, location))
                {
                    vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudVDCFile);
                    return false;
                }
                
                if (!m_vcloud.SaveXmlFile(orgXml, vCloudOrgFile, location))
                {
                    vCloudLogger.error("Failed to save vcloud xml file {0}", vCloudOrgFile);
                    return false;
                }
            }
            catch(Exception e)
            {
                // Any exception thrown while saving is logged here and reported as false instead
                // of reaching BackupVM.
                vCloudLogger.error("Exception - {0}", e.ToString());
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Moves a reader to the first descendant element named tagName and deserializes T from
        /// that point with XmlSerializer, so one element can be read out of a larger document. Any
        /// exception is logged and turned into false, and xmlObject is then default(T).
        /// </summary>
        public bool LoadXml<T>(string strXml, string tagName, out T xmlObject)
        {
            xmlObject = default(T);
            Type type = typeof(T);
            try
            {
                vCloudLogger.debug("Loading vCloud object of type [{0}] from xml string", type.ToString());
                XmlReader reader = XmlReader.Create(new StringReader(strXml));
                // The result of ReadToDescendant is not checked; deserialization begins wherever
                // the reader stopped.
                reader.ReadToDescendant(tagName);

                // The using block disposes the reader even when Deserialize throws.
                using (reader)
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    xmlObject = (T)xmlSerializer.Deserialize(reader);
                    reader.Close();
                }

                // A null result is reported as failure so callers can use the object without
                // checking it.
                if (xmlObject == null)
                {
                    return false;
                }

                return true;
            }
            catch(Exception e)
            {
                vCloudLogger.error("Exception - {0}", e.ToString());
                return false;
            }
        }

    }
}
