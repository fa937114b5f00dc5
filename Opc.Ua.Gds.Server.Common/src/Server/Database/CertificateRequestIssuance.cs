using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Database
{
    /// <summary>
    /// The receipt of a completed certificate request: what was issued, for which group and type.
    /// </summary>
    /// <param name="Certificate">The issued certificate.</param>
    /// <param name="PrivateKey">The private key of a new key pair; empty for a signing request.</param>
    /// <param name="IssuerCertificates">The chain of the issuing authority.</param>
    /// <param name="CertificateGroupId">The group, as an expanded node id with namespace URI.</param>
    /// <param name="CertificateTypeId">The type, as an expanded node id with namespace URI.</param>
    public sealed record CertificateRequestIssuance(
        ByteString Certificate,
        ByteString PrivateKey,
        ArrayOf<ByteString> IssuerCertificates,
        string CertificateGroupId,
        string CertificateTypeId);

    /// <summary>
    /// Keeps the receipts of completed certificate requests, so a completed request gives the
    /// same certificate however often it is finished.
    /// </summary>
    public interface ICertificateRequestIssuanceStore
    {
        /// <summary>
        /// Returns the receipt of the request; the first call creates it with the factory.
        /// </summary>
        ValueTask<CertificateRequestIssuance> GetOrCreateAsync(
            NodeId applicationId,
            NodeId requestId,
            Func<CancellationToken, ValueTask<CertificateRequestIssuance>> factory,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Keeps issuance receipts in a secret store, one secret per request, named in a scope of
    /// its own.
    /// </summary>
    public sealed class SecretStoreCertificateRequestIssuanceStore : ICertificateRequestIssuanceStore
    {
        private const byte kVersion = 1;
        private readonly ISecretStore m_secrets;
        private readonly string m_scope;
        private readonly SemaphoreSlim m_gate = new(1, 1);
        private NamespaceTable m_namespaceUris;

        /// <summary>
        /// Initializes a store whose namespace table is bound when the server starts.
        /// </summary>
        public SecretStoreCertificateRequestIssuanceStore(ISecretStore secrets, string scope)
        {
            m_secrets = secrets ?? throw new ArgumentNullException(nameof(secrets));
            if (string.IsNullOrEmpty(scope))
            {
                throw new ArgumentException("A unique GDS database scope is required.", nameof(scope));
            }
            m_scope = scope;
        }

        /// <summary>
        /// Initializes a store over the namespace table of the identifiers.
        /// </summary>
        public SecretStoreCertificateRequestIssuanceStore(ISecretStore secrets, NamespaceTable namespaceUris, string scope)
            : this(secrets, scope)
        {
            m_namespaceUris = namespaceUris ?? throw new ArgumentNullException(nameof(namespaceUris));
        }

        /// <summary>
        /// Binds the namespace table the identifiers are resolved against; a store is bound once.
        /// </summary>
        public void BindNamespaceTable(NamespaceTable namespaceUris)
        {
            ArgumentNullException.ThrowIfNull(namespaceUris);
            NamespaceTable existing = Interlocked.CompareExchange(ref m_namespaceUris, namespaceUris, null);
            if (existing != null && !ReferenceEquals(existing, namespaceUris))
            {
                throw new InvalidOperationException("The issuance store is bound to another namespace table.");
            }
        }

        /// <inheritdoc/>
        public async ValueTask<CertificateRequestIssuance> GetOrCreateAsync(
            NodeId applicationId,
            NodeId requestId,
            Func<CancellationToken, ValueTask<CertificateRequestIssuance>> factory,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(factory);
            SecretIdentifier identifier = GetIdentifier(applicationId, requestId);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                using (ISecret secret = await m_secrets.GetAsync(identifier, cancellationToken).ConfigureAwait(false))
                {
                    if (secret != null)
                    {
                        return Decode(secret.Bytes.ToArray());
                    }
                }
                CertificateRequestIssuance issuance = await factory(cancellationToken).ConfigureAwait(false) ??
                    throw new InvalidOperationException("The issuance factory returned null.");
                await m_secrets.SetAsync(identifier, Encode(issuance), cancellationToken).ConfigureAwait(false);
                return issuance;
            }
            finally
            {
                m_gate.Release();
            }
        }

        private SecretIdentifier GetIdentifier(NodeId applicationId, NodeId requestId)
        {
            NamespaceTable namespaces = Volatile.Read(ref m_namespaceUris) ?? throw new ServiceResultException(
                StatusCodes.BadServerHalted, "The issuance store has not been bound to a namespace table.");
            if (applicationId.IsNull || requestId.IsNull)
            {
                throw new ArgumentException("An application and a request are required.");
            }
            using var material = new MemoryStream();
            using (var writer = new BinaryWriter(material, Encoding.UTF8, leaveOpen: true))
            {
                writer.Write(m_scope);
                writer.Write(NodeId.ToExpandedNodeId(applicationId, namespaces).ToString());
                writer.Write(NodeId.ToExpandedNodeId(requestId, namespaces).ToString());
            }
            string name = Convert.ToHexString(SHA256.HashData(material.ToArray()));
            return new SecretIdentifier("CertificateIssuance-" + name, m_secrets.StoreType, null);
        }

        private static byte[] Encode(CertificateRequestIssuance issuance)
        {
            using var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream, Encoding.UTF8, leaveOpen: true))
            {
                writer.Write(kVersion);
                WriteBytes(writer, issuance.Certificate);
                WriteBytes(writer, issuance.PrivateKey);
                writer.Write(issuance.IssuerCertificates.Count);
                foreach (ByteString issuer in issuance.IssuerCertificates)
                {
                    WriteBytes(writer, issuer);
                }
                writer.Write(issuance.CertificateGroupId ?? string.Empty);
                writer.Write(issuance.CertificateTypeId ?? string.Empty);
            }
            return stream.ToArray();
        }

        private static CertificateRequestIssuance Decode(byte[] bytes)
        {
            try
            {
                using var reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8);
                if (reader.ReadByte() != kVersion)
                {
                    throw new InvalidDataException("The issuance receipt version is not supported.");
                }
                ByteString certificate = ReadBytes(reader);
                ByteString privateKey = ReadBytes(reader);
                var issuers = new ByteString[reader.ReadInt32()];
                for (int ii = 0; ii < issuers.Length; ii++)
                {
                    issuers[ii] = ReadBytes(reader);
                }
                return new CertificateRequestIssuance(certificate, privateKey, issuers, reader.ReadString(), reader.ReadString());
            }
            catch (Exception ex) when (ex is EndOfStreamException or OverflowException or ArgumentException)
            {
                throw new InvalidDataException("The issuance receipt is invalid.", ex);
            }
        }

        private static void WriteBytes(BinaryWriter writer, ByteString value)
        {
            writer.Write(value.Length);
            writer.Write(value.Span);
        }

        private static ByteString ReadBytes(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            return length < 0 ? throw new InvalidDataException("Invalid length.") : ByteString.From(reader.ReadBytes(length));
        }
    }
}
