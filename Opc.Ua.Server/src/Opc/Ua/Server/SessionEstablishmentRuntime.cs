using Microsoft.Extensions.Logging;
#pragma warning disable CA2000

namespace Opc.Ua.Server;

/// <summary>
/// Immutable session-establishment dependencies of one server instance.
/// </summary>
/// <param name="Server">The server instance being established.</param>
/// <param name="CertificateManager">The certificate manager used during session establishment.</param>
/// <param name="MaxMessageSize">The maximum message size.</param>
/// <param name="MinNonceLength">The minimum nonce length.</param>
internal sealed record SessionEstablishmentRuntime(
    IServerInternal Server,
    CertificateManager CertificateManager,
    int MaxMessageSize,
    int MinNonceLength);
