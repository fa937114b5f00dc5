/*
 * Registers options binding with dependency injection. Bind on an OptionsBuilder forwards the
 * builder's services and name to Configure. Configure adds the options services and a change token
 * source, so named options are rebuilt when the configuration reloads. It also adds an
 * IConfigureOptions whose callback runs BindCoreMain on each options instance. Binding therefore
 * happens when the options are resolved, not at registration, and an unsupported TOptions only
 * throws at that point.
 */
#nullable enable
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Extensions.Configuration.Binder.SourceGeneration", "11.0.15.3018")]
internal static partial class ServerBuilderExtensions
{
    /// <summary>
    /// Binds the options from the configuration. No binder options are passed, so unknown keys
    /// are not rejected.
    /// </summary>
    public static OptionsBuilder<TOptions> Bind<TOptions>(this OptionsBuilder<TOptions> optionsBuilder, IConfiguration config) where TOptions : class
        => Bind<TOptions>(optionsBuilder, config, configureBinder: null);

    /// <summary>
    /// A null configureBinder yields null binder options, so unknown keys are not checked.
    /// </summary>
    public static OptionsBuilder<TOptions> Bind<TOptions>(this OptionsBuilder<TOptions> optionsBuilder, IConfiguration config, Action<BinderOptions>? configureBinder) where TOptions : class
    {
        ArgumentNullException.ThrowIfNull(optionsBuilder);
        // Passing the builder's Name keeps named options bound to this configuration only under
        // that name.
        Configure<TOptions>(optionsBuilder.Services, optionsBuilder.Name, config, configureOptions: configureBinder);
        return optionsBuilder;
    }

 public static IServiceCollection Configure<TOptions>(this IServiceCollection services, string? name, IConfiguration config, Action<BinderOptions>? configureOptions)
            where TOptions : class
  {
   ArgumentNullException.ThrowIfNull(services);
   ArgumentNullException.ThrowIfNull(config);

   OptionsServiceCollectionExtensions.AddOptions(services);
   // The change token source ties option reloads to changes in this configuration object.
   ServiceCollectionServiceExtensions.AddSingleton<IOptionsChangeTokenSource<TOptions>>(services, new ConfigurationChangeTokenSource<TOptions>(name, config));
   // The callback captures config and configureOptions. Binder options are rebuilt by
   // GetBinderOptions each time an instance is configured.
   return ServiceCollectionServiceExtensions.AddSingleton<IConfigureOptions<TOptions>>(services, new ConfigureNamedOptions<TOptions>(name, (TOptions instance) =>
   {
    BindCoreMain(config, instance, typeof(TOptions), configureOptions);
   }));
  }
}
