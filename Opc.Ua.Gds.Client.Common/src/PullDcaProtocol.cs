#nullable enable

using System;
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// Encapsulates the state that must be revalidated before a pull-based DCA request is
    /// accepted or replayed.
    /// </summary>
    public sealed record PullDcaNewKeyPairRecoveryScope(
        PullDcaRegistrar Registrar,
        NodeId ApplicationId,
        PullDcaCertificateProfile Profile,
        ByteString ClientChannelCertificate,
        ByteString RegistrarChannelCertificate,
        string? RegistrarApplicationUri,
        ArrayOf<string> NamespaceUris);

    /// <summary>
    /// Binds a registrar request identifier and caller attempt identifier to a recovery scope.
    /// </summary>
    public sealed record PullDcaNewKeyPairRecoveryBinding(
        PullDcaNewKeyPairRecoveryScope Scope,
        NodeId RequestId,
        Guid AttemptId);

    /// <summary>
    /// Completed new key pair material persisted by PullNewKeyPairAsync.
    /// </summary>
    public sealed record PullDcaNewKeyPairRecoveryAttempt(
        PullDcaNewKeyPairRecoveryBinding Binding,
        PullDcaNewKeyPairRecoveryState State,
        ByteString Certificate,
        ArrayOf<ByteString> IssuerCertificates,
        ByteString PrivateKeyPfx)
    {
        /// <inheritdoc/>
        public override string ToString()
            => $"{nameof(PullDcaNewKeyPairRecoveryAttempt)} {{ State = {State}, PrivateKeyPfx = [REDACTED] }}";
    }

    /// <summary>
    /// Encapsulates the state that must be revalidated between StartSigningRequest and
    /// FinishSigningRequest.
    /// </summary>
    public sealed record PullDcaSigningBinding(
        PullDcaRegistrar Registrar,
        NodeId ApplicationId,
        NodeId RequestId,
        PullDcaCertificateProfile Profile,
        ByteString SigningRequest,
        ByteString SigningKeyCertificate,
        ByteString ClientChannelCertificate,
        ByteString RegistrarChannelCertificate,
        string? RegistrarApplicationUri,
        ArrayOf<string> NamespaceUris,
        Guid AttemptId);
}
