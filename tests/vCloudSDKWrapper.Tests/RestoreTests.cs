/*
 * Exercises RestoreVM by taking a backup from the shared seed server, starting a fresh
 * StandInServer whose seed is edited to the later state, restoring, and mostly backing the
 * restored VM up again to inspect the XML files BackupVM writes. The helpers match elements and
 * attributes by local name, so namespace prefixes in those files do not affect the checks. The
 * cases cover in-place and out-of-place restore, a backup without guest customization, moving a VM
 * into another org's vApp, a VM name carrying a vCenter GUID suffix, templates, restore with no
 * backup folder, and the error text on failure.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using vCloudServer;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    // The backups come from a server with the seed inventory; each restore goes to a server of its
    // own whose seed copy is the same vCloud at a later time (the same ids): the VM gone from vCloud,
    // its disks restored by the agent as a VM of the vCenter, settings changed since. The result is
    // read back through the wrapper, mostly by backing the restored VM up again.
    public class RestoreTests : IClassFixture<SeedServer>
    {
        /// <summary>
        /// Appended after a space to a VM name in one test; the restore must still find the VM
        /// under its plain name.
        /// </summary>
        const string VCenterGuidSuffix = "(12345678-1234-1234-1234-123456789abc)";
        /// <summary>
        /// Wrapper logged in to the shared seed server; it takes the backups and is also the one
        /// that fails in the last test.
        /// </summary>
        readonly vCloudWrapper m_seedWrapper;

        public RestoreTests(SeedServer seed) => m_seedWrapper = StandIn.Login(seed.Server);

        /// <summary>
        /// Backs the VM up into a new temp directory and returns that path; all five out values are
        /// dropped here, while later tests read org, vApp name, NIC map and owner from the first,
        /// third, fourth and fifth.
        /// </summary>
        static string Backup(vCloudWrapper wrapper, string vmName, string moref)
        {
            string folder = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, vmName, moref, folder, out _, out _, out _, out _, out _));
            return folder;
        }

        static XElement Load(string folder, string file) => XDocument.Load(Path.Combine(folder, file)).Root;

        /// <summary>
        /// Texts of all descendants with this local name in document order, so comparing with an
        /// array also checks order.
        /// </summary>
        static string[] Values(XElement root, string name) =>
            root.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToArray();

        /// <summary>
        /// The name attribute of each matching element, null for an element without one.
        /// </summary>
        static string[] Names(XElement root, string element) =>
            root.Descendants().Where(e => e.Name.LocalName == element).Select(e => (string)e.Attribute("name")).ToArray();

        // An attribute by its local name (the server writes ovf: and vmw: ones).
        static string Attr(XElement root, string element, string attribute) =>
            root.Descendants().First(e => e.Name.LocalName == element).Attributes().Single(a => a.Name.LocalName == attribute).Value;

        /// <summary>
        /// The one seed element of that kind whose name or moref equals the value; Single throws on
        /// none or several, so a mistaken seed edit fails at once.
        /// </summary>
        static XElement Seeded(XDocument seed, string element, string name) =>
            seed.Descendants(element).Single(e => (string)e.Attribute("name") == name || (string)e.Attribute("moref") == name);

        [Fact]
        public void InPlaceImportsTheVmIntoItsVAppAndPutsItsSettingsBack()
        {
            string backup = Backup(m_seedWrapper, "web01", "vm-101");
            using StandInServer server = StandIn.StartCopy(seed =>
            {
                // Builds the later state: web01 gone from vCloud, its vApp without access entries
                // or metadata, with another owner and lease, and vm-201 with another guest OS, all
                // of which the restore must put back.
                Seeded(seed, "Vm", "web01").Remove();
                XElement vapp = Seeded(seed, "VApp", "web-vapp");
                vapp.Elements("Access").Remove();
                vapp.Elements("Metadata").Remove();
                vapp.SetAttributeValue("owner", "jdoe");
                vapp.SetAttributeValue("storageLeaseSeconds", 2592000);
                Seeded(seed, "VcenterVm", "vm-201").SetAttributeValue("osType", "otherGuest64");
            });
            vCloudWrapper wrapper = StandIn.Login(server);

            // In-place restore, with empty org, VDC, vApp and NIC map so that they come from the
            // backup, and t1admin passed as the owner.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "web01", "vm-201", backup, true, "", "", "", "", "t1admin", true,
                out string newMoref, true, ""));

            // The moref handed back is that of the vCenter VM the disks were restored to.
            Assert.Equal("vm-201", newMoref);
            string after = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, "web01", "vm-201", after, out _, out _, out string vapp, out string nics, out string owner));
            // The NIC map is index=network pairs joined by ';', so both saved NICs are on their
            // saved networks again.
            Assert.Equal(("web-vapp", "0=t1-net-prod;1=t1-net-dev", "t1admin"), (vapp, nics, owner));
            XElement vm = Load(after, "vCloudVM.xml");
            // In place, the saved MAC addresses and vApp-scoped id are kept.
            Assert.Equal(new[] { "00:50:56:01:00:11", "00:50:56:01:00:12" }, Values(vm, "MACAddress"));
            Assert.Equal("web01-2f9a", Values(vm, "VAppScopedLocalId").Single());
            Assert.Equal(new[] { "true" }, Values(vm, "ChangeSid"));                  // guest customization put back
            // The OS type reverts from the otherGuest64 set in the seed to the backed-up one.
            Assert.Equal("windows9Server64Guest", Attr(vm, "OperatingSystemSection", "osType"));
            Assert.Equal(new[] { "role", "backupPolicy" }, Values(Load(after, "vCloudVMMetadata.xml"), "Key"));
            XElement vappXml = Load(after, "vCloudVApp.xml");
            Assert.Equal("web01", Attr(vappXml, "Item", "id"));                  // first in the startup order again
            Assert.Equal("0", Attr(vappXml, "Item", "order"));
            // The lease reads 0 again, not the 2592000 seconds set in the seed.
            Assert.Equal(new[] { "0" }, Values(vappXml, "StorageLeaseInSeconds"));
            Assert.Equal(new[] { "env", "costCenter" }, Values(Load(after, "vCloudVAppMetadata.xml"), "Key"));
            // The access subjects removed in the seed are back, in saved order.
            Assert.Equal(new[] { "jdoe", "t1-operators", "asmith@idp.example.test" }, Names(Load(after, "vCloudVAppControlAccess.xml"), "Subject"));
        }

        [Fact]
        public void OutOfPlaceCreatesTheVAppWithTheSavedSettingsAndMapsTheNics()
        {
            string backup = Backup(m_seedWrapper, "web01", "vm-101");
            using StandInServer server = StandIn.StartCopy(seed => Seeded(seed, "VcenterVm", "vm-201").SetAttributeValue("name", "web01-copy"));
            vCloudWrapper wrapper = StandIn.Login(server);

            // Out of place into a new vApp in Tenant1's t1-vdc; the map sends NIC 0 to t1-net-dev
            // and leaves NIC 1 without a network.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "web01-copy", "vm-201", backup, false, "Tenant1", "t1-vdc", "web-vapp-2",
                "0=t1-net-dev;1=", "jdoe", false, out string newMoref, true, "f4e5bade-15a2-4805-bf8e-52318c4ce443"));

            Assert.Equal("vm-201", newMoref);
            string after = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, "web01-copy", "vm-201", after, out _, out _, out string vapp, out string nics, out string owner));
            // Only NIC 0 is reported, since NIC 1 was mapped to nothing.
            Assert.Equal(("web-vapp-2", "0=t1-net-dev", "jdoe"), (vapp, nics, owner));
            XElement vm = Load(after, "vCloudVM.xml");
            Assert.Equal(new[] { "00:50:56:8a:20:01" }, Values(vm, "MACAddress"));       // the vCenter's, not the saved one
            // A new vApp means a newly assigned scoped id rather than the saved one.
            Assert.NotEqual("web01-2f9a", Values(vm, "VAppScopedLocalId").Single());
            // The guest's computer name still comes from the backup, although the VM is now named
            // web01-copy.
            Assert.Equal(new[] { "web01" }, Values(vm, "ComputerName"));
            Assert.Equal(new[] { "Silver" }, Names(vm, "StorageProfile"));
            // The new vApp gets both saved vApp networks even though only one NIC is connected.
            Assert.Equal(new[] { "t1-net-prod", "t1-net-dev" }, Load(after, "vCloudVApp.xml").Descendants()
                .Where(e => e.Name.LocalName == "NetworkConfig").Select(n => (string)n.Attribute("networkName")));
            Assert.Equal(new[] { "env", "costCenter" }, Values(Load(after, "vCloudVAppMetadata.xml"), "Key"));
            Assert.Equal(new[] { "jdoe", "t1-operators", "asmith@idp.example.test" }, Names(Load(after, "vCloudVAppControlAccess.xml"), "Subject"));
        }

        [Fact]
        public void ABackupWithoutGuestCustomizationIsStillImported()
        {
            string backup = Backup(m_seedWrapper, "web01", "vm-101");
            string file = Path.Combine(backup, "vCloudVM.xml"), xml = File.ReadAllText(file);
            // Cuts the whole GuestCustomizationSection out of the saved VM XML by position; end is
            // moved past the closing tag so that the tag goes too.
            int start = xml.IndexOf("<GuestCustomizationSection"), end = xml.IndexOf("</GuestCustomizationSection>") + "</GuestCustomizationSection>".Length;
            File.WriteAllText(file, xml.Remove(start, end - start));
            using StandInServer server = StandIn.StartCopy(seed => Seeded(seed, "VcenterVm", "vm-201").SetAttributeValue("name", "web01-copy"));
            vCloudWrapper wrapper = StandIn.Login(server);

            // The import must still succeed with no guest customization in the backup.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "web01-copy", "vm-201", backup, false, "Tenant1", "t1-vdc", "web-vapp-2",
                "", "", false, out string newMoref, true, ""));
            Assert.Equal("vm-201", newMoref);
        }

        [Fact]
        public void VmThatVCloudManagesIsMovedByRecomposeIntoAnotherOrgsVApp()
        {
            string backup = Backup(m_seedWrapper, "web02", "vm-102");
            using StandInServer server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            // Nothing was removed from the seed, so web02 still sits in Tenant1's web-vapp and the
            // restore moves it into Tenant2's app-vapp instead of importing it.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "web02", "vm-102", backup, false, "Tenant2", "t2-vdc", "app-vapp",
                "0=t2-net", "", false, out string newMoref, true, "aa6d5a82-1c88-45da-85d3-3d74b91a5bad"));

            Assert.Equal("vm-102", newMoref);
            // After the move web02 is no longer in its old vApp.
            Assert.False(wrapper.FindVMByNameFromVapp("web02", "web-vapp", "t1-vdc"));
            string after = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, "web02", "vm-102", after, out string org, out _, out string vapp, out string nics, out _));
            Assert.Equal(("Tenant2", "app-vapp", "0=t2-net"), (org, vapp, nics));
        }

        [Fact]
        public void VmNameWithTheVCenterGuidSuffixFindsTheVmStillInItsVApp()
        {
            string backup = Backup(m_seedWrapper, "web02", "vm-102");
            using StandInServer server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            // Even with the suffix on its name, the restore finds web02 still in web-vapp and
            // keeps its moref.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "web02 " + VCenterGuidSuffix, "vm-102", backup, true, "", "", "", "", "", false,
                out string newMoref, true, ""));

            Assert.Equal("vm-102", newMoref);
            Assert.True(wrapper.FindVMByNameFromVapp("web02", "web-vapp", "t1-vdc"));
        }

        [Fact]
        public void TemplateIsImportedAsANewTemplateIntoItsCatalogButNotIntoAnExistingOne()
        {
            string backup = Backup(m_seedWrapper, "centos7-base", "vm-105");
            using StandInServer server = StandIn.StartCopy(seed =>
            {
                // Removing both the template and its catalog item leaves the restore to create
                // them again.
                Seeded(seed, "VAppTemplate", "centos7-tmpl").Remove();
                Seeded(seed, "CatalogItem", "centos7-tmpl").Remove();
            });
            vCloudWrapper wrapper = StandIn.Login(server);

            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "centos7", "vm-203", backup, true, "", "", "", "", "", false,
                out string newMoref, true, ""));

            Assert.Equal("vm-203", newMoref);
            string after = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, "centos7", "vm-203", after, out _, out _, out string vapp, out _, out _));
            Assert.Equal("centos7-tmpl", vapp);
            // The restored template is found in its original catalog again.
            Assert.Equal("t1-catalog", (string)Load(after, "vCloudCatalog.xml").Attribute("name"));

            // The same backup restored once more, now that centos7-tmpl exists again, fails with
            // this message.
            Assert.False(wrapper.RestoreVM(StandIn.VCenter, "db01-copy", "vm-202", backup, true, "", "", "", "", "", false,
                out _, true, ""));
            Assert.Equal("Failed to restore vCloud Template", wrapper.getLastErrorString());
        }

        [Fact]
        public void WithoutACloudBackupTheGivenNamesAreUsed()
        {
            using StandInServer server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            // db-vapp has only t1-net-prod: t1-net-dev is added to it from the VDC's org.
            Assert.True(wrapper.RestoreVM(StandIn.VCenter, "db01-copy", "vm-202", "", false, "Tenant1", "t1-vdc", "db-vapp",
                "0=t1-net-dev", "", false, out string newMoref, false, ""));

            // With no backup folder, the VM goes into the given existing vApp with its NIC on the
            // network named in the call.
            Assert.Equal("vm-202", newMoref);
            string after = Directory.CreateTempSubdirectory("backup-").FullName;
            Assert.True(wrapper.BackupVM(StandIn.VCenter, "db01-copy", "vm-202", after, out _, out _, out string vapp, out string nics, out _));
            Assert.Equal(("db-vapp", "0=t1-net-dev"), (vapp, nics));
        }

        [Fact]
        public void FailureGivesFalseAndTheReasonTheCodeSets()
        {
            string backup = Backup(m_seedWrapper, "web01", "vm-101");

            // An unknown VDC makes the out-of-place restore fail while loading the saved metadata,
            // and getLastErrorString reports it.
            Assert.False(m_seedWrapper.RestoreVM(StandIn.VCenter, "web01", "vm-101", backup, false, "Tenant1", "no-such-vdc", "web-vapp",
                "", "", false, out _, true, ""));
            Assert.Equal("Failed to load vCloud metadata from backup", m_seedWrapper.getLastErrorString());

            // A moref missing from vCenter gives false, leaves newMoref empty, and the message
            // names both the moref and the vCenter.
            Assert.False(m_seedWrapper.RestoreVM(StandIn.VCenter, "gone", "vm-999", backup, true, "", "", "", "", "", false, out string newMoref, true, ""));
            Assert.Equal("", newMoref);
            Assert.Equal("The VM with moref vm-999 could not be found in vCenter \"vcenter1\".", m_seedWrapper.getLastErrorString());
        }
    }
}
