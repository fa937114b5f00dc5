/*
 * Gates push configuration on a provisionable device. AuthorizeAsync first requires an installed
 * registrar. It then awaits the software-update readiness check for the application URI and a
 * further application authorization, but only when those were supplied, and each step finishes
 * before the next begins. Both ExecuteAsync overloads forward unchanged to an operations object
 * that the security service creates once, in the constructor.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Authorizes application configuration operations for the current installed
/// provisionable product instance.
/// </summary>
public sealed class ProvisionableDeviceApplicationAuthorization :
    IPushConfigurationAuthorization,
    IApplicationConfigurationPushOperations
{
    /// <summary>
    /// Checked as non-empty in the constructor; used only as the key for the software-update
    /// readiness check.
    /// </summary>
    private readonly string m_applicationUri;
    private readonly IProvisionableDeviceSecurity m_security;
    private readonly IApplicationConfigurationPushOperations m_operations;
    private readonly IProvisionableDeviceSoftwareUpdatePolicy m_softwareUpdates;
    private readonly IPushConfigurationAuthorization m_applicationAuthorization;

    public ProvisionableDeviceApplicationAuthorization(
        string applicationUri,
        IProvisionableDeviceSecurity security,
        IProvisionableDeviceSoftwareUpdatePolicy softwareUpdates = null,
        IPushConfigurationAuthorization applicationAuthorization = null)
    {
        if (string.IsNullOrEmpty(applicationUri))
        {
            throw new ArgumentException("An application URI is required.", nameof(applicationUri));
        }

        m_applicationUri = applicationUri;
        m_security = security ?? throw new ArgumentNullException(nameof(security));
        // Created once here and reused for every ExecuteAsync call.
        m_operations = security.CreateApplicationOperations();
        // Either optional dependency may be null, and AuthorizeAsync then skips that step.
        m_softwareUpdates = softwareUpdates;
        m_applicationAuthorization = applicationAuthorization;
    }

    public async ValueTask AuthorizeAsync(
        ISystemContext context,
        CancellationToken cancellationToken = default)
    {
        if (context == null)
        {
            throw new ArgumentNullException(nameof(context));
        }

        // The registrar requirement runs first, before the optional checks.
        await m_security.RequireInstalledRegistrarAsync(context, cancellationToken)
            .ConfigureAwait(false);
        if (m_softwareUpdates != null)
        {
            await m_softwareUpdates.RequireReadyAsync(m_applicationUri, cancellationToken)
                .ConfigureAwait(false);
        }
        if (m_applicationAuthorization != null)
        {
            await m_applicationAuthorization.AuthorizeAsync(context, cancellationToken)
                .ConfigureAwait(false);
        }
    }

    public ValueTask<T> ExecuteAsync<T>(
        Func<ValueTask<T>> operation,
        CancellationToken cancellationToken = default)
        => m_operations.ExecuteAsync(operation, cancellationToken);

    public ValueTask ExecuteAsync(
        Func<ValueTask> operation,
        CancellationToken cancellationToken = default)
        => m_operations.ExecuteAsync(operation, cancellationToken);
}
