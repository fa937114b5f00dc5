/*
 * Creates a fresh key pair for a certificate signing request and encodes the request in PKCS#10.
 * CreateSigningRequest checks the nonce length, has the default certificate factory make a
 * short-lived self-signed certificate holding an RSA or ECC key chosen by certificate type, then
 * passes it to CreateRequest, which reads back its private key and builds the request. The caller
 * receives the certificate together with the request bytes and owns its disposal.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Generates the key pairs of signing requests with the platform's cryptographic generator.
    /// The nonce the caller sends as additional entropy must be at least 32 bytes when given.
    /// </summary>
    public sealed class AdditionalEntropyCertificateKeyGenerator : IPushCertificateKeyGenerator
    {
        private const int MinimumNonceLength = 32;

        /// <inheritdoc/>
        public (Certificate Key, byte[] Request) CreateSigningRequest(
            NodeId certificateType,
            string subjectName,
            string applicationUri,
            ArrayOf<string> domainNames,
            ByteString nonce)
        {
            byte[] entropy = nonce.ToArray() ?? [];
            // An empty nonce is accepted; lengths 1 to 31 are rejected, so a 16-byte nonce fails
            // and a 32-byte one passes.
            if (entropy.Length > 0 && entropy.Length < MinimumNonceLength)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The nonce is too short.");
            }

            // A null curve means an RSA type, which gets the factory's default key size; ECC types
            // pass 0 and let the curve fix the key size.
            ECCurve? curve = CertificateIdentifier.GetCurve(certificateType);
            Certificate key = DefaultCertificateFactory.Instance.CreateApplicationCertificate(
                applicationUri,
                subjectName,
                subjectName,
                [.. domainNames],
                curve == null ? DefaultCertificateFactory.DefaultKeySize : (ushort)0,
                curve,
                lifetimeInMonths: 1);
            // If the request cannot be built, the key certificate is disposed here before the
            // exception travels on, since the caller never receives it.
            try
            {
                return (key, CreateRequest(key, subjectName, applicationUri, domainNames));
            }
            catch
            {
                key.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The PKCS#10 request for the key the certificate holds, with the application URI and
        /// the domain names as subject alternative names.
        /// </summary>
        internal static byte[] CreateRequest(
            Certificate keyHolder,
            string subjectName,
            string applicationUri,
            ArrayOf<string> domainNames)
        {
            var alternativeName = new SubjectAlternativeNameBuilder();
            alternativeName.AddUri(new Uri(applicationUri));
            foreach (string domain in domainNames)
            {
                // Entries that parse as IP addresses become IP entries and other non-empty ones
                // DNS names; null or empty entries are dropped.
                if (System.Net.IPAddress.TryParse(domain, out System.Net.IPAddress? address))
                {
                    alternativeName.AddIpAddress(address);
                }
                else if (!string.IsNullOrEmpty(domain))
                {
                    alternativeName.AddDnsName(domain);
                }
            }

            // A name containing '=' is taken as a full distinguished name; a bare name such as
            // MyServer becomes CN=MyServer.
            string subject = subjectName.Contains('=', StringComparison.Ordinal) ? subjectName : "CN=" + subjectName;
            CertificateRequest request;
            using RSA? rsa = keyHolder.GetRSAPrivateKey();
            using ECDsa? ecdsa = rsa == null ? keyHolder.GetECDsaPrivateKey() : null;
            if (rsa != null)
            {
                request = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
            else if (ecdsa != null)
            {
                request = new CertificateRequest(subject, ecdsa, HashAlgorithmName.SHA256);
            }
            else
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate has no private key.");
            }
            // The subject alternative name goes in as a non-critical extension before the request
            // is signed with the same private key it carries.
            request.CertificateExtensions.Add(alternativeName.Build(false));
            return request.CreateSigningRequest();
        }
    }
}
