/*
 * Declares the security steps of a pull: requiring a pull key for an attempt and certificate,
 * verifying an installed pull key, and installing credentials for an attempt.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

public interface IProvisionableDevicePullSecurityInstaller
{
    ValueTask RequirePullKeyAsync(
        Guid attemptId,
        ByteString certificate,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the other two members, this check takes no attempt id, only the certificate bytes.
    /// </summary>
    ValueTask VerifyInstalledPullKeyAsync(
        ByteString certificate,
        CancellationToken cancellationToken = default);

    ValueTask InstallForPullAsync(
        Guid attemptId,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);
}
