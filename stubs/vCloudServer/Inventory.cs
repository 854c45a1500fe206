// The stand-in server's in-memory inventory: the seed file's XML tree (see seed.xml), read and
// changed in place, plus the login sessions and the tasks the actions made. Callers hold the
// Inventory's lock while they use it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace vCloudServer
{
    sealed class Session
    {
        public string Token;
        public XElement User;
        public XElement Org;
        public bool IsSystem => string.Equals(Inventory.Name(Org), "System", StringComparison.OrdinalIgnoreCase);
    }

    sealed class TaskRecord
    {
        public string Id;
        public string Operation;       // e.g. "vappDeploy"
        public string Description;     // e.g. "Starting Virtual Machine web01(...)"
        public string Status;          // success or error
        public string OwnerHref, OwnerName, OwnerType;   // the object the task worked on
        public XElement User, Org;
        public DateTime Start, End;
        public int ErrorCode;
        public string ErrorMessage, MinorErrorCode;
    }

    sealed class Inventory
    {
        public readonly XElement Root;
        public readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public readonly Dictionary<string, TaskRecord> Tasks = new Dictionary<string, TaskRecord>();

        Inventory(XElement root)
        {
            Root = root;
        }

        public static Inventory Load(string seedPath)
        {
            var inventory = new Inventory(XDocument.Load(seedPath).Root);
            // vApp networks have ids like every other object, though the seed need not give them.
            // (made from the vApp's id and the network's name, so they are the same on every start).
            foreach (XElement net in inventory.All("VAppNetwork").Where(n => Id(n) == null))
            {
                byte[] hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Id(net.Parent) + "/" + Name(net)));
                net.SetAttributeValue("id", new Guid(hash).ToString());
            }
            return inventory;
        }

        // ---- attributes -------------------------------------------------------------------

        public static string Attr(XElement e, string name, string fallback = null)
        {
            return (string)e?.Attribute(name) ?? fallback;
        }

        public static string Name(XElement e) => Attr(e, "name");
        public static string Id(XElement e) => Attr(e, "id");
        public static bool Flag(XElement e, string name, bool fallback = false) => bool.Parse(Attr(e, name, fallback ? "true" : "false"));
        public static int Int(XElement e, string name, int fallback = 0) => int.Parse(Attr(e, name, fallback.ToString()), CultureInfo.InvariantCulture);
        public static long Long(XElement e, string name) => long.Parse(Attr(e, name, "0"), CultureInfo.InvariantCulture);

        public static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        // ---- lookups ----------------------------------------------------------------------

        public IEnumerable<XElement> Orgs => Root.Elements("Org");
        public IEnumerable<XElement> Roles => Root.Element("Roles").Elements("Role");
        public IEnumerable<XElement> VimServers => Root.Elements("VimServer");
        public IEnumerable<XElement> All(string kind) => Root.Descendants(kind);

        /// <summary>The object with this id (a UUID), whatever its kind; null when there is none.</summary>
        public XElement ById(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            return Root.Descendants().FirstOrDefault(e => Same(Id(e), id));
        }

        public XElement ById(string id, string kind)
        {
            XElement e = ById(id);
            return e != null && e.Name.LocalName == kind ? e : null;
        }

        public XElement OrgByName(string name) => Orgs.FirstOrDefault(o => Same(Name(o), name));
        public XElement Role(string name) => Roles.FirstOrDefault(r => Same(Name(r), name));
        public XElement VimServer(string name) => VimServers.FirstOrDefault(v => Same(Name(v), name));
        public XElement ProviderVdc(string name) => Root.Elements("ProviderVdc").FirstOrDefault(p => Same(Name(p), name));

        public static XElement OrgOf(XElement e) => e.AncestorsAndSelf("Org").FirstOrDefault();
        public static XElement VdcOf(XElement e) => e.AncestorsAndSelf("Vdc").FirstOrDefault();

        public static XElement Child(XElement parent, string kind, string name) =>
            parent?.Elements(kind).FirstOrDefault(e => Same(Name(e), name));

        public static XElement User(XElement org, string name) => Child(org, "User", name);
        public static XElement Group(XElement org, string name) => Child(org, "Group", name);
        public static XElement Network(XElement org, string name) => Child(org, "Network", name);
        public static XElement StorageProfile(XElement vdc, string name) => Child(vdc, "StorageProfile", name);

        /// <summary>A user or group of the org, by name (access settings name either).</summary>
        public static XElement Subject(XElement org, string name) => User(org, name) ?? Group(org, name);

        public static bool IsTemplateVm(XElement vm) => vm.Parent.Name.LocalName == "VAppTemplate";

        /// <summary>The vCenter that backs a VDC, through its provider VDC.</summary>
        public XElement VimServerOfVdc(XElement vdc)
        {
            return VimServer(Attr(ProviderVdc(Attr(vdc, "providerVdc")), "vimServer"));
        }

        /// <summary>The vCenter that holds a VM (the one behind its VDC).</summary>
        public XElement VimServerOfVm(XElement vm) => VimServerOfVdc(VdcOf(vm));

        /// <summary>A vCloud VM (in a vApp or a template) by its moref in a vCenter.</summary>
        public XElement VmByMoref(XElement vimServer, string moref)
        {
            return All("Vm").FirstOrDefault(vm => Same(Attr(vm, "moref"), moref) && VimServerOfVm(vm) == vimServer);
        }

        // ---- hrefs, ids and media types ---------------------------------------------------

        /// <summary>The object's path under the API root, e.g. /api/vApp/vm-ID.</summary>
        public static string PathOf(XElement e)
        {
            string id = Id(e);
            switch (e.Name.LocalName)
            {
                case "Org": return "/api/org/" + id;
                case "Vdc": return "/api/vdc/" + id;
                case "VApp": return "/api/vApp/vapp-" + id;
                case "Vm": return IsTemplateVm(e) ? "/api/vAppTemplate/vm-" + id : "/api/vApp/vm-" + id;
                case "VAppTemplate": return "/api/vAppTemplate/vappTemplate-" + id;
                case "Catalog": return "/api/catalog/" + id;
                case "CatalogItem": return "/api/catalogItem/" + id;
                case "User": return "/api/admin/user/" + id;
                case "Group": return "/api/admin/group/" + id;
                case "Role": return "/api/admin/role/" + id;
                case "Network": return "/api/admin/network/" + id;
                case "StorageProfile": return "/api/vdcStorageProfile/" + id;
                case "VimServer": return "/api/admin/extension/vimServer/" + id;
                case "ProviderVdc": return "/api/admin/extension/providervdc/" + id;
                default: throw new ArgumentException("no href for " + e.Name);
            }
        }

        /// <summary>The media type of the object's document.</summary>
        public static string TypeOf(XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "Org": return "application/vnd.vmware.vcloud.org+xml";
                case "Vdc": return "application/vnd.vmware.vcloud.vdc+xml";
                case "VApp": return "application/vnd.vmware.vcloud.vApp+xml";
                case "Vm": return IsTemplateVm(e) ? "application/vnd.vmware.vcloud.vAppTemplate+xml" : "application/vnd.vmware.vcloud.vm+xml";
                case "VAppTemplate": return "application/vnd.vmware.vcloud.vAppTemplate+xml";
                case "Catalog": return "application/vnd.vmware.vcloud.catalog+xml";
                case "CatalogItem": return "application/vnd.vmware.vcloud.catalogItem+xml";
                case "User": return "application/vnd.vmware.admin.user+xml";
                case "Group": return "application/vnd.vmware.admin.group+xml";
                case "Role": return "application/vnd.vmware.admin.role+xml";
                case "Network": return "application/vnd.vmware.admin.network+xml";
                case "StorageProfile": return "application/vnd.vmware.vcloud.vdcStorageProfile+xml";
                case "VimServer": return "application/vnd.vmware.admin.vmwvirtualcenter+xml";
                case "ProviderVdc": return "application/vnd.vmware.admin.vmwprovidervdc+xml";
                default: throw new ArgumentException("no type for " + e.Name);
            }
        }

        /// <summary>The kind word of the object's URN id (urn:vcloud:KIND:UUID).</summary>
        public static string UrnKind(string elementName)
        {
            switch (elementName)
            {
                case "VApp": return "vapp";
                case "VAppTemplate": return "vapptemplate";
                case "CatalogItem": return "catalogitem";
                case "StorageProfile": return "vdcstorageProfile";
                case "VimServer": return "vimserver";
                case "ProviderVdc": return "providervdc";
                default: return elementName.ToLowerInvariant();
            }
        }

        public static string UrnOf(XElement e) => "urn:vcloud:" + UrnKind(e.Name.LocalName) + ":" + Id(e);

        // ---- state ------------------------------------------------------------------------

        /// <summary>The API's status code of a vApp, from its VMs: 4 all on, 8 all off, 10 mixed, 1 empty.</summary>
        public static int VAppStatus(XElement vapp)
        {
            var vms = vapp.Elements("Vm").ToList();
            if (vms.Count == 0)
                return 1;
            if (vms.All(vm => Int(vm, "status") == 4))
                return 4;
            if (vms.All(vm => Int(vm, "status") == 8))
                return 8;
            return vms.Any(vm => Int(vm, "status") == 4) ? 10 : 8;
        }

        public static bool VAppDeployed(XElement vapp) => vapp.Elements("Vm").Any(vm => Flag(vm, "deployed"));

        /// <summary>A vApp or template whose storage lease ran out.</summary>
        public static bool IsExpired(XElement vapp)
        {
            string expiration = Attr(vapp, "storageLeaseExpiration");
            return expiration != null && DateTime.Parse(expiration, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) < DateTime.UtcNow;
        }

        public static string StatusName(int status)
        {
            switch (status)
            {
                case -1: return "FAILED_CREATION";
                case 0: return "UNRESOLVED";
                case 1: return "RESOLVED";
                case 3: return "SUSPENDED";
                case 4: return "POWERED_ON";
                case 5: return "WAITING_FOR_INPUT";
                case 6: return "UNKNOWN";
                case 7: return "UNRECOGNIZED";
                case 8: return "POWERED_OFF";
                case 9: return "INCONSISTENT_STATE";
                case 10: return "MIXED";
                // Code 2 and codes above 10 come back as UNKNOWN here, although vCloud Director
                // defines them and names 2 DEPLOYED; only the codes listed in this switch get
                // their own names.
                default: return "UNKNOWN";
            }
        }

        public static string NewId() => Guid.NewGuid().ToString();

        public static string Now() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
    }
}
