using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua.Security.Certificates
{
    /// <summary>
    /// The subject alternative name extension with the URIs, DNS names and IP addresses it holds.
    /// </summary>
    public sealed class X509SubjectAltNameExtension : X509Extension
    {
        /// <summary>
        /// The OID of the extension.
        /// </summary>
        public const string SubjectAltName2Oid = "2.5.29.17";

        /// <summary>
        /// Parses the encoded extension value.
        /// </summary>
        public X509SubjectAltNameExtension(byte[] rawData, bool critical)
            : base(SubjectAltName2Oid, rawData, critical)
        {
            var uris = new List<string>();
            var domainNames = new List<string>();
            var ipAddresses = new List<string>();
            try
            {
                var reader = new AsnReader(rawData, AsnEncodingRules.DER);
                AsnReader names = reader.ReadSequence();
                while (names.HasData)
                {
                    Asn1Tag tag = names.PeekTag();
                    if (tag.TagClass != TagClass.ContextSpecific)
                    {
                        names.ReadEncodedValue();
                        continue;
                    }
                    switch (tag.TagValue)
                    {
                        case 6:
                            uris.Add(names.ReadCharacterString(UniversalTagNumber.IA5String, tag));
                            break;
                        case 2:
                            domainNames.Add(names.ReadCharacterString(UniversalTagNumber.IA5String, tag));
                            break;
                        case 7:
                            ipAddresses.Add(new IPAddress(names.ReadOctetString(tag)).ToString());
                            break;
                        default:
                            names.ReadEncodedValue();
                            break;
                    }
                }
            }
            catch (AsnContentException e)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The subject alternative name is malformed.", e);
            }
            Uris = uris;
            DomainNames = domainNames;
            IPAddresses = ipAddresses;
        }

        /// <summary>
        /// The uniform resource identifiers (application URIs).
        /// </summary>
        public IReadOnlyList<string> Uris { get; }

        /// <summary>
        /// The DNS names.
        /// </summary>
        public IReadOnlyList<string> DomainNames { get; }

        /// <summary>
        /// The IP addresses in text form.
        /// </summary>
        public IReadOnlyList<string> IPAddresses { get; }
    }

    /// <summary>
    /// Checks on certificates.
    /// </summary>
    public static class X509Utils
    {
        /// <summary>
        /// True when the basic constraints mark the certificate as a certificate authority.
        /// </summary>
        public static bool IsCertificateAuthority(Certificate certificate)
        {
            foreach (X509Extension extension in certificate.Extensions)
            {
                if (extension is X509BasicConstraintsExtension constraints)
                {
                    return constraints.CertificateAuthority;
                }
            }
            return false;
        }

        /// <summary>
        /// True when subject and issuer are equal and the certificate verifies its own signature.
        /// </summary>
        public static bool IsSelfSigned(Certificate certificate)
        {
            return CompareDistinguishedName(certificate.SubjectName, certificate.IssuerName) &&
                VerifySignature(certificate, certificate);
        }

        /// <summary>
        /// True when two distinguished names hold the same attributes.
        /// </summary>
        public static bool CompareDistinguishedName(X500DistinguishedName name1, X500DistinguishedName name2)
        {
            return name1.RawData.AsSpan().SequenceEqual(name2.RawData) ||
                string.Equals(
                    name1.Format(false).Replace(" ", string.Empty, StringComparison.Ordinal),
                    name2.Format(false).Replace(" ", string.Empty, StringComparison.Ordinal),
                    StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the issuer's key verifies the certificate's signature.
        /// </summary>
        public static bool VerifySignature(Certificate certificate, Certificate issuer)
        {
            try
            {
                (byte[] tbs, string algorithmOid, byte[] signature) = SplitSigned(certificate.RawData);
                return VerifySignature(tbs, algorithmOid, signature, issuer);
            }
            catch (Exception e) when (e is AsnContentException or CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits a signed DER object (certificate or CRL) into the signed part, the signature
        /// algorithm and the signature.
        /// </summary>
        internal static (byte[] Tbs, string AlgorithmOid, byte[] Signature) SplitSigned(byte[] encoded)
        {
            var reader = new AsnReader(encoded, AsnEncodingRules.DER);
            AsnReader outer = reader.ReadSequence();
            byte[] tbs = outer.ReadEncodedValue().ToArray();
            AsnReader algorithm = outer.ReadSequence();
            string oid = algorithm.ReadObjectIdentifier();
            byte[] signature = outer.ReadBitString(out _);
            return (tbs, oid, signature);
        }

        /// <summary>
        /// Verifies a signature made with one of the RSA or ECDSA algorithms certificates use.
        /// </summary>
        internal static bool VerifySignature(byte[] data, string algorithmOid, byte[] signature, Certificate issuer)
        {
            HashAlgorithmName hash = algorithmOid switch
            {
                "1.2.840.113549.1.1.5" or "1.2.840.10045.4.1" => HashAlgorithmName.SHA1,
                "1.2.840.113549.1.1.11" or "1.2.840.10045.4.3.2" => HashAlgorithmName.SHA256,
                "1.2.840.113549.1.1.12" or "1.2.840.10045.4.3.3" => HashAlgorithmName.SHA384,
                "1.2.840.113549.1.1.13" or "1.2.840.10045.4.3.4" => HashAlgorithmName.SHA512,
                _ => default
            };
            if (hash.Name == null)
            {
                return false;
            }
            using RSA? rsa = issuer.GetRSAPublicKey();
            if (rsa != null)
            {
                return rsa.VerifyData(data, signature, hash, RSASignaturePadding.Pkcs1);
            }
            using ECDsa? ecdsa = issuer.GetECDsaPublicKey();
            return ecdsa != null && ecdsa.VerifyData(data, signature, hash, DSASignatureFormat.Rfc3279DerSequence);
        }

        /// <summary>
        /// True when the signature algorithm of a certificate uses SHA-1.
        /// </summary>
        public static bool IsSha1Signed(Certificate certificate)
        {
            return certificate.SignatureAlgorithm.Value is "1.2.840.113549.1.1.5" or "1.2.840.10045.4.1" or "1.3.14.3.2.29";
        }

        /// <summary>
        /// The application URIs in the subject alternative name.
        /// </summary>
        public static IReadOnlyList<string> GetApplicationUrisFromCertificate(Certificate certificate)
        {
            return certificate.FindExtension<X509SubjectAltNameExtension>()?.Uris ?? [];
        }

        /// <summary>
        /// The DNS names and IP addresses in the subject alternative name, or the common name
        /// when there is no such extension.
        /// </summary>
        public static IReadOnlyList<string> GetDomainsFromCertificate(Certificate certificate)
        {
            X509SubjectAltNameExtension? altName = certificate.FindExtension<X509SubjectAltNameExtension>();
            if (altName != null)
            {
                var domains = new List<string>(altName.DomainNames);
                domains.AddRange(altName.IPAddresses);
                return domains;
            }
            string commonName = certificate.AsX509Certificate2().GetNameInfo(X509NameType.SimpleName, false);
            return string.IsNullOrEmpty(commonName) ? [] : [commonName];
        }

        /// <summary>
        /// True when the private key held by <paramref name="withPrivateKey"/> belongs to the public
        /// key of <paramref name="certificate"/>.
        /// </summary>
        public static bool VerifyKeyPair(Certificate certificate, Certificate withPrivateKey)
        {
            if (certificate == null || withPrivateKey == null || !withPrivateKey.HasPrivateKey)
            {
                return false;
            }
            byte[] data = RandomNumberGenerator.GetBytes(32);
            using (RSA? publicKey = certificate.GetRSAPublicKey())
            {
                if (publicKey != null)
                {
                    using RSA? privateKey = withPrivateKey.GetRSAPrivateKey();
                    if (privateKey == null)
                    {
                        return false;
                    }
                    byte[] signature = privateKey.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    return publicKey.VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
            using ECDsa? ecPublicKey = certificate.GetECDsaPublicKey();
            using ECDsa? ecPrivateKey = withPrivateKey.GetECDsaPrivateKey();
            if (ecPublicKey == null || ecPrivateKey == null)
            {
                return false;
            }
            return ecPublicKey.VerifyData(data, ecPrivateKey.SignData(data, HashAlgorithmName.SHA256), HashAlgorithmName.SHA256);
        }
    }
}
