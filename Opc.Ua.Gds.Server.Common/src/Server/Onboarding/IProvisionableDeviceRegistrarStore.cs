/*
 * Reads and replaces the stored list of registrar ApplicationDescription entries. ReplaceAsync
 * takes a whole array, so each write supplies the full list.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

public interface IProvisionableDeviceRegistrarStore
{
    ValueTask<ArrayOf<ApplicationDescription>> ReadAsync(
        CancellationToken cancellationToken = default);

    ValueTask ReplaceAsync(
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default);
}
