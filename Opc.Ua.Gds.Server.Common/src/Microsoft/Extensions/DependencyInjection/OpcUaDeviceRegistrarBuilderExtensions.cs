/*
 * Registers the device registrar, the provisionable-device runtime and their supporting stores,
 * security, push and authentication services in a dependency-injection service collection. Most
 * public methods validate their arguments, then scan the existing non-keyed descriptors and throw
 * if a competing provider is already present. Many then register one concrete singleton plus
 * interface aliases that resolve to that same instance. Several runtime methods use
 * RequireProvider to check that their dependencies are already registered, so stores, lifecycle,
 * security and push providers must be added before the runtime that needs them. The server-builder
 * overloads forward to the service-collection overloads and then add node managers or pre-startup
 * tasks, and two nested tasks run when the server starts.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Opc.Ua;
using Opc.Ua.Gds.Server;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;
using Microsoft.Extensions.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds the optional device registrar server and DCA runtime integration.
/// </summary>
public static class OpcUaDeviceRegistrarBuilderExtensions
{
    /// <summary>
    /// Adds device registrar slice.
    /// </summary>
    public static IGdsServerBuilder AddDeviceRegistrar(
        this IGdsServerBuilder builder,
        Action<IServiceCollection> configureProviders)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // The runtime is registered first, so configureProviders runs and the RequireProvider
        // checks can throw before any node manager factory is added. Passing isGds: true wraps the
        // factory in a GdsDeviceRegistrarRegistration instead of registering it as an
        // IAsyncNodeManagerFactory.
        AddDeviceRegistrarRuntime(builder.Services, configureProviders);
        AddNodeManagerFactory(builder.Services, isGds: true);
        return builder;
    }

    /// <summary>
    /// Adds the device registrar to an OPC UA server.
    /// </summary>
    public static IOpcUaServerBuilder AddDeviceRegistrar(
        this IOpcUaServerBuilder builder,
        Action<IServiceCollection> configureProviders)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        AddDeviceRegistrarRuntime(builder.Services, configureProviders);
        // This is evaluated before AddNodeManagerFactory, so it is false on the first call. On a
        // repeat call the descriptor already exists, TryAddEnumerable adds no second one, and the
        // flag stays true, so no second node-manager delegate is handed to the builder.
        bool registered = builder.Services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType == typeof(IAsyncNodeManagerFactory) &&
            descriptor.ImplementationType == typeof(DeviceRegistrarNodeManagerFactory));
        AddNodeManagerFactory(builder.Services, isGds: false);
        // The delegate resolves every IAsyncNodeManagerFactory and keeps only
        // DeviceRegistrarNodeManagerFactory instances, so other factories registered under the
        // same service type are not returned through this delegate.
        if (!registered)
        {
            // The server creates node managers from the builder's registrations, so the factory
            // entry is handed to the builder once.
            builder.AddNodeManagers((provider, _) =>
            [
                .. provider.GetServices<IAsyncNodeManagerFactory>()
                    .OfType<DeviceRegistrarNodeManagerFactory>()
            ]);
        }

        return builder;
    }

    /// <summary>
    /// Adds the provisionable-device runtime and its node manager.
    /// </summary>
    public static IOpcUaServerBuilder AddProvisionableDeviceRuntime(
        this IOpcUaServerBuilder builder,
        bool isSingleton,
        ArrayOf<string> ticketIds)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // Any non-keyed descriptor whose service type is the node manager factory makes this
        // throw, so the runtime and its node manager cannot be added twice through this overload.
        if (builder.Services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType == typeof(ProvisionableDeviceNodeManagerFactory)))
        {
            throw new InvalidOperationException(
                "The provisionable-device node manager is already registered.");
        }

        // The runtime's RequireProvider checks run before the node manager is added, so a missing
        // ticket store, validator or candidate store throws before the builder is changed.
        AddProvisionableDeviceRuntime(builder.Services, isSingleton, ticketIds);
        builder.AddNodeManager<ProvisionableDeviceNodeManagerFactory>();
        return builder;
    }

    /// <summary>
    /// Adds the provisionable-device runtime for the given ticket identifiers.
    /// </summary>
    public static IServiceCollection AddProvisionableDeviceRuntime(
        this IServiceCollection services,
        bool isSingleton,
        ArrayOf<string> ticketIds)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // The ticket store, ticket validator and candidate store must already be registered when
        // this method runs. The security provider and registrar configuration are resolved with
        // GetService, so they may be registered later, or not at all, in which case the runtime
        // receives null for them.
        RequireProvider<ITicketStore>(services);
        RequireProvider<IOnboardingTicketValidator>(services);
        RequireProvider<IProvisionableDeviceRegistrarStore>(services);
        // The factory lambda captures this rewrapped identifier list rather than the ticketIds
        // argument.
        ArrayOf<string> identifiers = ArrayOf.ToArrayOf(ticketIds.ToArray());
        // TryAddSingleton keeps any earlier IProvisionableDeviceRuntime registration, so a second
        // call has no effect, including its isSingleton flag and identifiers.
        services.TryAddSingleton<IProvisionableDeviceRuntime>(
            sp => new ProvisionableDeviceRuntime(
                isSingleton,
                identifiers,
                sp.GetRequiredService<ITicketStore>(),
                sp.GetRequiredService<IOnboardingTicketValidator>(),
                sp.GetRequiredService<IProvisionableDeviceRegistrarStore>(),
                sp.GetService<IProvisionableDeviceSecurity>(),
                sp.GetService<IProvisionableDeviceRegistrarConfiguration>()));
        return services;
    }

    /// <summary>
    /// Adds the file-backed registrar lifecycle store.
    /// </summary>
    public static IServiceCollection AddHostedFileSystemDeviceRegistrarLifecycle(
        this IServiceCollection services,
        string? path,
        IFileSystem? fileSystem = null)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // A null, empty or whitespace-only path is rejected with ArgumentException.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException(
                "A registrar lifecycle checkpoint path is required.",
                nameof(path));
        }

        // The scan covers the concrete type and all four lifecycle interfaces. Any earlier
        // non-keyed lifecycle provider therefore blocks this one, whether it is file-backed or
        // not, and not only a previous call of this method.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType == typeof(FileSystemDeviceRegistrarLifecycle) ||
                 descriptor.ServiceType == typeof(IDeviceRegistrarLifecycle) ||
                 descriptor.ServiceType == typeof(IDeviceRegistrarIdentityLifecycle) ||
                 descriptor.ServiceType == typeof(IDeviceRegistrarCertificateLifecycle) ||
                 descriptor.ServiceType == typeof(IDeviceRegistrarApplicationScopeLifecycle)))
            {
                throw new InvalidOperationException(
                    "Select only one registrar lifecycle provider.");
            }
        }

        // The fileSystem argument takes precedence. Otherwise IFileSystem is resolved from the
        // container, and GetService yields null when none is registered.
        services.AddSingleton<FileSystemDeviceRegistrarLifecycle>(
            provider => new FileSystemDeviceRegistrarLifecycle(
                fileSystem ?? provider.GetService<IFileSystem>(),
                path));
        // All four interface registrations resolve the same concrete singleton, so the lifecycle,
        // identity, certificate and application-scope views share one store instance and its
        // state.
        services.AddSingleton<IDeviceRegistrarLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarIdentityLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarCertificateLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarApplicationScopeLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        return services;
    }

    /// <summary>
    /// Adds the file-backed candidate store. Fails when another candidate
    /// store is already registered.
    /// </summary>
    public static IServiceCollection AddFileSystemProvisionableDeviceRegistrarStore(
        this IServiceCollection services,
        string? path,
        IFileSystem? fileSystem = null)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException(
                "A device registrar checkpoint path is required.",
                nameof(path));
        }

        // Either the concrete store or any non-keyed IProvisionableDeviceRegistrarStore blocks
        // this registration, so only one candidate store can exist.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType == typeof(
                    FileSystemProvisionableDeviceRegistrarStore) ||
                 descriptor.ServiceType == typeof(
                    IProvisionableDeviceRegistrarStore)))
            {
                throw new InvalidOperationException(
                    "Select only one device registrar candidate store.");
            }
        }

        // ITelemetryContext is required only when the store is first resolved, so a missing
        // telemetry registration fails at that point rather than here.
        services.AddSingleton<FileSystemProvisionableDeviceRegistrarStore>(
            provider =>
                new FileSystemProvisionableDeviceRegistrarStore(
                    path,
                    provider.GetRequiredService<ITelemetryContext>(),
                    fileSystem ?? provider.GetService<IFileSystem>()));
        // The interface alias resolves to the same concrete singleton, so code that asks for
        // either type shares one store.
        services.AddSingleton<IProvisionableDeviceRegistrarStore>(
            provider => provider
                .GetRequiredService<FileSystemProvisionableDeviceRegistrarStore>());
        return services;
    }

    /// <summary>
    /// Adds the device security provider, its reset and push-authorization
    /// services, and a startup task that recovers it.
    /// </summary>
    public static IOpcUaServerBuilder AddProvisionableDeviceSecurity(
        this IOpcUaServerBuilder builder,
        string scope,
        string applicationUri)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // Argument validation beyond the builder null check is done by the IServiceCollection
        // overload.
        AddProvisionableDeviceSecurity(builder.Services, scope, applicationUri);
        return builder;
    }

    /// <summary>
    /// Adds the device security installer with the given options, then the
    /// device security provider.
    /// </summary>
    public static IOpcUaServerBuilder AddProvisionableDeviceSecurity(
        this IOpcUaServerBuilder builder,
        string scope,
        string applicationUri,
        ProvisionableDeviceSecurityInstallerOptions? installerOptions)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // The service-collection overload registers the installer first and then the security
        // provider, so the installer requirement in the three-argument overload is met.
        AddProvisionableDeviceSecurity(builder.Services, scope,
            applicationUri, installerOptions);
        return builder;
    }

    /// <summary>
    /// Adds the device security provider, its reset and push-authorization
    /// services, and a startup task that recovers it.
    /// </summary>
    public static IServiceCollection AddProvisionableDeviceSecurity(
        this IServiceCollection services,
        string scope,
        string applicationUri)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // The scope must be nonblank. Null, empty and whitespace-only values all throw.
        if (string.IsNullOrWhiteSpace(scope))
        {
            throw new ArgumentException(
                "An exclusive device security scope is required.",
                nameof(scope));
        }

        // Only absolute URIs pass. For example, a urn: or https: URI is accepted, while a relative
        // value such as "dca/app" fails. A null value makes TryCreate return false, so it also
        // surfaces as ArgumentException rather than ArgumentNullException.
        if (!Uri.TryCreate(applicationUri, UriKind.Absolute, out _))
        {
            throw new ArgumentException(
                "An absolute DCA application URI is required.",
                nameof(applicationUri));
        }

        // The secret store, certificate manager and installer must already be registered. The
        // four-argument overload satisfies the installer requirement by registering one before it
        // calls this method.
        RequireProvider<ISecretStore>(services);
        RequireProvider<ICertificateManager>(services);
        RequireProvider<IProvisionableDeviceSecurityInstaller>(services);
        // Seven service types are checked: the concrete provider, five of its six interface
        // aliases, and the reset provider. An earlier non-keyed registration of any of them
        // throws, so security, registrar configuration, pull installation, push authorization and
        // reset come from one provider.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType == typeof(ProvisionableDeviceSecurity) ||
                 descriptor.ServiceType == typeof(IProvisionableDeviceSecurity) ||
                 descriptor.ServiceType == typeof(IProvisionableDeviceRegistrarConfiguration) ||
                 descriptor.ServiceType == typeof(
                     IProvisionableDevicePullInstallation) ||
                 descriptor.ServiceType == typeof(
                     IProvisionableDevicePullInstallationRecovery) ||
                 descriptor.ServiceType == typeof(IPushConfigurationAuthorization) ||
                 descriptor.ServiceType == typeof(IServerConfigurationResetProvider)))
            {
                throw new InvalidOperationException(
                    "Select only one device security/reset provider.");
            }
        }

        // The pull-installation journal is optional and resolved with GetService. The other
        // dependencies are required at first resolution.
        services.AddSingleton<ProvisionableDeviceSecurity>(
            provider => new ProvisionableDeviceSecurity(
                provider.GetRequiredService<ISecretStore>(),
                scope,
                applicationUri,
                provider.GetRequiredService<ICertificateManager>(),
                provider.GetRequiredService<IProvisionableDeviceSecurityInstaller>(),
                provider.GetRequiredService<ITelemetryContext>(),
                provider.GetService<IProvisionableDevicePullInstallationJournal>()));
        // Every alias below resolves this one concrete singleton. Reset, security, registrar
        // configuration, pull installation and its recovery, and push authorization therefore
        // share state.
        services.AddSingleton<IServerConfigurationResetProvider>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        services.AddSingleton<IProvisionableDeviceSecurity>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        services.AddSingleton<IProvisionableDeviceRegistrarConfiguration>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        services.AddSingleton<IProvisionableDevicePullInstallation>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        services.AddSingleton<IProvisionableDevicePullInstallationRecovery>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        services.AddSingleton<IPushConfigurationAuthorization>(
            provider =>
                provider.GetRequiredService<ProvisionableDeviceSecurity>());
        // The task receives the GetRequiredService method group as a delegate rather than the
        // instance, so the security provider is only constructed when the server starts.
        // AddSingleton is used instead of TryAdd, so this task is added alongside any other
        // pre-startup tasks.
        services.AddSingleton<IServerPreStartupTask>(provider =>
            new DeviceSecurityStartupTask(provider
                .GetRequiredService<IProvisionableDeviceSecurity>));
        return services;
    }

    /// <summary>
    /// Pre-startup task that recovers the device security provider. It resolves the provider
    /// through the delegate on each call and returns the recovery task directly.
    /// </summary>
    internal sealed class DeviceSecurityStartupTask : IServerPreStartupTask
    {
        private readonly Func<IProvisionableDeviceSecurity> m_security;

        public DeviceSecurityStartupTask(
            Func<IProvisionableDeviceSecurity> security)
        {
            // A null delegate is rejected at construction, so OnServerStartingAsync can invoke it
            // without a check.
            m_security = security ?? throw new ArgumentNullException(nameof(security));
        }

        public ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            // Cancellation is checked before the delegate runs, so a cancelled token neither
            // resolves the provider nor starts recovery.
            cancellationToken.ThrowIfCancellationRequested();
            // The delegate resolves a singleton, so each call reaches the same provider. The
            // ValueTask from RecoverAsync is returned without awaiting, and failures surface to
            // the caller.
            return m_security().RecoverAsync(cancellationToken);
        }
    }

    /// <summary>
    /// Adds the device security installer with the given options, then the
    /// device security provider.
    /// </summary>
    public static IServiceCollection AddProvisionableDeviceSecurity(
        this IServiceCollection services,
        string scope,
        string applicationUri,
        ProvisionableDeviceSecurityInstallerOptions? installerOptions)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // Unlike the three-argument overload, this one requires installer options, and null throws
        // ArgumentNullException.
        if (installerOptions == null)
        {
            throw new ArgumentNullException(nameof(installerOptions));
        }

        // The options are registered as a singleton instance, and the installer factory below
        // resolves them with GetRequiredService.
        services.AddSingleton(installerOptions);
        // TryAdd keeps any resolver that is already registered. Otherwise the certificate manager
        // is cast to ICertificateStoreResolver, and a manager that does not implement it throws on
        // first resolution.
        services.TryAddSingleton<ICertificateStoreResolver>(provider =>
            provider.GetRequiredService<ICertificateManager>()
                as ICertificateStoreResolver ?? throw new InvalidOperationException(
                "The configured certificate manager does not expose a certificate store resolver."));
        // The pending key store and certificate activator are resolved with GetRequiredService but
        // are not checked with RequireProvider, so a missing registration fails only when the
        // installer is first resolved. The software-update policy and pull key provider are
        // optional.
        services.AddSingleton<IProvisionableDeviceSecurityInstaller>(
            provider =>
                new ProvisionableDeviceSecurityInstaller(
                    provider.GetRequiredService<ISecretStore>(),
                    scope,
                    applicationUri,
                    provider.GetRequiredService<ICertificateManager>(),
                    provider.GetRequiredService<ICertificateStoreResolver>(),
                    provider.GetRequiredService<IPendingCertificateKeyStore>(),
                    provider.GetRequiredService<IServerApplicationCertificateActivator>(),
                    provider.GetRequiredService<
                        ProvisionableDeviceSecurityInstallerOptions>(),
                    provider.GetRequiredService<ITelemetryContext>(),
                    provider.GetService<IProvisionableDeviceSoftwareUpdatePolicy>(),
                    provider.GetService<IProvisionableDevicePullKeyProvider>()));
        // This delegates to the three-argument overload, which finds the installer registered just
        // above when it runs RequireProvider.
        return services.AddProvisionableDeviceSecurity(scope, applicationUri);
    }

    /// <summary>
    /// Adds the device software-update policy created by the factory.
    /// </summary>
    public static IOpcUaServerBuilder AddProvisionableDeviceSoftwareUpdatePolicy(
        this IOpcUaServerBuilder builder,
        Func<IServiceProvider, IProvisionableDeviceSoftwareUpdatePolicy> factory)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        // Null checks on the factory are done by the service-collection overload.
        AddProvisionableDeviceSoftwareUpdatePolicy(
            builder.Services,
            factory);
        return builder;
    }

    /// <summary>
    /// Adds the device software-update policy created by the factory.
    /// </summary>
    public static IServiceCollection AddProvisionableDeviceSoftwareUpdatePolicy(
        this IServiceCollection services,
        Func<IServiceProvider, IProvisionableDeviceSoftwareUpdatePolicy> factory)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (factory == null)
        {
            throw new ArgumentNullException(nameof(factory));
        }

        // Any non-keyed IProvisionableDeviceSoftwareUpdatePolicy registration makes this throw, so
        // only one policy can exist.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                descriptor.ServiceType ==
                    typeof(IProvisionableDeviceSoftwareUpdatePolicy))
            {
                throw new InvalidOperationException(
                    "Select only one device software-update policy.");
            }
        }

        // The lambda's return type makes the service type
        // IProvisionableDeviceSoftwareUpdatePolicy, which is the type the installer resolves with
        // GetService. A null factory result throws on first resolution.
        services.AddSingleton(provider => factory(provider) ??
            throw new InvalidOperationException(
                "The device software-update policy factory returned null."));
        return services;
    }

    /// <summary>
    /// Lets the caller configure the registrar providers, checks that the
    /// required ones are present, and adds the registrar runtime.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarRuntime(
        this IServiceCollection services,
        Action<IServiceCollection> configureProviders)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (configureProviders == null)
        {
            throw new ArgumentNullException(nameof(configureProviders));
        }

        // configureProviders runs before the checks, so providers it registers satisfy them, as do
        // providers registered before this call.
        configureProviders(services);
        // Nine provider types must be present as non-keyed registrations. The first missing one
        // throws and stops registration, and nothing after it is added.
        RequireProvider<IApplicationsDatabase>(services);
        RequireProvider<IDeviceRegistrarLifecycle>(services);
        RequireProvider<IDeviceRegistrarApplicationAuthorization>(services);
        RequireProvider<IDeviceRegistrarPushScheduler>(services);
        RequireProvider<IDeviceRegistrarManagerProvider>(services);
        RequireProvider<IDeviceRegistrarAuditReporter>(services);
        RequireProvider<IOnboardingIdentitySelector>(services);
        RequireProvider<IDeviceRegistrarIdentityLifecycle>(services);
        RequireProvider<IDeviceRegistrarOnboardingPolicy>(services);
        // TryAdd leaves any earlier registration of the push identity validator in place. The push
        // method below uses the same pattern, so calling both adds it only once.
        services.TryAddSingleton<OnboardingPushIdentityValidator>();
        // The external authentication provider is optional and resolved with GetService, so
        // external authentication stays off unless one is registered before the provider is built.
        services.TryAddSingleton<DeviceRegistrarAuthorization>(
            provider => new DeviceRegistrarAuthorization(
                provider.GetRequiredService<IDeviceRegistrarLifecycle>(),
                provider.GetRequiredService<IDeviceRegistrarApplicationAuthorization>(),
                provider.GetRequiredService<IDeviceRegistrarIdentityLifecycle>(),
                provider.GetRequiredService<IApplicationsDatabase>(),
                provider.GetService<IDeviceRegistrarExternalAuthenticationProvider>()));
        // TryAdd means a custom IDeviceRegistrarAuthorization registered earlier, for example by
        // configureProviders, replaces this default alias.
        services.TryAddSingleton<IDeviceRegistrarAuthorization>(
            provider =>
                provider.GetRequiredService<DeviceRegistrarAuthorization>());
        // When no certificate gate is registered explicitly, the authorization service must also
        // implement IDeviceRegistrarCertificateAuthorization. The default
        // DeviceRegistrarAuthorization is expected to implement it. A custom authorization that
        // does not implement it throws on first resolution.
        services.TryAddSingleton<IDeviceRegistrarCertificateAuthorization>(
            provider =>
                provider.GetRequiredService<IDeviceRegistrarAuthorization>()
                as IDeviceRegistrarCertificateAuthorization ??
                    throw new InvalidOperationException(
                        "Custom registrar authorization must provide an explicit certificate-issuance gate."));
        // SoftwareUpdateAdminRoleId is read from the marker registered by
        // AddDeviceRegistrarSoftwareUpdateRole, and falls back to ExpandedNodeId.Null when none is
        // registered. Because resolution is lazy, the role may be selected before or after this
        // call, as long as it is selected before the provider is built.
        services.TryAddSingleton<DeviceRegistrarRuntime>(
            provider => new DeviceRegistrarRuntime(
                provider.GetRequiredService<IApplicationsDatabase>(),
                provider.GetRequiredService<IDeviceRegistrarLifecycle>(),
                provider.GetRequiredService<IDeviceRegistrarAuthorization>(),
                provider.GetRequiredService<IDeviceRegistrarPushScheduler>(),
                provider.GetRequiredService<IDeviceRegistrarManagerProvider>(),
                provider.GetRequiredService<IDeviceRegistrarAuditReporter>(),
                provider.GetRequiredService<IOnboardingIdentitySelector>(),
                provider.GetRequiredService<IDeviceRegistrarIdentityLifecycle>(),
                provider.GetRequiredService<IDeviceRegistrarOnboardingPolicy>())
            {
                SoftwareUpdateAdminRoleId = provider
                    .GetService<SoftwareUpdateRoleRegistration>()?.RoleId
                    ?? ExpandedNodeId.Null
            });
        // The interface alias shares the concrete runtime singleton, and TryAdd keeps a custom
        // IDeviceRegistrarRuntime registered earlier.
        services.TryAddSingleton<IDeviceRegistrarRuntime>(
            provider =>
                provider.GetRequiredService<DeviceRegistrarRuntime>());
        return services;
    }

    /// <summary>
    /// Adds external authentication backed by the given trusted and issuer
    /// certificate stores.
    /// </summary>
    public static IGdsServerBuilder AddDeviceRegistrarExternalAuthentication(
        this IGdsServerBuilder builder,
        string trustedStorePath,
        string issuerStorePath,
        Func<IServiceProvider, IDeviceRegistrarExternalAuthenticationPolicy>
            policyFactory)
    {
        ValueGuards.ThrowIfNull(builder, nameof(builder));
        AddDeviceRegistrarExternalAuthentication(
            builder.Services,
            trustedStorePath,
            issuerStorePath,
            policyFactory);
        return builder;
    }

    /// <summary>
    /// Adds the external authentication policy created by the factory and a
    /// provider that registers the given trusted and issuer certificate
    /// stores. Both stores need distinct nonempty paths.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarExternalAuthentication(
        this IServiceCollection services,
        string trustedStorePath,
        string issuerStorePath,
        Func<IServiceProvider, IDeviceRegistrarExternalAuthenticationPolicy>
            policyFactory)
    {
        ValueGuards.ThrowIfNull(services, nameof(services));
        ValueGuards.ThrowIfNull(policyFactory, nameof(policyFactory));
        // && binds tighter than ||. So the trusted path must be nonblank, the issuer path may be
        // null but not blank, and the two must differ ignoring case. For example, "pki/trusted"
        // and "PKI/Trusted" are rejected as equal, while a null issuer path passes because
        // string.Equals with null is false.
        if (string.IsNullOrWhiteSpace(trustedStorePath) ||
            issuerStorePath != null && string.IsNullOrWhiteSpace(issuerStorePath) ||
            string.Equals(trustedStorePath, issuerStorePath, StringComparison.OrdinalIgnoreCase))
        {
            throw new ArgumentException(
                "External CA and issuer stores require distinct nonempty paths.");
        }

        // Both duplicate checks run before anything is registered, so a failure leaves the
        // collection unchanged.
        if (services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType ==
                typeof(IDeviceRegistrarExternalAuthenticationProvider)))
        {
            throw new InvalidOperationException(
                "Select only one external authentication provider.");
        }

        if (services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType ==
                typeof(IDeviceRegistrarExternalAuthenticationPolicy)))
        {
            throw new InvalidOperationException(
                "Select only one external authentication approval policy.");
        }

        // The policy is registered first. The provider factory below resolves it with
        // GetRequiredService, and a null result from policyFactory throws on first resolution.
        services.AddSingleton(provider => policyFactory(provider) ??
            throw new InvalidOperationException(
                "The external authentication policy factory returned null."));
        // The provider method repeats the provider duplicate check, which passes here because the
        // check above already found none.
        return services.AddDeviceRegistrarExternalAuthenticationProvider(
            provider =>
            {
                // The trust list is registered inside the factory, so RegisterTrustList runs when
                // the provider is first resolved, not when this method is called.
                ICertificateManager certificates =
                    provider.GetRequiredService<ICertificateManager>();
                certificates.RegisterTrustList(
                    ExternalAuthenticationProvider.AuthenticationAuthorities,
                    trustedStorePath,
                    issuerStorePath);
                return new ExternalAuthenticationProvider(
                    certificates,
                    provider
                        .GetRequiredService<
                            IDeviceRegistrarExternalAuthenticationPolicy>());
            });
    }

    /// <summary>
    /// Adds an external authentication provider created by the factory.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarExternalAuthenticationProvider(
        this IServiceCollection services,
        Func<IServiceProvider, IDeviceRegistrarExternalAuthenticationProvider>
            factory)
    {
        ValueGuards.ThrowIfNull(services, nameof(services));
        ValueGuards.ThrowIfNull(factory, nameof(factory));
        // Any non-keyed provider registration blocks a second one, including a provider added by
        // the certificate-store overload above.
        if (services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType ==
                typeof(IDeviceRegistrarExternalAuthenticationProvider)))
        {
            throw new InvalidOperationException(
                "Select only one external authentication provider.");
        }

        // The lambda's return type sets the service type to
        // IDeviceRegistrarExternalAuthenticationProvider, which DeviceRegistrarAuthorization
        // resolves with GetService.
        services.AddSingleton(provider => factory(provider) ??
            throw new InvalidOperationException(
                "The external authentication provider factory returned null."));
        return services;
    }

    /// <summary>
    /// A private marker record holds the selected role. It is registered as an instance, so it can
    /// be found by its ImplementationInstance, and only this class can register or read it.
    /// </summary>
    private sealed record SoftwareUpdateRoleRegistration(ExpandedNodeId RoleId);

    /// <summary>
    /// Selects the role the registrar runtime uses as its software-update
    /// administrator role.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarSoftwareUpdateRole(
        this IServiceCollection services,
        ExpandedNodeId roleId)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // The role must be non-null, local (server index 0) and carry a namespace URI. An
        // ExpandedNodeId identified only by a namespace index is rejected.
        if (roleId.IsNull || roleId.ServerIndex != 0 ||
            string.IsNullOrEmpty(roleId.NamespaceUri))
        {
            throw new ArgumentException(
                "A local role identified by namespace URI is required.",
                nameof(roleId));
        }

        // The marker is found by instance type. Selecting the same role again returns without
        // adding anything, while selecting a different role throws.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                descriptor.ImplementationInstance is
                    SoftwareUpdateRoleRegistration existingRegistration)
            {
                if (existingRegistration.RoleId != roleId)
                {
                    throw new InvalidOperationException(
                        "The registrar software-update role is already selected.");
                }
                return services;
            }
        }

        // The registration is by instance, so the runtime factory's GetService returns exactly
        // this role.
        services.AddSingleton(new SoftwareUpdateRoleRegistration(roleId));
        return services;
    }

    /// <summary>
    /// Adds the hosted audit reporter.
    /// </summary>
    public static IServiceCollection AddHostedDeviceRegistrarAuditing(
        this IServiceCollection services)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // Both registrations use TryAdd, so an audit reporter registered earlier remains the one
        // resolved for the interface.
        services.TryAddSingleton<HostedDeviceRegistrarAuditReporter>();
        services.TryAddSingleton<IDeviceRegistrarAuditReporter>(
            provider =>
                provider.GetRequiredService<HostedDeviceRegistrarAuditReporter>());
        return services;
    }

    /// <summary>
    /// Adds session-based push connections using a fixed client configuration.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarPushConnections(
        this IServiceCollection services,
        ApplicationConfiguration configuration,
        Func<
            ApplicationDescription,
            CancellationToken,
            ValueTask<DeviceRegistrarPushTarget>>
            selectTarget,
        ISessionFactory? sessionFactory = null)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (configuration == null)
        {
            throw new ArgumentNullException(nameof(configuration));
        }

        // The fixed configuration is wrapped in a factory. The selectTarget null check is done by
        // the overload it delegates to.
        return services.AddDeviceRegistrarPushConnections(
            _ => configuration,
            selectTarget,
            sessionFactory);
    }

    /// <summary>
    /// Adds session-based push connections whose client configuration is
    /// created from the service provider when the provider is resolved.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarPushConnections(
        this IServiceCollection services,
        Func<IServiceProvider, ApplicationConfiguration> configurationFactory,
        Func<
            ApplicationDescription,
            CancellationToken,
            ValueTask<DeviceRegistrarPushTarget>>
            selectTarget,
        ISessionFactory? sessionFactory = null)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (configurationFactory == null)
        {
            throw new ArgumentNullException(nameof(configurationFactory));
        }

        if (selectTarget == null)
        {
            throw new ArgumentNullException(nameof(selectTarget));
        }

        // No scan for an existing connection provider is made here, and AddSingleton appends. With
        // several registrations, a single resolution returns the last one added.
        services.AddSingleton<IDeviceRegistrarPushConnectionProvider>(provider =>
        {
            ApplicationConfiguration configuration = configurationFactory(provider) ??
                throw new InvalidOperationException(
                    "The push client configuration factory returned null.");
            // The session factory is chosen in order: the argument, then an ISessionFactory from
            // the container, then a DefaultSessionFactory built with the required telemetry
            // context.
            ISessionFactory factory = sessionFactory ??
                provider.GetService<ISessionFactory>() ??
                new DefaultSessionFactory(
                    provider.GetRequiredService<ITelemetryContext>());
            return new SessionDeviceRegistrarPushConnectionProvider(
                configuration,
                factory,
                selectTarget);
        });
        return services;
    }

    /// <summary>
    /// Adds the session-based managed-application channel verifier.
    /// </summary>
    public static IServiceCollection
        AddDeviceRegistrarManagedApplicationChannelVerifier(
            this IServiceCollection services,
            Func<IServiceProvider, ApplicationConfiguration>
                configurationFactory,
            ISessionFactory? sessionFactory = null)
    {
        ValueGuards.ThrowIfNull(services, nameof(services));
        ValueGuards.ThrowIfNull(configurationFactory, nameof(configurationFactory));
        // Any non-keyed channel verifier already registered makes this throw, so only one can
        // exist.
        if (services.Any(descriptor =>
            !descriptor.IsKeyedService &&
            descriptor.ServiceType ==
                typeof(IDeviceRegistrarManagedApplicationChannelVerifier)))
        {
            throw new InvalidOperationException(
                "Select only one managed-application channel verifier.");
        }

        services.AddSingleton<IDeviceRegistrarManagedApplicationChannelVerifier>(
            provider =>
            {
                // A null configuration from the factory throws on first resolution, not at
                // registration.
                ApplicationConfiguration configuration = configurationFactory(provider) ??
                    throw new InvalidOperationException(
                        "The managed application client configuration factory returned null.");
                // The session factory uses the same precedence as the push connections: argument,
                // then container, then a new default factory.
                ISessionFactory factory = sessionFactory ??
                    provider.GetService<ISessionFactory>() ??
                    new DefaultSessionFactory(
                        provider.GetRequiredService<ITelemetryContext>());
                return new SessionDeviceRegistrarManagedApplicationChannelVerifier(
                    configuration,
                    factory);
            });
        return services;
    }

    /// <summary>
    /// Adds the managed-application provider created by the factory.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarManagedApplicationProvider(
        this IServiceCollection services,
        Func<
            IServiceProvider,
            IDeviceRegistrarManagedApplicationProvider> factory)
    {
        ValueGuards.ThrowIfNull(services, nameof(services));
        ValueGuards.ThrowIfNull(factory, nameof(factory));
        // Any non-keyed managed-application provider already registered makes this throw.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                descriptor.ServiceType ==
                    typeof(IDeviceRegistrarManagedApplicationProvider))
            {
                throw new InvalidOperationException(
                    "Select only one managed-application endpoint and authentication provider.");
            }
        }

        // The factory's type makes the service type IDeviceRegistrarManagedApplicationProvider.
        // Unlike the other factory registrations here, the result is not checked for null.
        services.AddSingleton(factory);
        return services;
    }

    /// <summary>
    /// Checks the providers the push needs and adds the default push
    /// processor and scheduler.
    /// </summary>
    public static IServiceCollection AddDeviceRegistrarPush(
        this IServiceCollection services,
        int capacity = 32)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // All six providers must already be registered. The work store is required here even
        // though the scheduler itself resolves it optionally with GetService.
        RequireProvider<IDeviceRegistrarPushConnectionProvider>(services);
        RequireProvider<IDeviceRegistrarPushEnrollmentProvider>(services);
        RequireProvider<IDeviceRegistrarLifecycle>(services);
        RequireProvider<IDeviceRegistrarCertificateLifecycle>(services);
        RequireProvider<ICertificateRequestIssuanceStore>(services);
        RequireProvider<IDeviceRegistrarPushWorkStore>(services);
        services.TryAddSingleton<OnboardingPushIdentityValidator>();
        // The default DeviceRegistrarPushProcessor is passed as TProcessor, and the scheduler's
        // range and duplicate checks apply.
        return services.AddDeviceRegistrarPushScheduler<
            DeviceRegistrarPushProcessor>(capacity);
    }

    /// <summary>
    /// Adds the push scheduler and its hosted service using the given
    /// processor. Only one scheduler and processor may be registered.
    /// </summary>
    public static IServiceCollection
        AddDeviceRegistrarPushScheduler<[DynamicallyAccessedMembers(
            DynamicallyAccessedMemberTypes.PublicConstructors)] TProcessor>(
            this IServiceCollection services,
            int capacity = 32)
        where TProcessor : class, IDeviceRegistrarPushProcessor
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        // The capacity must be between 1 and 1024 inclusive. The default is 32, while 0 and 1025
        // throw.
        if (capacity is < 1 or > 1024)
        {
            throw new ArgumentOutOfRangeException(nameof(capacity));
        }

        // An existing scheduler interface, concrete scheduler or processor blocks registration, so
        // the processor and scheduler are registered together exactly once.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType ==
                    typeof(IDeviceRegistrarPushScheduler) ||
                 descriptor.ServiceType ==
                    typeof(DeviceRegistrarPushScheduler) ||
                 descriptor.ServiceType ==
                    typeof(IDeviceRegistrarPushProcessor)))
            {
                throw new InvalidOperationException(
                    "Select only one registrar push scheduler and processor.");
            }
        }

        // The container activates TProcessor through its public constructors. The
        // DynamicallyAccessedMembers annotation keeps those constructors available when the
        // application is trimmed.
        services.AddSingleton<IDeviceRegistrarPushProcessor, TProcessor>();
        // The work store is optional here. Capacity is captured from the validated argument.
        services.AddSingleton(provider => new DeviceRegistrarPushScheduler(
            provider.GetRequiredService<IDeviceRegistrarPushProcessor>(),
            provider.GetRequiredService<ITelemetryContext>(),
            capacity,
            provider.GetService<IDeviceRegistrarPushWorkStore>()));
        // The scheduler interface and the hosted service both resolve the same concrete singleton,
        // so the instance the host starts is the one that receives scheduled push work.
        services.AddSingleton<IDeviceRegistrarPushScheduler>(provider =>
            provider.GetRequiredService<DeviceRegistrarPushScheduler>());
        // AddSingleton<IHostedService> appends, so the scheduler runs alongside any other hosted
        // services.
        services.AddSingleton<IHostedService>(provider =>
            provider.GetRequiredService<DeviceRegistrarPushScheduler>());
        return services;
    }

    /// <summary>
    /// Adds the file-backed lifecycle store using the given namespace table.
    /// Fails when another lifecycle provider is already registered.
    /// </summary>
    public static IServiceCollection AddFileSystemDeviceRegistrarLifecycle(
        this IServiceCollection services,
        string path,
        NamespaceTable namespaceUris,
        IFileSystem? fileSystem = null)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (namespaceUris == null)
        {
            throw new ArgumentNullException(nameof(namespaceUris));
        }

        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException(
                "A lifecycle checkpoint path is required.",
                nameof(path));
        }

        // Unlike the path-only overload, this scan does not skip keyed descriptors, so a keyed
        // lifecycle registration of any of these types also makes this throw.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (descriptor.ServiceType == typeof(FileSystemDeviceRegistrarLifecycle) ||
                descriptor.ServiceType == typeof(IDeviceRegistrarLifecycle) ||
                descriptor.ServiceType == typeof(IDeviceRegistrarIdentityLifecycle) ||
                descriptor.ServiceType == typeof(IDeviceRegistrarCertificateLifecycle) ||
                descriptor.ServiceType == typeof(IDeviceRegistrarApplicationScopeLifecycle))
            {
                throw new InvalidOperationException(
                    "Select persistent lifecycle storage before registering another lifecycle provider.");
            }
        }

        // This overload supplies the namespace table when registering, and passes arguments in the
        // order path, namespace table, file system. The fileSystem argument takes precedence over
        // a container-registered IFileSystem.
        services.AddSingleton<FileSystemDeviceRegistrarLifecycle>(
            provider => new FileSystemDeviceRegistrarLifecycle(
                path,
                namespaceUris,
                fileSystem ?? provider.GetService<IFileSystem>()));
        // All four lifecycle interfaces resolve the same concrete singleton, so they share one
        // file-backed store.
        services.AddSingleton<IDeviceRegistrarLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarIdentityLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarCertificateLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        services.AddSingleton<IDeviceRegistrarApplicationScopeLifecycle>(
            provider =>
                provider.GetRequiredService<FileSystemDeviceRegistrarLifecycle>());
        return services;
    }

    /// <summary>
    /// Adds the file-backed push work store.
    /// </summary>
    public static IServiceCollection AddFileSystemDeviceRegistrarPushWorkStore(
        this IServiceCollection services,
        string path,
        IFileSystem? fileSystem = null)
    {
        ValueGuards.ThrowIfNull(services, nameof(services));
        // A null, empty or whitespace-only path is rejected.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException(
                "A push work checkpoint path is required.",
                nameof(path));
        }

        // Either the interface or the concrete work store blocks a second registration.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType == typeof(IDeviceRegistrarPushWorkStore) ||
                 descriptor.ServiceType == typeof(FileSystemDeviceRegistrarPushWorkStore)))
            {
                throw new InvalidOperationException(
                    "Select only one registrar push work store.");
            }
        }

        // Telemetry is required at first resolution. The file system comes from the argument, or
        // else from GetService, which may yield null.
        services.AddSingleton<FileSystemDeviceRegistrarPushWorkStore>(
            provider =>
                new FileSystemDeviceRegistrarPushWorkStore(
                    path,
                    provider.GetRequiredService<ITelemetryContext>(),
                    fileSystem ?? provider.GetService<IFileSystem>()));
        // The interface alias resolves the same concrete store. The push scheduler and the push
        // requirements check use this interface.
        services.AddSingleton<IDeviceRegistrarPushWorkStore>(
            provider => provider.GetRequiredService<
                FileSystemDeviceRegistrarPushWorkStore>());
        return services;
    }

    /// <summary>
    /// Persists certificate issuance receipts in the server's existing
    /// secret-store scope.
    /// </summary>
    public static IGdsServerBuilder AddSecretStoreCertificateRequestIssuanceStore(
        this IGdsServerBuilder builder,
        ISecretStore secretStore,
        string scope)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(nameof(builder));
        }

        if (secretStore == null)
        {
            throw new ArgumentNullException(nameof(secretStore));
        }

        if (scope == null)
        {
            throw new ArgumentNullException(nameof(scope));
        }

        // Only the empty string is rejected here, so a whitespace-only scope passes this check.
        if (scope.Length == 0)
        {
            throw new ArgumentException(
                "A unique GDS database scope is required.",
                nameof(scope));
        }

        // The check runs before anything is added, so a conflicting issuance store leaves the
        // collection unchanged.
        RequireNoIssuanceStore(builder.Services);
        // The store captures the secret store instance passed in rather than resolving one from
        // the container. It is created without a namespace table, and the startup task below binds
        // one.
        builder.Services.AddSingleton(
            _ => new SecretStoreCertificateRequestIssuanceStore(
                secretStore,
                scope));
        builder.Services.AddSingleton<ICertificateRequestIssuanceStore>(
            provider => provider
                .GetRequiredService<SecretStoreCertificateRequestIssuanceStore>());
        // The startup task's constructor takes the concrete store type registered above, which is
        // why the concrete registration is needed in addition to the interface alias.
        return builder.AddPreStartupTask<IssuanceNamespaceStartupTask>();
    }

    /// <summary>
    /// Persists certificate issuance receipts in the given secret-store scope,
    /// using the given namespace table.
    /// </summary>
    public static IServiceCollection AddSecretStoreCertificateRequestIssuanceStore(
        this IServiceCollection services,
        ISecretStore secretStore,
        NamespaceTable namespaceUris,
        string scope)
    {
        if (services == null)
        {
            throw new ArgumentNullException(nameof(services));
        }

        if (secretStore == null)
        {
            throw new ArgumentNullException(nameof(secretStore));
        }

        if (namespaceUris == null)
        {
            throw new ArgumentNullException(nameof(namespaceUris));
        }

        if (scope == null)
        {
            throw new ArgumentNullException(nameof(scope));
        }

        if (scope.Length == 0)
        {
            throw new ArgumentException(
                "A unique GDS database scope is required.",
                nameof(scope));
        }

        // This overload takes the namespace table up front. It registers only the interface, with
        // no concrete registration and no startup task.
        RequireNoIssuanceStore(services);
        services.AddSingleton<ICertificateRequestIssuanceStore>(
            _ => new SecretStoreCertificateRequestIssuanceStore(
                secretStore,
                namespaceUris,
                scope));
        return services;
    }

    /// <summary>
    /// Pre-startup task that gives the issuance store the running server's namespace table before
    /// the server starts.
    /// </summary>
    internal sealed class IssuanceNamespaceStartupTask : IServerPreStartupTask
    {
        private readonly SecretStoreCertificateRequestIssuanceStore m_store;

        public IssuanceNamespaceStartupTask(
            SecretStoreCertificateRequestIssuanceStore store)
        {
            m_store = store ?? throw new ArgumentNullException(nameof(store));
        }

        public ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            cancellationToken.ThrowIfCancellationRequested();
            // The namespace table is taken from the server context available at startup. The
            // builder overload leaves the store unbound until this task runs.
            m_store.BindNamespaceTable(server.DefaultSystemContext.NamespaceUris);
            // Binding is synchronous, so a completed ValueTask is returned.
            return default;
        }
    }

    /// <summary>
    /// Checks both the interface and the concrete store type, so a registration from either
    /// issuance-store overload blocks the other.
    /// </summary>
    private static void RequireNoIssuanceStore(IServiceCollection services)
    {
        foreach (ServiceDescriptor descriptor in services)
        {
            if (!descriptor.IsKeyedService &&
                (descriptor.ServiceType == typeof(ICertificateRequestIssuanceStore) ||
                 descriptor.ServiceType == typeof(
                    SecretStoreCertificateRequestIssuanceStore)))
            {
                throw new InvalidOperationException(
                    "Select only one certificate issuance receipt provider.");
            }
        }
    }

    private static void AddNodeManagerFactory(
        IServiceCollection services,
        bool isGds)
    {
        // TryAdd makes the concrete factory a single shared instance, however many times
        // registration runs.
        services.TryAddSingleton<DeviceRegistrarNodeManagerFactory>();
        if (isGds)
        {
            // On the GDS path, the factory is combined with the certificate authorization gate and
            // is not registered as an IAsyncNodeManagerFactory. The early return skips the generic
            // registration below.
            services.TryAddSingleton<GdsDeviceRegistrarRegistration>(
                provider => new
                    GdsDeviceRegistrarRegistration(
                        provider.GetRequiredService<
                            DeviceRegistrarNodeManagerFactory>(),
                        provider.GetRequiredService<
                            IDeviceRegistrarCertificateAuthorization>()));
            return;
        }

        // TryAddEnumerable adds the descriptor only when no registration with the same service and
        // implementation type exists, so repeated calls keep exactly one.
        services.TryAddEnumerable(ServiceDescriptor
            .Singleton<IAsyncNodeManagerFactory, DeviceRegistrarNodeManagerFactory>());
    }

    /// <summary>
    /// Only non-keyed registrations count, and only their presence is checked, not whether they can
    /// be constructed. For example, a missing ITicketStore throws "Device registrar requires an
    /// explicit ITicketStore provider registration."
    /// </summary>
    private static void RequireProvider<T>(IServiceCollection services)
    {
        foreach (ServiceDescriptor descriptor in services)
        {
            if (descriptor.ServiceType == typeof(T) && !descriptor.IsKeyedService)
            {
                return;
            }
        }

        throw new InvalidOperationException(
            "Device registrar requires an explicit " + typeof(T).Name + " provider registration.");
    }
}
