/*
 * Tests the wrapper's backup calls against the shared seed server. Each call writes XML documents
 * for one VM into a new temporary folder and returns the VM's organization, VDC, vApp, NIC map and
 * owner through out parameters. Fetch then gets each document from the server over its own
 * logged-in HttpClient, and every saved file must match that answer character for character. A
 * failed lookup must return false and leave the folder empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using vCloudServer;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    /// <summary>
    /// Classes in the "seed" collection get the SeedServer in their constructor and run one after
    /// another rather than in parallel.
    /// </summary>
    [Collection("seed")]
    public class BackupTests
    {
        readonly StandInServer m_server;
        readonly vCloudWrapper m_wrapper;

        public BackupTests(SeedServer seed)
        {
            m_server = seed.Server;
            // Each test class logs in its own wrapper; the server and its inventory are shared.
            m_wrapper = StandIn.Login(m_server);
        }

        /// <summary>
        /// Only the file names are kept, sorted, so assertions can compare the folder's contents as
        /// a fixed array.
        /// </summary>
        static string[] Files(string folder) => Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        // What the server answers to a GET of the href at the root of a saved file; a ControlAccessParams
        // has none, so its URL is the vApp's "down" link of that type.
        string Fetch(string file)
        {
            // A saved ControlAccessParams has no href at its root. The URL is taken from the
            // sibling vCloudVApp.xml instead: the one rel="down" Link of the control-access type.
            // Single throws if there is none or more than one.
            string href = (string)XDocument.Load(file).Root.Attribute("href")
                ?? XDocument.Load(Path.Combine(Path.GetDirectoryName(file), "vCloudVApp.xml")).Root.Elements()
                    .Where(l => l.Name.LocalName == "Link" && (string)l.Attribute("rel") == "down")
                    .Single(l => (string)l.Attribute("type") == "application/vnd.vmware.vcloud.controlAccess+xml").Attribute("href").Value;
            using var http = new HttpClient();
            var login = new HttpRequestMessage(HttpMethod.Post, m_server.BaseUrl + "/api/sessions");
            // The login is HTTP Basic over "user@System:password". The token the server returns in
            // x-vcloud-authorization is then sent on every later request.
            login.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(StandIn.Admin + "@System:" + StandIn.AdminPassword)));
            // Login and fetch both ask for API version 31.0, so the server answers in the same
            // form the wrapper received.
            login.Headers.Accept.ParseAdd("application/*+xml;version=31.0");
            http.DefaultRequestHeaders.Add("x-vcloud-authorization", http.Send(login).Headers.GetValues("x-vcloud-authorization").First());
            http.DefaultRequestHeaders.Accept.ParseAdd("application/*+xml;version=31.0");
            // Blocks until the body is read, so it comes back as plain text for an exact string
            // comparison.
            return http.GetStringAsync(href).Result;
        }

        [Fact]
        public void VAppVmByMorefWritesItsSevenDocumentsAsTheServerSentThem()
        {
            string folder = Directory.CreateTempSubdirectory("backup-").FullName;

            Assert.True(m_wrapper.BackupVM(StandIn.VCenter, "web01", "vm-101", folder,
                out string org, out string vdc, out string vapp, out string nics, out string owner));

            // The NIC map lists "index=network" pairs joined by ';': web01's NIC 0 is on
            // t1-net-prod and NIC 1 on t1-net-dev.
            Assert.Equal(("Tenant1", "t1-vdc", "web-vapp", "0=t1-net-prod;1=t1-net-dev", "t1admin"), (org, vdc, vapp, nics, owner));
            Assert.Equal(new[] { "vCloudOrg.xml", "vCloudVApp.xml", "vCloudVAppControlAccess.xml", "vCloudVAppMetadata.xml",
                                 "vCloudVDC.xml", "vCloudVM.xml", "vCloudVMMetadata.xml" }, Files(folder));
            // This holds only if the wrapper writes each server answer unchanged, with no
            // reformatting or re-serializing.
            foreach (string file in Directory.GetFiles(folder))
                Assert.Equal(Fetch(file), File.ReadAllText(file));
        }

        [Fact]
        public void VmByIdAlsoGivesItsMoref()
        {
            string folder = Directory.CreateTempSubdirectory("backup-").FullName;

            Assert.True(m_wrapper.BackupVMWithVMRef("498bdd61-2223-459a-bb18-13295812291a", folder,
                out string org, out string vdc, out string vapp, out string nics, out string owner, out string moref));

            Assert.Equal(("Tenant1", "t1-vdc", "db-vapp", "0=t1-net-prod", "jdoe", "vm-103"), (org, vdc, vapp, nics, owner, moref));
            // Looking the VM up by id gives the same seven documents as looking it up by moref.
            Assert.Equal(7, Files(folder).Length);
        }

        [Fact]
        public void TemplateVmWritesTheTemplateAndTheCatalogOfItsCatalogItem()
        {
            string folder = Directory.CreateTempSubdirectory("backup-").FullName;

            Assert.True(m_wrapper.BackupVM(StandIn.VCenter, "centos7-base", "vm-105", folder,
                out string org, out string vdc, out string vapp, out string nics, out string owner));

            Assert.Equal(("Tenant1", "t1-vdc", "centos7-tmpl", "0=t1-net-prod", "t1admin"), (org, vdc, vapp, nics, owner));
            // A template VM writes the catalog and the two template documents, but no
            // control-access or metadata files.
            Assert.Equal(new[] { "vCloudCatalog.xml", "vCloudOrg.xml", "vCloudVAppTemplate.xml", "vCloudVDC.xml", "vCloudVMTemplate.xml" }, Files(folder));
            Assert.Equal("t1-catalog", (string)XDocument.Load(Path.Combine(folder, "vCloudCatalog.xml")).Root.Attribute("name"));
            foreach (string file in Directory.GetFiles(folder))
                Assert.Equal(Fetch(file), File.ReadAllText(file));
        }

        [Fact]
        public void UnknownMorefOrIdGivesFalseAndWritesNothing()
        {
            string folder = Directory.CreateTempSubdirectory("backup-").FullName;

            Assert.False(m_wrapper.BackupVM(StandIn.VCenter, "web01", "vm-999", folder, out _, out _, out _, out _, out _));
            Assert.False(m_wrapper.BackupVMWithVMRef("00000000-0000-0000-0000-000000000000", folder, out _, out _, out _, out _, out _, out _));
            // Neither failing call may leave a partial file behind.
            Assert.Empty(Files(folder));
        }
    }
}
