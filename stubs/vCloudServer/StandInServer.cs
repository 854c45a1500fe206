/*
 * StandInServer: the stand-in vCloud Director server (see Program.cs) started in the calling
 * process, the way the wrapper's tests use it:
 *
 *     using var server = StandInServer.Start();              // a free port, the shipped seed.xml
 *     var wrapper = new vCloudWrapper();
 *     wrapper.Login(server.Address, "administrator", "Secret!123");   // Address is "127.0.0.1:PORT"
 *     ...
 *     server.Stop();                                          // or Dispose()
 *
 * Start(port, seedPath, log): port 0 picks a free port; seedPath null loads seed.xml from beside
 * this assembly (a test that changes the inventory passes its own copy); log, when given, gets
 * one line per request. Each server has its own inventory, so tests can run side by side.
 * BaseUrl is https://127.0.0.1:PORT, Port the port, SeedPath the seed it loaded.
 *
 * HTTPS: ServerCertificate makes a self-signed certificate for localhost and 127.0.0.1 once, keeps
 * it in ~/.vcloud-standin/localhost.pfx (the folder can be changed with VCLOUD_STANDIN_CERT_DIR),
 * and adds it to the current user's Root store, which .NET on Linux trusts; so the wrapper's own
 * certificate check (no policy errors) passes, in this process and in others of the same user.
 * localhost.crt beside it is the same certificate in PEM, for SSL_CERT_FILE.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace vCloudServer
{
    public sealed class StandInServer : IDisposable
    {
        readonly WebApplication app;
        bool stopped;

        /// <summary>https://127.0.0.1:PORT</summary>
        public string BaseUrl { get; }

        public int Port { get; }

        /// <summary>What vCloudWrapper.Login takes as its server: 127.0.0.1:PORT.</summary>
        public string Address => "127.0.0.1:" + Port;

        public string SeedPath { get; }

        /// <summary>The seed.xml that ships beside this assembly.</summary>
        public static string DefaultSeedPath =>
            Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location) ?? AppContext.BaseDirectory, "seed.xml");

        StandInServer(WebApplication app, int port, string seedPath)
        {
            this.app = app;
            Port = port;
            BaseUrl = "https://127.0.0.1:" + port;
            SeedPath = seedPath;
        }

        /// <summary>Starts a server on 127.0.0.1 (port 0: a free one) with the inventory of a seed file.</summary>
        public static StandInServer Start(int port = 0, string seedPath = null, TextWriter log = null)
        {
            seedPath = Path.GetFullPath(seedPath ?? DefaultSeedPath);
            Inventory inventory = Inventory.Load(seedPath);
            X509Certificate2 certificate = ServerCertificate.GetOrCreate();
            TextWriter requestLog = log == null ? null : TextWriter.Synchronized(log);

            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
            WebApplication app = builder.Build();
            app.Run(context => Serve(context, inventory, requestLog));
            app.StartAsync().GetAwaiter().GetResult();

            int boundPort = new Uri(app.Urls.First()).Port;
            return new StandInServer(app, boundPort, seedPath);
        }

        static async Task Serve(HttpContext context, Inventory inventory, TextWriter log)
        {
            string body;
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                body = await reader.ReadToEndAsync();
            var request = new ApiRequest
            {
                Method = context.Request.Method,
                Path = context.Request.Path.Value ?? "/",
                RawQuery = context.Request.QueryString.HasValue ? context.Request.QueryString.Value.Substring(1) : "",
                Body = body,
                Authorization = context.Request.Headers.Authorization.FirstOrDefault(),
                Token = context.Request.Headers["x-vcloud-authorization"].FirstOrDefault(),
                BaseUrl = "https://" + context.Request.Host.Value,
            };
            ApiResponse response = Api.Handle(inventory, request);
            log?.WriteLine("{0} {1}{2} -> {3}", request.Method, request.Path, context.Request.QueryString.Value, response.Status);

            context.Response.StatusCode = response.Status;
            foreach (var header in response.Headers)
                context.Response.Headers[header.Key] = header.Value;
            if (response.Body.Length > 0)
            {
                context.Response.ContentType = response.ContentType;
                await context.Response.WriteAsync(response.Body);
            }
        }

        /// <summary>Blocks until the process is asked to stop (Ctrl+C, SIGTERM).</summary>
        public void WaitForShutdown() => app.WaitForShutdown();

        /// <summary>Stops listening; calling it again (or Dispose after it) does nothing.</summary>
        public void Stop()
        {
            if (stopped)
                return;
            stopped = true;
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }

        public void Dispose() => Stop();
    }

    /// <summary>The server's certificate, made once per user and trusted through the user's Root store.</summary>
    public static class ServerCertificate
    {
        const string Password = "vcloud-standin";
        static readonly object Gate = new object();
        static X509Certificate2 certificate;

        public static string Folder =>
            Environment.GetEnvironmentVariable("VCLOUD_STANDIN_CERT_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".vcloud-standin");

        public static string PfxPath => Path.Combine(Folder, "localhost.pfx");
        public static string PemPath => Path.Combine(Folder, "localhost.crt");

        public static X509Certificate2 GetOrCreate()
        {
            lock (Gate)
            {
                if (certificate == null)
                {
                    certificate = Load() ?? Create();
                    Trust(certificate);
                }
                return certificate;
            }
        }

        /// <summary>The kept certificate, when there is one with its key that is good for another day.</summary>
        static X509Certificate2 Load()
        {
            if (!File.Exists(PfxPath))
                return null;
            try
            {
                X509Certificate2 cert = X509CertificateLoader.LoadPkcs12FromFile(PfxPath, Password);
                return cert.HasPrivateKey && cert.NotAfter > DateTime.Now.AddDays(1) ? cert : null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// A self-signed certificate for localhost, 127.0.0.1 and ::1 that is its own CA (so it can
        /// be a trust anchor), kept as a pfx. Written to a temporary file and renamed, so a process
        /// starting at the same moment never reads half a file.
        /// </summary>
        static X509Certificate2 Create()
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=vCloud stand-in server (localhost)", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(
                X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            names.AddIpAddress(IPAddress.IPv6Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

            using X509Certificate2 created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
            byte[] pfx = created.Export(X509ContentType.Pfx, Password);
            Directory.CreateDirectory(Folder);
            WriteAtomically(PfxPath, pfx);
            WriteAtomically(PemPath, Encoding.ASCII.GetBytes(created.ExportCertificatePem() + "\n"));
            return X509CertificateLoader.LoadPkcs12(pfx, Password);
        }

        static void WriteAtomically(string path, byte[] content)
        {
            string temporary = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllBytes(temporary, content);
            File.Move(temporary, path, true);
        }

        /// <summary>Adds the certificate (without its key) to the current user's Root store unless it is there.</summary>
        static void Trust(X509Certificate2 cert)
        {
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            if (store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false).Count == 0)
            {
                using X509Certificate2 publicPart = X509CertificateLoader.LoadCertificate(cert.RawData);
                store.Add(publicPart);
            }
            if (!File.Exists(PemPath))
                WriteAtomically(PemPath, Encoding.ASCII.GetBytes(cert.ExportCertificatePem() + "\n"));
        }
    }
}
