/*
 * Copies a caller's ApplicationDescription into a new instance for a push work item. It then
 * validates the copy rather than the input, so the values checked are exactly the ones returned.
 * The discovery URLs are rebuilt from a fresh array, and the name goes through Copy.
 */
using System;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Creates immutable snapshots of mutable OPC UA registration values.
/// </summary>
internal static class DeviceRegistrarPushApplicationSnapshot
{
    /// <summary>
    /// Creates a detached application description for a push work item.
    /// </summary>
    /// <param name="application">Caller-owned registration payload.</param>
    public static ApplicationDescription Create(ApplicationDescription application)
    {
        if (application == null)
        {
            throw new ArgumentNullException(nameof(application));
        }

        var snapshot = new ApplicationDescription
        {
            ApplicationName = application.ApplicationName.Copy(),
            ApplicationUri = application.ApplicationUri,
            ApplicationType = application.ApplicationType,
            ProductUri = application.ProductUri,
            GatewayServerUri = application.GatewayServerUri,
            DiscoveryProfileUri = application.DiscoveryProfileUri,
            DiscoveryUrls = application.DiscoveryUrls.IsNull
                ? default
                : application.DiscoveryUrls.Span.ToArray().ToArrayOf(),
        };

        // The copy is rejected with BadInvalidArgument if its ApplicationUri is not absolute, if
        // its type is neither Server nor ClientAndServer, or if it lists no discovery URLs. A
        // Client type, for example, fails here.
        if (!Uri.TryCreate(
            snapshot.ApplicationUri,
            UriKind.Absolute,
            out _) ||
            snapshot.ApplicationType is not (
                ApplicationType.Server or ApplicationType.ClientAndServer) ||
            snapshot.DiscoveryUrls.IsEmpty)
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidArgument);
        }

        // Each discovery URL must also be absolute, and a single relative entry among several
        // rejects the whole description.
        for (int i = 0; i < snapshot.DiscoveryUrls.Count; i++)
        {
            if (!Uri.TryCreate(
                snapshot.DiscoveryUrls[i],
                UriKind.Absolute,
                out _))
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidArgument);
            }
        }

        return snapshot;
    }
}
