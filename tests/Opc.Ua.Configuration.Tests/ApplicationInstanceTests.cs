/*
 * Checks that an application instance started on an empty directory writes its configuration file
 * and certificate there. It then checks that a second instance loading the same file finds both,
 * with the certificate still holding its private key.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Configuration.Tests
{
    public class ApplicationInstanceTests
    {
        [Fact]
        public async Task FirstStartCreatesConfigurationAndCertificateSecondStartFindsThem()
        {
            // A fresh directory per run keeps files left by other runs from being found.
            string root = Path.Combine(Path.GetTempPath(), "opcua-instance-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(root, "Test.Config.xml");
            try
            {
                var first = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Test Server", ApplicationType = ApplicationType.Server };
                ApplicationConfiguration created = await first.LoadOrCreateApplicationConfigurationAsync(
                    file, "urn:localhost:test", Path.Combine(root, "pki"), ["opc.tcp://localhost:4840"]);
                Assert.True(await first.CheckApplicationInstanceCertificatesAsync(true));
                string thumbprint = created.SecurityConfiguration.ApplicationCertificate!.Thumbprint!;

                var second = new ApplicationInstance(TelemetryContext.Null) { ApplicationType = ApplicationType.Server };
                // The second instance sets no name and creates nothing, so every asserted value
                // has to come from the file the first instance wrote.
                ApplicationConfiguration loaded = (await second.LoadApplicationConfigurationAsync(file, false))!;
                Assert.True(await second.CheckApplicationInstanceCertificatesAsync(false));

                Assert.Equal("opc.tcp://localhost:4840", loaded.ServerConfiguration!.BaseAddresses[0]);
                Assert.Equal(thumbprint, loaded.SecurityConfiguration.ApplicationCertificate!.Thumbprint);
                using CertificateEntry entry = loaded.CertificateManager!.AcquireApplicationCertificateByType(NodeId.Null)!;
                Assert.Equal(thumbprint, entry.Certificate.Thumbprint);
                Assert.True(entry.Certificate.HasPrivateKey);
            }
            finally
            {
                // Deletes the whole tree, pki stores included, even when an assertion fails.
                Directory.Delete(root, true);
            }
        }
    }
}
