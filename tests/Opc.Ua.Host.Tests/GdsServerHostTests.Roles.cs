using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;

namespace Opc.Ua.Host.Tests
{
    public sealed partial class GdsServerHostTests
    {
        [Fact]
        public async Task CertificateUserGetsTheConfiguredRoleAndAnUntrustedOneIsRefused()
        {
            // The program's settings offer certificate users and map the subject CN=Admin to the
            // GDS DiscoveryAdmin role; the admin's certificate is in the server's user trust list.
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartWithAdminAsync(admin, Opc.Ua.Gds.Namespaces.OpcUaGds, "DiscoveryAdmin");
            try
            {
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                await using (session)
                {
                    // Registering another application is open to the DiscoveryAdmin role only.
                    await RegisterAsync(session, "urn:localhost:registered-by-admin");
                    await session.CloseAsync(5000, true);
                }

                // The same subject from a certificate the server does not trust is refused.
                using X509Certificate2 impostor = CreateUserCertificate("CN=Admin");
                ServiceResultException refused = await Assert.ThrowsAsync<ServiceResultException>(
                    () => ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(impostor)));
                Assert.Equal(StatusCodes.BadIdentityTokenRejected, refused.StatusCode);
            }
            finally
            {
                await host.StopAsync();
            }
        }

        private static X509Certificate2 CreateUserCertificate(string subject)
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest(subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        }
    }
}
