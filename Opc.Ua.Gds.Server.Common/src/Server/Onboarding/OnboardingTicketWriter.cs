/*
 * Signs a device or composite identity ticket and returns it as a JSON envelope text. The ticket
 * is encoded as OPC UA JSON with the message context and becomes the base64url payload. A
 * protected header then records the algorithm, the ticket type, the certificate chain and the
 * ticket's instance URI. The signature covers the ASCII text "header.payload", made with the
 * signer's RSA or ECDSA private key. The type-based Write overload looks up the certificate and
 * its issuers through the provider, then hands them to the overload that does the signing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Issues onboarding tickets as RFC 7515 general JSON serialized envelopes, signed with an
    /// application certificate of the ticket authority, in the form
    /// <see cref="OnboardingTicketValidator"/> accepts.
    /// </summary>
    public sealed class OnboardingTicketWriter
    {
        /// <summary>
        /// Used only by the certificate-type overload of Write, to look up the signing certificate
        /// and its issuer chain.
        /// </summary>
        private readonly ICertificateProvider m_certificates;
        /// <summary>
        /// Passed to each JsonEncoder so the ticket's fields encode against the application's
        /// namespace and type tables.
        /// </summary>
        private readonly IServiceMessageContext m_messageContext;

        /// <summary>
        /// Initializes the writer.
        /// </summary>
        public OnboardingTicketWriter(ICertificateProvider certificates, IServiceMessageContext messageContext)
        {
            m_certificates = certificates ?? throw new ArgumentNullException(nameof(certificates));
            m_messageContext = messageContext ?? throw new ArgumentNullException(nameof(messageContext));
        }

        /// <summary>
        /// Signs the ticket with the application certificate of the type; the certificate and its
        /// issuer chain travel in the protected header.
        /// </summary>
        public string Write(BaseTicketType ticket, NodeId certificateType)
        {
            ArgumentNullException.ThrowIfNull(ticket);
            using CertificateEntry entry = m_certificates.AcquireApplicationCertificateByType(certificateType) ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The ticket authority has no certificate of the type.");
            // The entry is disposed when this method returns, which is after the finished envelope
            // text has been built.
            return Write(ticket, entry.Certificate, entry.IssuerChain);
        }

        /// <summary>
        /// Signs the ticket with a certificate that holds its private key.
        /// </summary>
        public string Write(BaseTicketType ticket, Certificate signer, CertificateCollection? issuers = null)
        {
            ArgumentNullException.ThrowIfNull(ticket);
            ArgumentNullException.ThrowIfNull(signer);
            (string type, string? subject) = ticket switch
            {
                DeviceIdentityTicketType device => ("DeviceIdentityTicketType", device.ProductInstanceUri),
                CompositeIdentityTicketType composite => ("CompositeIdentityTicketType", composite.CompositeInstanceUri),
                _ => throw new ArgumentException("Only device and composite tickets can be issued.", nameof(ticket))
            };

            // The switch above rejects any other ticket type before anything is encoded or signed.
            // The payload is the base64url form of the ticket's UTF-8 JSON text.
            string payload;
            using (var encoder = new JsonEncoder(m_messageContext))
            {
                ticket.Encode(encoder);
                payload = Base64Url(Encoding.UTF8.GetBytes(encoder.CloseAndReturnText()));
            }

            using RSA? rsa = signer.GetRSAPrivateKey();
            using ECDsa? ecdsa = rsa == null ? signer.GetECDsaPrivateKey() : null;
            // An RSA key always selects RS256, whatever its size, and the ECDSA key is read only
            // when there is no RSA key. ECDSA key sizes map as 256 to ES256, 384 to ES384 and 521
            // to ES512. Any other size, or no usable key at all (KeySize is then null), throws
            // BadCertificateInvalid.
            string algorithm = rsa != null ? "RS256" : ecdsa?.KeySize switch
            {
                256 => "ES256",
                384 => "ES384",
                521 => "ES512",
                _ => throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The signer has no supported private key.")
            };

            using var header = new System.IO.MemoryStream();
            using (var writer = new Utf8JsonWriter(header))
            {
                writer.WriteStartObject();
                writer.WriteString("alg", algorithm);
                // The content type carries the ticket type name chosen by the switch above, for
                // example "opc-ticket+json; type=DeviceIdentityTicketType".
                writer.WriteString("cty", "opc-ticket+json; type=" + type);
                // x5c holds standard base64 DER certificates, not base64url. The signer comes
                // first, then the issuers in their given order. A null collection leaves the
                // signer as the only entry.
                writer.WriteStartArray("x5c");
                writer.WriteBase64StringValue(signer.RawData);
                foreach (Certificate issuer in issuers ?? [])
                {
                    writer.WriteBase64StringValue(issuer.RawData);
                }
                writer.WriteEndArray();
                // The opc-uri member is left out entirely when the ticket's instance URI is null
                // or empty.
                if (!string.IsNullOrEmpty(subject))
                {
                    writer.WriteString("opc-uri", subject);
                }
                writer.WriteEndObject();
            }
            string protectedHeader = Base64Url(header.ToArray());
            // Both parts are base64url text, so ASCII encoding covers every character of the
            // signing input.
            byte[] input = Encoding.ASCII.GetBytes(protectedHeader + "." + payload);
            // RSA signs with PKCS#1 v1.5 padding and SHA-256. For ECDSA the hash follows the
            // algorithm name, and ES512 reaches the SHA-512 arm. The signature uses the
            // fixed-length r-then-s concatenation that JWS requires, not DER.
            byte[] signature = rsa != null
                ? rsa.SignData(input, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                : ecdsa!.SignData(input, algorithm switch
                {
                    "ES256" => HashAlgorithmName.SHA256,
                    "ES384" => HashAlgorithmName.SHA384,
                    _ => HashAlgorithmName.SHA512
                }, DSASignatureFormat.IeeeP1363FixedFieldConcatenation);

            // The payload appears once at the top level, and the signatures array holds a single
            // entry with the protected header and its signature.
            using var envelope = new System.IO.MemoryStream();
            using (var writer = new Utf8JsonWriter(envelope))
            {
                writer.WriteStartObject();
                writer.WriteString("payload", payload);
                writer.WriteStartArray("signatures");
                writer.WriteStartObject();
                writer.WriteString("protected", protectedHeader);
                writer.WriteString("signature", Base64Url(signature));
                writer.WriteEndObject();
                writer.WriteEndArray();
                writer.WriteEndObject();
            }
            return Encoding.UTF8.GetString(envelope.ToArray());
        }

        private static string Base64Url(byte[] bytes)
        {
            // Unpadded base64url: for example, the bytes FB FF give "+/8=" in standard base64 and
            // "-_8" here.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
