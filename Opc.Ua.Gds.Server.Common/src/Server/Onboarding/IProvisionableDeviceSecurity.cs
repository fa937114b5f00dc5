/*
 * Extends the server configuration reset provider with a device security flow. It reports the
 * current stage, checks for a registrar or an installed registrar, creates push operations for the
 * application, and recovers. Credentials are installed either under a server system context or
 * from a registrar client session. The ISession alias pins that session type to the client one,
 * because both the Client and Server namespaces are imported.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Server;
using ISession = Opc.Ua.Client.ISession;

public interface IProvisionableDeviceSecurity : IServerConfigurationResetProvider
{
    ValueTask<ProvisionableDeviceSecurityStage> GetStageAsync(
        CancellationToken cancellationToken = default);

    ValueTask RequireRegistrarAsync(
        ISystemContext context,
        CancellationToken cancellationToken = default);

    ValueTask RequireInstalledRegistrarAsync(
        ISystemContext context,
        CancellationToken cancellationToken = default);

    IApplicationConfigurationPushOperations CreateApplicationOperations();

    ValueTask InstallAsync(
        ISystemContext context,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the pull installer interface, this takes no attempt id.
    /// </summary>
    ValueTask InstallFromPullAsync(
        ISession registrarSession,
        string expectedRegistrarApplicationUri,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);

    ValueTask RecoverAsync(CancellationToken cancellationToken = default);
}
