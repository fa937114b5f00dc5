/*
 * Registers onboarding services in a dependency injection collection: a file-system ticket store,
 * services that trust, validate and write onboarding tickets, and services that trust and select
 * device identities. The public builder methods for plain OPC UA servers and GDS servers both pass
 * into shared private helpers. These helpers check the store paths, record one authority store
 * configuration per kind in the collection, add singletons with TryAdd so earlier registrations
 * are kept, and add a pre-startup task. That task resolves the trust provider before the server
 * starts, and the provider's factory is what registers its trust list with the certificate
 * manager. The identity selector resolves ITicketStore and IOnboardingTicketValidator, so a ticket
 * store and AddOnboardingTickets must also be registered.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Opc.Ua;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Onboarding;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Registers the onboarding ticket store and issuer trust services.
/// </summary>
public static class OnboardingTicketBuilderExtensions
{
    /// <summary>
    /// Adds a file-system ticket checkpoint store.
    /// </summary>
    public static IServiceCollection AddFileSystemOnboardingTicketStore(
        this IServiceCollection services,
        string path,
        IFileSystem? fileSystem = null,
        TimeProvider? timeProvider = null)
    {
        ArgumentNullException.ThrowIfNull(services);

        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException(
                "A ticket checkpoint path is required.",
                nameof(path));
        }

        // Keyed registrations are ignored. Any unkeyed ITicketStore or FileSystemTicketStore
        // already present makes this throw, so calling the method twice, or after another store
        // was added, fails.
        foreach (ServiceDescriptor descriptor in services)
        {
            if (descriptor.IsKeyedService)
            {
                continue;
            }

            if (descriptor.ServiceType == typeof(ITicketStore) ||
                descriptor.ServiceType == typeof(FileSystemTicketStore))
            {
                throw new InvalidOperationException(
                    "Select only one onboarding ticket store.");
            }
        }

        // Arguments passed in win. Otherwise the file system and time provider come from the
        // container, and GetService yields null when neither is registered.
        services.AddSingleton(provider => new FileSystemTicketStore(
            path,
            fileSystem ?? provider.GetService<IFileSystem>(),
            timeProvider ?? provider.GetService<TimeProvider>()));
        // Forwards ITicketStore to the same singleton, so both service types resolve to one store
        // instance.
        services.AddSingleton<ITicketStore>(
            provider => provider.GetRequiredService<FileSystemTicketStore>());
        return services;
    }

    /// <summary>
    /// Ticket services for a plain server, whose startup task is added as an IServerPreStartupTask.
    /// </summary>
    public static IOpcUaServerBuilder AddOnboardingTickets(
        this IOpcUaServerBuilder builder,
        string trustedStorePath,
        string? issuerStorePath = null)
    {
        ArgumentNullException.ThrowIfNull(builder);
        RegisterServices(
            builder.Services,
            trustedStorePath,
            issuerStorePath,
            isGds: false);
        return builder;
    }

    /// <summary>
    /// Ticket services for a GDS server, whose startup task is wrapped in a
    /// GdsServerPreStartupTaskRegistration.
    /// </summary>
    public static IGdsServerBuilder AddOnboardingTickets(
        this IGdsServerBuilder builder,
        string trustedStorePath,
        string? issuerStorePath = null)
    {
        ArgumentNullException.ThrowIfNull(builder);
        RegisterServices(
            builder.Services,
            trustedStorePath,
            issuerStorePath,
            isGds: true);
        return builder;
    }

    /// <summary>
    /// Identity services for a plain server. They share the trusted and issuer store paths only
    /// with other identity registrations, not with ticket registrations.
    /// </summary>
    public static IOpcUaServerBuilder AddOnboardingIdentities(
        this IOpcUaServerBuilder builder,
        string trustedStorePath,
        string? issuerStorePath = null)
    {
        ArgumentNullException.ThrowIfNull(builder);
        RegisterIdentityServices(
            builder.Services,
            trustedStorePath,
            issuerStorePath,
            isGds: false);
        return builder;
    }

    public static IGdsServerBuilder AddOnboardingIdentities(
        this IGdsServerBuilder builder,
        string trustedStorePath,
        string? issuerStorePath = null)
    {
        ArgumentNullException.ThrowIfNull(builder);
        RegisterIdentityServices(
            builder.Services,
            trustedStorePath,
            issuerStorePath,
            isGds: true);
        return builder;
    }

    private static void RegisterIdentityServices(
        IServiceCollection services,
        string trustedStorePath,
        string? issuerStorePath,
        bool isGds)
    {
        ValidateStorePaths(trustedStorePath, issuerStorePath);
        RequireSharedStoreConfiguration(
            services,
            trustedStorePath,
            issuerStorePath,
            identityAuthorities: true);

        // The trust list is registered inside the factory, so it happens on first resolution. If
        // another IOnboardingIdentityTrustProvider was registered earlier, TryAdd skips this
        // factory and its trust list registration.
        services.TryAddSingleton<IOnboardingIdentityTrustProvider>(provider =>
        {
            ICertificateManager certificates =
                provider.GetRequiredService<ICertificateManager>();
            certificates.RegisterTrustList(
                OnboardingIdentityTrustProvider.DeviceIdentityAuthorities,
                trustedStorePath,
                issuerStorePath);
            return new OnboardingIdentityTrustProvider(
                certificates,
                provider.GetRequiredService<ITelemetryContext>()
                    .CreateLogger<OnboardingIdentityTrustProvider>());
        });
        services.TryAddSingleton<IOnboardingIdentitySelector>(provider =>
            new OnboardingIdentitySelector(
                provider.GetRequiredService<ITicketStore>(),
                provider.GetRequiredService<IOnboardingTicketValidator>(),
                provider.GetRequiredService<
                    IOnboardingIdentityTrustProvider>()));
        RegisterStartupTask<IOnboardingIdentityTrustProvider>(services, isGds);
    }

    private static void RegisterServices(
        IServiceCollection services,
        string trustedStorePath,
        string? issuerStorePath,
        bool isGds)
    {
        ValidateStorePaths(trustedStorePath, issuerStorePath);
        RequireSharedStoreConfiguration(
            services,
            trustedStorePath,
            issuerStorePath,
            identityAuthorities: false);

        // Same pattern for ticket authorities: the trust list is registered on first resolution,
        // and nothing is registered if a provider already exists.
        services.TryAddSingleton<IOnboardingTicketTrustProvider>(provider =>
        {
            ICertificateManager certificates =
                provider.GetRequiredService<ICertificateManager>();
            certificates.RegisterTrustList(
                OnboardingTicketTrustProvider.TicketAuthorities,
                trustedStorePath,
                issuerStorePath);
            return new OnboardingTicketTrustProvider(certificates);
        });
        // The validator and the writer each call CreateMessageContext, so they get separate
        // message contexts.
        services.TryAddSingleton<IOnboardingTicketValidator>(provider =>
            new OnboardingTicketValidator(
                provider.GetRequiredService<IOnboardingTicketTrustProvider>(),
                CreateMessageContext(provider.GetRequiredService<ITelemetryContext>())));
        services.TryAddSingleton(provider =>
            new OnboardingTicketWriter(
                provider.GetRequiredService<ICertificateManager>().CertificateProvider,
                CreateMessageContext(provider.GetRequiredService<ITelemetryContext>())));
        RegisterStartupTask<IOnboardingTicketTrustProvider>(services, isGds);
    }

    /// <summary>
    /// Allows one store configuration per authority kind per collection, tracked through a marker
    /// singleton. For example, AddOnboardingTickets("a") followed by AddOnboardingTickets("a")
    /// passes and adds no second marker. Following it with AddOnboardingTickets("b") throws.
    /// Identity and ticket markers differ by IdentityAuthorities, so the two kinds may use
    /// different paths.
    /// </summary>
    private static void RequireSharedStoreConfiguration(
        IServiceCollection services,
        string trustedStorePath,
        string? issuerStorePath,
        bool identityAuthorities)
    {
        foreach (ServiceDescriptor descriptor in services)
        {
            if (descriptor.IsKeyedService ||
                descriptor.ImplementationInstance is
                    not AuthorityStoreRegistration registration ||
                registration.IdentityAuthorities != identityAuthorities)
            {
                continue;
            }

            // Comparison is ordinal and exact, so "A" and "a" conflict. Two null issuer paths
            // match.
            if (!string.Equals(
                    registration.TrustedStorePath,
                    trustedStorePath,
                    StringComparison.Ordinal) ||
                !string.Equals(
                    registration.IssuerStorePath,
                    issuerStorePath,
                    StringComparison.Ordinal))
            {
                throw new InvalidOperationException(
                    "Onboarding authority providers are shared by this service collection. " +
                    "Conflicting authority store configurations require separate service collections.");
            }

            // A matching marker already exists, so adding another would only duplicate it.
            return;
        }

        // Stored as an implementation instance so that later calls can find it through
        // ImplementationInstance.
        services.AddSingleton(
            new AuthorityStoreRegistration(
                trustedStorePath,
                issuerStorePath,
                identityAuthorities));
    }

    private static void RegisterStartupTask<T>(
        IServiceCollection services,
        bool isGds) where T : class
    {
        // GDS servers receive the task as a factory plus its type inside a
        // GdsServerPreStartupTaskRegistration, not as an IServerPreStartupTask singleton.
        if (isGds)
        {
            services.AddSingleton(
                new GdsServerPreStartupTaskRegistration(
                    provider => new AuthorityStartupTask<T>(
                        () => provider.GetRequiredService<T>()),
                    typeof(AuthorityStartupTask<T>)));
            return;
        }

        services.AddSingleton<IServerPreStartupTask>(
            provider => new AuthorityStartupTask<T>(
                () => provider.GetRequiredService<T>()));
    }

    /// <summary>
    /// Marker recording which store paths one authority kind was registered with.
    /// </summary>
    private sealed record AuthorityStoreRegistration(
        string? TrustedStorePath,
        string? IssuerStorePath,
        bool IdentityAuthorities);

    /// <summary>
    /// Pre-startup task whose only job is to run the supplied resolver once per server start.
    /// </summary>
    internal sealed class AuthorityStartupTask<T>(Func<T> initialize) :
        IServerPreStartupTask
        where T : class
    {
        private readonly Func<T> m_initialize = initialize ?? throw
            new ArgumentNullException(nameof(initialize));

        public ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The result is discarded. Resolving the singleton runs its factory, which registers
            // the trust list with the certificate manager before the server starts.
            _ = m_initialize();
            return default;
        }
    }

    private static void ValidateStorePaths(
        string trustedStorePath,
        string? issuerStorePath)
    {
        if (string.IsNullOrWhiteSpace(trustedStorePath))
        {
            throw new ArgumentException(
                "A trusted ticket authority store path is required.",
                nameof(trustedStorePath));
        }

        // A null issuer path means none is given. An empty or whitespace string is rejected, not
        // treated as null.
        if (issuerStorePath != null &&
            string.IsNullOrWhiteSpace(issuerStorePath))
        {
            throw new ArgumentException(
                "The issuer store path cannot be empty.",
                nameof(issuerStorePath));
        }
    }

    /// <summary>
    /// Builds a new message context from the telemetry context. The onboarding namespace URI is
    /// appended to its table if absent, and the onboarding types are added to its encodeable
    /// factory so onboarding messages can be encoded and decoded with it.
    /// </summary>
    private static Opc.Ua.ServiceMessageContext CreateMessageContext(
        ITelemetryContext telemetry)
    {
        var context = telemetry.Create();
        context.NamespaceUris.GetIndexOrAppend(
            "http://opcfoundation.org/UA/Onboarding/");
        context.Factory.Builder.AddOpcUaOnboarding().Commit();
        return context;
    }
}
