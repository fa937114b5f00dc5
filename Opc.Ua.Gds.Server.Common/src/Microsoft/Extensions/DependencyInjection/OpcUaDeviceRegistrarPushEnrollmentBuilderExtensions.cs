/*
 * Registers a secret-store-backed registrar push enrollment provider as a singleton on a GDS
 * server builder, and throws if an unkeyed provider of that kind is already registered. The
 * interface registration forwards to the concrete singleton, so both resolve to one instance.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua;
using Opc.Ua.Gds.Server;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;

namespace Microsoft.Extensions.DependencyInjection
{
    /// <summary>
    /// Extensions for GDS server dependency injection builders.
    /// </summary>
    public static class OpcUaDeviceRegistrarPushEnrollmentBuilderExtensions
    {
        /// <summary>
        /// Add the registrar push enrollment provider using secret-store credentials.
        /// </summary>
        public static IGdsServerBuilder AddDeviceRegistrarPushEnrollments(
            this IGdsServerBuilder builder,
            string scope,
            ExpandedNodeId certificateGroupId,
            NodeId certificateTypeId)
        {
            if (builder == null)
            {
                throw new ArgumentNullException(nameof(builder));
            }

            // Only unkeyed descriptors count, so calling this twice on one builder throws here,
            // while keyed registrations of either type are ignored.
            if (builder.Services.Any(d => !d.IsKeyedService &&
                (d.ServiceType == typeof(IDeviceRegistrarPushEnrollmentProvider) ||
                 d.ServiceType == typeof(SecretStoreDeviceRegistrarPushEnrollmentProvider))))
            {
                throw new InvalidOperationException(
                    "Select only one registrar push enrollment provider.");
            }

            // The factory runs on first resolution. The secret store, both lifecycles and the
            // telemetry context must be registered by then or resolution throws. The external
            // authentication provider is optional and passes null when absent.
            _ = builder.Services.AddSingleton(provider =>
#pragma warning disable CS0618
                new SecretStoreDeviceRegistrarPushEnrollmentProvider(
                    provider.GetRequiredService<ISecretStore>(),
                    scope,
                    certificateGroupId,
                    certificateTypeId,
                    provider.GetRequiredService<IDeviceRegistrarIdentityLifecycle>(),
                    provider.GetRequiredService<IDeviceRegistrarCertificateLifecycle>(),
                    provider.GetRequiredService<ITelemetryContext>(),
                    provider.GetService<IDeviceRegistrarExternalAuthenticationProvider>()));
#pragma warning restore CS0618

            // Forwarding avoids a second provider instance behind the interface.
            _ = builder.Services.AddSingleton<IDeviceRegistrarPushEnrollmentProvider>(
                provider => provider
                    .GetRequiredService<SecretStoreDeviceRegistrarPushEnrollmentProvider>());

            // Returning the builder allows chained registration calls.
            return builder;
        }
    }
}
