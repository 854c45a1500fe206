/*
 * Exercises the wrapper's read-only inventory calls against the shared seed server.
 * BrowseInventory opens the tree one level per call, starting from the root. The GetVMStructList*
 * and GetVMInfoListForMetadataTag calls return VMs chosen by entity, wildcard or metadata tag, and
 * the Find* calls answer yes or no for one VM. The seed places db01, web01 and web02 in Tenant1
 * and app01 in Tenant2. Most name lists are sorted before comparison, so only which VMs return is
 * checked, not their order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    [Collection("seed")]
    public class BrowseTests
    {
        readonly vCloudWrapper m_wrapper;

        public BrowseTests(SeedServer seed) => m_wrapper = StandIn.Login(seed.Server);

        // The agent passes back the tree it has browsed so far, and the path of the node to open.
        [Fact]
        public void BrowseFromOrganizationsDownToVms()
        {
            // The root path "\\" yields exactly one node, the Organizations view. Later calls pass
            // that view as the tree browsed so far.
            SInventoryLib view = m_wrapper.BrowseInventory("\\", new SInventoryLib(), 0, 0).Single();
            Assert.Equal("Organizations", view.name);

            // The children found at each level are added into the tree before the next, deeper
            // path is browsed. Each path names every node from the view down, separated by
            // backslashes.
            view.children.AddRange(m_wrapper.BrowseInventory("\\Organizations", view, 0, 0));
            Assert.Equal(new[] { "Tenant1", "Tenant2" }, view.children.Select(o => o.name).OrderBy(n => n));
            SInventoryLib org = view.children.Single(o => o.name == "Tenant1");
            Assert.Equal(EInventoryTypeLib.Organization, org.type);

            org.children.AddRange(m_wrapper.BrowseInventory("\\Organizations\\Tenant1", view, 0, 0));
            SInventoryLib vdc = org.children.Single();
            Assert.Equal("t1-vdc", vdc.name);

            vdc.children.AddRange(m_wrapper.BrowseInventory("\\Organizations\\Tenant1\\t1-vdc", view, 0, 0));
            SInventoryLib vapp = vdc.children.Single(v => v.name == "web-vapp");
            Assert.Equal(EInventoryTypeLib.VApp, vapp.type);

            List<SInventoryLib> vms = m_wrapper.BrowseInventory("\\Organizations\\Tenant1\\t1-vdc\\web-vapp", view, 0, 0);
            Assert.Equal(new[] { "web01", "web02" }, vms.Select(v => v.name).OrderBy(n => n));
            Assert.All(vms, vm => Assert.Equal(EInventoryTypeLib.VM, vm.type));
        }

        [Fact]
        public void CatalogsViewIsNotBrowsable()
        {
            // The Catalogs view gives null rather than an empty list.
            Assert.Null(m_wrapper.BrowseInventory("\\Catalogs", new SInventoryLib(), 0, 0));
        }
    }

    [Collection("seed")]
    public class DiscoveryTests
    {
        readonly vCloudWrapper m_wrapper;
        readonly SeedServer m_seed;

        /// <summary>
        /// m_seed is assigned inside the argument, so the wildcard test below can log in a second
        /// user on the same server.
        /// </summary>
        public DiscoveryTests(SeedServer seed) => m_wrapper = StandIn.Login((m_seed = seed).Server);

        static string[] Names(List<SVMInfoLib> vms) => vms.Select(v => v.name).OrderBy(n => n).ToArray();

        [Fact]
        public void VmsUnderAnOrgWithTheirDetails()
        {
            SInventoryLib view = m_wrapper.BrowseInventory("\\", new SInventoryLib(), 0, 0).Single();
            SInventoryLib org = m_wrapper.BrowseInventory("\\Organizations", view, 0, 0).Single(o => o.name == "Tenant1");

            // An entity is addressed by the href browsing returned for it, together with its type.
            List<SVMInfoLib> vms = m_wrapper.GetVMStructListForEntity(org.href, EInventoryTypeLib.Organization, 0, 0);
            Assert.Equal(new[] { "db01", "web01", "web02" }, Names(vms));
            SVMInfoLib web01 = vms.Single(v => v.name == "web01");
            Assert.Equal("vm-101", web01.moref);
            Assert.Equal("POWERED_ON", web01.poweredState);
            Assert.Equal("vcenter1.example.test", web01.hostName);
            Assert.Equal("Microsoft Windows Server 2016 (64-bit)", web01.guestOSName);
            Assert.Equal("4cc3d19c-986f-4463-b304-0022a6cb3d86", web01.uuid);
        }

        [Fact]
        public void VmsByEntityName()
        {
            // An empty name with type Root returns every VM of both tenants.
            Assert.Equal(new[] { "app01", "db01", "web01", "web02" }, Names(m_wrapper.GetVMStructListForEntityByName("", EInventoryTypeLib.Root, 0, 0)));
            Assert.Equal(new[] { "app01" }, Names(m_wrapper.GetVMStructListForEntityByName("Tenant2", EInventoryTypeLib.Organization, 0, 0)));
            // "t1-*" is matched against VDC names, so it selects t1-vdc and all of its VMs.
            Assert.Equal(new[] { "db01", "web01", "web02" }, Names(m_wrapper.GetVMStructListForEntityByName("t1-*", EInventoryTypeLib.Datacenter, 0, 0)));
            Assert.Equal(new[] { "web01", "web02" }, Names(m_wrapper.GetVMStructListForEntityByName("web-vapp", EInventoryTypeLib.VApp, 0, 0)));
            // A storage policy name selects the VMs placed on that policy; in the seed only db01
            // uses Silver.
            Assert.Equal(new[] { "db01" }, Names(m_wrapper.GetVMStructListForEntityByName("Silver", EInventoryTypeLib.StoragePolicy, 0, 0)));
            Assert.Equal(new[] { "web01", "web02" }, Names(m_wrapper.GetVMStructListForEntityByName("web*", EInventoryTypeLib.VM, 0, 0)));
        }

        [Fact]
        public void VmsByWildCardOnNameAndGuestOs()
        {
            Assert.Equal(new[] { "db01" }, Names(m_wrapper.GetVMStructListForWildCard("db*", EFilterTypeLib.FilterVMName)));
            // The guest OS filter matches the OS description, not the VM name.
            Assert.Equal(new[] { "web02" }, Names(m_wrapper.GetVMStructListForWildCard("CentOS*", EFilterTypeLib.FilterVMGuestOS)));
        }

        [Fact]
        public void AVAppUserWhoCannotReadAdminRecordsGetsNoBlankVms()
        {
            var wrapper = new vCloudWrapper();
            // A vApp user logs in with an org-qualified name. Records this user cannot read must
            // be left out, not returned with blank names.
            Assert.True(wrapper.Login(m_seed.Server.Address, "jdoe@Tenant1", "JdoePass!"));
            // The "?? \"\"" turns a null name into an empty one, so NotEmpty fails for null as
            // well as for empty names.
            Assert.All(wrapper.GetVMStructListForWildCard("web*", EFilterTypeLib.FilterVMName), vm => Assert.NotEmpty(vm.name ?? ""));
        }

        [Fact]
        public void VmsByMetadataTag()
        {
            Assert.Equal(new[] { "web01", "web02" }, Names(m_wrapper.GetVMInfoListForMetadataTag("role", "frontend", 0, 0)));
            Assert.Equal(new[] { "db01" }, Names(m_wrapper.GetVMInfoListForMetadataTag("tier", "db", 0, 0)));
            // An empty tag gives null, not an empty list.
            Assert.Null(m_wrapper.GetVMInfoListForMetadataTag("", "", 0, 0));
        }

        [Fact]
        public void VmInfoFromHrefOrBareId()
        {
            // The VM can be given as a bare id; the wrapper resolves it to the VM's full details.
            Assert.True(m_wrapper.GetVMInfoForVM("db01", "498bdd61-2223-459a-bb18-13295812291a", "db-vapp", out SVMInfoLib byId));
            Assert.Equal("vm-103", byId.moref);
            Assert.Equal("vcenter1.example.test", byId.hostName);
            Assert.Equal("POWERED_OFF", byId.poweredState);
            Assert.Equal("Ubuntu Linux (64-bit)", byId.guestOSName);
            Assert.Equal("ubuntu64Guest", byId.guestOSVersion);

            m_wrapper.FindVMByNameFromVapp("db01", "db-vapp", "t1-vdc");
            // The record found by name supplies the VM's full href, for the second form of the
            // same lookup.
            m_wrapper.GetVMRecordByNameFromVapp("db01", "db-vapp", "t1-vdc", out var record);
            Assert.True(m_wrapper.GetVMInfoForVM("db01", record.href, "db-vapp", out SVMInfoLib byHref));
            // Both forms must give identical info.
            Assert.Equal(byId, byHref);
            Assert.False(m_wrapper.GetVMInfoForVM("gone", "00000000-0000-0000-0000-000000000000", "db-vapp", out _));
        }
    }

    [Collection("seed")]
    public class FindVmTests
    {
        readonly vCloudWrapper m_wrapper;

        public FindVmTests(SeedServer seed) => m_wrapper = StandIn.Login(seed.Server);

        [Fact]
        public void FindVmByVCenterAndMoref()
        {
            Assert.True(m_wrapper.FindVM(StandIn.VCenter, "web01", "vm-101"));
            Assert.False(m_wrapper.FindVM(StandIn.VCenter, "nothing", "vm-999"));
            Assert.True(m_wrapper.FindVMInVApp(StandIn.VCenter, "web01", "web-vapp", "vm-101"));
            // A moref found in the wrong vApp counts as not found.
            Assert.False(m_wrapper.FindVMInVApp(StandIn.VCenter, "web01", "db-vapp", "vm-101"));
        }

        [Fact]
        public void FindVmByNameInAVApp()
        {
            Assert.True(m_wrapper.FindVMByNameFromVapp("web02", "web-vapp", "t1-vdc"));
            Assert.False(m_wrapper.FindVMByNameFromVapp("web02", "db-vapp", "t1-vdc"));
            Assert.False(m_wrapper.FindVMByNameFromVapp("web02", "no-such-vapp", "t1-vdc"));

            // A successful lookup returns the VM's moref through the out parameter.
            Assert.True(m_wrapper.FindVMByNameFromVappAndGetMoref("db01", "db-vapp", "t1-vdc", out string moref));
            Assert.Equal("vm-103", moref);

            m_wrapper.GetVMRecordByNameFromVapp("web01", "web-vapp", "t1-vdc", out var record);
            Assert.Equal("vm-101", record.moref);
            Assert.Equal("web-vapp", record.containerName);
        }
    }
}
