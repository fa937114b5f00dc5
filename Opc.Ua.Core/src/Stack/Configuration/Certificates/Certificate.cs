using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Opc.Ua.Security.Certificates
{
    /// <summary>
    /// An X.509 certificate, optionally with its private key. Instances are reference counted:
    /// <see cref="AddRef"/> hands out another reference and every reference is disposed once; the
    /// key material is released with the last one.
    /// </summary>
    public sealed partial class Certificate : IDisposable, IEquatable<Certificate>
    {
        private readonly X509Certificate2 m_certificate;
        private int m_references = 1;

        private Certificate(X509Certificate2 certificate)
        {
            m_certificate = certificate;
        }

        /// <summary>
        /// Parses a DER encoded certificate.
        /// </summary>
        public static Certificate FromRawData(ReadOnlySpan<byte> rawData)
        {
            try
            {
                return new Certificate(X509CertificateLoader.LoadCertificate(rawData));
            }
            catch (CryptographicException e)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate cannot be parsed.", e);
            }
        }

        /// <summary>
        /// Parses a DER encoded certificate.
        /// </summary>
        public static Certificate FromRawData(byte[] rawData) => FromRawData(rawData.AsSpan());

        /// <summary>
        /// Wraps a platform certificate; the new instance owns it.
        /// </summary>
        public static Certificate From(X509Certificate2 certificate)
        {
            return new Certificate(certificate ?? throw new ArgumentNullException(nameof(certificate)));
        }

        /// <summary>
        /// Takes another reference; the caller disposes it.
        /// </summary>
        public Certificate AddRef()
        {
            if (Interlocked.Increment(ref m_references) <= 1)
            {
                Interlocked.Decrement(ref m_references);
                throw new ObjectDisposedException(nameof(Certificate));
            }
            return this;
        }

        /// <summary>
        /// Releases one reference; the last one releases the certificate.
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Decrement(ref m_references) == 0)
            {
                m_certificate.Dispose();
            }
        }

        /// <summary>
        /// The platform certificate. It stays owned by this instance.
        /// </summary>
        public X509Certificate2 AsX509Certificate2() => m_certificate;

        /// <summary>
        /// The DER encoding.
        /// </summary>
        public byte[] RawData => m_certificate.RawData;

        /// <summary>
        /// The SHA-1 thumbprint as upper case hex.
        /// </summary>
        public string Thumbprint => m_certificate.Thumbprint;

        /// <summary>
        /// The subject distinguished name.
        /// </summary>
        public string Subject => m_certificate.Subject;

        /// <summary>
        /// The subject name.
        /// </summary>
        public X500DistinguishedName SubjectName => m_certificate.SubjectName;

        /// <summary>
        /// The issuer distinguished name.
        /// </summary>
        public string Issuer => m_certificate.Issuer;

        /// <summary>
        /// The issuer name.
        /// </summary>
        public X500DistinguishedName IssuerName => m_certificate.IssuerName;

        /// <summary>
        /// The serial number as hex, most significant byte first.
        /// </summary>
        public string SerialNumber => m_certificate.SerialNumber;

        /// <summary>
        /// The serial number bytes, least significant byte first.
        /// </summary>
        public byte[] GetSerialNumber() => m_certificate.GetSerialNumber();

        /// <summary>
        /// The start of the validity period (UTC).
        /// </summary>
        public DateTime NotBefore => m_certificate.NotBefore.ToUniversalTime();

        /// <summary>
        /// The end of the validity period (UTC).
        /// </summary>
        public DateTime NotAfter => m_certificate.NotAfter.ToUniversalTime();

        /// <summary>
        /// True when the private key is held.
        /// </summary>
        public bool HasPrivateKey => m_certificate.HasPrivateKey;

        /// <summary>
        /// The extensions.
        /// </summary>
        public X509ExtensionCollection Extensions => m_certificate.Extensions;

        /// <summary>
        /// The signature algorithm.
        /// </summary>
        public Oid SignatureAlgorithm => m_certificate.SignatureAlgorithm;

        /// <summary>
        /// The public key.
        /// </summary>
        public PublicKey PublicKey => m_certificate.PublicKey;

        /// <summary>
        /// The RSA public key, or null for other key types.
        /// </summary>
        public RSA? GetRSAPublicKey() => m_certificate.GetRSAPublicKey();

        /// <summary>
        /// The RSA private key, or null.
        /// </summary>
        public RSA? GetRSAPrivateKey() => m_certificate.GetRSAPrivateKey();

        /// <summary>
        /// The ECDSA public key, or null for other key types.
        /// </summary>
        public ECDsa? GetECDsaPublicKey() => m_certificate.GetECDsaPublicKey();

        /// <summary>
        /// The ECDSA private key, or null.
        /// </summary>
        public ECDsa? GetECDsaPrivateKey() => m_certificate.GetECDsaPrivateKey();

        /// <summary>
        /// The size of the public key in bits.
        /// </summary>
        public int GetPublicKeySize()
        {
            using RSA? rsa = GetRSAPublicKey();
            if (rsa != null)
            {
                return rsa.KeySize;
            }
            using ECDsa? ecdsa = GetECDsaPublicKey();
            return ecdsa?.KeySize ?? 0;
        }

        /// <summary>
        /// The first extension of a type, or null.
        /// </summary>
        public T? FindExtension<T>() where T : X509Extension
        {
            foreach (X509Extension extension in m_certificate.Extensions)
            {
                if (extension is T typed)
                {
                    return typed;
                }
                if (typeof(T) == typeof(X509SubjectAltNameExtension) &&
                    extension.Oid?.Value == X509SubjectAltNameExtension.SubjectAltName2Oid)
                {
                    return (T)(X509Extension)new X509SubjectAltNameExtension(extension.RawData, extension.Critical);
                }
            }
            return null;
        }

        /// <summary>
        /// The certificate in PEM form.
        /// </summary>
        public string ExportCertificatePem() => m_certificate.ExportCertificatePem();

        /// <summary>
        /// The certificate with its private key as PKCS#12, protected with the password given.
        /// </summary>
        public byte[] ExportPkcs12(string? password) => m_certificate.Export(X509ContentType.Pkcs12, password);

        /// <inheritdoc/>
        public bool Equals(Certificate? other)
        {
            return other is not null && (ReferenceEquals(this, other) || RawData.AsSpan().SequenceEqual(other.RawData));
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => Equals(obj as Certificate);

        /// <inheritdoc/>
        public override int GetHashCode() => Thumbprint.GetHashCode(StringComparison.Ordinal);

        /// <inheritdoc/>
        public override string ToString() => $"{Subject} [{Thumbprint}]";
    }

    /// <summary>
    /// A list of certificates that holds its own reference to each item: adding takes a reference
    /// (the caller keeps and disposes its own) and disposing the list releases them.
    /// </summary>
    public sealed class CertificateCollection : List<Certificate>, IDisposable
    {
        /// <summary>
        /// Creates an empty collection.
        /// </summary>
        public CertificateCollection()
        {
        }

        /// <summary>
        /// Creates a collection holding a reference to each certificate given.
        /// </summary>
        public CertificateCollection(IEnumerable<Certificate> certificates)
        {
            AddRange(certificates);
        }

        /// <summary>
        /// Adds a reference to a certificate.
        /// </summary>
        public new void Add(Certificate certificate)
        {
            base.Add(certificate.AddRef());
        }

        /// <summary>
        /// Adds a reference to each certificate.
        /// </summary>
        public new void AddRange(IEnumerable<Certificate> certificates)
        {
            foreach (Certificate certificate in certificates)
            {
                Add(certificate);
            }
        }

        /// <summary>
        /// A new collection holding another reference to each item.
        /// </summary>
        public CertificateCollection AddRef() => new(this);

        /// <summary>
        /// The certificate with a thumbprint, or null.
        /// </summary>
        public Certificate? FindByThumbprint(string thumbprint)
        {
            return Find(c => string.Equals(c.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The DER encodings of the items concatenated, the form certificate chains travel in.
        /// </summary>
        public byte[] ToChainBlob()
        {
            var blob = new List<byte>();
            foreach (Certificate certificate in this)
            {
                blob.AddRange(certificate.RawData);
            }
            return [.. blob];
        }

        /// <summary>
        /// Disposes every item and empties the list.
        /// </summary>
        public void Dispose()
        {
            foreach (Certificate certificate in this)
            {
                certificate.Dispose();
            }
            Clear();
        }
    }

    /// <summary>
    /// What changed in the certificates of an application.
    /// </summary>
    public enum CertificateChangeKind
    {
        /// <summary>
        /// An application certificate was replaced.
        /// </summary>
        ApplicationCertificateUpdated = 0,

        /// <summary>
        /// Certificates or CRLs of a trust list were added or removed.
        /// </summary>
        TrustListUpdated = 1,

        /// <summary>
        /// An application certificate comes close to its expiry.
        /// </summary>
        ApplicationCertificateExpiring = 2
    }
}
