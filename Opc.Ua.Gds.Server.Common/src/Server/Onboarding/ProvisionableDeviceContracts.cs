using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// The applications a provisionable device manages besides itself; a replacement node
    /// manager must keep the same provider.
    /// </summary>
    public interface IProvisionableDeviceApplicationsProvider
    {
    }

    /// <summary>
    /// A security installer that can report the credentials applied on the device.
    /// </summary>
    public interface IProvisionableDeviceAppliedSecurity
    {
        /// <summary>
        /// Reads the identity and trust list the device applies now.
        /// </summary>
        ValueTask<ProvisionableDeviceCredentials> CaptureAsync(CancellationToken cancellationToken = default);
    }
}
