// The actions of the stand-in server (POST, PUT and DELETE): each checks the request and the
// inventory the way the real server does, changes the inventory and answers with a finished Task
// (status success, or status error with an Error when the work itself failed), or refuses the
// request with an Error document and its HTTP status.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace vCloudServer
{
    partial class Api
    {
        static readonly string[] AccessLevels = { "ReadOnly", "Change", "FullControl" };

        // ---- tasks ------------------------------------------------------------------------

        TaskRecord NewTask(XElement owner, string operation, string description)
        {
            var task = new TaskRecord
            {
                Id = Inventory.NewId(),
                Operation = operation,
                Description = description,
                OwnerHref = Href(owner),
                OwnerName = Inventory.Name(owner),
                OwnerType = Inventory.TypeOf(owner),
                User = session.User,
                Org = Inventory.OrgOf(owner) ?? session.Org,
                Start = DateTime.UtcNow,
                End = DateTime.UtcNow,
            };
            inv.Tasks[task.Id] = task;
            return task;
        }

        /// <summary>A task that has finished its work.</summary>
        XElement Done(XElement owner, string operation, string description)
        {
            TaskRecord task = NewTask(owner, operation, description);
            // The task is stored already finished, with Start and End both set to the moment it
            // was made; the real vCloud server usually answers with a queued or running task,
            // which the client polls until it ends.
            task.Status = "success";
            return TaskDoc(task);
        }

        /// <summary>A task whose work failed: status error with the Error the real server puts in it.</summary>
        XElement Failed(XElement owner, string operation, string description, string minorCode, string message)
        {
            TaskRecord task = NewTask(owner, operation, description);
            task.Status = "error";
            task.ErrorCode = 400;
            task.MinorErrorCode = minorCode;
            task.ErrorMessage = message;
            return TaskDoc(task);
        }

        static string Describe(XElement e) => Inventory.Name(e) + "(" + Inventory.Id(e) + ")";

        // ---- reading request bodies -------------------------------------------------------

        XElement OptionalBody(XName expected) => string.IsNullOrWhiteSpace(req.Body) ? null : Body(expected);

        /// <summary>A child element by its local name (the root's name and namespace are checked by Body).</summary>
        static XElement ChildElement(XElement parent, string localName) =>
            parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);

        static IEnumerable<XElement> ChildElements(XElement parent, string localName) =>
            parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == localName);

        /// <summary>The trimmed text of a child element; null when it is absent or empty.</summary>
        static string ChildText(XElement parent, string localName)
        {
            string text = ChildElement(parent, localName)?.Value.Trim();
            return string.IsNullOrEmpty(text) ? null : text;
        }

        static bool Bool(string text, bool fallback) => text == null ? fallback : bool.Parse(text.Trim());

        /// <summary>The object an href names (its UUID at the end), of this kind and visible to the session.</summary>
        XElement Resolve(string href, string kind, string what)
        {
            Match m = Regex.Match(href ?? "", "([0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})/?$");
            XElement e = m.Success ? inv.ById(m.Groups[1].Value, kind) : null;
            if (e == null || !CanSee(e))
                throw ApiError.BadRequest("Bad request: the " + what + " \"" + href + "\" does not exist or is not accessible");
            return e;
        }

        /// <summary>A storage profile given by reference, which must be one of the VDC's.</summary>
        XElement ResolveStorageProfile(XElement vdc, XElement reference)
        {
            if (reference == null || (string)reference.Attribute("href") == null)
                return null;
            XElement profile = Resolve((string)reference.Attribute("href"), "StorageProfile", "storage profile");
            if (Inventory.VdcOf(profile) != vdc)
                throw ApiError.BadRequest("Bad request: storage profile \"" + Inventory.Name(profile) + "\" is not available in VDC \"" + Inventory.Name(vdc) + "\"");
            return profile;
        }

        static XElement DefaultProfile(XElement vdc) =>
            vdc.Elements("StorageProfile").FirstOrDefault(p => Inventory.Flag(p, "default")) ?? vdc.Elements("StorageProfile").FirstOrDefault();

        // ---- power and deployment ---------------------------------------------------------

        XElement DeployVm(XElement vm)
        {
            XElement body = OptionalBody(v + "DeployVAppParams");
            bool powerOn = Bool((string)body?.Attribute("powerOn"), true);
            if (Inventory.Flag(vm, "deployed") && (!powerOn || Inventory.Int(vm, "status") == 4))
                throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + Inventory.Name(vm) + "\" is already deployed.");
            Deploy(vm, powerOn);
            return Done(vm, "vappDeploy", "Starting Virtual Machine " + Describe(vm));
        }

        void Deploy(XElement vm, bool powerOn)
        {
            vm.SetAttributeValue("deployed", "true");
            if (powerOn)
                vm.SetAttributeValue("status", 4);
            XElement vapp = vm.Parent;
            int lease = Inventory.Int(vapp, "deploymentLeaseSeconds");
            vapp.SetAttributeValue("deploymentLeaseExpiration", lease > 0 ? DateTime.UtcNow.AddSeconds(lease).ToString("yyyy-MM-ddTHH:mm:ss.fffZ") : null);
        }

        XElement UndeployVm(XElement vm)
        {
            XElement body = OptionalBody(v + "UndeployVAppParams");
            string action = ChildText(body, "UndeployPowerAction") ?? "powerOff";
            if (!Inventory.Flag(vm, "deployed"))
                throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + Inventory.Name(vm) + "\" is not deployed.");
            Undeploy(vm, action);
            return Done(vm, "vappUndeployPowerOff", "Stopping Virtual Machine " + Describe(vm));
        }

        static void Undeploy(XElement vm, string action)
        {
            vm.SetAttributeValue("deployed", "false");
            vm.SetAttributeValue("status", action == "suspend" ? 3 : 8);
        }

        XElement PowerVm(XElement vm, string action)
        {
            string name = Inventory.Name(vm);
            bool on = Inventory.Int(vm, "status") == 4;
            switch (action)
            {
                case "powerOn":
                    if (on)
                        throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + name + "\" is not powered off.");
                    Deploy(vm, true);
                    return Done(vm, "vappPowerOn", "Starting Virtual Machine " + Describe(vm));
                case "powerOff":
                case "shutdown":
                case "suspend":
                case "reboot":
                case "reset":
                    if (!on)
                        throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + name + "\" is not powered on.");
                    if (action != "reboot" && action != "reset")
                        vm.SetAttributeValue("status", action == "suspend" ? 3 : 8);
                    return Done(vm, "vapp" + char.ToUpperInvariant(action[0]) + action.Substring(1), "Virtual Machine " + Describe(vm) + " " + action);
                default:
                    throw ApiError.NotFound("Resource not found: " + req.Path);
            }
        }

        XElement DeployVApp(XElement vapp)
        {
            XElement body = OptionalBody(v + "DeployVAppParams");
            bool powerOn = Bool((string)body?.Attribute("powerOn"), true);
            var vms = vapp.Elements("Vm").Where(vm => !Inventory.Flag(vm, "deployed") || (powerOn && Inventory.Int(vm, "status") != 4)).ToList();
            if (vms.Count == 0)
                throw ApiError.BadRequest("The requested operation could not be executed since vApp \"" + Inventory.Name(vapp) + "\" is already deployed.");
            foreach (XElement vm in vms)
                Deploy(vm, powerOn);
            return Done(vapp, "vappDeploy", "Starting Virtual Application " + Describe(vapp));
        }

        XElement UndeployVApp(XElement vapp)
        {
            XElement body = OptionalBody(v + "UndeployVAppParams");
            string action = ChildText(body, "UndeployPowerAction") ?? "powerOff";
            var vms = vapp.Elements("Vm").Where(vm => Inventory.Flag(vm, "deployed")).ToList();
            if (vms.Count == 0)
                throw ApiError.BadRequest("The requested operation could not be executed since vApp \"" + Inventory.Name(vapp) + "\" is not deployed.");
            foreach (XElement vm in vms)
                Undeploy(vm, action);
            return Done(vapp, "vappUndeployPowerOff", "Stopping Virtual Application " + Describe(vapp));
        }

        XElement PowerOnVApp(XElement vapp)
        {
            var vms = vapp.Elements("Vm").Where(vm => Inventory.Int(vm, "status") != 4).ToList();
            if (vms.Count == 0)
                throw ApiError.BadRequest("The requested operation could not be executed since vApp \"" + Inventory.Name(vapp) + "\" is not powered off.");
            foreach (XElement vm in vms)
                Deploy(vm, true);
            return Done(vapp, "vappPowerOn", "Starting Virtual Application " + Describe(vapp));
        }

        // ---- removal ----------------------------------------------------------------------

        XElement DeleteVm(XElement vm)
        {
            if (Inventory.Flag(vm, "deployed"))
                throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + Inventory.Name(vm) + "\" is deployed. Undeploy it first.");
            XElement task = Done(vm, "vappDeleteVm", "Deleting Virtual Machine " + Describe(vm));
            vm.Remove();
            return task;
        }

        XElement DeleteVApp(XElement vapp)
        {
            if (Inventory.VAppDeployed(vapp))
                throw ApiError.BadRequest("The requested operation could not be executed since vApp \"" + Inventory.Name(vapp) + "\" is deployed. Undeploy it first.");
            XElement task = Done(vapp, "vdcDeleteVapp", "Deleting Virtual Application " + Describe(vapp));
            vapp.Remove();
            return task;
        }

        // ---- making vApps and VMs ---------------------------------------------------------

        /// <summary>A new vApp (or template) owned by the session's user.</summary>
        XElement NewVApp(string kind, XElement vdc, string name, string description)
        {
            XElement sibling = vdc.Elements(kind).FirstOrDefault(e => Same(Inventory.Name(e), name));
            if (sibling != null)
                throw new ApiError(400, "DUPLICATE_NAME", "The VCD entity " + name + " already exists.");
            var vapp = new XElement(kind,
                new XAttribute("id", Inventory.NewId()),
                new XAttribute("name", name),
                new XAttribute("owner", Inventory.Name(session.User)),
                session.Org == Inventory.OrgOf(vdc) ? null : new XAttribute("ownerOrg", Inventory.Name(session.Org)),
                new XAttribute("description", description ?? ""),
                new XAttribute("created", Inventory.Now()),
                new XAttribute("deploymentLeaseSeconds", 0),
                new XAttribute("storageLeaseSeconds", 0));
            vdc.Add(vapp);
            return vapp;
        }

        /// <summary>The next free moref for a VM that the vCenter creates (a copy).</summary>
        string NewMoref()
        {
            int max = inv.Root.Descendants().Select(e => Inventory.Attr(e, "moref"))
                .Where(m => m != null && m.StartsWith("vm-"))
                .Select(m => int.TryParse(m.Substring(3), out int n) ? n : 0)
                .DefaultIfEmpty(0).Max();
            return "vm-" + (max + 1);
        }

        string NewMac()
        {
            var used = new HashSet<string>(inv.Root.Descendants("Nic").Select(n => Inventory.Attr(n, "mac")), StringComparer.OrdinalIgnoreCase);
            string mac;
            do
                mac = string.Format("00:50:56:{0:x2}:{1:x2}:{2:x2}", Random.Shared.Next(256), Random.Shared.Next(256), Random.Shared.Next(256));
            while (used.Contains(mac));
            return mac;
        }

        /// <summary>A vCloud VM made from a vCenter VM that vCloud did not manage (the import actions).</summary>
        XElement NewVmFromVcenter(XElement vcVm, string name, bool move, XElement vdc, XElement profile, string description,
                                  string computerName, string scopedLocalId)
        {
            bool on = Inventory.Flag(vcVm, "poweredOn");
            var vm = new XElement("Vm",
                new XAttribute("id", Inventory.NewId()),
                new XAttribute("name", name),
                new XAttribute("moref", move ? Inventory.Attr(vcVm, "moref") : NewMoref()),
                new XAttribute("status", on ? 4 : 8),
                new XAttribute("deployed", on ? "true" : "false"),
                new XAttribute("description", description ?? ""),
                new XAttribute("guestOs", Inventory.Attr(vcVm, "guestOs", "Other (64-bit)")),
                new XAttribute("osType", Inventory.Attr(vcVm, "osType", "otherGuest64")),
                new XAttribute("cpus", Inventory.Attr(vcVm, "cpus", "1")),
                new XAttribute("memoryMB", Inventory.Attr(vcVm, "memoryMB", "1024")),
                new XAttribute("hardwareVersion", Inventory.Attr(vcVm, "hardwareVersion", "14")),
                new XAttribute("host", Inventory.Attr(vcVm, "host", "")),
                new XAttribute("datastore", Inventory.Attr(vcVm, "datastore", "")),
                new XAttribute("storageProfile", Inventory.Name(profile ?? DefaultProfile(vdc))),
                new XAttribute("computerName", computerName ?? ComputerNameFrom(name)),
                new XAttribute("scopedLocalId", scopedLocalId ?? name + "-" + Inventory.NewId().Substring(0, 4)),
                new XAttribute("created", Inventory.Now()),
                vcVm.Elements("Nic").Select(n => new XElement("Nic",
                    new XAttribute("index", Inventory.Attr(n, "index")),
                    new XAttribute("network", "none"),
                    new XAttribute("mac", move ? Inventory.Attr(n, "mac") : NewMac()),
                    new XAttribute("mode", "NONE"),
                    new XAttribute("connected", "false"))));
            if (move)
                vcVm.Remove();
            return vm;
        }

        /// <summary>A valid guest computer name from a VM name: letters, digits and '-', at most 15.</summary>
        static string ComputerNameFrom(string name)
        {
            string cleaned = Regex.Replace(name ?? "vm", "[^A-Za-z0-9-]", "-").Trim('-');
            if (cleaned.Length == 0)
                cleaned = "vm";
            return cleaned.Length > 15 ? cleaned.Substring(0, 15) : cleaned;
        }

        /// <summary>
        /// The unmanaged vCenter VM to import by moref, or the reason it cannot be imported: unknown
        /// to the vCenter, already a vCloud VM, or the VDC is backed by another vCenter.
        /// </summary>
        string FindImportable(XElement vc, XElement vdc, string moref, out XElement vcVm)
        {
            vcVm = vc.Elements("VcenterVm").FirstOrDefault(x => Same(Inventory.Attr(x, "moref"), moref));
            if (inv.VimServerOfVdc(vdc) != vc)
                return "VDC \"" + Inventory.Name(vdc) + "\" is not backed by vCenter \"" + Inventory.Name(vc) + "\".";
            if (vcVm != null)
                return null;
            if (inv.VmByMoref(vc, moref) != null)
                return "The VM with moref " + moref + " in vCenter \"" + Inventory.Name(vc) + "\" is already managed by vCloud Director.";
            return "The VM with moref " + moref + " could not be found in vCenter \"" + Inventory.Name(vc) + "\".";
        }

        XElement ComposeVApp(XElement vdc)
        {
            XElement body = Body(v + "ComposeVAppParams");
            string name = (string)body.Attribute("name") ?? throw ApiError.BadRequest("Bad request: the vApp name is missing");
            XElement vapp = NewVApp("VApp", vdc, name, ChildText(body, "Description"));
            XElement networks = ChildElement(ChildElement(body, "InstantiationParams"), "NetworkConfigSection");
            if (networks != null)
                SetVAppNetworks(vapp, networks);
            foreach (XElement item in ChildElements(body, "SourcedItem"))
            {
                string error = AddSourcedItem(vapp, item);
                if (error != null)
                {
                    vapp.Remove();
                    throw ApiError.BadRequest(error);
                }
            }
            return VAppDoc(vapp);
        }

        XElement RecomposeVApp(XElement vapp)
        {
            XElement body = Body(v + "RecomposeVAppParams");
            string description = "Updating Virtual Application " + Describe(vapp);
            foreach (XElement item in ChildElements(body, "DeleteItem"))
            {
                XElement vm = Resolve((string)item.Attribute("href"), "Vm", "VM");
                if (vm.Parent != vapp)
                    throw ApiError.BadRequest("Bad request: VM \"" + Inventory.Name(vm) + "\" is not in vApp \"" + Inventory.Name(vapp) + "\"");
                if (Inventory.Flag(vm, "deployed"))
                    return Failed(vapp, "vappRecompose", description, "BAD_REQUEST", "The requested operation could not be executed since VM \"" + Inventory.Name(vm) + "\" is deployed.");
                vm.Remove();
            }
            foreach (XElement item in ChildElements(body, "SourcedItem"))
            {
                string error = AddSourcedItem(vapp, item);
                if (error != null)
                    return Failed(vapp, "vappRecompose", description, "BAD_REQUEST", error);
            }
            return Done(vapp, "vappRecompose", description);
        }

        /// <summary>
        /// Adds a SourcedItem's VM to a vApp: moved when sourceDelete is true (same VM and moref, in
        /// its new vApp), otherwise copied (new VM and moref). Returns the reason when it cannot.
        /// </summary>
        string AddSourcedItem(XElement vapp, XElement item)
        {
            XElement source = ChildElement(item, "Source");
            XElement vm = Resolve((string)source?.Attribute("href"), "Vm", "source VM");
            XElement vdc = Inventory.VdcOf(vapp);
            string name = (string)source.Attribute("name") ?? Inventory.Name(vm);
            if (vapp.Elements("Vm").Any(x => x != vm && Same(Inventory.Name(x), name)))
                return "A VM with the name \"" + name + "\" already exists in vApp \"" + Inventory.Name(vapp) + "\".";
            if (inv.VimServerOfVm(vm) != inv.VimServerOfVdc(vdc))
                return "VM \"" + Inventory.Name(vm) + "\" is in another vCenter than VDC \"" + Inventory.Name(vdc) + "\".";
            XElement profile = ResolveStorageProfile(vdc, ChildElement(item, "StorageProfile"))
                ?? Inventory.StorageProfile(vdc, Inventory.Attr(vm, "storageProfile")) ?? DefaultProfile(vdc);
            bool move = Bool((string)item.Attribute("sourceDelete"), false) && !Inventory.IsTemplateVm(vm);
            if (move)
            {
                if (vm.Parent == vapp && Same(Inventory.Name(vm), name))
                    return null;
                vm.Remove();
            }
            else
            {
                vm = new XElement(vm);
                vm.SetAttributeValue("id", Inventory.NewId());
                vm.SetAttributeValue("moref", NewMoref());
                vm.SetAttributeValue("status", 8);
                vm.SetAttributeValue("deployed", "false");
                vm.SetAttributeValue("scopedLocalId", name + "-" + Inventory.NewId().Substring(0, 4));
                vm.SetAttributeValue("created", Inventory.Now());
                vm.SetAttributeValue("startOrder", null);
                foreach (XElement nic in vm.Elements("Nic"))
                    nic.SetAttributeValue("mac", NewMac());
            }
            vm.SetAttributeValue("name", name);
            vm.SetAttributeValue("storageProfile", Inventory.Name(profile));
            vapp.Add(vm);
            return null;
        }

        XElement ImportVmAsVApp(XElement vc)
        {
            RequireSystem();
            XElement body = Body(vmext + "ImportVmAsVAppParams");
            string name = (string)body.Attribute("name") ?? throw ApiError.BadRequest("Bad request: the vApp name is missing");
            XElement vdc = Resolve((string)ChildElement(body, "Vdc")?.Attribute("href"), "Vdc", "VDC");
            string moref = ChildText(body, "VmMoRef") ?? throw ApiError.BadRequest("Bad request: VmMoRef is missing");
            string problem = FindImportable(vc, vdc, moref, out XElement vcVm);
            if (problem != null)
                throw ApiError.BadRequest(problem);
            XElement profile = ResolveStorageProfile(vdc, ChildElement(body, "VdcStorageProfile"));
            XElement vapp = NewVApp("VApp", vdc, name, ChildText(body, "Description"));
            vapp.Add(NewVmFromVcenter(vcVm, ChildText(body, "VmName") ?? Inventory.Name(vcVm), Bool((string)body.Attribute("sourceMove"), false),
                vdc, profile, ChildText(body, "Description"), ChildText(body, "ComputerName"), ChildText(body, "VAppScopedLocalId")));
            return VAppDoc(vapp);
        }

        XElement ImportVmIntoExistingVApp(XElement vc)
        {
            RequireSystem();
            XElement body = Body(vmext + "ImportVmIntoExistingVAppParams");
            XElement vapp = Resolve((string)ChildElement(body, "VApp")?.Attribute("href"), "VApp", "vApp");
            XElement vdc = Inventory.VdcOf(vapp);
            string moref = ChildText(body, "VmMoRef") ?? throw ApiError.BadRequest("Bad request: VmMoRef is missing");
            XElement profile = ResolveStorageProfile(vdc, ChildElement(body, "VdcStorageProfile"));
            string description = "Importing Virtual Machine " + moref + " into Virtual Application " + Describe(vapp);
            string problem = FindImportable(vc, vdc, moref, out XElement vcVm);
            if (problem != null)
                return Failed(vapp, "vdcImportVmIntoExistingVApp", description, "BAD_REQUEST", problem);
            string name = ChildText(body, "VmName") ?? Inventory.Name(vcVm);
            if (vapp.Elements("Vm").Any(x => Same(Inventory.Name(x), name)))
                return Failed(vapp, "vdcImportVmIntoExistingVApp", description, "DUPLICATE_NAME",
                    "A VM with the name \"" + name + "\" already exists in vApp \"" + Inventory.Name(vapp) + "\".");
            vapp.Add(NewVmFromVcenter(vcVm, name, Bool((string)body.Attribute("sourceMove"), false), vdc, profile,
                ChildText(body, "VmDescription") ?? ChildText(body, "Description"), ChildText(body, "ComputerName"), ChildText(body, "VAppScopedLocalId")));
            return Done(vapp, "vdcImportVmIntoExistingVApp", description);
        }

        XElement ImportVmAsVAppTemplate(XElement vc)
        {
            RequireSystem();
            XElement body = Body(vmext + "ImportVmAsVAppTemplateParams");
            string name = (string)body.Attribute("name") ?? throw ApiError.BadRequest("Bad request: the vApp template name is missing");
            XElement vdc = Resolve((string)ChildElement(body, "Vdc")?.Attribute("href"), "Vdc", "VDC");
            string moref = ChildText(body, "VmMoRef") ?? throw ApiError.BadRequest("Bad request: VmMoRef is missing");
            XElement catalog = ChildElement(body, "Catalog") == null ? null : Resolve((string)ChildElement(body, "Catalog").Attribute("href"), "Catalog", "catalog");
            if (catalog != null && Inventory.OrgOf(catalog) != Inventory.OrgOf(vdc))
                throw ApiError.BadRequest("Bad request: catalog \"" + Inventory.Name(catalog) + "\" is not in the org of VDC \"" + Inventory.Name(vdc) + "\"");
            if (catalog != null && Inventory.Child(catalog, "CatalogItem", name) != null)
                throw new ApiError(400, "DUPLICATE_NAME", "The VCD entity " + name + " already exists.");
            string problem = FindImportable(vc, vdc, moref, out XElement vcVm);
            if (problem != null)
                throw ApiError.BadRequest(problem);
            XElement profile = ResolveStorageProfile(vdc, ChildElement(body, "VdcStorageProfile"));
            XElement template = NewVApp("VAppTemplate", vdc, name, ChildText(body, "Description"));
            XElement vm = NewVmFromVcenter(vcVm, ChildText(body, "VmName") ?? Inventory.Name(vcVm), Bool((string)body.Attribute("sourceMove"), false),
                vdc, profile, ChildText(body, "Description"), ChildText(body, "ComputerName"), ChildText(body, "VAppScopedLocalId"));
            vm.SetAttributeValue("status", 8);
            vm.SetAttributeValue("deployed", "false");
            template.Add(vm);
            if (catalog != null)
            {
                template.SetAttributeValue("catalog", Inventory.Name(catalog));
                catalog.Add(new XElement("CatalogItem", new XAttribute("id", Inventory.NewId()), new XAttribute("name", name),
                    new XAttribute("template", Inventory.Id(template))));
            }
            return VAppTemplateDoc(template);
        }

        // ---- sections of a vApp -----------------------------------------------------------

        XElement PutLease(XElement vapp)
        {
            XElement body = Body(v + "LeaseSettingsSection");
            int deployment = LeaseSeconds(ChildText(body, "DeploymentLeaseInSeconds"), Inventory.Int(vapp, "deploymentLeaseSeconds"));
            int storage = LeaseSeconds(ChildText(body, "StorageLeaseInSeconds"), Inventory.Int(vapp, "storageLeaseSeconds"));
            vapp.SetAttributeValue("deploymentLeaseSeconds", deployment);
            vapp.SetAttributeValue("storageLeaseSeconds", storage);
            vapp.SetAttributeValue("deploymentLeaseExpiration",
                deployment > 0 && Inventory.VAppDeployed(vapp) ? DateTime.UtcNow.AddSeconds(deployment).ToString("yyyy-MM-ddTHH:mm:ss.fffZ") : null);
            vapp.SetAttributeValue("storageLeaseExpiration",
                storage > 0 ? DateTime.UtcNow.AddSeconds(storage).ToString("yyyy-MM-ddTHH:mm:ss.fffZ") : null);
            return Done(vapp, "vappUpdateVApp", "Updating Virtual Application " + Describe(vapp));
        }

        static int LeaseSeconds(string text, int fallback)
        {
            if (text == null)
                return fallback;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int seconds) || seconds < 0)
                throw ApiError.BadRequest("Bad request: a lease of \"" + text + "\" seconds is not valid");
            return seconds;
        }

        XElement PutNetworkConfig(XElement vapp)
        {
            XElement body = Body(v + "NetworkConfigSection");
            SetVAppNetworks(vapp, body);
            return Done(vapp, "vappUpdateVApp", "Updating Virtual Application " + Describe(vapp));
        }

        /// <summary>Replaces a vApp's networks by those of a NetworkConfigSection.</summary>
        void SetVAppNetworks(XElement vapp, XElement section)
        {
            XElement org = Inventory.OrgOf(vapp);
            var networks = new List<XElement>();
            foreach (XElement config in ChildElements(section, "NetworkConfig"))
            {
                string name = (string)config.Attribute("networkName") ?? throw ApiError.BadRequest("Bad request: a NetworkConfig has no networkName");
                XElement configuration = ChildElement(config, "Configuration");
                XElement parentRef = ChildElement(configuration, "ParentNetwork");
                XElement parent = null;
                if (parentRef != null)
                {
                    string href = (string)parentRef.Attribute("href");
                    parent = href != null ? Resolve(href, "Network", "parent network") : Inventory.Network(org, (string)parentRef.Attribute("name"));
                    if (parent == null || Inventory.OrgOf(parent) != org)
                        throw ApiError.BadRequest("Bad request: the parent network of vApp network \"" + name + "\" is not a network of org \"" + Inventory.Name(org) + "\"");
                }
                XElement existing = vapp.Elements("VAppNetwork").FirstOrDefault(n => Same(Inventory.Name(n), name));
                var net = new XElement("VAppNetwork",
                    new XAttribute("id", Inventory.Id(existing) ?? Inventory.NewId()),
                    new XAttribute("name", name),
                    parent == null ? null : new XAttribute("parent", Inventory.Name(parent)),
                    new XAttribute("fenceMode", ChildText(configuration, "FenceMode") ?? (parent == null ? "isolated" : "bridged")),
                    ChildText(config, "Description") == null ? null : new XAttribute("description", ChildText(config, "Description")));
                XElement scope = ChildElement(ChildElement(configuration, "IpScopes"), "IpScope");
                if (scope != null && (parent == null || !Bool(ChildText(scope, "IsInherited"), false)))
                {
                    net.SetAttributeValue("gateway", ChildText(scope, "Gateway"));
                    net.SetAttributeValue("netmask", ChildText(scope, "Netmask"));
                    net.SetAttributeValue("dns1", ChildText(scope, "Dns1"));
                    net.SetAttributeValue("dns2", ChildText(scope, "Dns2"));
                    net.SetAttributeValue("dnsSuffix", ChildText(scope, "DnsSuffix"));
                    XElement range = ChildElement(ChildElement(scope, "IpRanges"), "IpRange");
                    if (range != null)
                        net.SetAttributeValue("ipRange", ChildText(range, "StartAddress") + "-" + ChildText(range, "EndAddress"));
                }
                networks.Add(net);
            }
            foreach (XElement nic in vapp.Elements("Vm").Elements("Nic"))
            {
                string used = Inventory.Attr(nic, "network", "none");
                if (used != "none" && !networks.Any(n => Same(Inventory.Name(n), used)))
                    throw ApiError.BadRequest("Bad request: vApp network \"" + used + "\" is in use by VM \"" + Inventory.Name(nic.Parent) + "\" and cannot be removed");
            }
            vapp.Elements("VAppNetwork").Remove();
            vapp.AddFirst(networks);
        }

        XElement PutStartup(XElement vapp)
        {
            XElement body = Body(ovf + "StartupSection");
            foreach (XElement item in body.Elements(ovf + "Item"))
            {
                string id = (string)item.Attribute(ovf + "id") ?? throw ApiError.BadRequest("Bad request: an Item of the StartupSection has no ovf:id");
                XElement vm = Inventory.Child(vapp, "Vm", id)
                    ?? throw ApiError.BadRequest("Bad request: the StartupSection names \"" + id + "\", which is not a VM of vApp \"" + Inventory.Name(vapp) + "\"");
                vm.SetAttributeValue("startOrder", (int?)item.Attribute(ovf + "order") ?? 0);
                vm.SetAttributeValue("startAction", (string)item.Attribute(ovf + "startAction") ?? "powerOn");
                vm.SetAttributeValue("startDelay", (int?)item.Attribute(ovf + "startDelay") ?? 0);
                vm.SetAttributeValue("stopAction", (string)item.Attribute(ovf + "stopAction") ?? "powerOff");
                vm.SetAttributeValue("stopDelay", (int?)item.Attribute(ovf + "stopDelay") ?? 0);
            }
            return Done(vapp, "vappUpdateVApp", "Updating Virtual Application " + Describe(vapp));
        }

        XElement PutOwner(XElement vapp)
        {
            XElement body = Body(v + "Owner");
            XElement user = Resolve((string)ChildElement(body, "User")?.Attribute("href"), "User", "user");
            if (Inventory.OrgOf(user) != Inventory.OrgOf(vapp))
                throw ApiError.BadRequest("Bad request: user \"" + Inventory.Name(user) + "\" is not a member of org \"" + Inventory.Name(Inventory.OrgOf(vapp)) + "\"");
            vapp.SetAttributeValue("owner", Inventory.Name(user));
            vapp.SetAttributeValue("ownerOrg", null);
            return Done(vapp, "vappUpdateVApp", "Changing the owner of Virtual Application " + Describe(vapp));
        }

        // ---- sections of a VM -------------------------------------------------------------

        XElement PutNetworkConnection(XElement vm)
        {
            XElement body = Body(v + "NetworkConnectionSection");
            XElement vapp = vm.Parent;
            var nics = new List<XElement>();
            foreach (XElement connection in ChildElements(body, "NetworkConnection"))
            {
                string network = (string)connection.Attribute("network") ?? "none";
                string indexText = ChildText(connection, "NetworkConnectionIndex") ?? throw ApiError.BadRequest("Bad request: a NetworkConnection has no NetworkConnectionIndex");
                int index = int.Parse(indexText, CultureInfo.InvariantCulture);
                if (nics.Any(n => Inventory.Int(n, "index") == index))
                    throw ApiError.BadRequest("Bad request: NIC " + index + " is given twice");
                if (!Same(network, "none") && !vapp.Elements("VAppNetwork").Any(n => Same(Inventory.Name(n), network)))
                    throw ApiError.BadRequest("Bad request: NIC " + index + " of VM \"" + Inventory.Name(vm) + "\" refers to network \"" + network
                        + "\", which is not a network of vApp \"" + Inventory.Name(vapp) + "\"");
                string mode = ChildText(connection, "IpAddressAllocationMode") ?? "POOL";
                string ip = ChildText(connection, "IpAddress");
                if (mode == "MANUAL" && ip == null)
                    throw ApiError.BadRequest("Bad request: NIC " + index + " has the MANUAL IP mode but no IpAddress");
                if (mode == "POOL" && !Same(network, "none"))
                {
                    // A pool address comes from the network's pool: the one asked for when it is in
                    // the pool, else the first free one.
                    XElement vappNetwork = vapp.Elements("VAppNetwork").First(n => Same(Inventory.Name(n), network));
                    if (ip == null || !InPool(vappNetwork, ip))
                        ip = FreeAddress(vappNetwork);
                }
                if (mode == "DHCP" || mode == "NONE")
                    ip = null;
                XElement old = vm.Elements("Nic").FirstOrDefault(n => Inventory.Int(n, "index") == index);
                nics.Add(new XElement("Nic",
                    new XAttribute("index", index),
                    new XAttribute("network", network),
                    ip == null ? null : new XAttribute("ip", ip),
                    new XAttribute("mac", ChildText(connection, "MACAddress") ?? Inventory.Attr(old, "mac") ?? NewMac()),
                    new XAttribute("mode", mode),
                    new XAttribute("connected", Bool(ChildText(connection, "IsConnected"), true) && !Same(network, "none") ? "true" : "false")));
            }
            string primary = ChildText(body, "PrimaryNetworkConnectionIndex");
            vm.Elements("Nic").Remove();
            vm.Add(nics);
            vm.SetAttributeValue("primaryNic", nics.Any(n => Inventory.Attr(n, "index") == primary) ? primary : null);
            return Done(vm, "vappUpdateVm", "Updating Virtual Machine " + Describe(vm));
        }

        static bool InPool(XElement vappNetwork, string ip)
        {
            string range = Inventory.Attr(NetworkSettings(vappNetwork), "ipRange");
            if (range == null || !IPAddress.TryParse(ip, out IPAddress address))
                return false;
            uint Number(IPAddress a) => (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(a.GetAddressBytes(), 0));
            uint value = Number(address);
            return value >= Number(IPAddress.Parse(range.Split('-')[0])) && value <= Number(IPAddress.Parse(range.Split('-')[1]));
        }

        /// <summary>The first address of the network's pool that no NIC uses.</summary>
        string FreeAddress(XElement vappNetwork)
        {
            string range = Inventory.Attr(NetworkSettings(vappNetwork), "ipRange");
            if (range == null)
                return null;
            var used = new HashSet<string>(inv.Root.Descendants("Nic").Select(n => Inventory.Attr(n, "ip")).Where(ip => ip != null));
            byte[] start = IPAddress.Parse(range.Split('-')[0]).GetAddressBytes(), end = IPAddress.Parse(range.Split('-')[1]).GetAddressBytes();
            for (int last = start[3]; last <= end[3]; last++)
            {
                string ip = new IPAddress(new[] { start[0], start[1], start[2], (byte)last }).ToString();
                if (!used.Contains(ip))
                    return ip;
            }
            return null;
        }

        XElement PutGuestCustomization(XElement vm)
        {
            XElement body = Body(v + "GuestCustomizationSection");
            string computerName = ChildText(body, "ComputerName");
            if (computerName != null && !Regex.IsMatch(computerName, "^(?![0-9]+$)[A-Za-z0-9-]{1,63}$"))
                throw ApiError.BadRequest("Bad request: \"" + computerName + "\" is not a valid computer name");
            vm.SetAttributeValue("customizationEnabled", Bool(ChildText(body, "Enabled"), false) ? "true" : "false");
            vm.SetAttributeValue("changeSid", Bool(ChildText(body, "ChangeSid"), false) ? "true" : "false");
            vm.SetAttributeValue("adminPasswordEnabled", Bool(ChildText(body, "AdminPasswordEnabled"), true) ? "true" : "false");
            if (computerName != null)
                vm.SetAttributeValue("computerName", computerName);
            return Done(vm, "vappUpdateVm", "Updating Virtual Machine " + Describe(vm));
        }

        XElement PutOperatingSystem(XElement vm)
        {
            XElement body = Body(ovf + "OperatingSystemSection");
            string osType = (string)body.Attribute(vmw + "osType") ?? throw ApiError.BadRequest("Bad request: the OperatingSystemSection has no vmw:osType");
            if (Inventory.Int(vm, "status") == 4)
                throw ApiError.BadRequest("The requested operation could not be executed since VM \"" + Inventory.Name(vm) + "\" is powered on. Power it off to change its guest operating system.");
            vm.SetAttributeValue("osType", osType);
            string description = (string)body.Element(ovf + "Description");
            if (!string.IsNullOrWhiteSpace(description))
                vm.SetAttributeValue("guestOs", description.Trim());
            return Done(vm, "vappUpdateVm", "Updating Virtual Machine " + Describe(vm));
        }

        // ---- metadata and access ----------------------------------------------------------

        XElement MergeMetadata(XElement entity)
        {
            XElement body = Body(v + "Metadata");
            foreach (XElement entry in ChildElements(body, "MetadataEntry"))
                SetMetadata(entity, ChildText(entry, "Key") ?? throw ApiError.BadRequest("Bad request: a MetadataEntry has no Key"), entry);
            return Done(entity, "metadataUpdate", "Updating metadata of " + Describe(entity));
        }

        XElement PutMetadataValue(XElement entity, string key)
        {
            SetMetadata(entity, key, Body(v + "MetadataValue"));
            return Done(entity, "metadataUpdate", "Updating metadata of " + Describe(entity));
        }

        /// <summary>Sets one entry from a MetadataEntry or MetadataValue: its Domain and its TypedValue (or old Value).</summary>
        void SetMetadata(XElement entity, string key, XElement source)
        {
            XElement domainElement = ChildElement(source, "Domain");
            string domain = domainElement?.Value.Trim() is string d && d.Length > 0 ? d.ToUpperInvariant() : "GENERAL";
            if (domain != "GENERAL" && domain != "SYSTEM")
                throw ApiError.BadRequest("Bad request: unknown metadata domain \"" + domain + "\"");
            if (domain == "SYSTEM" && !session.IsSystem)
                throw ApiError.Forbidden("metadata in the SYSTEM domain");
            XElement typed = ChildElement(source, "TypedValue");
            string value = typed != null ? ChildText(typed, "Value") : ChildText(source, "Value");
            if (value == null)
                throw ApiError.BadRequest("Bad request: metadata entry \"" + key + "\" has no value");
            string type = ((string)typed?.Attribute(xsi + "type") ?? "MetadataStringValue").Split(':').Last();
            entity.Elements("Metadata").Where(m => Inventory.Attr(m, "key") == key).Remove();
            entity.Add(new XElement("Metadata",
                new XAttribute("key", key),
                new XAttribute("value", value),
                type == "MetadataStringValue" ? null : new XAttribute("type", type),
                domain == "GENERAL" ? null : new XAttribute("domain", domain),
                domain == "GENERAL" || domainElement?.Attribute("visibility") == null ? null : new XAttribute("visibility", (string)domainElement.Attribute("visibility"))));
        }

        XElement DeleteMetadataValue(XElement entity, string key)
        {
            XElement entry = entity.Elements("Metadata").FirstOrDefault(m => Inventory.Attr(m, "key") == key)
                ?? throw ApiError.Forbidden("metadata entry " + key);
            entry.Remove();
            return Done(entity, "metadataDelete", "Deleting metadata of " + Describe(entity));
        }

        /// <summary>POST action/controlAccess of a vApp or catalog: replaces who may use it.</summary>
        XElement SetControlAccess(XElement entity)
        {
            XElement body = Body(v + "ControlAccessParams");
            XElement org = Inventory.OrgOf(entity);
            bool everyone = Bool(ChildText(body, "IsSharedToEveryone") ?? throw ApiError.BadRequest("Bad request: IsSharedToEveryone is missing"), false);
            string everyoneLevel = ChildText(body, "EveryoneAccessLevel");
            if (everyone && !AccessLevels.Contains(everyoneLevel))
                throw ApiError.BadRequest("Bad request: \"" + everyoneLevel + "\" is not an access level");
            var access = new List<XElement>();
            foreach (XElement setting in ChildElements(ChildElement(body, "AccessSettings"), "AccessSetting"))
            {
                string href = (string)ChildElement(setting, "Subject")?.Attribute("href");
                XElement subject = href == null ? null : (Regex.IsMatch(href, "/admin/group/") ? Resolve(href, "Group", "group") : Resolve(href, "User", "user"));
                if (subject == null || Inventory.OrgOf(subject) != org)
                    throw ApiError.BadRequest("Bad request: the subject \"" + href + "\" is not a member of org \"" + Inventory.Name(org) + "\"");
                string level = ChildText(setting, "AccessLevel");
                if (!AccessLevels.Contains(level))
                    throw ApiError.BadRequest("Bad request: \"" + level + "\" is not an access level");
                access.Add(new XElement("Access", new XAttribute("subject", Inventory.Name(subject)), new XAttribute("level", level)));
            }
            entity.Elements("Access").Remove();
            entity.Add(access);
            entity.SetAttributeValue("sharedToEveryone", everyone ? "true" : null);
            entity.SetAttributeValue("everyoneAccess", everyone ? everyoneLevel : null);
            return ControlAccessDoc(entity);
        }
    }
}
