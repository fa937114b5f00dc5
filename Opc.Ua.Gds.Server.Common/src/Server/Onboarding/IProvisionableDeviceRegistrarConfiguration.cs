/*
 * Exposes the device security object and replaces the registrar endpoint list, receiving the
 * registrar store as a parameter instead of holding one.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

public interface IProvisionableDeviceRegistrarConfiguration
{
    IProvisionableDeviceSecurity Security { get; }

    ValueTask ReplaceRegistrarEndpointsAsync(
        ISystemContext context,
        IProvisionableDeviceRegistrarStore store,
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default);
}
