// The documents the stand-in server answers GETs with, built from the inventory in the real API's
// XML format (vCloud namespace unprefixed, OVF sections as ovf:, the vCenter parts as vmext:).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace vCloudServer
{
    partial class Api
    {
        static readonly XNamespace v = Ns.V, ovf = Ns.Ovf, vmext = Ns.Vmext, vssd = Ns.Vssd, rasd = Ns.Rasd, vmw = Ns.Vmw, xsi = Ns.Xsi;

        const string MetadataType = "application/vnd.vmware.vcloud.metadata+xml";
        const string ControlAccessType = "application/vnd.vmware.vcloud.controlAccess+xml";

        // ---- building blocks --------------------------------------------------------------

        string Url(string path) => baseUrl + path;
        string Href(XElement e) => e == null ? null : baseUrl + Inventory.PathOf(e);

        static XElement Link(string rel, string type, string href, string name = null)
        {
            return new XElement(v + "Link",
                new XAttribute("rel", rel),
                name == null ? null : new XAttribute("name", name),
                new XAttribute("href", href),
                type == null ? null : new XAttribute("type", type));
        }

        /// <summary>A reference element (href, name, type) to an object; null for none.</summary>
        XElement Ref(XName element, XElement target, string type = null, string href = null)
        {
            if (target == null)
                return null;
            return new XElement(element,
                new XAttribute("href", href ?? Href(target)),
                new XAttribute("name", Inventory.Name(target) ?? ""),
                new XAttribute("type", type ?? Inventory.TypeOf(target)));
        }

        /// <summary>The root of an object's document: name, id (URN), href and type.</summary>
        XElement Root(XName element, XElement e, string type = null, string href = null)
        {
            return new XElement(element,
                new XAttribute("name", Inventory.Name(e) ?? ""),
                new XAttribute("id", Inventory.UrnOf(e)),
                new XAttribute("href", href ?? Href(e)),
                new XAttribute("type", type ?? Inventory.TypeOf(e)));
        }

        /// <summary>Puts attributes before the element's others, where the real server writes them.</summary>
        static void Lead(XElement e, params XAttribute[] first)
        {
            var rest = e.Attributes().ToList();
            e.ReplaceAttributes(first.Concat(rest));
        }

        static XElement Description(XElement e) => new XElement(v + "Description", Inventory.Attr(e, "description", ""));

        XElement OwnerOf(XElement e)
        {
            string ownerOrg = Inventory.Attr(e, "ownerOrg");
            XElement org = ownerOrg != null ? inv.OrgByName(ownerOrg) : Inventory.OrgOf(e);
            return Inventory.User(org, Inventory.Attr(e, "owner"));
        }

        static XElement MorefObject(XElement vc, string kind, string moref) =>
            vc?.Elements(kind).FirstOrDefault(x => Same(Inventory.Attr(x, "moref"), moref));

        string HostName(XElement vm) => Inventory.Name(MorefObject(inv.VimServerOfVm(vm), "Host", Inventory.Attr(vm, "host")));

        static List<XElement> Nics(XElement vm) => vm.Elements("Nic").OrderBy(n => Inventory.Int(n, "index")).ToList();

        static XElement PrimaryNic(XElement vm)
        {
            List<XElement> nics = Nics(vm);
            string primary = Inventory.Attr(vm, "primaryNic");
            return nics.FirstOrDefault(n => Inventory.Attr(n, "index") == primary) ?? nics.FirstOrDefault();
        }

        static XElement CatalogItemOf(XElement template) =>
            Inventory.OrgOf(template).Descendants("CatalogItem").FirstOrDefault(i => Same(Inventory.Attr(i, "template"), Inventory.Id(template)));

        /// <summary>The IP settings of a vApp network: its own, or else those of the org network it is connected to.</summary>
        static XElement NetworkSettings(XElement vappNetwork)
        {
            if (Inventory.Attr(vappNetwork, "gateway") != null)
                return vappNetwork;
            return Inventory.Network(Inventory.OrgOf(vappNetwork), Inventory.Attr(vappNetwork, "parent")) ?? vappNetwork;
        }

        // ---- versions, session, org lists -------------------------------------------------

        XElement VersionsDoc()
        {
            XNamespace ver = Ns.Versions;
            var doc = new XElement(ver + "SupportedVersions");
            foreach (string version in Inventory.Attr(inv.Root, "apiVersions", ApiVersion).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                doc.Add(new XElement(ver + "VersionInfo", new XAttribute("deprecated", "false"),
                    new XElement(ver + "Version", version),
                    new XElement(ver + "LoginUrl", Url("/api/sessions"))));
            return doc;
        }

        XElement SessionDoc()
        {
            XElement user = session.User, org = session.Org;
            return new XElement(v + "Session",
                new XAttribute("user", Inventory.Name(user)),
                new XAttribute("org", Inventory.Name(org)),
                new XAttribute("roles", Inventory.Attr(user, "role", "")),
                new XAttribute("userId", Inventory.UrnOf(user)),
                new XAttribute("href", Url("/api/session/")),
                new XAttribute("type", "application/vnd.vmware.vcloud.session+xml"),
                Link("down", "application/vnd.vmware.vcloud.orgList+xml", Url("/api/org/")),
                Link("remove", null, Url("/api/session/")),
                Link("down", "application/vnd.vmware.admin.vcloud+xml", Url("/api/admin/")),
                session.IsSystem ? Link("down", "application/vnd.vmware.admin.vmwExtension+xml", Url("/api/admin/extension")) : null,
                Link("down", Inventory.TypeOf(org), Href(org), Inventory.Name(org)),
                Link("down", "application/vnd.vmware.vcloud.query.queryList+xml", Url("/api/query")),
                Link("entityResolver", "application/vnd.vmware.vcloud.entity+xml", Url("/api/entity/")));
        }

        IEnumerable<XElement> VisibleOrgs => inv.Orgs.Where(CanSee);

        XElement OrgListDoc()
        {
            return new XElement(v + "OrgList",
                new XAttribute("href", Url("/api/org/")),
                new XAttribute("type", "application/vnd.vmware.vcloud.orgList+xml"),
                VisibleOrgs.Select(o => Ref(v + "Org", o)));
        }

        XElement OrgDoc(XElement org)
        {
            string id = Inventory.Id(org);
            var doc = Root(v + "Org", org);
            foreach (XElement vdc in org.Elements("Vdc"))
                doc.Add(Link("down", Inventory.TypeOf(vdc), Href(vdc), Inventory.Name(vdc)));
            doc.Add(Link("down", "application/vnd.vmware.vcloud.tasksList+xml", Url("/api/tasksList/" + id)));
            foreach (XElement catalog in org.Elements("Catalog"))
            {
                doc.Add(Link("down", Inventory.TypeOf(catalog), Href(catalog), Inventory.Name(catalog)));
                doc.Add(Link("down", ControlAccessType, Url("/api/org/" + id + "/catalog/" + Inventory.Id(catalog) + "/controlAccess/")));
                doc.Add(Link("controlAccess", ControlAccessType, Url("/api/org/" + id + "/catalog/" + Inventory.Id(catalog) + "/action/controlAccess")));
            }
            foreach (XElement net in org.Elements("Network"))
                doc.Add(Link("down", "application/vnd.vmware.vcloud.orgNetwork+xml", Url("/api/network/" + Inventory.Id(net)), Inventory.Name(net)));
            doc.Add(Link("alternate", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + id)));
            // IsEnabled is always true in this stub, while vCloud Director reports whether the
            // organization is actually enabled.
            doc.Add(Description(org),
                new XElement(v + "FullName", Inventory.Attr(org, "fullName", Inventory.Name(org))),
                new XElement(v + "IsEnabled", "true"));
            return doc;
        }

        XElement AdminVCloudDoc()
        {
            return new XElement(v + "VCloud",
                new XAttribute("name", "vCloud"),
                new XAttribute("href", Url("/api/admin/")),
                new XAttribute("type", "application/vnd.vmware.admin.vcloud+xml"),
                Link("down", "application/vnd.vmware.admin.systemOrganization+xml", Url("/api/admin/org/" + Inventory.Id(inv.OrgByName("System"))), "System"),
                new XElement(v + "Description", Inventory.Attr(inv.Root, "description")),
                new XElement(v + "OrganizationReferences",
                    VisibleOrgs.Select(o => Ref(v + "OrganizationReference", o, "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + Inventory.Id(o))))),
                session.IsSystem
                    ? new XElement(v + "ProviderVdcReferences", inv.Root.Elements("ProviderVdc").Select(p =>
                        Ref(v + "ProviderVdcReference", p, "application/vnd.vmware.admin.providervdc+xml", Url("/api/admin/providervdc/" + Inventory.Id(p)))))
                    : null,
                new XElement(v + "RoleReferences", inv.Roles.Select(r => Ref(v + "RoleReference", r))));
        }

        XElement AdminOrgDoc(XElement org)
        {
            string id = Inventory.Id(org);
            string mode = Inventory.Attr(org, "ldapMode", "NONE");
            XElement ldap = new XElement(v + "OrgLdapSettings",
                new XAttribute("href", Url("/api/admin/org/" + id + "/settings/ldap")),
                new XAttribute("type", "application/vnd.vmware.admin.organizationLdapSettings+xml"),
                new XElement(v + "OrgLdapMode", mode),
                mode == "SYSTEM" ? new XElement(v + "CustomUsersOu", Inventory.Attr(org, "customUsersOu", "")) : null,
                mode == "CUSTOM" ? CustomOrgLdapSettings(org) : null);
            var doc = Root(v + "AdminOrg", org, "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + id));
            // The settings are fixed in this stub: catalog publishing is off, the VM quotas and
            // lease times are 0, and the server boot sequence is off. vCloud Director returns each
            // organization's own general, vApp lease and template lease settings. IsEnabled is
            // also always true here.
            doc.Add(Link("alternate", Inventory.TypeOf(org), Href(org)),
                Link("edit", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + id)),
                Description(org),
                new XElement(v + "FullName", Inventory.Attr(org, "fullName", Inventory.Name(org))),
                new XElement(v + "IsEnabled", "true"),
                new XElement(v + "Settings",
                    new XAttribute("href", Url("/api/admin/org/" + id + "/settings")),
                    new XAttribute("type", "application/vnd.vmware.admin.orgSettings+xml"),
                    new XElement(v + "OrgGeneralSettings",
                        new XElement(v + "CanPublishCatalogs", "false"),
                        new XElement(v + "DeployedVMQuota", 0),
                        new XElement(v + "StoredVmQuota", 0),
                        new XElement(v + "UseServerBootSequence", "false"),
                        new XElement(v + "DelayAfterPowerOnSeconds", 0)),
                    new XElement(v + "VAppLeaseSettings",
                        new XElement(v + "DeleteOnStorageLeaseExpiration", "false"),
                        new XElement(v + "DeploymentLeaseSeconds", 0),
                        new XElement(v + "StorageLeaseSeconds", 0)),
                    new XElement(v + "VAppTemplateLeaseSettings",
                        new XElement(v + "DeleteOnStorageLeaseExpiration", "false"),
                        new XElement(v + "StorageLeaseSeconds", 0)),
                    ldap),
                new XElement(v + "Users", org.Elements("User").Select(u => Ref(v + "UserReference", u))),
                new XElement(v + "Groups", org.Elements("Group").Select(g => Ref(v + "GroupReference", g))),
                new XElement(v + "Catalogs", org.Elements("Catalog").Select(c =>
                    Ref(v + "CatalogReference", c, "application/vnd.vmware.admin.catalog+xml", Url("/api/admin/catalog/" + Inventory.Id(c))))),
                new XElement(v + "Vdcs", org.Elements("Vdc").Select(d =>
                    Ref(v + "Vdc", d, "application/vnd.vmware.admin.vdc+xml", Url("/api/admin/vdc/" + Inventory.Id(d))))),
                new XElement(v + "Networks", org.Elements("Network").Select(n => Ref(v + "Network", n))));
            return doc;
        }

        /// <summary>An org's own LDAP server (an Active Directory), in the vCloud namespace.</summary>
        static XElement CustomOrgLdapSettings(XElement org)
        {
            // The port is always 389, SSL is always off and the attribute mappings are always the
            // Active Directory defaults from LdapUserAttributes and LdapGroupAttributes. Only the
            // host name and search base come from the org. vCloud Director returns the LDAP
            // connection the organization has configured.
            return new XElement(v + "CustomOrgLdapSettings",
                new XElement(v + "HostName", Inventory.Attr(org, "ldapHostName", "")),
                new XElement(v + "Port", 389),
                new XElement(v + "IsSsl", "false"),
                new XElement(v + "SearchBase", Inventory.Attr(org, "ldapSearchBase", "")),
                new XElement(v + "AuthenticationMechanism", "SIMPLE"),
                new XElement(v + "IsGroupSearchBaseEnabled", "false"),
                new XElement(v + "ConnectorType", "ACTIVE_DIRECTORY"),
                LdapUserAttributes(v),
                LdapGroupAttributes(v));
        }

        static XElement LdapUserAttributes(XNamespace ns)
        {
            return new XElement(ns + "UserAttributes",
                new XElement(ns + "ObjectClass", "user"),
                new XElement(ns + "ObjectIdentifier", "objectGuid"),
                new XElement(ns + "UserName", "sAMAccountName"),
                new XElement(ns + "Email", "mail"),
                new XElement(ns + "FullName", "displayName"),
                new XElement(ns + "GivenName", "givenName"),
                new XElement(ns + "Surname", "sn"),
                new XElement(ns + "Telephone", "telephoneNumber"),
                new XElement(ns + "GroupMembershipIdentifier", "dn"),
                new XElement(ns + "GroupBackLinkIdentifier", "tokenGroups"));
        }

        static XElement LdapGroupAttributes(XNamespace ns)
        {
            return new XElement(ns + "GroupAttributes",
                new XElement(ns + "ObjectClass", "group"),
                new XElement(ns + "ObjectIdentifier", "objectGuid"),
                new XElement(ns + "GroupName", "cn"),
                new XElement(ns + "Membership", "member"),
                new XElement(ns + "MembershipIdentifier", "dn"),
                new XElement(ns + "BackLinkIdentifier", "objectSid"));
        }

        // ---- VDCs and storage profiles ----------------------------------------------------

        XElement VdcDoc(XElement vdc, bool admin)
        {
            string id = Inventory.Id(vdc);
            string path = Href(vdc);
            XElement org = Inventory.OrgOf(vdc);
            XElement pvdc = inv.ProviderVdc(Inventory.Attr(vdc, "providerVdc"));
            XElement vc = inv.VimServerOfVdc(vdc);
            var profiles = vdc.Elements("StorageProfile").ToList();
            var doc = Root(admin ? v + "AdminVdc" : v + "Vdc", vdc,
                admin ? "application/vnd.vmware.admin.vdc+xml" : null, admin ? Url("/api/admin/vdc/" + id) : null);
            Lead(doc, new XAttribute("status", 1));
            // The CPU and memory limits are fixed at 8000 MHz and 32768 MB for every VDC, with
            // nothing reserved. The network quota is always 20 and the supported hardware versions
            // are a fixed list. vCloud Director reports each VDC's own allocation and the versions
            // its provider VDC supports.
            doc.Add(Link("up", admin ? "application/vnd.vmware.admin.organization+xml" : Inventory.TypeOf(org),
                    admin ? Url("/api/admin/org/" + Inventory.Id(org)) : Href(org)),
                Link("down", MetadataType, path + "/metadata"),
                Link("add", "application/vnd.vmware.vcloud.composeVAppParams+xml", path + "/action/composeVApp"),
                Link("add", "application/vnd.vmware.vcloud.instantiateVAppTemplateParams+xml", path + "/action/instantiateVAppTemplate"),
                Link("add", "application/vnd.vmware.vcloud.captureVAppParams+xml", path + "/action/captureVApp"),
                admin ? Link("alternate", Inventory.TypeOf(vdc), path) : Link("alternate", "application/vnd.vmware.admin.vdc+xml", Url("/api/admin/vdc/" + id)),
                Description(vdc),
                new XElement(v + "AllocationModel", Inventory.Attr(vdc, "allocationModel", "AllocationPool")),
                new XElement(v + "StorageCapacity",
                    new XElement(v + "Units", "MB"),
                    new XElement(v + "Allocated", profiles.Sum(p => Inventory.Long(p, "limitMB"))),
                    new XElement(v + "Limit", profiles.Sum(p => Inventory.Long(p, "limitMB"))),
                    new XElement(v + "Reserved", 0),
                    new XElement(v + "Used", profiles.Sum(p => Inventory.Long(p, "usedMB"))),
                    new XElement(v + "Overhead", 0)),
                new XElement(v + "ComputeCapacity",
                    Capacity("Cpu", "MHz", 8000, VdcCpuUsed(vdc)),
                    Capacity("Memory", "MB", 32768, VdcMemoryUsed(vdc))),
                new XElement(v + "ResourceEntities",
                    vdc.Elements("VApp").Concat(vdc.Elements("VAppTemplate")).Select(e => Ref(v + "ResourceEntity", e))),
                new XElement(v + "AvailableNetworks", org.Elements("Network").Select(n => Ref(v + "Network", n))),
                new XElement(v + "Capabilities",
                    new XElement(v + "SupportedHardwareVersions",
                        new[] { "vmx-10", "vmx-11", "vmx-13", "vmx-14" }.Select(hw => new XElement(v + "SupportedHardwareVersion", hw)))),
                new XElement(v + "NicQuota", 0),
                new XElement(v + "NetworkQuota", 20),
                new XElement(v + "UsedNetworkCount", org.Elements("Network").Count()),
                new XElement(v + "VmQuota", 0),
                new XElement(v + "IsEnabled", "true"),
                new XElement(v + "VdcStorageProfiles", profiles.Select(p => Ref(v + "VdcStorageProfile", p))));
            // The guaranteed memory and CPU, the vCPU speed and the thin and fast provisioning
            // flags are fixed values in this stub. vCloud Director reports what is configured on
            // the VDC.
            if (admin)
                doc.Add(new XElement(v + "ResourceGuaranteedMemory", "0.2"),
                    new XElement(v + "ResourceGuaranteedCpu", "0"),
                    new XElement(v + "VCpuInMhz", 1000),
                    new XElement(v + "IsThinProvision", "false"),
                    Ref(v + "ProviderVdcReference", pvdc, "application/vnd.vmware.admin.providervdc+xml", Url("/api/admin/providervdc/" + Inventory.Id(pvdc))),
                    new XElement(v + "ResourcePoolRefs", VimObjectRef(vmext + "VimObjectRef", vc, Inventory.Attr(vdc, "resourcePool"), "RESOURCE_POOL")),
                    new XElement(v + "UsesFastProvisioning", "false"));
            return doc;
        }

        static XElement Capacity(string name, string units, long limit, long used)
        {
            return new XElement(v + name,
                new XElement(v + "Units", units),
                new XElement(v + "Allocated", limit),
                new XElement(v + "Limit", limit),
                new XElement(v + "Reserved", 0),
                new XElement(v + "Used", used),
                new XElement(v + "Overhead", 0));
        }

        /// <summary>A vCenter object by moref: VimServerRef (vCloud namespace), MoRef and VimObjectType.</summary>
        XElement VimObjectRef(XName element, XElement vc, string moref, string kind, XNamespace serverRefNs = null)
        {
            return new XElement(element,
                Ref((serverRefNs ?? v) + "VimServerRef", vc),
                new XElement(vmext + "MoRef", moref),
                new XElement(vmext + "VimObjectType", kind));
        }

        XElement StorageProfileDoc(XElement profile)
        {
            XElement vdc = Inventory.VdcOf(profile);
            var doc = Root(v + "VdcStorageProfile", profile);
            doc.Add(Link("up", Inventory.TypeOf(vdc), Href(vdc)),
                Description(profile),
                new XElement(v + "Enabled", "true"),
                new XElement(v + "Units", "MB"),
                new XElement(v + "Limit", Inventory.Long(profile, "limitMB")),
                new XElement(v + "Default", Inventory.Flag(profile, "default") ? "true" : "false"));
            return doc;
        }

        // ---- vApps and their sections -----------------------------------------------------

        XElement VAppDoc(XElement vapp)
        {
            string path = Href(vapp);
            int status = Inventory.VAppStatus(vapp);
            bool deployed = Inventory.VAppDeployed(vapp);
            var doc = Root(v + "VApp", vapp);
            Lead(doc, new XAttribute("ovfDescriptorUploaded", "true"), new XAttribute("deployed", deployed ? "true" : "false"), new XAttribute("status", status));
            doc.Add(status != 4 ? Link("power:powerOn", null, path + "/power/action/powerOn") : null,
                Link("deploy", "application/vnd.vmware.vcloud.deployVAppParams+xml", path + "/action/deploy"),
                Link("undeploy", "application/vnd.vmware.vcloud.undeployVAppParams+xml", path + "/action/undeploy"),
                vapp.Elements("VAppNetwork").Select(n =>
                    Link("down", "application/vnd.vmware.vcloud.vAppNetwork+xml", Url("/api/admin/network/" + Inventory.Id(n)), Inventory.Name(n))),
                Link("down", ControlAccessType, path + "/controlAccess/"),
                Link("controlAccess", ControlAccessType, path + "/action/controlAccess"),
                Link("up", Inventory.TypeOf(Inventory.VdcOf(vapp)), Href(Inventory.VdcOf(vapp))),
                Link("edit", Inventory.TypeOf(vapp), path),
                deployed ? null : Link("remove", null, path),
                Link("down", "application/vnd.vmware.vcloud.owner+xml", path + "/owner"),
                Link("down", MetadataType, path + "/metadata"),
                Link("recompose", "application/vnd.vmware.vcloud.recomposeVAppParams+xml", path + "/action/recomposeVApp"),
                Description(vapp),
                LeaseDoc(vapp),
                StartupDoc(vapp),
                NetworkSectionDoc(vapp),
                NetworkConfigDoc(vapp),
                new XElement(v + "DateCreated", Inventory.Attr(vapp, "created")),
                OwnerDoc(vapp),
                new XElement(v + "InMaintenanceMode", "false"),
                new XElement(v + "Children", vapp.Elements("Vm").Select(vm => VmDoc(vm, false))));
            return doc;
        }

        /// <summary>GET of one part of a vApp: a section, its owner, access or metadata.</summary>
        XElement VAppPart(XElement vapp, string part)
        {
            switch (part.ToLowerInvariant())
            {
                case "leasesettingssection": return LeaseDoc(vapp);
                case "startupsection": return StartupDoc(vapp);
                case "networksection": return NetworkSectionDoc(vapp);
                case "networkconfigsection": return NetworkConfigDoc(vapp);
                case "owner": return OwnerDoc(vapp);
                case "controlaccess": return ControlAccessDoc(vapp);
                case "metadata": return MetadataDoc(vapp);
                default: throw ApiError.NotFound("Resource not found: " + req.Path);
            }
        }

        XElement LeaseDoc(XElement vapp)
        {
            string href = Href(vapp) + "/leaseSettingsSection/";
            string type = "application/vnd.vmware.vcloud.leaseSettingsSection+xml";
            int deploymentSeconds = Inventory.Int(vapp, "deploymentLeaseSeconds");
            string deploymentExpiration = Inventory.Attr(vapp, "deploymentLeaseExpiration");
            return new XElement(v + "LeaseSettingsSection",
                new XAttribute("href", href), new XAttribute("type", type), new XAttribute(ovf + "required", "false"),
                new XElement(ovf + "Info", "Lease settings section"),
                Link("edit", type, href),
                new XElement(v + "DeploymentLeaseInSeconds", deploymentSeconds),
                new XElement(v + "StorageLeaseInSeconds", Inventory.Int(vapp, "storageLeaseSeconds")),
                deploymentExpiration != null && Inventory.VAppDeployed(vapp) ? new XElement(v + "DeploymentLeaseExpiration", deploymentExpiration) : null,
                Inventory.Attr(vapp, "storageLeaseExpiration") != null ? new XElement(v + "StorageLeaseExpiration", Inventory.Attr(vapp, "storageLeaseExpiration")) : null);
        }

        /// <summary>The vApp's VMs in start order: each VM's startOrder, else its place in the vApp.</summary>
        static List<XElement> StartupOrder(XElement vapp)
        {
            var vms = vapp.Elements("Vm").ToList();
            return vms.OrderBy(vm => Inventory.Int(vm, "startOrder", vms.IndexOf(vm))).ToList();
        }

        XElement StartupDoc(XElement vapp)
        {
            string href = Href(vapp) + "/startupSection/";
            string type = "application/vnd.vmware.vcloud.startupSection+xml";
            var vms = vapp.Elements("Vm").ToList();
            return new XElement(ovf + "StartupSection",
                new XAttribute(v + "href", href), new XAttribute(v + "type", type),
                new XElement(ovf + "Info", "VApp startup section"),
                StartupOrder(vapp).Select(vm => new XElement(ovf + "Item",
                    new XAttribute(ovf + "id", Inventory.Name(vm)),
                    new XAttribute(ovf + "order", Inventory.Int(vm, "startOrder", vms.IndexOf(vm))),
                    new XAttribute(ovf + "startAction", Inventory.Attr(vm, "startAction", "powerOn")),
                    new XAttribute(ovf + "startDelay", Inventory.Int(vm, "startDelay")),
                    new XAttribute(ovf + "stopAction", Inventory.Attr(vm, "stopAction", "powerOff")),
                    new XAttribute(ovf + "stopDelay", Inventory.Int(vm, "stopDelay")))),
                Link("edit", type, href));
        }

        XElement NetworkSectionDoc(XElement vapp)
        {
            return new XElement(ovf + "NetworkSection",
                new XAttribute(v + "href", Href(vapp) + "/networkSection/"),
                new XAttribute(v + "type", "application/vnd.vmware.vcloud.networkSection+xml"),
                new XElement(ovf + "Info", "The list of logical networks"),
                vapp.Elements("VAppNetwork").Select(n => new XElement(ovf + "Network",
                    new XAttribute(ovf + "name", Inventory.Name(n)),
                    new XElement(ovf + "Description", Inventory.Attr(n, "description", "")))));
        }

        XElement NetworkConfigDoc(XElement vapp)
        {
            string href = Href(vapp) + "/networkConfigSection/";
            string type = "application/vnd.vmware.vcloud.networkConfigSection+xml";
            bool template = vapp.Name.LocalName == "VAppTemplate";
            return new XElement(v + "NetworkConfigSection",
                new XAttribute("href", href), new XAttribute("type", type), new XAttribute(ovf + "required", "false"),
                new XElement(ovf + "Info", "The configuration parameters for logical networks"),
                template ? null : Link("edit", type, href),
                vapp.Elements("VAppNetwork").Select(n => new XElement(v + "NetworkConfig",
                    new XAttribute("networkName", Inventory.Name(n)),
                    new XElement(v + "Description", Inventory.Attr(n, "description", "")),
                    NetworkConfiguration(n),
                    new XElement(v + "IsDeployed", Inventory.VAppDeployed(vapp) ? "true" : "false"))));
        }

        /// <summary>The Configuration of a vApp network or an org network: IP scope, parent and fence mode.</summary>
        XElement NetworkConfiguration(XElement net)
        {
            XElement settings = net.Name.LocalName == "Network" ? net : NetworkSettings(net);
            XElement parent = net.Name.LocalName == "VAppNetwork" ? Inventory.Network(Inventory.OrgOf(net), Inventory.Attr(net, "parent")) : null;
            string range = Inventory.Attr(settings, "ipRange");
            return new XElement(v + "Configuration",
                new XElement(v + "IpScopes",
                    new XElement(v + "IpScope",
                        new XElement(v + "IsInherited", settings != net ? "true" : "false"),
                        new XElement(v + "Gateway", Inventory.Attr(settings, "gateway", "")),
                        new XElement(v + "Netmask", Inventory.Attr(settings, "netmask", "")),
                        Inventory.Attr(settings, "dns1") == null ? null : new XElement(v + "Dns1", Inventory.Attr(settings, "dns1")),
                        Inventory.Attr(settings, "dns2") == null ? null : new XElement(v + "Dns2", Inventory.Attr(settings, "dns2")),
                        Inventory.Attr(settings, "dnsSuffix") == null ? null : new XElement(v + "DnsSuffix", Inventory.Attr(settings, "dnsSuffix")),
                        new XElement(v + "IsEnabled", "true"),
                        range == null ? null : new XElement(v + "IpRanges", new XElement(v + "IpRange",
                            new XElement(v + "StartAddress", range.Split('-')[0]),
                            new XElement(v + "EndAddress", range.Split('-')[1]))))),
                parent == null ? null : new XElement(v + "ParentNetwork",
                    new XAttribute("href", Href(parent)), new XAttribute("id", Inventory.Id(parent)), new XAttribute("name", Inventory.Name(parent))),
                new XElement(v + "FenceMode", Inventory.Attr(net, "fenceMode", parent == null ? "isolated" : "bridged")),
                new XElement(v + "RetainNetInfoAcrossDeployments", "false"));
        }

        /// <summary>A vApp network's own document (its href is in the vApp's links and network records).</summary>
        XElement VAppNetworkDoc(XElement net)
        {
            XElement vapp = net.Parent;
            var doc = new XElement(v + "VAppNetwork",
                new XAttribute("name", Inventory.Name(net)),
                new XAttribute("id", "urn:vcloud:network:" + Inventory.Id(net)),
                new XAttribute("href", Url("/api/admin/network/" + Inventory.Id(net))),
                new XAttribute("type", "application/vnd.vmware.vcloud.vAppNetwork+xml"),
                Link("up", Inventory.TypeOf(vapp), Href(vapp)),
                new XElement(v + "Description", Inventory.Attr(net, "description", "")),
                NetworkConfiguration(net),
                new XElement(v + "IsDeployed", Inventory.VAppDeployed(vapp) ? "true" : "false"));
            return doc;
        }

        XElement OwnerDoc(XElement entity)
        {
            string href = Href(entity) + "/owner";
            string type = "application/vnd.vmware.vcloud.owner+xml";
            return new XElement(v + "Owner",
                new XAttribute("href", href), new XAttribute("type", type),
                Link("up", Inventory.TypeOf(entity), Href(entity)),
                entity.Name.LocalName == "VApp" ? Link("edit", type, href) : null,
                Ref(v + "User", OwnerOf(entity)));
        }

        /// <summary>Who may use a vApp or a catalog: everyone in the org at a level, and/or listed users and groups.</summary>
        XElement ControlAccessDoc(XElement entity)
        {
            XElement org = Inventory.OrgOf(entity);
            bool everyone = Inventory.Flag(entity, "sharedToEveryone");
            var settings = entity.Elements("Access").Select(a => new XElement(v + "AccessSetting",
                Ref(v + "Subject", Inventory.Subject(org, Inventory.Attr(a, "subject"))),
                new XElement(v + "AccessLevel", Inventory.Attr(a, "level")))).ToList();
            return new XElement(v + "ControlAccessParams",
                new XElement(v + "IsSharedToEveryone", everyone ? "true" : "false"),
                everyone ? new XElement(v + "EveryoneAccessLevel", Inventory.Attr(entity, "everyoneAccess", "ReadOnly")) : null,
                settings.Count > 0 ? new XElement(v + "AccessSettings", settings) : null);
        }

        // ---- metadata ---------------------------------------------------------------------

        XElement MetadataDoc(XElement entity)
        {
            string href = Href(entity) + "/metadata";
            return new XElement(v + "Metadata",
                new XAttribute("href", href), new XAttribute("type", MetadataType),
                Link("up", Inventory.TypeOf(entity), Href(entity)),
                Link("add", MetadataType, href),
                entity.Elements("Metadata").Select(m => MetadataEntry(entity, m, true)));
        }

        XElement MetadataEntry(XElement entity, XElement entry, bool withLinks)
        {
            string href = Href(entity) + "/metadata/" + Uri.EscapeDataString(Inventory.Attr(entry, "key"));
            return new XElement(v + "MetadataEntry",
                withLinks ? new XAttribute("href", href) : null,
                withLinks ? new XAttribute("type", "application/vnd.vmware.vcloud.metadata.value+xml") : null,
                withLinks ? Link("up", MetadataType, Href(entity) + "/metadata") : null,
                MetadataDomain(entry),
                new XElement(v + "Key", Inventory.Attr(entry, "key")),
                TypedValue(entry));
        }

        static XElement MetadataDomain(XElement entry)
        {
            string domain = Inventory.Attr(entry, "domain", "GENERAL");
            if (domain == "GENERAL")
                return null;
            return new XElement(v + "Domain", new XAttribute("visibility", Inventory.Attr(entry, "visibility", "READONLY")), domain);
        }

        static XElement TypedValue(XElement entry)
        {
            return new XElement(v + "TypedValue",
                new XAttribute(xsi + "type", Inventory.Attr(entry, "type", "MetadataStringValue")),
                new XElement(v + "Value", Inventory.Attr(entry, "value")));
        }

        XElement MetadataValueDoc(XElement entity, string key)
        {
            XElement entry = entity.Elements("Metadata").FirstOrDefault(m => Inventory.Attr(m, "key") == key)
                ?? throw ApiError.Forbidden("metadata entry " + key);
            return new XElement(v + "MetadataValue",
                new XAttribute("href", Href(entity) + "/metadata/" + Uri.EscapeDataString(key)),
                new XAttribute("type", "application/vnd.vmware.vcloud.metadata.value+xml"),
                Link("up", MetadataType, Href(entity) + "/metadata"),
                MetadataDomain(entry),
                TypedValue(entry));
        }

        // ---- VMs and their sections -------------------------------------------------------

        /// <summary>
        /// A VM: a Vm document for a VM of a vApp; for a VM of a vApp template a VAppTemplate
        /// document (named Vm among its template's children), as the real server does.
        /// </summary>
        XElement VmDoc(XElement vm, bool asRoot)
        {
            string path = Href(vm);
            int status = Inventory.Int(vm, "status", 8);
            if (Inventory.IsTemplateVm(vm))
            {
                var t = Root(asRoot ? v + "VAppTemplate" : v + "Vm", vm);
                Lead(t, new XAttribute("goldMaster", "false"), new XAttribute("ovfDescriptorUploaded", "true"), new XAttribute("status", status));
                t.Add(VmVimInfo(vm),
                    Link("up", Inventory.TypeOf(vm.Parent), Href(vm.Parent)),
                    Link("down", MetadataType, path + "/metadata"),
                    Description(vm),
                    NetworkConnectionDoc(vm),
                    GuestCustomizationDoc(vm),
                    VirtualHardwareDoc(vm),
                    OperatingSystemDoc(vm),
                    new XElement(v + "VAppScopedLocalId", Inventory.Attr(vm, "scopedLocalId", "")),
                    new XElement(v + "DateCreated", Inventory.Attr(vm, "created")));
                return t;
            }

            bool deployed = Inventory.Flag(vm, "deployed");
            var doc = Root(v + "Vm", vm);
            // needsCustomization and nestedHypervisorEnabled are always false here, while vCloud
            // Director reports the VM's actual state for both.
            Lead(doc, new XAttribute("needsCustomization", "false"), new XAttribute("nestedHypervisorEnabled", "false"),
                new XAttribute("deployed", deployed ? "true" : "false"), new XAttribute("status", status));
            doc.Add(VmVimInfo(vm),
                status == 4 ? null : Link("power:powerOn", null, path + "/power/action/powerOn"),
                status == 4 ? Link("power:powerOff", null, path + "/power/action/powerOff") : null,
                status == 4 ? Link("power:reboot", null, path + "/power/action/reboot") : null,
                status == 4 ? Link("power:shutdown", null, path + "/power/action/shutdown") : null,
                status == 4 ? Link("power:suspend", null, path + "/power/action/suspend") : null,
                Link("deploy", "application/vnd.vmware.vcloud.deployVAppParams+xml", path + "/action/deploy"),
                Link("undeploy", "application/vnd.vmware.vcloud.undeployVAppParams+xml", path + "/action/undeploy"),
                Link("edit", Inventory.TypeOf(vm), path),
                deployed ? null : Link("remove", null, path),
                Link("down", MetadataType, path + "/metadata"),
                Link("up", Inventory.TypeOf(vm.Parent), Href(vm.Parent)),
                Description(vm),
                VirtualHardwareDoc(vm),
                OperatingSystemDoc(vm),
                NetworkConnectionDoc(vm),
                GuestCustomizationDoc(vm),
                new XElement(v + "DateCreated", Inventory.Attr(vm, "created")),
                new XElement(v + "VAppScopedLocalId", Inventory.Attr(vm, "scopedLocalId", "")),
                Ref(v + "StorageProfile", Inventory.StorageProfile(Inventory.VdcOf(vm), Inventory.Attr(vm, "storageProfile"))));
            return doc;
        }

        /// <summary>GET of one part of a VM: one of its sections or its metadata.</summary>
        XElement VmPart(XElement vm, string part)
        {
            switch (part.ToLowerInvariant())
            {
                case "networkconnectionsection": return NetworkConnectionDoc(vm);
                case "guestcustomizationsection": return GuestCustomizationDoc(vm);
                case "operatingsystemsection": return OperatingSystemDoc(vm);
                case "virtualhardwaresection": return VirtualHardwareDoc(vm);
                case "metadata": return MetadataDoc(vm);
                default: throw ApiError.NotFound("Resource not found: " + req.Path);
            }
        }

        /// <summary>The VM's place in its vCenter (vmext:VmVimInfo), as the wrapper reads moref and host from it.</summary>
        XElement VmVimInfo(XElement vm)
        {
            XElement vc = inv.VimServerOfVm(vm);
            return new XElement(v + "VCloudExtension", new XAttribute("required", "false"),
                new XElement(vmext + "VmVimInfo",
                    VimObjectRef(vmext + "VmVimObjectRef", vc, Inventory.Attr(vm, "moref"), "VIRTUAL_MACHINE", vmext),
                    VimObjectRef(vmext + "DatastoreVimObjectRef", vc, Inventory.Attr(vm, "datastore"), "DATASTORE", vmext),
                    VimObjectRef(vmext + "HostVimObjectRef", vc, Inventory.Attr(vm, "host"), "HOST", vmext),
                    new XElement(vmext + "VirtualDisksMaxChainLength", 1)));
        }

        XElement VirtualHardwareDoc(XElement vm)
        {
            string href = Href(vm) + "/virtualHardwareSection/";
            int cpus = Inventory.Int(vm, "cpus", 1), memory = Inventory.Int(vm, "memoryMB", 1024);
            XElement primary = PrimaryNic(vm);
            int instance = 1;
            // Only network adapters, CPU and memory appear in this section. Unlike vCloud
            // Director's virtual hardware section, it lists no hard disks, disk controllers or CD
            // and floppy drives. CPU and memory reservations and weights are always 0.
            var doc = new XElement(ovf + "VirtualHardwareSection",
                new XAttribute(ovf + "transport", ""),
                new XAttribute(v + "href", href),
                new XAttribute(v + "type", "application/vnd.vmware.vcloud.virtualHardwareSection+xml"),
                new XElement(ovf + "Info", "Virtual hardware requirements"),
                new XElement(ovf + "System",
                    new XElement(vssd + "ElementName", "Virtual Hardware Family"),
                    new XElement(vssd + "InstanceID", 0),
                    new XElement(vssd + "VirtualSystemIdentifier", Inventory.Name(vm)),
                    new XElement(vssd + "VirtualSystemType", "vmx-" + Inventory.Int(vm, "hardwareVersion", 14))));
            foreach (XElement nic in Nics(vm))
            {
                string network = Inventory.Attr(nic, "network", "none");
                doc.Add(new XElement(ovf + "Item",
                    new XElement(rasd + "Address", Inventory.Attr(nic, "mac")),
                    new XElement(rasd + "AddressOnParent", Inventory.Attr(nic, "index")),
                    new XElement(rasd + "AutomaticAllocation", NicConnected(nic) ? "true" : "false"),
                    new XElement(rasd + "Connection",
                        new XAttribute(v + "ipAddressingMode", Inventory.Attr(nic, "mode", "NONE")),
                        Inventory.Attr(nic, "ip") == null ? null : new XAttribute(v + "ipAddress", Inventory.Attr(nic, "ip")),
                        new XAttribute(v + "primaryNetworkConnection", nic == primary ? "true" : "false"),
                        network),
                    new XElement(rasd + "Description", "Vmxnet3 ethernet adapter on \"" + network + "\""),
                    new XElement(rasd + "ElementName", "Network adapter " + Inventory.Attr(nic, "index")),
                    new XElement(rasd + "InstanceID", instance++),
                    new XElement(rasd + "ResourceSubType", "VMXNET3"),
                    new XElement(rasd + "ResourceType", 10)));
            }
            doc.Add(new XElement(ovf + "Item",
                    new XElement(rasd + "AllocationUnits", "hertz * 10^6"),
                    new XElement(rasd + "Description", "Number of Virtual CPUs"),
                    new XElement(rasd + "ElementName", cpus + " virtual CPU(s)"),
                    new XElement(rasd + "InstanceID", instance++),
                    new XElement(rasd + "Reservation", 0),
                    new XElement(rasd + "ResourceType", 3),
                    new XElement(rasd + "VirtualQuantity", cpus),
                    new XElement(rasd + "Weight", 0)),
                new XElement(ovf + "Item",
                    new XElement(rasd + "AllocationUnits", "byte * 2^20"),
                    new XElement(rasd + "Description", "Memory Size"),
                    new XElement(rasd + "ElementName", memory + " MB of memory"),
                    new XElement(rasd + "InstanceID", instance++),
                    new XElement(rasd + "Reservation", 0),
                    new XElement(rasd + "ResourceType", 4),
                    new XElement(rasd + "VirtualQuantity", memory),
                    new XElement(rasd + "Weight", 0)));
            return doc;
        }

        static bool NicConnected(XElement nic) => Inventory.Flag(nic, "connected", Inventory.Attr(nic, "network", "none") != "none");

        XElement OperatingSystemDoc(XElement vm)
        {
            string href = Href(vm) + "/operatingSystemSection/";
            string type = "application/vnd.vmware.vcloud.operatingSystemSection+xml";
            string osType = Inventory.Attr(vm, "osType", "otherGuest");
            return new XElement(ovf + "OperatingSystemSection",
                new XAttribute(ovf + "id", osType.StartsWith("windows") ? 103 : 101),
                new XAttribute(v + "href", href),
                new XAttribute(v + "type", type),
                new XAttribute(vmw + "osType", osType),
                new XElement(ovf + "Info", "Specifies the operating system installed"),
                new XElement(ovf + "Description", Inventory.Attr(vm, "guestOs", "")),
                Inventory.IsTemplateVm(vm) ? null : Link("edit", type, href));
        }

        XElement NetworkConnectionDoc(XElement vm)
        {
            string href = Href(vm) + "/networkConnectionSection/";
            string type = "application/vnd.vmware.vcloud.networkConnectionSection+xml";
            List<XElement> nics = Nics(vm);
            // Every connection reports a VMXNET3 adapter and needsCustomization false, where
            // vCloud Director reports each NIC's real adapter type.
            return new XElement(v + "NetworkConnectionSection",
                new XAttribute("href", href), new XAttribute("type", type), new XAttribute(ovf + "required", "false"),
                new XElement(ovf + "Info", "Specifies the available VM network connections"),
                nics.Count == 0 ? null : new XElement(v + "PrimaryNetworkConnectionIndex", Inventory.Attr(PrimaryNic(vm), "index")),
                nics.Select(nic => new XElement(v + "NetworkConnection",
                    new XAttribute("needsCustomization", "false"),
                    new XAttribute("network", Inventory.Attr(nic, "network", "none")),
                    new XElement(v + "NetworkConnectionIndex", Inventory.Attr(nic, "index")),
                    Inventory.Attr(nic, "ip") == null ? null : new XElement(v + "IpAddress", Inventory.Attr(nic, "ip")),
                    new XElement(v + "IsConnected", NicConnected(nic) ? "true" : "false"),
                    new XElement(v + "MACAddress", Inventory.Attr(nic, "mac", "")),
                    new XElement(v + "IpAddressAllocationMode", Inventory.Attr(nic, "mode", "NONE")),
                    new XElement(v + "NetworkAdapterType", "VMXNET3"))),
                Inventory.IsTemplateVm(vm) ? null : Link("edit", type, href));
        }

        XElement GuestCustomizationDoc(XElement vm)
        {
            string href = Href(vm) + "/guestCustomizationSection/";
            string type = "application/vnd.vmware.vcloud.guestCustomizationSection+xml";
            // Domain join, use of org settings, automatic password generation, auto logon and
            // password reset are fixed in this stub. vCloud Director returns the VM's configured
            // guest customization for each of these.
            return new XElement(v + "GuestCustomizationSection",
                new XAttribute("href", href), new XAttribute("type", type), new XAttribute(ovf + "required", "false"),
                new XElement(ovf + "Info", "Specifies Guest OS Customization Settings"),
                new XElement(v + "Enabled", Inventory.Flag(vm, "customizationEnabled") ? "true" : "false"),
                new XElement(v + "ChangeSid", Inventory.Flag(vm, "changeSid") ? "true" : "false"),
                new XElement(v + "VirtualMachineId", Inventory.Id(vm)),
                new XElement(v + "JoinDomainEnabled", "false"),
                new XElement(v + "UseOrgSettings", "false"),
                new XElement(v + "AdminPasswordEnabled", Inventory.Flag(vm, "adminPasswordEnabled", true) ? "true" : "false"),
                new XElement(v + "AdminPasswordAuto", "true"),
                new XElement(v + "AdminAutoLogonEnabled", "false"),
                new XElement(v + "AdminAutoLogonCount", 0),
                new XElement(v + "ResetPasswordRequired", "false"),
                new XElement(v + "ComputerName", Inventory.Attr(vm, "computerName", Inventory.Name(vm))),
                Inventory.IsTemplateVm(vm) ? null : Link("edit", type, href));
        }

        // ---- templates, catalogs ----------------------------------------------------------

        XElement VAppTemplateDoc(XElement template)
        {
            string path = Href(template);
            XElement item = CatalogItemOf(template);
            var doc = Root(v + "VAppTemplate", template);
            Lead(doc, new XAttribute("goldMaster", "false"), new XAttribute("ovfDescriptorUploaded", "true"), new XAttribute("status", 8));
            doc.Add(Link("up", Inventory.TypeOf(Inventory.VdcOf(template)), Href(Inventory.VdcOf(template))),
                item == null ? null : Link("catalogItem", Inventory.TypeOf(item), Href(item)),
                Link("down", "application/vnd.vmware.vcloud.owner+xml", path + "/owner"),
                Link("down", MetadataType, path + "/metadata"),
                Link("edit", Inventory.TypeOf(template), path),
                Link("remove", null, path),
                Description(template),
                OwnerDoc(template),
                new XElement(v + "Children", template.Elements("Vm").Select(vm => VmDoc(vm, false))),
                new XElement(v + "LeaseSettingsSection",
                    new XAttribute("href", path + "/leaseSettingsSection/"),
                    new XAttribute("type", "application/vnd.vmware.vcloud.leaseSettingsSection+xml"),
                    new XAttribute(ovf + "required", "false"),
                    new XElement(ovf + "Info", "Lease settings section"),
                    new XElement(v + "StorageLeaseInSeconds", Inventory.Int(template, "storageLeaseSeconds"))),
                NetworkSectionDoc(template),
                NetworkConfigDoc(template),
                new XElement(v + "DateCreated", Inventory.Attr(template, "created")));
            return doc;
        }

        XElement CatalogDoc(XElement catalog)
        {
            XElement org = Inventory.OrgOf(catalog);
            string path = Href(catalog);
            var doc = Root(v + "Catalog", catalog);
            // IsPublished is always false here, whereas vCloud Director reports whether the
            // catalog is published.
            doc.Add(Link("up", Inventory.TypeOf(org), Href(org)),
                Link("down", MetadataType, path + "/metadata"),
                Link("add", "application/vnd.vmware.vcloud.catalogItem+xml", path + "/catalogItems"),
                Link("alternate", "application/vnd.vmware.admin.catalog+xml", Url("/api/admin/catalog/" + Inventory.Id(catalog))),
                Description(catalog),
                new XElement(v + "CatalogItems", catalog.Elements("CatalogItem").Select(i => Ref(v + "CatalogItem", i))),
                new XElement(v + "IsPublished", "false"),
                new XElement(v + "DateCreated", Inventory.Attr(catalog, "created")),
                new XElement(v + "VersionNumber", catalog.Elements("CatalogItem").Count() + 1));
            return doc;
        }

        XElement CatalogItemDoc(XElement item)
        {
            XElement catalog = item.Parent;
            XElement template = inv.ById(Inventory.Attr(item, "template"), "VAppTemplate");
            var doc = Root(v + "CatalogItem", item);
            doc.Add(Link("up", Inventory.TypeOf(catalog), Href(catalog)),
                Link("down", MetadataType, Href(item) + "/metadata"),
                Link("edit", Inventory.TypeOf(item), Href(item)),
                Link("remove", null, Href(item)),
                Description(item),
                Ref(v + "Entity", template),
                new XElement(v + "DateCreated", Inventory.Attr(template, "created")),
                new XElement(v + "VersionNumber", 1));
            return doc;
        }

        // ---- users, groups, roles, networks -----------------------------------------------

        XElement UserDoc(XElement user)
        {
            XElement org = Inventory.OrgOf(user);
            string provider = Inventory.Attr(user, "provider", "INTEGRATED");
            bool external = Inventory.Attr(user, "ldapDN") != null || provider != "INTEGRATED";
            bool groupRole = Inventory.Flag(user, "groupRole");
            var groups = (Inventory.Attr(user, "groups") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(g => Inventory.Group(org, g)).Where(g => g != null).ToList();
            var doc = Root(v + "User", user);
            // The e-mail address is made up from the user and org names whenever the name has no
            // '@', and IsLocked and the quotas are fixed. vCloud Director returns the stored
            // e-mail address, lock state and quotas of the user.
            doc.Add(Link("edit", Inventory.TypeOf(user), Href(user)),
                Link("remove", null, Href(user)),
                Link("up", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + Inventory.Id(org))),
                new XElement(v + "FullName", Inventory.Attr(user, "fullName", "")),
                new XElement(v + "EmailAddress", Inventory.Name(user).Contains('@') ? Inventory.Name(user) : Inventory.Name(user) + "@" + Inventory.Name(org).ToLowerInvariant() + ".example.test"),
                new XElement(v + "IsEnabled", Inventory.Flag(user, "enabled", true) ? "true" : "false"),
                new XElement(v + "IsLocked", "false"),
                new XElement(v + "NameInSource", Inventory.Attr(user, "ldapDN", Inventory.Name(user))),
                new XElement(v + "IsAlertEnabled", "false"),
                new XElement(v + "IsExternal", external ? "true" : "false"),
                new XElement(v + "ProviderType", provider),
                new XElement(v + "IsDefaultCached", "false"),
                new XElement(v + "IsGroupRole", groupRole ? "true" : "false"),
                new XElement(v + "StoredVmQuota", 0),
                new XElement(v + "DeployedVmQuota", 0),
                Ref(v + "Role", inv.Role(Inventory.Attr(user, "role"))),
                new XElement(v + "GroupReferences", groups.Select(g => Ref(v + "GroupReference", g))));
            return doc;
        }

        XElement GroupDoc(XElement group)
        {
            XElement org = Inventory.OrgOf(group);
            var members = org.Elements("User").Where(u =>
                (Inventory.Attr(u, "groups") ?? "").Split(' ').Any(g => Same(g, Inventory.Name(group))));
            var doc = Root(v + "Group", group);
            doc.Add(Link("edit", Inventory.TypeOf(group), Href(group)),
                Link("remove", null, Href(group)),
                Link("up", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + Inventory.Id(org))),
                Description(group),
                new XElement(v + "NameInSource", Inventory.Attr(group, "nameInSource", Inventory.Name(group))),
                new XElement(v + "UsersList", members.Select(u => Ref(v + "UserReference", u))),
                new XElement(v + "ProviderType", Inventory.Attr(group, "provider", "INTEGRATED")),
                Ref(v + "Role", inv.Role(Inventory.Attr(group, "role"))));
            return doc;
        }

        XElement RoleDoc(XElement role)
        {
            var doc = Root(v + "Role", role);
            // RightReferences is always empty in this stub, unlike vCloud Director, which lists
            // the rights the role grants.
            doc.Add(Link("edit", Inventory.TypeOf(role), Href(role)), Description(role), new XElement(v + "RightReferences"));
            return doc;
        }

        XElement OrgNetworkDoc(XElement net)
        {
            if (net.Name.LocalName == "VAppNetwork")
                return VAppNetworkDoc(net);
            XElement org = Inventory.OrgOf(net);
            var doc = Root(v + "OrgNetwork", net);
            doc.Add(Link("up", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + Inventory.Id(org))),
                Link("down", MetadataType, Href(net) + "/metadata"),
                Description(net),
                NetworkConfiguration(net),
                new XElement(v + "IsShared", "false"));
            return doc;
        }

        // ---- vCenter and extension documents ----------------------------------------------

        void RequireSystem()
        {
            if (!session.IsSystem)
                throw ApiError.Forbidden("the system extension");
        }

        XElement ExtensionDoc()
        {
            RequireSystem();
            string path = Url("/api/admin/extension");
            return new XElement(vmext + "VMWExtension",
                new XAttribute("href", path), new XAttribute("type", "application/vnd.vmware.admin.vmwExtension+xml"),
                Link("down", "application/vnd.vmware.admin.vmwProviderVdcReferences+xml", path + "/providerVdcReferences"),
                Link("down", "application/vnd.vmware.admin.vmwVimServerReferences+xml", path + "/vimServerReferences"),
                Link("down", "application/vnd.vmware.admin.systemSettings+xml", path + "/settings"));
        }

        XElement LdapSettingsDoc()
        {
            RequireSystem();
            XElement ldap = inv.Root.Element("SystemLdap");
            // Apart from the host, port, search base and user name, the system LDAP settings are
            // fixed: no SSL, paging limits of 200, simple authentication and Active Directory
            // mappings. vCloud Director returns the configured system LDAP settings.
            return new XElement(vmext + "LdapSettings",
                new XAttribute("href", Url("/api/admin/extension/settings/ldapSettings")),
                new XAttribute("type", "application/vnd.vmware.admin.ldapSettings+xml"),
                Link("edit", "application/vnd.vmware.admin.ldapSettings+xml", Url("/api/admin/extension/settings/ldapSettings")),
                new XElement(vmext + "HostName", Inventory.Attr(ldap, "hostName", "")),
                new XElement(vmext + "Port", Inventory.Attr(ldap, "port", "389")),
                new XElement(vmext + "IsSsl", "false"),
                new XElement(vmext + "IsSslAcceptAll", "false"),
                new XElement(vmext + "PagedSearchDisabled", "false"),
                new XElement(vmext + "PageSize", 200),
                new XElement(vmext + "MaxResults", 200),
                new XElement(vmext + "MaxUserGroups", 1015),
                new XElement(vmext + "SearchBase", Inventory.Attr(ldap, "searchBase", "")),
                new XElement(vmext + "UserName", Inventory.Attr(ldap, "userName", "")),
                new XElement(vmext + "AuthenticationMechanism", "SIMPLE"),
                new XElement(vmext + "IsGroupSearchBaseEnabled", "false"),
                new XElement(vmext + "ConnectorType", "ACTIVE_DIRECTORY"),
                LdapUserAttributes(vmext),
                LdapGroupAttributes(vmext),
                new XElement(vmext + "UseExternalKerberos", "false"));
        }

        XElement VimServerDoc(XElement vc)
        {
            RequireSystem();
            string path = Href(vc);
            var doc = Root(vmext + "VimServer", vc);
            // IsConnected is always true and the description is always empty in this stub. vCloud
            // Director reports whether the vCenter connection is actually up.
            doc.Add(Link("down", "application/vnd.vmware.admin.vmwHostReferences+xml", path + "/hostReferences"),
                Link("down", "application/vnd.vmware.admin.vmsObjectRefsList+xml", path + "/vmsList"),
                Link("down", "application/vnd.vmware.admin.resourcePoolList+xml", path + "/resourcePoolList"),
                Link("down", "application/vnd.vmware.admin.vimServerNetworks+xml", path + "/networks"),
                Link("add", "application/vnd.vmware.admin.importVmAsVAppParams+xml", path + "/importVmAsVApp"),
                Link("add", "application/vnd.vmware.admin.importVmAsVAppTemplateParams+xml", path + "/importVmAsVAppTemplate"),
                Link("add", "application/vnd.vmware.admin.importVmIntoExistingVAppParams+xml", path + "/importVmIntoExistingVApp"),
                Link("add", "application/vnd.vmware.admin.importVmIntoExistingVAppTemplateParams+xml", path + "/importVmIntoExistingVAppTemplate"),
                Link("add", "application/vnd.vmware.admin.importMediaParams+xml", path + "/importMedia"),
                new XElement(v + "Description", ""),
                new XElement(vmext + "Username", Inventory.Attr(vc, "userName")),
                new XElement(vmext + "Url", Inventory.Attr(vc, "url")),
                new XElement(vmext + "IsEnabled", Inventory.Flag(vc, "enabled", true) ? "true" : "false"),
                new XElement(vmext + "IsConnected", "true"),
                new XElement(vmext + "Uuid", Inventory.Attr(vc, "uuid")),
                new XElement(vmext + "VcVersion", Inventory.Attr(vc, "version")));
            return doc;
        }

        /// <summary>The vCenter's VMs that vCloud does not manage, paged (?page=N).</summary>
        XElement VmsListDoc(XElement vc)
        {
            RequireSystem();
            var raw = RawParameters();
            int page = ParseInt(raw.TryGetValue("page", out string p) ? p : null, 1);
            const int pageSize = 25;
            var vms = vc.Elements("VcenterVm").ToList();
            int pages = Math.Max(1, (vms.Count + pageSize - 1) / pageSize);
            return new XElement(vmext + "VmObjectRefsList",
                new XAttribute("page", page), new XAttribute("numberOfPages", pages),
                new XAttribute("href", Href(vc) + "/vmsList?page=" + page),
                new XAttribute("type", "application/vnd.vmware.admin.vmsObjectRefsList+xml"),
                vms.Skip((page - 1) * pageSize).Take(pageSize).Select(vm =>
                {
                    XElement r = VimObjectRef(vmext + "VmObjectRef", vc, Inventory.Attr(vm, "moref"), "VIRTUAL_MACHINE");
                    Lead(r, new XAttribute("name", Inventory.Name(vm)));
                    return r;
                }));
        }

        /// <summary>A provider VDC as the extension shows it, with its datastores and resource pools.</summary>
        XElement ExtensionProviderVdcDoc(XElement pvdc)
        {
            RequireSystem();
            XElement vc = inv.VimServer(Inventory.Attr(pvdc, "vimServer"));
            var doc = Root(vmext + "VMWProviderVdc", pvdc);
            Lead(doc, new XAttribute("status", 1));
            doc.Add(Link("alternate", "application/vnd.vmware.admin.providervdc+xml", Url("/api/admin/providervdc/" + Inventory.Id(pvdc))),
                Description(pvdc),
                new XElement(v + "IsEnabled", "true"),
                new XElement(vmext + "DataStoreRefs", Inventory.Attr(pvdc, "datastores", "").Split(' ', StringSplitOptions.RemoveEmptyEntries)
                    .Select(ds => VimObjectRef(vmext + "VimObjectRef", vc, ds, "DATASTORE"))),
                new XElement(vmext + "ResourcePoolRefs", VimObjectRef(vmext + "VimObjectRef", vc, Inventory.Attr(pvdc, "resourcePool"), "RESOURCE_POOL")),
                Ref(vmext + "VimServer", vc));
            return doc;
        }

        XElement ProviderVdcDoc(XElement pvdc)
        {
            RequireSystem();
            var doc = Root(v + "ProviderVdc", pvdc, "application/vnd.vmware.admin.providervdc+xml", Url("/api/admin/providervdc/" + Inventory.Id(pvdc)));
            Lead(doc, new XAttribute("status", 1));
            // IsEnabled is always true for a provider VDC here, while vCloud Director reports its
            // actual enabled state.
            doc.Add(Link("alternate", Inventory.TypeOf(pvdc), Href(pvdc)),
                Description(pvdc),
                new XElement(v + "IsEnabled", "true"),
                new XElement(v + "Vdcs", inv.All("Vdc").Where(d => Same(Inventory.Attr(d, "providerVdc"), Inventory.Name(pvdc)))
                    .Select(d => Ref(v + "Vdc", d, "application/vnd.vmware.admin.vdc+xml", Url("/api/admin/vdc/" + Inventory.Id(d))))));
            return doc;
        }

        // ---- entity resolver, query list, tasks -------------------------------------------

        /// <summary>GET /api/entity/urn:vcloud:KIND:ID: links to the object's documents.</summary>
        XElement EntityDoc(string urn)
        {
            string[] parts = urn.Split(':');
            if (parts.Length != 4 || !Same(parts[0], "urn") || !Same(parts[1], "vcloud"))
                throw ApiError.BadRequest("Bad request: \"" + urn + "\" is not an entity id");
            string kind = parts[2].ToLowerInvariant();
            XElement e = inv.ById(parts[3]);
            if (e == null && kind == "org")
                e = inv.OrgByName(parts[3]);
            if (e == null || Inventory.UrnKind(e.Name.LocalName).ToLowerInvariant() != kind || !CanSee(e))
                throw ApiError.Forbidden(urn);
            string id = Inventory.Id(e);
            var doc = new XElement(v + "Entity",
                new XAttribute("name", urn), new XAttribute("id", Inventory.UrnOf(e)),
                new XAttribute("href", Url("/api/entity/" + urn)), new XAttribute("type", "application/vnd.vmware.vcloud.entity+xml"),
                Link("alternate", Inventory.TypeOf(e), Href(e)));
            switch (e.Name.LocalName)
            {
                case "Org": doc.Add(Link("alternate", "application/vnd.vmware.admin.organization+xml", Url("/api/admin/org/" + id))); break;
                case "Vdc": doc.Add(Link("alternate", "application/vnd.vmware.admin.vdc+xml", Url("/api/admin/vdc/" + id))); break;
                case "Catalog": doc.Add(Link("alternate", "application/vnd.vmware.admin.catalog+xml", Url("/api/admin/catalog/" + id))); break;
                case "Network": doc.Add(Link("alternate", "application/vnd.vmware.vcloud.orgNetwork+xml", Url("/api/network/" + id))); break;
                case "ProviderVdc": doc.Add(Link("alternate", "application/vnd.vmware.admin.providervdc+xml", Url("/api/admin/providervdc/" + id))); break;
            }
            return doc;
        }

        XElement QueryListDoc()
        {
            var doc = new XElement(v + "QueryList",
                new XAttribute("href", Url("/api/query")),
                new XAttribute("type", "application/vnd.vmware.vcloud.query.queryList+xml"));
            foreach (var type in QueryTypes())
                foreach (string format in new[] { "references", "records", "idrecords" })
                    if (format != "references" || type.Value.Reference != null)
                        doc.Add(Link("down", format == "references" ? "application/vnd.vmware.vcloud.query.references+xml" : "application/vnd.vmware.vcloud.query.records+xml",
                            Url("/api/query?type=" + type.Key + "&format=" + format), type.Key));
            return doc;
        }

        XElement TaskDoc(TaskRecord task)
        {
            return new XElement(v + "Task",
                new XAttribute("cancelRequested", "false"),
                new XAttribute("endTime", task.End.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                new XAttribute("expiryTime", task.End.AddDays(30).ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                new XAttribute("operationName", task.Operation),
                new XAttribute("operation", task.Description),
                new XAttribute("serviceNamespace", "com.vmware.cloud"),
                new XAttribute("startTime", task.Start.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                new XAttribute("status", task.Status),
                new XAttribute("name", "task"),
                new XAttribute("id", "urn:vcloud:task:" + task.Id),
                new XAttribute("href", Url("/api/task/" + task.Id)),
                new XAttribute("type", "application/vnd.vmware.vcloud.task+xml"),
                new XElement(v + "Owner", new XAttribute("href", task.OwnerHref), new XAttribute("name", task.OwnerName), new XAttribute("type", task.OwnerType)),
                task.Status == "error"
                    ? new XElement(v + "Error", new XAttribute("minorErrorCode", task.MinorErrorCode), new XAttribute("message", task.ErrorMessage),
                        new XAttribute("majorErrorCode", task.ErrorCode))
                    : null,
                Ref(v + "User", task.User),
                Ref(v + "Organization", task.Org),
                new XElement(v + "Details", task.Status == "error" ? task.ErrorMessage : ""));
        }
    }
}
