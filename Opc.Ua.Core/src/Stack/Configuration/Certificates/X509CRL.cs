using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua.Security.Certificates
{
    /// <summary>
    /// An entry of a revocation list.
    /// </summary>
    public sealed class RevokedCertificate
    {
        /// <summary>
        /// Creates an entry.
        /// </summary>
        public RevokedCertificate(string serialNumber, DateTime revocationDate)
        {
            SerialNumber = serialNumber;
            RevocationDate = revocationDate;
        }

        /// <summary>
        /// The serial number of the revoked certificate as hex, most significant byte first.
        /// </summary>
        public string SerialNumber { get; }

        /// <summary>
        /// When the certificate was revoked (UTC).
        /// </summary>
        public DateTime RevocationDate { get; }
    }

    /// <summary>
    /// An X.509 certificate revocation list (RFC 5280).
    /// </summary>
    public sealed class X509CRL
    {
        /// <summary>
        /// Parses a DER encoded CRL.
        /// </summary>
        public X509CRL(byte[] rawData)
        {
            RawData = rawData ?? throw new ArgumentNullException(nameof(rawData));
            try
            {
                (byte[] tbs, string algorithm, byte[] signature) = X509Utils.SplitSigned(rawData);
                m_tbs = tbs;
                m_signatureAlgorithm = algorithm;
                m_signature = signature;
                var reader = new AsnReader(tbs, AsnEncodingRules.DER).ReadSequence();
                if (reader.PeekTag().HasSameClassAndValue(Asn1Tag.Integer))
                {
                    reader.ReadInteger();
                }
                reader.ReadSequence();
                IssuerName = new X500DistinguishedName(reader.ReadEncodedValue().Span);
                ThisUpdate = ReadTime(reader);
                if (reader.HasData && IsTime(reader.PeekTag()))
                {
                    NextUpdate = ReadTime(reader);
                }
                var revoked = new List<RevokedCertificate>();
                if (reader.HasData && reader.PeekTag().HasSameClassAndValue(Asn1Tag.Sequence))
                {
                    AsnReader entries = reader.ReadSequence();
                    while (entries.HasData)
                    {
                        AsnReader entry = entries.ReadSequence();
                        byte[] serial = entry.ReadIntegerBytes().ToArray();
                        revoked.Add(new RevokedCertificate(Convert.ToHexString(serial), ReadTime(entry)));
                    }
                }
                RevokedCertificates = revoked;
            }
            catch (AsnContentException e)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The CRL cannot be parsed.", e);
            }
        }

        private readonly byte[] m_tbs;
        private readonly string m_signatureAlgorithm;
        private readonly byte[] m_signature;

        private static bool IsTime(Asn1Tag tag)
        {
            return tag.HasSameClassAndValue(new Asn1Tag(UniversalTagNumber.UtcTime)) ||
                tag.HasSameClassAndValue(new Asn1Tag(UniversalTagNumber.GeneralizedTime));
        }

        private static DateTime ReadTime(AsnReader reader)
        {
            return reader.PeekTag().HasSameClassAndValue(new Asn1Tag(UniversalTagNumber.UtcTime))
                ? reader.ReadUtcTime().UtcDateTime
                : reader.ReadGeneralizedTime().UtcDateTime;
        }

        /// <summary>
        /// Creates a CRL signed by an issuer that holds its private key.
        /// </summary>
        public static X509CRL Create(
            Certificate issuer,
            IEnumerable<Certificate> revokedCertificates,
            BigInteger crlNumber,
            DateTime thisUpdate,
            DateTime nextUpdate)
        {
            var builder = new CertificateRevocationListBuilder();
            foreach (Certificate certificate in revokedCertificates)
            {
                builder.AddEntry(certificate.AsX509Certificate2(), thisUpdate);
            }
            RSASignaturePadding? padding = null;
            using (RSA? rsa = issuer.GetRSAPublicKey())
            {
                if (rsa != null)
                {
                    padding = RSASignaturePadding.Pkcs1;
                }
            }
            byte[] encoded = builder.Build(
                issuer.AsX509Certificate2(),
                crlNumber,
                nextUpdate,
                HashAlgorithmName.SHA256,
                padding,
                thisUpdate);
            return new X509CRL(encoded);
        }

        /// <summary>
        /// The DER encoding.
        /// </summary>
        public byte[] RawData { get; }

        /// <summary>
        /// The issuer distinguished name.
        /// </summary>
        public string Issuer => IssuerName.Name;

        /// <summary>
        /// The issuer name.
        /// </summary>
        public X500DistinguishedName IssuerName { get; }

        /// <summary>
        /// When the list was issued (UTC).
        /// </summary>
        public DateTime ThisUpdate { get; }

        /// <summary>
        /// When the next list is due (UTC); DateTime.MinValue when not stated.
        /// </summary>
        public DateTime NextUpdate { get; }

        /// <summary>
        /// The revoked certificates.
        /// </summary>
        public IReadOnlyList<RevokedCertificate> RevokedCertificates { get; }

        /// <summary>
        /// True when the issuer's key verifies the signature of the list.
        /// </summary>
        public bool VerifySignature(Certificate issuer, bool throwOnError)
        {
            bool valid;
            try
            {
                valid = X509Utils.CompareDistinguishedName(issuer.SubjectName, IssuerName) &&
                    X509Utils.VerifySignature(m_tbs, m_signatureAlgorithm, m_signature, issuer);
            }
            catch (CryptographicException)
            {
                valid = false;
            }
            if (!valid && throwOnError)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The CRL signature is not valid.");
            }
            return valid;
        }

        /// <summary>
        /// True when the list names the serial number of the certificate.
        /// </summary>
        public bool IsRevoked(Certificate certificate)
        {
            if (!X509Utils.CompareDistinguishedName(certificate.IssuerName, IssuerName))
            {
                return false;
            }
            string serial = certificate.SerialNumber;
            foreach (RevokedCertificate entry in RevokedCertificates)
            {
                if (string.Equals(entry.SerialNumber.TrimStart('0'), serial.TrimStart('0'), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A list of revocation lists.
    /// </summary>
    public sealed class X509CRLCollection : List<X509CRL>
    {
        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public X509CRLCollection()
        {
        }

        /// <summary>
        /// Creates a list holding the CRLs given.
        /// </summary>
        public X509CRLCollection(IEnumerable<X509CRL> crls)
            : base(crls)
        {
        }
    }
}
