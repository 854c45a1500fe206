/*
 * Exercises login, logout, org-scoped login, management version parsing and vCenter lookups
 * against a StandInServer. Most tests share the seed server of the "seed" collection and only read
 * from it. The test that needs a second vCenter starts its own server from an edited seed copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    [Collection("seed")]
    public class SessionTests
    {
        readonly SeedServer m_seed;

        public SessionTests(SeedServer seed) => m_seed = seed;

        [Fact]
        public void PlainUserLogsInAsSystemUserAndLogsOut()
        {
            vCloudWrapper wrapper = StandIn.Login(m_seed.Server);
            Assert.True(wrapper.Logout());
        }

        [Fact]
        public void WrongPasswordOrUnknownOrgGivesFalse()
        {
            var wrapper = new vCloudWrapper();
            // A wrong password and an org id that does not exist both give false from Login
            // instead of throwing.
            Assert.False(wrapper.Login(m_seed.Server.Address, StandIn.Admin, "wrong"));
            Assert.False(new vCloudWrapper().Login(m_seed.Server.Address + "/api/org/no-such-org", StandIn.Admin, StandIn.AdminPassword));
        }

        [Fact]
        public void OrgInServerLimitsBrowsingToThatOrg()
        {
            // Passing an org URL as the address scopes the session to Tenant1.
            vCloudWrapper wrapper = StandIn.Login(m_seed.Server, m_seed.Server.Address + "/api/org/" + StandIn.Tenant1Id);
            // Browsing the root yields a single view, which is passed back in as the parent to
            // list the organizations, of which only Tenant1 is visible.
            SInventoryLib view = wrapper.BrowseInventory("\\", new SInventoryLib(), 0, 0).Single();
            List<SInventoryLib> orgs = wrapper.BrowseInventory("\\Organizations", view, 0, 0);
            Assert.Equal(new[] { "Tenant1" }, orgs.Select(o => o.name));
        }

        [Fact]
        public void MgmtVersionIsSplitFromTheDescription()
        {
            vCloudWrapper wrapper = StandIn.Login(m_seed.Server);
            Assert.True(wrapper.GetMgmtVersion(out SMgmtVersionLib version));
            // From the full text "31.0.0 build 12345", strVersion gets "31.0.0" and strBuild gets
            // "build 12345".
            Assert.Equal("31.0.0 build 12345", version.strFullVersion);
            Assert.Equal("31.0.0", version.strVersion);
            Assert.Equal("build 12345", version.strBuild);
        }
    }

    [Collection("seed")]
    public class VCenterTests
    {
        readonly vCloudWrapper m_wrapper;

        public VCenterTests(SeedServer seed) => m_wrapper = StandIn.Login(seed.Server);

        [Fact]
        public void FindVCenterServerByNameOrHost()
        {
            Assert.True(m_wrapper.FindVCenterServer(StandIn.VCenter));
            // A vCenter is found both by its name and by the host of its URL.
            Assert.True(m_wrapper.FindVCenterServer("vcenter1.example.test"));
        }

        [Fact]
        public void UnknownVCenterIsNotFoundWhenItIsNotTheOnlyOne()
        {
            using var server = StandIn.StartCopy(seed =>
            {
                var first = seed.Root.Element("VimServer");
                // Adds a second vCenter right after the first, so an unknown name is no longer
                // matched against a sole vCenter.
                first.AddAfterSelf(new XElement("VimServer", new XAttribute("id", "0c8a6f55-2f0e-4d4e-9a53-8c1d2f6b1e01"),
                    new XAttribute("name", "vcenter2"), new XAttribute("url", "https://vcenter2.example.test:443/sdk")));
            });
            vCloudWrapper wrapper = StandIn.Login(server);
            Assert.True(wrapper.FindVCenterServer("vcenter2"));
            Assert.False(wrapper.FindVCenterServer("no-such-vcenter"));
        }

        [Fact]
        public void ManagedHypervisorsAreTheVCenters()
        {
            SInventoryLib vCenter = m_wrapper.GetManagedHypervisorsInCloud().Single();
            Assert.Equal(StandIn.VCenter, vCenter.name);
            // The href of the managed hypervisor is the vCenter's SDK URL.
            Assert.Equal("https://vcenter1.example.test:443/sdk", vCenter.href);
        }

        [Fact]
        public void VcenterForVdcGivesHostAndResourcePool()
        {
            // A VDC maps to its vCenter host and resource pool, and an unknown VDC gives false.
            Assert.True(m_wrapper.QueryVcenterForVDC("t1-vdc", out string host, out string resPool));
            Assert.Equal("vcenter1.example.test", host);
            Assert.Equal("resgroup-21", resPool);
            Assert.False(m_wrapper.QueryVcenterForVDC("no-such-vdc", out _, out _));
        }
    }
}
