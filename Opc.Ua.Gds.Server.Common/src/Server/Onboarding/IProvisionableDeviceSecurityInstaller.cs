/*
 * Installs device credentials without a system context or attempt id, and inherits reset support
 * from IServerConfigurationResetProvider.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

public interface IProvisionableDeviceSecurityInstaller : IServerConfigurationResetProvider
{
    ValueTask InstallAsync(
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default);
}
