// The stand-in server's REST API: one Api object per request, made with the inventory, the request
// and the base URL (https://HOST:PORT from the request), answers it from the inventory. This file
// has the request and reply shapes, login and the token check, and the routing table; the other
// Api.*.cs files have the documents, the query service and the actions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace vCloudServer
{
    sealed class ApiRequest
    {
        public string Method;
        public string Path;           // e.g. /api/vApp/vm-ID/networkConnectionSection/
        public string RawQuery;       // as sent, still percent-encoded, without '?'
        public string Body;
        public string Authorization;  // Authorization header
        public string Token;          // x-vcloud-authorization header
        public string BaseUrl;        // https://HOST:PORT
    }

    sealed class ApiResponse
    {
        public int Status = 200;
        public string ContentType;
        public string Body = "";
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
    }

    /// <summary>An error the server reports as an Error document with this HTTP status.</summary>
    sealed class ApiError : Exception
    {
        public readonly int Status;
        public readonly string MinorCode;

        public ApiError(int status, string minorCode, string message) : base(message)
        {
            Status = status;
            MinorCode = minorCode;
        }

        public static ApiError BadRequest(string message) => new ApiError(400, "BAD_REQUEST", message);
        public static ApiError NotFound(string message) => new ApiError(404, "RESOURCE_NOT_FOUND", message);
        public static ApiError Forbidden(string what) =>
            new ApiError(403, "ACCESS_TO_RESOURCE_IS_FORBIDDEN", "Either you need some or all of the following rights [Base] to perform operations [Read] for " + what + " or the target entity is invalid.");
    }

    partial class Api
    {
        /// <summary>
        /// Every reply is labelled with API version 31.0, and the Accept header is not read. vCloud
        /// Director instead answers in the API version the client asked for in that header.
        /// </summary>
        public const string ApiVersion = "31.0";

        readonly Inventory inv;
        readonly ApiRequest req;
        readonly string baseUrl;
        Session session;

        Api(Inventory inventory, ApiRequest request)
        {
            inv = inventory;
            req = request;
            baseUrl = request.BaseUrl;
        }

        /// <summary>Answers one request; the whole inventory is locked meanwhile.</summary>
        public static ApiResponse Handle(Inventory inventory, ApiRequest request)
        {
            lock (inventory)
            {
                var api = new Api(inventory, request);
                try
                {
                    return api.Route();
                }
                catch (ApiError e)
                {
                    return api.ErrorReply(e.Status, e.MinorCode, e.Message);
                }
                catch (XmlException e)
                {
                    return api.ErrorReply(400, "BAD_REQUEST", "Bad request: the XML body could not be read: " + e.Message);
                }
                catch (FormatException e)
                {
                    return api.ErrorReply(400, "BAD_REQUEST", "Bad request: " + e.Message);
                }
                catch (Exception e)
                {
                    return api.ErrorReply(500, "INTERNAL_SERVER_ERROR", "The stand-in server failed: " + e);
                }
            }
        }

        ApiResponse Route()
        {
            string path = req.Path.TrimEnd('/');
            string method = req.Method.ToUpperInvariant();

            if (method == "GET" && Same(path, "/api/versions"))
                return Reply(VersionsDoc());
            if (method == "POST" && Same(path, "/api/sessions"))
                return Login();

            if (req.Token == null || !inv.Sessions.TryGetValue(req.Token, out session))
                return ErrorReply(401, "UNAUTHORIZED", "This operation is denied.");

            if (!path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase))
                throw ApiError.NotFound("Resource not found: " + req.Path);
            string p = path.Substring("/api/".Length);

            switch (method)
            {
                case "GET": return Get(p);
                case "POST": return Post(p);
                case "PUT": return Put(p);
                case "DELETE": return Delete(p);
                default: throw new ApiError(405, "METHOD_NOT_ALLOWED", "Method " + req.Method + " is not allowed");
            }
        }

        // ---- routing ----------------------------------------------------------------------

        /// <summary>
        /// Matches a path against a pattern of '/'-separated segments; a '*' ends a segment and
        /// captures the rest of it: "vApp/vm-*/metadata" matches "vApp/vm-ID/metadata" with ID.
        /// </summary>
        static bool Match(string path, string pattern, out string[] captures)
        {
            captures = null;
            string[] parts = path.Split('/');
            string[] wanted = pattern.Split('/');
            if (parts.Length != wanted.Length)
                return false;
            var found = new List<string>();
            for (int i = 0; i < parts.Length; i++)
            {
                int star = wanted[i].IndexOf('*');
                if (star < 0)
                {
                    if (!Same(parts[i], wanted[i]))
                        return false;
                }
                else
                {
                    string prefix = wanted[i].Substring(0, star);
                    if (!parts[i].StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || parts[i].Length == prefix.Length)
                        return false;
                    found.Add(parts[i].Substring(prefix.Length));
                }
            }
            captures = found.ToArray();
            return true;
        }

        ApiResponse Get(string p)
        {
            string[] c;
            if (Same(p, "session")) return Reply(SessionDoc());
            if (Same(p, "org")) return Reply(OrgListDoc());
            if (Match(p, "org/*", out c)) return Reply(OrgDoc(Find(c[0], "Org")));
            if (Match(p, "org/*/catalog/*/controlAccess", out c)) return Reply(ControlAccessDoc(CatalogOfOrg(c[0], c[1])));
            if (Same(p, "admin")) return Reply(AdminVCloudDoc());
            if (Match(p, "admin/org/*", out c)) return Reply(AdminOrgDoc(Find(c[0], "Org")));
            if (Match(p, "vdc/*", out c)) return Reply(VdcDoc(Find(c[0], "Vdc"), false));
            if (Match(p, "admin/vdc/*", out c)) return Reply(VdcDoc(Find(c[0], "Vdc"), true));
            if (Match(p, "vdcStorageProfile/*", out c) || Match(p, "admin/vdcStorageProfile/*", out c))
                return Reply(StorageProfileDoc(Find(c[0], "StorageProfile")));

            if (Match(p, "vApp/vapp-*", out c)) return Reply(VAppDoc(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/*", out c)) return Reply(VAppPart(Find(c[0], "VApp"), c[1]));
            if (Match(p, "vApp/vm-*", out c)) return Reply(VmDoc(FindVm(c[0], false), true));
            if (Match(p, "vApp/vm-*/*", out c)) return Reply(VmPart(FindVm(c[0], false), c[1]));
            if (Match(p, "vApp/*/metadata/*", out c)) return Reply(MetadataValueDoc(FindMetadataOwner(c[0]), c[1]));
            if (Match(p, "vAppTemplate/vappTemplate-*", out c)) return Reply(VAppTemplateDoc(Find(c[0], "VAppTemplate")));
            if (Match(p, "vAppTemplate/vappTemplate-*/owner", out c)) return Reply(OwnerDoc(Find(c[0], "VAppTemplate")));
            if (Match(p, "vAppTemplate/vappTemplate-*/metadata", out c)) return Reply(MetadataDoc(Find(c[0], "VAppTemplate")));
            if (Match(p, "vAppTemplate/vm-*", out c)) return Reply(VmDoc(FindVm(c[0], true), true));
            if (Match(p, "vAppTemplate/vm-*/*", out c)) return Reply(VmPart(FindVm(c[0], true), c[1]));

            if (Match(p, "catalog/*", out c) || Match(p, "admin/catalog/*", out c)) return Reply(CatalogDoc(Find(c[0], "Catalog")));
            if (Match(p, "catalogItem/*", out c)) return Reply(CatalogItemDoc(Find(c[0], "CatalogItem")));
            if (Match(p, "admin/user/*", out c)) return Reply(UserDoc(Find(c[0], "User")));
            if (Match(p, "admin/group/*", out c)) return Reply(GroupDoc(Find(c[0], "Group")));
            if (Match(p, "admin/role/*", out c)) return Reply(RoleDoc(Find(c[0], "Role")));
            if (Match(p, "network/*", out c) || Match(p, "admin/network/*", out c)) return Reply(OrgNetworkDoc(FindNetwork(c[0])));

            if (Same(p, "admin/extension")) return Reply(ExtensionDoc());
            if (Same(p, "admin/extension/settings/ldapSettings")) return Reply(LdapSettingsDoc());
            if (Match(p, "admin/extension/vimServer/*", out c)) return Reply(VimServerDoc(Find(c[0], "VimServer")));
            if (Match(p, "admin/extension/vimServer/*/vmsList", out c)) return Reply(VmsListDoc(Find(c[0], "VimServer")));
            if (Match(p, "admin/extension/providervdc/*", out c)) return Reply(ExtensionProviderVdcDoc(Find(c[0], "ProviderVdc")));
            if (Match(p, "admin/providervdc/*", out c)) return Reply(ProviderVdcDoc(Find(c[0], "ProviderVdc")));

            if (Match(p, "entity/*", out c)) return Reply(EntityDoc(c[0]));
            if (Same(p, "query")) return Reply(Query());
            if (Match(p, "task/*", out c)) return Reply(TaskDoc(FindTask(c[0])));

            // A GET path not listed above gives 404 in this stub, while the vCloud Director API
            // serves many more resources.
            throw ApiError.NotFound("Resource not found: " + req.Path);
        }

        ApiResponse Post(string p)
        {
            string[] c;
            if (Match(p, "vdc/*/action/composeVApp", out c)) return Created(ComposeVApp(Find(c[0], "Vdc")));
            if (Match(p, "vApp/vapp-*/action/recomposeVApp", out c)) return Accepted(RecomposeVApp(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/action/deploy", out c)) return Accepted(DeployVApp(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/action/undeploy", out c)) return Accepted(UndeployVApp(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/power/action/powerOn", out c)) return Accepted(PowerOnVApp(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/action/controlAccess", out c)) return Reply(SetControlAccess(Find(c[0], "VApp")));
            if (Match(p, "vApp/vm-*/action/deploy", out c)) return Accepted(DeployVm(FindVm(c[0], false)));
            if (Match(p, "vApp/vm-*/action/undeploy", out c)) return Accepted(UndeployVm(FindVm(c[0], false)));
            if (Match(p, "vApp/vm-*/power/action/*", out c)) return Accepted(PowerVm(FindVm(c[0], false), c[1]));
            if (Match(p, "vApp/*/metadata", out c)) return Accepted(MergeMetadata(FindMetadataOwner(c[0])));
            if (Match(p, "org/*/catalog/*/action/controlAccess", out c)) return Reply(SetControlAccess(CatalogOfOrg(c[0], c[1])));
            if (Match(p, "admin/extension/vimServer/*/importVmAsVApp", out c)) return Created(ImportVmAsVApp(Find(c[0], "VimServer")));
            if (Match(p, "admin/extension/vimServer/*/importVmIntoExistingVApp", out c)) return Accepted(ImportVmIntoExistingVApp(Find(c[0], "VimServer")));
            if (Match(p, "admin/extension/vimServer/*/importVmAsVAppTemplate", out c)) return Created(ImportVmAsVAppTemplate(Find(c[0], "VimServer")));
            throw ApiError.NotFound("Resource not found: " + req.Path);
        }

        ApiResponse Put(string p)
        {
            string[] c;
            if (Match(p, "vApp/vapp-*/leaseSettingsSection", out c)) return Accepted(PutLease(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/networkConfigSection", out c)) return Accepted(PutNetworkConfig(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/startupSection", out c)) return Accepted(PutStartup(Find(c[0], "VApp")));
            if (Match(p, "vApp/vapp-*/owner", out c)) return Accepted(PutOwner(Find(c[0], "VApp")));
            if (Match(p, "vApp/vm-*/networkConnectionSection", out c)) return Accepted(PutNetworkConnection(FindVm(c[0], false)));
            if (Match(p, "vApp/vm-*/guestCustomizationSection", out c)) return Accepted(PutGuestCustomization(FindVm(c[0], false)));
            if (Match(p, "vApp/vm-*/operatingSystemSection", out c)) return Accepted(PutOperatingSystem(FindVm(c[0], false)));
            if (Match(p, "vApp/*/metadata/*", out c)) return Accepted(PutMetadataValue(FindMetadataOwner(c[0]), c[1]));
            throw ApiError.NotFound("Resource not found: " + req.Path);
        }

        ApiResponse Delete(string p)
        {
            string[] c;
            if (Same(p, "session"))
            {
                inv.Sessions.Remove(session.Token);
                return new ApiResponse { Status = 204 };
            }
            if (Match(p, "vApp/vm-*", out c)) return Accepted(DeleteVm(FindVm(c[0], false)));
            if (Match(p, "vApp/vapp-*", out c)) return Accepted(DeleteVApp(Find(c[0], "VApp")));
            if (Match(p, "vApp/*/metadata/*", out c)) return Accepted(DeleteMetadataValue(FindMetadataOwner(c[0]), c[1]));
            throw ApiError.NotFound("Resource not found: " + req.Path);
        }

        // ---- login ------------------------------------------------------------------------

        /// <summary>POST /api/sessions with Basic user@org:password; answers the Session and its token.</summary>
        ApiResponse Login()
        {
            string user = null, password = null;
            if (req.Authorization != null && req.Authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    string text = Encoding.UTF8.GetString(Convert.FromBase64String(req.Authorization.Substring(6).Trim()));
                    int colon = text.IndexOf(':');
                    if (colon > 0)
                    {
                        user = text.Substring(0, colon);
                        password = text.Substring(colon + 1);
                    }
                }
                catch (FormatException)
                {
                }
            }
            // The user name may hold an '@' itself (SAML names), so the org is after the last one.
            int at = user?.LastIndexOf('@') ?? -1;
            XElement org = at > 0 ? inv.OrgByName(user.Substring(at + 1)) : null;
            XElement account = org != null ? Inventory.User(org, user.Substring(0, at)) : null;
            if (account == null || Inventory.Attr(account, "password") == null || Inventory.Attr(account, "password") != password
                || !Inventory.Flag(account, "enabled", true))
                return ErrorReply(401, "UNAUTHORIZED", "Unable to authenticate the user; check the user name, organization and password.");

            session = new Session { Token = Guid.NewGuid().ToString("N"), User = account, Org = org };
            inv.Sessions[session.Token] = session;
            ApiResponse reply = Reply(SessionDoc());
            reply.Headers["x-vcloud-authorization"] = session.Token;
            return reply;
        }

        // ---- lookups with access checks ---------------------------------------------------

        /// <summary>
        /// The object of this kind and id, when the session may see it: the System org sees all,
        /// a tenant only its own org's objects. Otherwise 403, as the real server answers.
        /// </summary>
        XElement Find(string id, string kind)
        {
            XElement e = inv.ById(id, kind);
            if (e == null && kind == "Org")
                e = inv.OrgByName(id);
            if (e == null || !CanSee(e))
                throw ApiError.Forbidden("com.vmware.vcloud.entity." + Inventory.UrnKind(kind) + ":" + id);
            return e;
        }

        bool CanSee(XElement e)
        {
            if (session.IsSystem || e.Name.LocalName == "Role")
                return true;
            return Inventory.OrgOf(e) == session.Org;
        }

        /// <summary>An org network or a vApp network (both have hrefs under /api/admin/network/).</summary>
        XElement FindNetwork(string id)
        {
            XElement e = inv.ById(id, "Network") ?? inv.ById(id, "VAppNetwork");
            if (e == null || !CanSee(e))
                throw ApiError.Forbidden("com.vmware.vcloud.entity.network:" + id);
            return e;
        }

        XElement FindVm(string id, bool inTemplate)
        {
            XElement vm = Find(id, "Vm");
            if (Inventory.IsTemplateVm(vm) != inTemplate)
                throw ApiError.Forbidden("com.vmware.vcloud.entity.vm:" + id);
            return vm;
        }

        /// <summary>The vApp or VM named by a path segment such as vapp-ID or vm-ID.</summary>
        XElement FindMetadataOwner(string segment)
        {
            if (segment.StartsWith("vapp-", StringComparison.OrdinalIgnoreCase))
                return Find(segment.Substring(5), "VApp");
            if (segment.StartsWith("vm-", StringComparison.OrdinalIgnoreCase))
                return FindVm(segment.Substring(3), false);
            throw ApiError.NotFound("Resource not found: " + req.Path);
        }

        XElement CatalogOfOrg(string orgId, string catalogId)
        {
            XElement catalog = Find(catalogId, "Catalog");
            if (Inventory.OrgOf(catalog) != Find(orgId, "Org"))
                throw ApiError.Forbidden("com.vmware.vcloud.entity.catalog:" + catalogId);
            return catalog;
        }

        TaskRecord FindTask(string id)
        {
            if (!inv.Tasks.TryGetValue(id, out TaskRecord task) || !(session.IsSystem || task.Org == session.Org))
                throw ApiError.Forbidden("com.vmware.vcloud.entity.task:" + id);
            return task;
        }

        // ---- replies ----------------------------------------------------------------------

        ApiResponse Reply(XElement doc, int status = 200)
        {
            string type = (string)doc.Attribute("type");
            return new ApiResponse
            {
                Status = status,
                ContentType = (type ?? "application/*+xml") + ";version=" + ApiVersion,
                Body = Ns.Write(doc),
            };
        }

        ApiResponse Accepted(XElement task) => Reply(task, 202);
        ApiResponse Created(XElement doc) => Reply(doc, 201);

        ApiResponse ErrorReply(int status, string minorCode, string message)
        {
            var error = new XElement(Ns.V + "Error",
                new XAttribute("minorErrorCode", minorCode),
                new XAttribute("message", message),
                new XAttribute("majorErrorCode", status),
                new XAttribute("stackTrace", "com.vmware.vcloud.api.presentation.service." + minorCode));
            return new ApiResponse
            {
                Status = status,
                ContentType = "application/vnd.vmware.vcloud.error+xml;version=" + ApiVersion,
                Body = Ns.Write(error),
            };
        }

        /// <summary>The request body as XML, whose root must be this element (as the real server checks).</summary>
        XElement Body(XName expected)
        {
            if (string.IsNullOrWhiteSpace(req.Body))
                throw ApiError.BadRequest("Bad request: the request has no body; expected " + expected.LocalName);
            XElement body = XElement.Parse(req.Body);
            if (body.Name != expected)
                throw ApiError.BadRequest(string.Format("Bad request: unexpected element (uri:\"{0}\", local:\"{1}\"). Expected elements are <{{{2}}}{3}>",
                    body.Name.NamespaceName, body.Name.LocalName, expected.NamespaceName, expected.LocalName));
            return body;
        }

        static bool Same(string a, string b) => Inventory.Same(a, b);
    }
}
