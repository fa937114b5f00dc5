/*
 * Two calls, one to preserve the device's security defaults and one to verify them, each taking
 * only a token.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;

public interface IProvisionableDeviceSecurityDefaults
{
    ValueTask PreserveDefaultsAsync(
        CancellationToken cancellationToken = default);

    ValueTask VerifyDefaultsAsync(
        CancellationToken cancellationToken = default);
}
