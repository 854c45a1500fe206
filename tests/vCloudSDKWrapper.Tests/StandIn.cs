using System;
using System.IO;
using System.Xml.Linq;
using vCloudSDKWrapper;
using vCloudServer;
using Xunit;

namespace vCloudSDKWrapper.Tests
{
    // One stand-in server with the seed inventory, shared by the tests that only read it.
    public sealed class SeedServer : IDisposable
    {
        public StandInServer Server { get; } = StandInServer.Start();

        public void Dispose() => Server.Dispose();
    }

    [CollectionDefinition("seed")]
    public class SeedCollection : ICollectionFixture<SeedServer> { }

    static class StandIn
    {
        public const string Admin = "administrator";
        public const string AdminPassword = "Secret!123";
        public const string Tenant1Id = "d2c96034-35e3-44e0-a5a5-84d9a27228e6";
        public const string VCenter = "vcenter1";

        public static vCloudWrapper Login(StandInServer server, string address = null)
        {
            var wrapper = new vCloudWrapper();
            wrapper.Initialize("tests", "vCloudSDKWrapper.Tests", 1);
            Assert.True(wrapper.Login(address ?? server.Address, Admin, AdminPassword));
            return wrapper;
        }

        // A server of its own, for a test that changes the inventory; edit may change the seed first.
        public static StandInServer StartCopy(Action<XDocument> edit = null)
        {
            if (edit == null)
                return StandInServer.Start();
            XDocument seed = XDocument.Load(StandInServer.DefaultSeedPath);
            edit(seed);
            string path = Path.Combine(Path.GetTempPath(), "seed-" + Guid.NewGuid().ToString("N") + ".xml");
            seed.Save(path);
            return StandInServer.Start(0, path);
        }
    }
}
