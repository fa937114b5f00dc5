/*
 * Checks software update readiness for a single application URI, with no other input but a token.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;

public interface IProvisionableDeviceSoftwareUpdatePolicy
{
    ValueTask RequireReadyAsync(
        string applicationUri,
        CancellationToken cancellationToken = default);
}
