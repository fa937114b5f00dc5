/*
 * Creates, combines and loads certificates with the .NET cryptography classes: it splits
 * concatenated DER chains, attaches one certificate's private key to another certificate, loads
 * PKCS#12 data, and issues application and authority certificates. Both issuing methods pass their
 * own extensions as a callback to the shared Create routine. Create makes the RSA or ECDsa key,
 * adds the key identifiers, and either self-signs or signs with the issuer's key. Certificates
 * that are issued or key-paired pass through Persistable, so their private keys can be saved.
 * Input that cannot be used is reported as a ServiceResultException with BadCertificateInvalid.
 */
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua.Security.Certificates
{
    /// <summary>
    /// Creates, combines and parses certificates with the platform cryptography.
    /// </summary>
    public class DefaultCertificateFactory
    {
        /// <summary>
        /// The shared instance.
        /// </summary>
        public static DefaultCertificateFactory Instance { get; } = new();

        /// <summary>
        /// The default RSA key size of application certificates.
        /// </summary>
        public const ushort DefaultKeySize = 2048;

        /// <summary>
        /// The default lifetime of application certificates in months.
        /// </summary>
        public const ushort DefaultLifeTime = 12;

        /// <summary>
        /// Splits a chain of concatenated DER certificates; the leaf comes first.
        /// </summary>
        public CertificateCollection ParseChainBlob(ReadOnlyMemory<byte> blob)
        {
            // The chain is built up here so that the catch block can dispose the certificates
            // already parsed when a later one fails; an empty blob returns an empty chain.
            var chain = new CertificateCollection();
            try
            {
                ReadOnlySpan<byte> remaining = blob.Span;
                while (!remaining.IsEmpty)
                {
                    // The last out value is the whole encoded size, header included: a SEQUENCE
                    // with a 4-byte header and 1200 content bytes gives 1204, which is exactly one
                    // certificate's DER.
                    AsnDecoder.ReadEncodedValue(remaining, AsnEncodingRules.DER, out _, out _, out int length);
                    using Certificate certificate = Certificate.FromRawData(remaining[..length]);
                    chain.Add(certificate);
                    // The span advances past the consumed certificate; trailing bytes that are not
                    // a DER value throw AsnContentException, which the catch below turns into
                    // BadCertificateInvalid.
                    remaining = remaining[length..];
                }
                return chain;
            }
            catch (Exception e) when (e is AsnContentException or ServiceResultException)
            {
                chain.Dispose();
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate chain cannot be parsed.", e);
            }
        }

        /// <summary>
        /// A new certificate holding the public part of <paramref name="certificate"/> and the
        /// private key of <paramref name="withPrivateKey"/>; the keys must form a pair.
        /// </summary>
        public Certificate CreateWithPrivateKey(Certificate certificate, Certificate withPrivateKey)
        {
            // The pair is checked first so that no certificate is built from a public key and a
            // private key that do not belong together.
            if (!X509Utils.VerifyKeyPair(certificate, withPrivateKey))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The private key does not match the certificate.");
            }
            // The certificate is reloaded from its raw bytes so the copy starts with only its
            // public part before the other certificate's key is attached.
            X509Certificate2 publicOnly = X509CertificateLoader.LoadCertificate(certificate.RawData);
            using (publicOnly)
            {
                using RSA? rsa = withPrivateKey.GetRSAPrivateKey();
                // An RSA private key is tried first; when there is none, the key is taken as
                // ECDsa.
                if (rsa != null)
                {
                    return Certificate.From(Persistable(publicOnly.CopyWithPrivateKey(rsa)));
                }
                using ECDsa ecdsa = withPrivateKey.GetECDsaPrivateKey()!;
                return Certificate.From(Persistable(publicOnly.CopyWithPrivateKey(ecdsa)));
            }
        }

        /// <summary>
        /// Loads a certificate with its private key from PKCS#12 data.
        /// </summary>
        public Certificate CreateFromPkcs12(ReadOnlySpan<byte> pfxData, string? password)
        {
            try
            {
                // Exportable is set so that the loaded private key can be exported again, for
                // example when a store saves it.
                return Certificate.From(X509CertificateLoader.LoadPkcs12(pfxData, password, X509KeyStorageFlags.Exportable));
            }
            catch (CryptographicException e)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The PKCS#12 data cannot be loaded.", e);
            }
        }

        /// <summary>
        /// Creates an application instance certificate: the application URI and the domain names
        /// go into the subject alternative name; without an issuer the certificate is self-signed.
        /// An ECC certificate is made when a curve is given, else an RSA one with the key size.
        /// </summary>
        public Certificate CreateApplicationCertificate(
            string applicationUri,
            string applicationName,
            string? subjectName,
            IList<string>? domainNames,
            ushort keySize = DefaultKeySize,
            ECCurve? curve = null,
            DateTime? notBefore = null,
            ushort lifetimeInMonths = DefaultLifeTime,
            Certificate? issuer = null)
        {
            // The URI is required because it is always written into the subject alternative name
            // below.
            if (string.IsNullOrEmpty(applicationUri))
            {
                throw new ArgumentException("An application URI is required.", nameof(applicationUri));
            }
            // A bare name is given a CN prefix: a null subject with application name Demo gives
            // CN=Demo, a subject of Demo also gives CN=Demo, and CN=Demo, O=Org stays as it is.
            string subject = string.IsNullOrEmpty(subjectName) ? "CN=" + applicationName : subjectName!;
            if (!subject.Contains('=', StringComparison.Ordinal))
            {
                subject = "CN=" + subject;
            }
            var alternativeName = new SubjectAlternativeNameBuilder();
            alternativeName.AddUri(new Uri(applicationUri));
            foreach (string domain in domainNames ?? [])
            {
                if (IPAddress.TryParse(domain, out IPAddress? address))
                {
                    alternativeName.AddIpAddress(address);
                }
                else if (!string.IsNullOrEmpty(domain))
                {
                    alternativeName.AddDnsName(domain);
                }
            }
            // Every certificate gets the signing usages. RSA adds the encipherment usages, which
            // an ECDsa key cannot serve. A self-signed certificate adds KeyCertSign so that it can
            // verify its own signature. A self-signed RSA certificate thus gets five usages.
            X509KeyUsageFlags usage = X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation;
            if (curve == null)
            {
                usage |= X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment;
            }
            if (issuer == null)
            {
                usage |= X509KeyUsageFlags.KeyCertSign;
            }
            return Create(
                new X500DistinguishedName(subject),
                keySize,
                curve,
                notBefore,
                lifetimeInMonths,
                issuer,
                request =>
                {
                    // The certificate is marked as not an authority, and the extension is
                    // critical.
                    request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
                    request.CertificateExtensions.Add(new X509KeyUsageExtension(usage, true));
                    // The two OIDs are the TLS server and client authentication purposes, so one
                    // certificate serves both roles.
                    request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
                        [new Oid("1.3.6.1.5.5.7.3.1"), new Oid("1.3.6.1.5.5.7.3.2")], false));
                    request.CertificateExtensions.Add(alternativeName.Build(false));
                });
        }

        /// <summary>
        /// Creates a certificate authority; without an issuer it is a self-signed root.
        /// </summary>
        public Certificate CreateCertificateAuthority(
            string subjectName,
            ushort keySize = DefaultKeySize,
            DateTime? notBefore = null,
            ushort lifetimeInMonths = 60,
            Certificate? issuer = null)
        {
            return Create(
                new X500DistinguishedName(subjectName),
                keySize,
                null,
                notBefore,
                lifetimeInMonths,
                issuer,
                request =>
                {
                    // The certificate is an authority with no path length limit; the usages let it
                    // sign certificates and CRLs.
                    request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                    request.CertificateExtensions.Add(new X509KeyUsageExtension(
                        X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign | X509KeyUsageFlags.DigitalSignature, true));
                });
        }

        private static Certificate Create(
            X500DistinguishedName subject,
            ushort keySize,
            ECCurve? curve,
            DateTime? notBefore,
            ushort lifetimeInMonths,
            Certificate? issuer,
            Action<CertificateRequest> addExtensions)
        {
            // An issuer without a private key could not sign, so it is rejected before any key is
            // generated.
            if (issuer != null && !issuer.HasPrivateKey)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The issuer has no private key.");
            }
            // The start defaults to one day before now, so peers whose clocks run slightly behind
            // still see the certificate as valid; a lifetime of 0 becomes 12 months.
            DateTimeOffset start = notBefore ?? DateTime.UtcNow.AddDays(-1);
            DateTimeOffset end = start.AddMonths(lifetimeInMonths == 0 ? DefaultLifeTime : lifetimeInMonths);
            using RSA? rsa = curve == null ? RSA.Create(keySize == 0 ? DefaultKeySize : keySize) : null;
            using ECDsa? ecdsa = curve != null ? ECDsa.Create(curve.Value) : null;
            // P-384 keys are signed with SHA-384 and every other curve with SHA-256; RSA uses
            // SHA-256 with PKCS#1 padding.
            CertificateRequest request = rsa != null
                ? new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                : new CertificateRequest(subject, ecdsa!, curve!.Value.Oid.FriendlyName == "nistP384" ? HashAlgorithmName.SHA384 : HashAlgorithmName.SHA256);
            // The subject key identifier is derived from the new public key; for a self-signed
            // certificate the authority key identifier repeats it.
            var subjectKeyIdentifier = new X509SubjectKeyIdentifierExtension(request.PublicKey, false);
            request.CertificateExtensions.Add(subjectKeyIdentifier);
            addExtensions(request);
            if (issuer == null)
            {
                request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromSubjectKeyIdentifier(subjectKeyIdentifier));
                X509Certificate2 selfSigned = request.CreateSelfSigned(start, end);
                return Certificate.From(Persistable(selfSigned));
            }
            X509Certificate2 issuerCertificate = issuer.AsX509Certificate2();
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(issuerCertificate, true, false));
            // The end is clamped to the issuer's expiry, so the new certificate never outlives its
            // signer.
            if (end > issuer.NotAfter)
            {
                end = issuer.NotAfter;
            }
            // Sixteen random bytes make the serial; clearing the top bit keeps it a positive DER
            // integer.
            byte[] serial = RandomNumberGenerator.GetBytes(16);
            serial[0] &= 0x7F;
            using X509Certificate2 signed = issuer.GetRSAPrivateKey() is RSA issuerRsa
                ? Sign(request, issuerCertificate.SubjectName, X509SignatureGenerator.CreateForRSA(issuerRsa, RSASignaturePadding.Pkcs1), start, end, serial, issuerRsa)
                : Sign(request, issuerCertificate.SubjectName, X509SignatureGenerator.CreateForECDsa(issuer.GetECDsaPrivateKey()!), start, end, serial, null);
            // Signing with a generator yields a certificate without a private key, so the
            // generated key is attached afterwards.
            X509Certificate2 withKey = rsa != null ? signed.CopyWithPrivateKey(rsa) : signed.CopyWithPrivateKey(ecdsa!);
            return Certificate.From(Persistable(withKey));
        }

        /// <summary>
        /// Creates the signed certificate and then disposes the given key, if there is one.
        /// </summary>
        private static X509Certificate2 Sign(
            CertificateRequest request,
            X500DistinguishedName issuerName,
            X509SignatureGenerator generator,
            DateTimeOffset start,
            DateTimeOffset end,
            byte[] serial,
            IDisposable? key)
        {
            using (key)
            {
                return request.Create(issuerName, generator, start, end, serial);
            }
        }

        /// <summary>
        /// Reloads a certificate with an ephemeral key as an exportable one, so that stores can save
        /// it.
        /// </summary>
        private static X509Certificate2 Persistable(X509Certificate2 certificate)
        {
            // The input is disposed; the result comes from a PKCS#12 export and reload with the
            // Exportable flag, so its key is no longer ephemeral and can be saved by a store.
            using (certificate)
            {
                return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pkcs12), null, X509KeyStorageFlags.Exportable);
            }
        }
    }
}
