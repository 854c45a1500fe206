/*
 * Exercises the wrapper's power-on, delete and per-VM user listing against a StandInServer. Tests
 * that change the inventory start a server of their own through StandIn.StartCopy, sometimes
 * editing the seed XML first. UsersForVmTests only read, so they share the single seed server of
 * the "seed" collection. Each test logs in with StandIn.Login, acts on a VM by name and moref,
 * then reads the outcome back through the same wrapper, either as the query record's status or as
 * whether FindVM still finds the VM.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    public class PowerAndRemoveTests
    {
        /// <summary>
        /// Looks the VM up by VM and vApp name inside t1-vdc and returns the record's status text,
        /// which the tests compare with POWERED_ON.
        /// </summary>
        static string PowerState(vCloudWrapper wrapper, string vm, string vapp)
        {
            wrapper.GetVMRecordByNameFromVapp(vm, vapp, "t1-vdc", out var record);
            return record.status;
        }

        [Fact]
        public void PowerOnDeploysAnUndeployedVmAndPowersOnADeployedOne()
        {
            // web02 is deployed but powered off in this copy; db01 is undeployed.
            using var server = StandIn.StartCopy(seed =>
                seed.Descendants("Vm").Single(v => (string)v.Attribute("name") == "web02").SetAttributeValue("status", "8"));
            vCloudWrapper wrapper = StandIn.Login(server);

            // db01 starts undeployed, so success here covers deploying before powering on, and the
            // status read back must be POWERED_ON.
            Assert.True(wrapper.PowerOnVM(StandIn.VCenter, "db01", "vm-103"));
            Assert.Equal("POWERED_ON", PowerState(wrapper, "db01", "db-vapp"));
            // web02 was edited in the seed to be deployed but off, so this covers the plain
            // power-on path for the same result.
            Assert.True(wrapper.PowerOnVM(StandIn.VCenter, "web02", "vm-102"));
            Assert.Equal("POWERED_ON", PowerState(wrapper, "web02", "web-vapp"));
            // A name and moref that match nothing give false instead of throwing.
            Assert.False(wrapper.PowerOnVM(StandIn.VCenter, "nothing", "vm-999"));
        }

        [Fact]
        public void DeleteUndeploysADeployedVmAndRemovesIt()
        {
            using var server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            // Deleting web01 as Tenant1's VM succeeds, and afterwards FindVM reports it gone even
            // though it was deployed.
            Assert.True(wrapper.DeleteVM(StandIn.VCenter, "Tenant1", "web01", "vm-101"));
            Assert.False(wrapper.FindVM(StandIn.VCenter, "web01", "vm-101"));
            // web02 sits in t1-vdc's web-vapp, so naming Tenant2 as its org gives false and the VM
            // is still found afterwards.
            Assert.False(wrapper.DeleteVM(StandIn.VCenter, "Tenant2", "web02", "vm-102"));
            Assert.True(wrapper.FindVM(StandIn.VCenter, "web02", "vm-102"));
        }

        [Fact]
        public void DeleteByNameRemovesTheVmAndIsTrueWhenItIsNotThere()
        {
            using var server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            Assert.True(wrapper.DeleteVMByNameFromVapp("db01", "db-vapp", "t1-vdc"));
            Assert.False(wrapper.FindVMByNameFromVapp("db01", "db-vapp", "t1-vdc"));
            // A second delete of the already removed db01 still returns true, so for this by-name
            // call a missing VM counts as done.
            Assert.True(wrapper.DeleteVMByNameFromVapp("db01", "db-vapp", "t1-vdc"));
        }

        [Fact]
        public void VmOfAVAppTemplateIsNotDeleted()
        {
            using var server = StandIn.StartCopy();
            vCloudWrapper wrapper = StandIn.Login(server);

            // centos7-base belongs to a vApp template, so DeleteVM gives false and the VM remains
            // findable.
            Assert.False(wrapper.DeleteVM(StandIn.VCenter, "Tenant1", "centos7-base", "vm-105"));
            Assert.True(wrapper.FindVM(StandIn.VCenter, "centos7-base", "vm-105"));
        }
    }

    [Collection("seed")]
    public class UsersForVmTests
    {
        readonly vCloudWrapper m_wrapper;

        /// <summary>
        /// Each test instance logs in again, but all of them use the shared seed server and never
        /// change its inventory.
        /// </summary>
        public UsersForVmTests(SeedServer seed) => m_wrapper = StandIn.Login(seed.Server);

        /// <summary>
        /// Asserts the lookup succeeded and keys the users by name; ToDictionary throws on a
        /// repeated name, so every test using this also checks that no name is listed twice.
        /// </summary>
        Dictionary<string, SVCloudUserLib> Users(string vm, string moref)
        {
            Assert.True(m_wrapper.GetUsersForVM(StandIn.VCenter, vm, moref, out List<SVCloudUserLib> users));
            return users.ToDictionary(u => u.name);
        }

        [Fact]
        public void OwnerFullControlSharesAndAdminsOfAVApp()
        {
            Dictionary<string, SVCloudUserLib> users = Users("web01", "vm-101");
            // Ordinal ordering fixes the expected order without regard to culture; the list holds
            // the vApp's owner, shared users and a group.
            Assert.Equal(new[] { "EXT_AUTH_USER\\t1admin@Tenant1", "corp.example.test\\jdoe", "corp.example.test\\opsuser", "corp.example.test\\t1-admins" },
                         users.Keys.OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal(EVCloudGrpNUsrType.VCLOUD_LOCAL, users["EXT_AUTH_USER\\t1admin@Tenant1"].userType);
            Assert.Equal(EVCloudGrpNUsrType.LDAP, users["corp.example.test\\jdoe"].userType);
            Assert.True(users["corp.example.test\\t1-admins"].group);
            // Every listed principal must report full access.
            Assert.All(users.Values, u => Assert.True(u.fullAccess));
        }

        [Fact]
        public void SamlUserAndGroupKeepTheirNames()
        {
            using var server = StandIn.StartCopy(seed =>
            {
                // Raises to FullControl each Access entry whose subject contains '@' or is
                // t1-operators, so that these subjects are listed for web01.
                foreach (XElement access in seed.Descendants("Access").Where(a => ((string)a.Attribute("subject")).Contains("@") || (string)a.Attribute("subject") == "t1-operators"))
                    access.SetAttributeValue("level", "FullControl");
            });
            Assert.True(StandIn.Login(server).GetUsersForVM(StandIn.VCenter, "web01", "vm-101", out List<SVCloudUserLib> users));
            Assert.Equal(EVCloudGrpNUsrType.SAML, users.Single(u => u.name == "asmith@idp.example.test").userType);
            SVCloudUserLib group = users.Single(u => u.name == "t1-operators");
            // The group keeps its plain name and is reported both as SAML and as a group.
            Assert.Equal((EVCloudGrpNUsrType.SAML, true), (group.userType, group.group));
        }

        [Fact]
        public void SharedToEveryoneWithFullControlListsTheOrgsUsersAndGroups()
        {
            // app01's vApp is shared to everyone with full control, so the listing is Tenant2's
            // users and groups.
            Dictionary<string, SVCloudUserLib> users = Users("app01", "vm-106");
            Assert.Equal(new[] { "EXT_AUTH_USER\\t2admin@Tenant2", "tenant2.example.test\\bob", "tenant2.example.test\\t2-devs" },
                         users.Keys.OrderBy(n => n, System.StringComparer.Ordinal));
        }

        [Fact]
        public void VmOfATemplateGetsTheOwnerAndTheCatalogsShares()
        {
            // Only presence is checked: the template's owner and a subject the catalog is shared
            // with must both be listed.
            Dictionary<string, SVCloudUserLib> users = Users("centos7-base", "vm-105");
            Assert.Contains("EXT_AUTH_USER\\t1admin@Tenant1", users.Keys);
            Assert.Contains("corp.example.test\\jdoe", users.Keys);
        }
    }
}
