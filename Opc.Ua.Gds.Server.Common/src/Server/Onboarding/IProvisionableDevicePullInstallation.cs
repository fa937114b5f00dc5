/*
 * Splits pull-based installation of device credentials over a registrar client session into three
 * interfaces: one that installs, a journal that requires and records steps for an attempt, and one
 * that completes an interrupted pull. The journal and recovery methods all take the same attempt
 * id, registrar certificate bytes and credentials, so these three values travel together through
 * every pull call.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Gds.Server;

public interface IProvisionableDevicePullInstallation
{
    ValueTask InstallFromPullAsync(
        ISession registrarSession,
        string expectedRegistrarApplicationUri,
        ProvisionableDeviceCredentials credentials,
        Guid attemptId,
        CancellationToken cancellationToken = default);
}

public interface IProvisionableDevicePullInstallationJournal
{
    ValueTask RequireReceivedAsync(
        Guid attemptId,
        ByteString registrarCertificate,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);

    ValueTask RecordInstalledAsync(
        Guid attemptId,
        ByteString registrarCertificate,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The two reset calls take no attempt id, registrar certificate or credentials, only a
    /// cancellation token.
    /// </summary>
    ValueTask BeginResetAsync(CancellationToken cancellationToken = default);

    ValueTask CompleteResetAsync(CancellationToken cancellationToken = default);
}

public interface IProvisionableDevicePullInstallationRecovery
{
    ValueTask CompleteInterruptedPullAsync(
        Guid attemptId,
        ByteString registrarCertificate,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);
}
