/*
 * Builds a provisionable device's server over a fresh certificate directory and checks that its
 * security installer takes a pushed certificate only when it is issued for the device's own key.
 * The test creates the device configuration and certificate, then registers it with the secret
 * store and the provisionable device security on a service collection. It runs recovery, as a
 * server start would, before resolving the installer. It then makes a certificate for a foreign
 * RSA key and one for the device key, both through Issue, and installs each with the same trust
 * list. After the accepted install it reads the active certificate and the peers trust list back
 * from the certificate manager.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Host.Tests
{
    /// <summary>
    /// The security installer of a provisionable device's server, registered with the server
    /// builder, applies a pushed certificate and trust list.
    /// </summary>
    public sealed class ProvisionableDeviceSecurityTests : IDisposable
    {
        /// <summary>
        /// The same URI goes into the device configuration, the installer registration and the URI
        /// subject alternative name of each issued certificate, so the installer sees a certificate
        /// issued for this application.
        /// </summary>
        private const string kApplicationUri = "urn:localhost:device";
        /// <summary>
        /// A new GUID in "N" form (32 hex digits, no hyphens) gives each test instance its own
        /// temporary root, which holds the pki, identity and secrets directories.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "device-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Deletes the whole tree recursively; this throws if the directory was never created.
            Directory.Delete(m_root, true);
        }

        [Fact]
        public async Task InstallerAppliesACertificateOfTheDeviceKeyAndItsTrustList()
        {
            var device = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Device", ApplicationType = ApplicationType.Server };
            ApplicationConfiguration configuration = device.CreateApplicationConfiguration(kApplicationUri, Path.Combine(m_root, "pki"));
            // The test depends on this check returning true, because the device key is later read
            // from the application certificate of this type.
            Assert.True(await device.CheckApplicationInstanceCertificatesAsync(true));
            ICertificateManager certificates = configuration.CertificateManager!;
            NodeId certificateType = configuration.SecurityConfiguration.ApplicationCertificate.CertificateType;

            var services = new ServiceCollection();
            services.AddSingleton<ITelemetryContext>(TelemetryContext.Null);
            services.AddSingleton(configuration);
            services.AddSingleton(certificates);
            services.AddSingleton<ISecretStore>(new DirectorySecretStore(Path.Combine(m_root, "secrets")));
            // The installer options point at the same application certificate the configuration
            // uses, so a successful install replaces the certificate that
            // AcquireApplicationCertificateByType later returns.
            services.AddOpcUaServer().AddProvisionableDeviceSecurity("device", kApplicationUri, new ProvisionableDeviceSecurityInstallerOptions
            {
                ApplicationCertificate = configuration.SecurityConfiguration.ApplicationCertificate,
                DeviceIdentityStorePath = Path.Combine(m_root, "pki", "identity"),
                DeviceIdentityStoreType = CertificateStoreType.Directory,
                CertificateGroupId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup
            });
            using ServiceProvider provider = services.BuildServiceProvider();
            // What the server's start runs first: the factory identity and trust list are kept.
            await provider.GetRequiredService<IProvisionableDeviceSecurity>().RecoverAsync();
            // Resolved only after RecoverAsync has completed, so the installer starts from the
            // recovered state.
            IProvisionableDeviceSecurityInstaller installer = provider.GetRequiredService<IProvisionableDeviceSecurityInstaller>();

            using Certificate trusted = DefaultCertificateFactory.Instance.CreateCertificateAuthority("CN=Registrar Authority", 2048);
            // The registrar authority is the only certificate in this trust list; the mask says
            // every list is specified, so the lists not filled in are specified as empty.
            var trustList = new TrustListDataType
            {
                SpecifiedLists = (uint)TrustListMasks.All,
                TrustedCertificates = [trusted.RawData.ToByteString()]
            };

            // A certificate for a key the device does not hold is refused.
            using (RSA foreign = RSA.Create(2048))
            {
                // The foreign key's public key differs from the device key, so the issued
                // certificate's key does not match the private key the device holds.
                ServiceResultException refused = await Assert.ThrowsAsync<ServiceResultException>(
                    () => installer.InstallAsync(new ProvisionableDeviceCredentials(Issue(foreign), [], trustList)).AsTask());
                Assert.Equal(StatusCodes.BadSecurityChecksFailed, (uint)refused.StatusCode);
            }

            ByteString issued;
            // The current certificate's private key is used only to sign the new certificate,
            // which therefore carries the device's public key; both the entry and the key are
            // disposed before the install.
            using (CertificateEntry current = certificates.AcquireApplicationCertificateByType(certificateType)!)
            using (RSA key = current.Certificate.GetRSAPrivateKey()!)
            {
                issued = Issue(key);
            }
            await installer.InstallAsync(new ProvisionableDeviceCredentials(issued, [], trustList));

            using (CertificateEntry active = certificates.AcquireApplicationCertificateByType(certificateType)!)
            {
                // The active certificate must be byte for byte the issued one and still have a
                // private key, which means the device key was paired with the new certificate.
                Assert.Equal(issued.ToArray(), active.Certificate.RawData);
                Assert.True(active.Certificate.HasPrivateKey);
            }
            using TrustListData peers = await certificates.ReadTrustListAsync(TrustListIdentifier.Peers, TrustListMasks.All);
            // After the install the peers list holds exactly one trusted certificate, and it is
            // the registrar authority.
            Assert.Equal(trusted.Thumbprint, Assert.Single(peers.TrustedCertificates).Thumbprint);
        }

        /// <summary>
        /// Makes a self-signed certificate for the given key, with subject CN=Device and the
        /// application URI as its only subject alternative name, and returns its DER bytes.
        /// </summary>
        private static ByteString Issue(RSA key)
        {
            var request = new CertificateRequest("CN=Device", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddUri(new Uri(kApplicationUri));
            request.CertificateExtensions.Add(names.Build());
            using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
            return certificate.RawData.ToByteString();
        }
    }
}
