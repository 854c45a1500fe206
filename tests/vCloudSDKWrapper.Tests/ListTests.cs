/*
 * Tests the wrapper's list calls. Each fills a collection passed by ref and returns true, or
 * returns false for an unknown org, VDC or vApp or when the server does not answer. ListTests
 * shares the seed server. AListFailsWhenTheServerDoesNotAnswer and PagingTests start their own
 * servers, so one can be stopped and the other's seed changed without touching the shared
 * inventory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    [Collection("seed")]
    public class ListTests
    {
        readonly vCloudWrapper m_wrapper;

        public ListTests(SeedServer seed) => m_wrapper = StandIn.Login(seed.Server);

        [Fact]
        public void VdcsOfAnOrg()
        {
            var vdcs = new List<string>();
            Assert.True(m_wrapper.GetVdcListInOrg("Tenant1", ref vdcs));
            Assert.Equal(new[] { "t1-vdc" }, vdcs);
        }

        [Fact]
        public void AListFailsWhenTheServerDoesNotAnswer()
        {
            // A separate server is used so that disposing it does not stop the shared one.
            vCloudServer.StandInServer server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);
            // Disposing stops listening, so the wrapper's next request fails. The call must return
            // false rather than throw.
            server.Dispose();
            var vdcs = new List<string>();
            Assert.False(wrapper.GetVdcListInOrg("Tenant1", ref vdcs));
        }

        [Fact]
        public void VappsOfAVdcLeaveOutExpiredOnes()
        {
            var vapps = new List<string>();
            Assert.True(m_wrapper.GetVappListInVdc("Tenant1", "t1-vdc", ref vapps));
            Assert.Equal(new[] { "db-vapp", "web-vapp" }, vapps.OrderBy(v => v));
            // The list from the previous call is passed in again; only the return value is
            // checked.
            Assert.False(m_wrapper.GetVappListInVdc("Tenant1", "no-such-vdc", ref vapps));
        }

        [Fact]
        public void NetworksOfAnOrgAndOfAVApp()
        {
            var orgNetworks = new SortedSet<string>();
            Assert.True(m_wrapper.GetNetworkListInOrg("Tenant2", ref orgNetworks));
            Assert.Equal(new[] { "t2-net" }, orgNetworks);

            var networks = new List<string>();
            Assert.True(m_wrapper.GetNetworkListInVApp("Tenant1", "t1-vdc", "web-vapp", ref networks));
            // This list is compared without sorting, so the wrapper's order counts.
            Assert.Equal(new[] { "t1-net-dev", "t1-net-prod" }, networks);
            Assert.False(m_wrapper.GetNetworkListInOrg("no-such-org", ref orgNetworks));
        }

        [Fact]
        public void UsersOfAnOrgStartWithSystem()
        {
            var users = new List<string>();
            Assert.True(m_wrapper.GetUserListInOrg("Tenant2", ref users));
            // "system" comes first whatever the org; the org's own users follow in any order.
            Assert.Equal("system", users[0]);
            Assert.Equal(new[] { "bob", "t2admin" }, users.Skip(1).OrderBy(u => u));
        }

        [Fact]
        public void StorageProfilesOfAVdcByHrefAndByMoref()
        {
            var profiles = new List<SStorageProfileInfoLib>();
            Assert.True(m_wrapper.GetStorageProfileListInVDC("Tenant1", "t1-vdc", ref profiles));
            SStorageProfileInfoLib gold = profiles.Single(p => p.name == "Gold");
            Assert.True(gold.isDefault);
            Assert.Equal("aa6d5a82-1c88-45da-85d3-3d74b91a5bad", gold.moref);
            // Sizes come back scaled by 1024*1024: 204800 * 1048576 = 214,748,364,800 bytes. Free
            // space is total minus 40960 scaled the same way: 163840 * 1048576 = 171,798,691,840.
            Assert.Equal(204800L * 1024 * 1024, gold.i64TotalSizeInBytes);
            Assert.Equal((204800L - 40960) * 1024 * 1024, gold.i64FreeSpaceInBytes);
            Assert.False(profiles.Single(p => p.name == "Silver").isDefault);

            // The guid from the listing is enough to fetch the same profile again.
            Assert.True(m_wrapper.GetStorageProfileInfo(gold.guid, out SStorageProfileInfoLib byHref));
            Assert.Equal(gold, byHref);

            // The same moref in two VDCs: the VDC picks the profile.
            Assert.True(m_wrapper.GetStorageProfileInfoByMoref(gold.moref, "t2-vdc", out SStorageProfileInfoLib byMoref));
            // In t2-vdc the profile with this moref totals 102400 * 1048576 = 107,374,182,400
            // bytes, not Gold's figure from t1-vdc.
            Assert.Equal(102400L * 1024 * 1024, byMoref.i64TotalSizeInBytes);
            Assert.False(m_wrapper.GetStorageProfileInfoByMoref("no-such-moref", "t1-vdc", out _));
        }

        [Fact]
        public void DatastoresOfTheProviderVdcBehindAVdc()
        {
            var datastores = new List<string>();
            Assert.True(m_wrapper.GetAssociatedDatastoreListForVdc("t1-vdc", ref datastores));
            // The datastores listed belong to the provider VDC behind t1-vdc.
            Assert.Equal(new[] { "datastore-11", "datastore-12" }, datastores.OrderBy(d => d));
            Assert.False(m_wrapper.GetAssociatedDatastoreListForVdc("no-such-vdc", ref datastores));
        }

        [Fact]
        public void DebugCallsPrintWhatTheServerHolds()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // The debug calls print to Console.Out, so output is captured by swapping it for a
            // StringWriter.
            Console.SetOut(output);
            try
            {
                m_wrapper.GetOrgList();
                m_wrapper.GetVMList();
                m_wrapper.GetQueryList();
                m_wrapper.DumpUrl("/api/versions");
            }
            finally
            {
                // Restoring in finally means a throwing call cannot leave the console redirected
                // for later tests.
                Console.SetOut(console);
            }
            string printed = output.ToString();
            // Orgs print as "name - full name"; VMs print as "name moref vApp".
            Assert.Contains("Tenant1 - Tenant One", printed);
            Assert.Contains("web01 vm-101 web-vapp", printed);
        }
    }

    /// <summary>
    /// There is no collection attribute, so this class takes no shared fixture and starts its own
    /// edited server.
    /// </summary>
    public class PagingTests
    {
        [Fact]
        public void QueryAnswerOverSeveralPagesReturnsEveryRecord()
        {
            using var server = StandIn.StartCopy(seed =>
            {
                XElement org = seed.Root.Elements("Org").Single(o => (string)o.Attribute("name") == "Tenant2");
                // The 60 extra users are added to the seed only for this server.
                for (int i = 0; i < 60; i++)
                    org.Add(new XElement("User", new XAttribute("id", Guid.NewGuid()), new XAttribute("name", "user" + i),
                        new XAttribute("password", "x"), new XAttribute("role", "vApp User")));
            });
            var users = new List<string>();
            Assert.True(StandIn.Login(server).GetUserListInOrg("Tenant2", ref users));
            // 63 = "system" + the seed's two Tenant2 users (bob, t2admin) + the 60 added. The test
            // name says this answer spans several pages, so a missing count means some page was
            // not followed.
            Assert.Equal(1 + 2 + 60, users.Count);
        }
    }
}
