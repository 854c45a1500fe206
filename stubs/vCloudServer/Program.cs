/*
 * Stand-in vCloud Director server, for the tests of src/vCloudSDKWrapper and for the example.
 * It is not a real vCloud Director: it answers the part of the vCloud Director REST API (version
 * 31.0, XML over HTTPS) that vCloudWrapper calls, from an in-memory inventory loaded from
 * seed.xml, which ships beside it (orgs, VDCs, vApps, VMs, a vApp template in a catalog, one
 * vCenter, users and groups, networks, storage profiles, metadata, control access). Its documents
 * are written in the real API's XML format; the actions change the inventory and answer with
 * finished tasks. Nothing is kept after it stops.
 *
 *     dotnet run --project stubs/vCloudServer -- --port 8443 [--seed path/to/seed.xml]
 *
 * The port and seed can also come from appsettings.json beside it (Port, Seed). It listens on
 * https://127.0.0.1:PORT, prints that URL, and logs one line per request until Ctrl+C.
 * Log in as administrator@System with Secret!123 (seed.xml lists the other users).
 *
 * In-process (the tests): StandInServer.Start(port, seedPath) in StandInServer.cs.
 * The request handling is in Api*.cs, the inventory in Inventory.cs.
 */
using System;
using System.IO;
using Microsoft.Extensions.Configuration;

namespace vCloudServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            IConfiguration settings = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: true)
                .AddCommandLine(args)
                .Build();

            if (!int.TryParse(settings["port"] ?? "8443", out int port) || port < 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: vCloudServer [--port N] [--seed FILE]");
                return 2;
            }
            string seed = settings["seed"] ?? "seed.xml";
            if (!File.Exists(seed))
                seed = Path.Combine(AppContext.BaseDirectory, seed);

            using StandInServer server = StandInServer.Start(port, seed, Console.Out);
            Console.WriteLine("vCloud stand-in server listening on {0}/api (seed {1})", server.BaseUrl, server.SeedPath);
            Console.WriteLine("Log in as administrator@System / Secret!123. Ctrl+C stops it.");
            server.WaitForShutdown();
            return 0;
        }
    }
}
