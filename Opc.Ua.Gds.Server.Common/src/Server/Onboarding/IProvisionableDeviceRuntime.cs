/*
 * Reports whether the runtime is a singleton, requests ticket strings, and sets registrar
 * endpoints from ApplicationDescription entries under a system context.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

public interface IProvisionableDeviceRuntime
{
    bool IsSingleton { get; }

    ValueTask<ArrayOf<string>> RequestTicketsAsync(
        CancellationToken cancellationToken = default);

    ValueTask SetRegistrarEndpointsAsync(
        ISystemContext context,
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default);
}
