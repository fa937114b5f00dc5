/*
 * Creates a certificate authority and puts its public certificate into a directory store. That
 * store's path is registered on a certificate manager as the ticket-authority trust list.
 * OnboardingTicketWriter and OnboardingTicketValidator share that manager and one message context.
 * A ticket the authority signs must validate, while a copy carrying another ticket's payload under
 * the first signature must be refused with BadTicketInvalid.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Tests
{
    /// <summary>
    /// Onboarding tickets signed by a trusted ticket authority pass OnboardingTicketValidator;
    /// a ticket whose payload was swapped under the signature does not.
    /// </summary>
    public sealed class OnboardingTicketValidatorTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path; the trusted store is created
        /// inside it.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "ticket-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // There is no existence check, so Dispose expects the test to have created the folder.
            Directory.Delete(m_root, true);
        }

        [Fact]
        public async Task SignedTicketIsAcceptedAndForgedTicketRefused()
        {
            using Certificate authority = DefaultCertificateFactory.Instance.CreateCertificateAuthority("CN=Ticket Authority", 2048);
            // Only the public certificate is added, rebuilt from RawData without the private key;
            // the block disposes the store before the manager reads the path.
            using (var trusted = new DirectoryCertificateStore(Path.Combine(m_root, "trusted"), true, TelemetryContext.Null))
            {
                await trusted.AddAsync(Certificate.FromRawData(authority.RawData));
            }
            using var certificates = new CertificateManager(TelemetryContext.Null, null, 0, TimeSpan.Zero);
            // Registering the path under TicketAuthorities links this store to the trust provider
            // the validator is built on.
            certificates.RegisterTrustList(OnboardingTicketTrustProvider.TicketAuthorities, Path.Combine(m_root, "trusted"));
            ServiceMessageContext context = TelemetryContext.Null.Create();
            var validator = new OnboardingTicketValidator(new OnboardingTicketTrustProvider(certificates), context);
            var writer = new OnboardingTicketWriter(certificates, context);

            // The authority both signs the ticket and is named in its Authorities list.
            string ticket = writer.Write(Ticket("urn:example:device:1", authority), authority);
            ValidatedOnboardingTicket validated = await validator.ValidateAsync(ticket, OnboardingTicketSource.OutOfBand);
            Assert.Equal("urn:example:device:1", validated.Metadata.ProductInstanceUri);

            // The payload of another ticket under the first ticket's signature.
            JsonNode forged = JsonNode.Parse(ticket)!;
            // The forged ticket keeps the first ticket's signature but carries the payload of a
            // validly signed ticket for device 2. Only the check binding the signature to the
            // payload can reject it.
            forged["payload"] = JsonNode.Parse(writer.Write(Ticket("urn:example:device:2", authority), authority))!["payload"]!.GetValue<string>();
            ServiceResultException refused = await Assert.ThrowsAsync<ServiceResultException>(
                async () => await validator.ValidateAsync(forged.ToJsonString(), OnboardingTicketSource.OutOfBand));
            Assert.Equal(StatusCodes.BadTicketInvalid, (uint)refused.StatusCode);
        }

        /// <summary>
        /// Builds the ticket body; only the product instance URI differs between the genuine and
        /// the swapped payload.
        /// </summary>
        private static DeviceIdentityTicketType Ticket(string productInstanceUri, Certificate authority)
        {
            return new DeviceIdentityTicketType
            {
                ManufacturerName = "Example",
                ModelName = "Device",
                SerialNumber = "1",
                ProductInstanceUri = productInstanceUri,
                Authorities = [new CertificateAuthorityType { AuthorityCertificate = authority.RawData }]
            };
        }
    }
}
