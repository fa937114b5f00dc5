/*
 * Checks DeviceRegistrarProductPolicy with one update manager, one configured product, a JSON
 * applications database in a per-instance temp folder and an in-memory device lifecycle. The first
 * half feeds the policy identity selections. Each selection pairs a self-signed certificate
 * carrying an application URI with a device ticket, and the test checks whether the policy
 * onboards or refuses it. The second half asks whether the device may manage other applications.
 * This needs the device's own application registered in the database and recorded as a candidate
 * under kDevice first. Dispose removes the folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database.Linq;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Tests
{
    /// <summary>
    /// The registrar's product policy onboards devices of configured products, sends a device of an
    /// unlisted software revision to the update manager, and lets a device manage only
    /// applications of its product's protocols that no one else holds.
    /// </summary>
    public sealed class DeviceRegistrarProductPolicyTests : IDisposable
    {
        /// <summary>
        /// The product instance URI written into every ticket and the key the candidate is recorded
        /// under, so CanManageAsync looks up the same device the evaluation described.
        /// </summary>
        private const string kDevice = "urn:example:device:1";
        /// <summary>
        /// The product's only managed protocol; the negative management check uses a different URI.
        /// </summary>
        private const string kProtocol = "urn:example:protocol";
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test instance gets its own
        /// folder and database file.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "registrar-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Directory.Delete throws on a missing path, so the folder is only removed if
            // something created it.
            if (Directory.Exists(m_root))
            {
                Directory.Delete(m_root, true);
            }
        }

        [Fact]
        public async Task DevicesOfConfiguredProductsAreOnboardedAndManageOnlyTheirOwnApplications()
        {
            // The manager is referred to by Name from the product's SoftwareUpdateManager, so
            // "Updates" has to match on both sides.
            var options = new DeviceRegistrarOptions();
            options.Managers.Add(new DeviceRegistrarManagerOptions
            {
                Name = "Updates",
                PurposeUri = "urn:example:software-update",
                EndpointUrls = { "opc.tcp://localhost:4841" }
            });
            // Only revision "2.0" is listed, so a ticket at "1.0" still matches the product by
            // manufacturer and model but is expected to need an update.
            options.Products.Add(new DeviceRegistrarProductOptions
            {
                ManufacturerName = "Example",
                ModelName = "Device",
                ProductUri = "urn:example:product",
                SoftwareRevisions = { "2.0" },
                SoftwareUpdateManager = "Updates",
                ManagedProtocolUris = { kProtocol }
            });
            JsonApplicationsDatabase applications = JsonApplicationsDatabase.Load(Path.Combine(m_root, "gds.json"));
            var devices = new MemoryDeviceRegistrarLifecycle();
            var policy = new DeviceRegistrarProductPolicy(options, applications, devices);
            // The URI in the certificate's subject alternative name is what the decision reports
            // as the application URI.
            ByteString identity = Identity("urn:example:device:1:dca");

            // Manufacturer "Example", model "Device", revision "1.0": the product matches, the
            // revision is not listed, so the decision carries RequiresSoftwareUpdate and the
            // "Updates" manager with its purpose URI.
            DeviceRegistrarOnboardingDecision decision = await policy.EvaluateAsync(Selection(identity, "Device", "1.0"));
            Assert.Equal("urn:example:device:1:dca", decision.Application.ApplicationUri);
            Assert.Equal("urn:example:product", decision.Application.ProductUri);
            Assert.True(decision.RequiresSoftwareUpdate);
            Assert.Equal("urn:example:software-update", decision.SoftwareUpdateManager.PurposeUri);

            // Model "Other" matches no product, so evaluation is refused with BadRequestNotAllowed
            // even though its revision "2.0" is listed; AsTask turns the ValueTask into the Task
            // that ThrowsAsync expects.
            ServiceResultException refused = await Assert.ThrowsAsync<ServiceResultException>(
                () => policy.EvaluateAsync(Selection(identity, "Other", "2.0")).AsTask());
            Assert.Equal(StatusCodes.BadRequestNotAllowed, (uint)refused.StatusCode);

            // Registration comes first because RecordCandidateAsync takes the NodeId the database
            // assigned to the device's own application.
            NodeId dca = applications.RegisterApplication(decision.Application);
            await devices.RecordCandidateAsync(kDevice, dca, identity, false);
            // "urn:example:app" is unknown to the database, so the device may manage it under its
            // product's protocol but not under any other protocol.
            Assert.True(await policy.CanManageAsync(kDevice, Application("urn:example:app"), kProtocol));
            Assert.False(await policy.CanManageAsync(kDevice, Application("urn:example:app"), "urn:example:other-protocol"));
            // An application the GDS holds without the registrar stays with its owner.
            applications.RegisterApplication(Application("urn:example:registered"));
            Assert.False(await policy.CanManageAsync(kDevice, Application("urn:example:registered"), kProtocol));
        }

        /// <summary>
        /// Builds a selection for the "Example" manufacturer; only model and revision vary, and
        /// kDevice serves as both the product instance URI and the last argument.
        /// </summary>
        private static OnboardingIdentitySelection Selection(ByteString identity, string model, string revision)
        {
            return new OnboardingIdentitySelection(
                identity,
                new DeviceIdentityTicketType
                {
                    ManufacturerName = "Example",
                    ModelName = model,
                    SoftwareRevision = revision,
                    ProductInstanceUri = kDevice
                },
                kDevice);
        }

        /// <summary>
        /// A client record under the configured product URI, so between checks only the application
        /// URI and the protocol change.
        /// </summary>
        private static ApplicationRecordDataType Application(string applicationUri)
        {
            return new ApplicationRecordDataType
            {
                ApplicationUri = applicationUri,
                ApplicationType = ApplicationType.Client,
                ApplicationNames = [new LocalizedText("App")],
                ProductUri = "urn:example:product"
            };
        }

        /// <summary>
        /// Returns the DER bytes of a throwaway self-signed certificate. Its validity starts a day
        /// back, so clock differences cannot make it not yet valid. The key is disposed on return,
        /// so only the public certificate leaves.
        /// </summary>
        private static ByteString Identity(string applicationUri)
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=Device 1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddUri(new Uri(applicationUri));
            request.CertificateExtensions.Add(names.Build());
            using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
            return certificate.RawData.ToByteString();
        }
    }
}
