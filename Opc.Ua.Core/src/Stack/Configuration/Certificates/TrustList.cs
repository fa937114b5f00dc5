using System;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// Names a trust list: a trusted store and an issuer store that chains are validated against.
    /// </summary>
    public sealed class TrustListIdentifier : IEquatable<TrustListIdentifier>
    {
        /// <summary>
        /// Creates an identifier.
        /// </summary>
        public TrustListIdentifier(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("A trust list name is required.", nameof(name));
            }
            Name = name;
        }

        /// <summary>
        /// The trust list of application (peer) certificates.
        /// </summary>
        public static TrustListIdentifier Peers { get; } = new("Peers");

        /// <summary>
        /// The trust list of user certificates.
        /// </summary>
        public static TrustListIdentifier Users { get; } = new("Users");

        /// <summary>
        /// The trust list of HTTPS certificates.
        /// </summary>
        public static TrustListIdentifier Https { get; } = new("Https");

        /// <summary>
        /// The name.
        /// </summary>
        public string Name { get; }

        /// <inheritdoc/>
        public bool Equals(TrustListIdentifier? other) => other is not null && string.Equals(Name, other.Name, StringComparison.Ordinal);

        /// <inheritdoc/>
        public override bool Equals(object? obj) => Equals(obj as TrustListIdentifier);

        /// <inheritdoc/>
        public override int GetHashCode() => Name.GetHashCode(StringComparison.Ordinal);

        /// <inheritdoc/>
        public override string ToString() => Name;
    }

    /// <summary>
    /// The content of a trust list; owns its certificates.
    /// </summary>
    public sealed class TrustListData : IDisposable
    {
        /// <summary>
        /// The trusted certificates.
        /// </summary>
        public CertificateCollection TrustedCertificates { get; set; } = [];

        /// <summary>
        /// The CRLs of the trusted store.
        /// </summary>
        public X509CRLCollection TrustedCrls { get; set; } = [];

        /// <summary>
        /// The issuer certificates.
        /// </summary>
        public CertificateCollection IssuerCertificates { get; set; } = [];

        /// <summary>
        /// The CRLs of the issuer store.
        /// </summary>
        public X509CRLCollection IssuerCrls { get; set; } = [];

        /// <summary>
        /// Releases the certificates.
        /// </summary>
        public void Dispose()
        {
            TrustedCertificates.Dispose();
            IssuerCertificates.Dispose();
        }
    }

    /// <summary>
    /// A reference to an application certificate of one type and its issuer chain; disposing it
    /// releases the references.
    /// </summary>
    public sealed class CertificateEntry : IDisposable
    {
        /// <summary>
        /// Creates an entry; it takes over the references given.
        /// </summary>
        public CertificateEntry(NodeId certificateType, Certificate certificate, CertificateCollection issuerChain)
        {
            CertificateType = certificateType;
            Certificate = certificate;
            IssuerChain = issuerChain;
        }

        /// <summary>
        /// The certificate type.
        /// </summary>
        public NodeId CertificateType { get; }

        /// <summary>
        /// The certificate with its private key.
        /// </summary>
        public Certificate Certificate { get; }

        /// <summary>
        /// The issuers of the certificate, nearest first; empty for a self-signed one.
        /// </summary>
        public CertificateCollection IssuerChain { get; }

        /// <summary>
        /// The certificate followed by its issuers, as sent when the chain is sent.
        /// </summary>
        public byte[] GetChainBlob()
        {
            using var chain = new CertificateCollection { Certificate };
            chain.AddRange(IssuerChain);
            return chain.ToChainBlob();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Certificate.Dispose();
            IssuerChain.Dispose();
        }
    }

    /// <summary>
    /// A change in the certificates of an application.
    /// </summary>
    public sealed record CertificateChange(CertificateChangeKind Kind, TrustListIdentifier? TrustList, NodeId CertificateType);

    /// <summary>
    /// Hands out the application certificates.
    /// </summary>
    public interface ICertificateProvider
    {
        /// <summary>
        /// A reference to the application certificate of a type (the null type gives the first);
        /// null when there is none. The caller disposes it.
        /// </summary>
        CertificateEntry? AcquireApplicationCertificateByType(NodeId certificateType);
    }

    /// <summary>
    /// Supplies the passwords that protect private keys.
    /// </summary>
    public interface ICertificatePasswordProvider
    {
        /// <summary>
        /// The password of a certificate's private key, or null.
        /// </summary>
        char[]? GetPassword(CertificateIdentifier certificateIdentifier);
    }

    /// <summary>
    /// Supplies one password for all private keys.
    /// </summary>
    public sealed class CertificatePasswordProvider : ICertificatePasswordProvider
    {
        private readonly char[] m_password;

        /// <summary>
        /// Creates a provider of a password.
        /// </summary>
        public CertificatePasswordProvider(ReadOnlySpan<char> password)
        {
            m_password = password.ToArray();
        }

        /// <inheritdoc/>
        public char[]? GetPassword(CertificateIdentifier certificateIdentifier) => (char[])m_password.Clone();
    }
}
