/*
 * Binds configuration onto a GdsServerOptions instance and supplies the helpers that every typed
 * BindCore overload shares. BindCoreMain is the entry point: it checks that there is an instance
 * and some configuration, resolves the binder options once, and dispatches on the exact runtime
 * Type to the matching overload. Any other type throws NotSupportedException. The helpers read a
 * value either from a section itself or from a named key, and reject unknown child keys when
 * ErrorOnUnknownConfiguration is set. They also parse strings into enums, bools and integers,
 * wrapping each failure with the configuration path. Each options type has a static,
 * case-insensitive key set that is built lazily.
 */
#nullable enable
using System;
using System.Collections.Generic;

namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
 internal static partial class ServerBuilderExtensions
 {
 /// <summary>
 /// A null instance, or a configuration with neither a value nor children, returns early and leaves
 /// the instance untouched. The top-level call passes defaultValueIfNotFound as false. The resolved
 /// binder options are handed down unchanged to every nested BindCore call.
 /// </summary>
 public static void BindCoreMain(IConfiguration configuration, object instance, global::System.Type type, Action<BinderOptions>? configureOptions)
 {
  if (instance is null)
  {
   return;
  }

  // An empty section returns here before GetBinderOptions runs, so a configure action that sets
  // BindNonPublicProperties is not rejected in that case.
  if (!HasValueOrChildren(configuration))
  {
   return;
  }

  BinderOptions? binderOptions = GetBinderOptions(configureOptions);

  // The comparison uses exact type equality, so a type derived from GdsServerOptions falls through
  // to the NotSupportedException below.
  if (type == typeof(global::Opc.Ua.Gds.Server.Hosting.GdsServerOptions))
  {
   // A local variable is needed because BindCore takes the object by ref. Since this is a class,
   // property writes made through typedObj are visible through instance.
   var typedObj = (global::Opc.Ua.Gds.Server.Hosting.GdsServerOptions)instance;
   BindCore(configuration, ref typedObj, false, binderOptions);
   return;
  }
  throw new System.NotSupportedException($"Unable to bind to type '{type}': generator did not detect the type as input.");
 }

 /// <summary>
 /// Attempts to retrieve the current value of the configuration, either from IConfigurationSection.Value or from the value of its key.
 /// This supports the shortcut syntax for getting a value of the configuration.
 /// </summary>
 public static bool TryGetConfigurationValue(IConfiguration configuration, string? key, out string? value)
 {
  // For a concrete ConfigurationSection the section's own lookup is used. Otherwise a null key
  // reads the section's own Value, which is null when configuration is not a section at all, and a
  // non-null key uses the indexer. Only a non-null value counts as found, so an empty string still
  // returns true.
  if (configuration is ConfigurationSection section)
  {
   return section.TryGetValue(key, out value);
  }

  value = key == null ? (configuration as IConfigurationSection)?.Value : configuration[key];
  return value != null;
 }

 /// <summary>
 /// Helper method to validate configuration keys against a set of known properties.
 /// Only validates if binderOptions.ErrorOnUnknownConfiguration is true.
 /// </summary>
 public static void ValidateConfigurationKeys(global::System.Type type, global::System.Lazy<global::System.Collections.Generic.HashSet<string>> keys, IConfiguration configuration, BinderOptions? binderOptions)
 {
  // Using "is true" means that null binder options, or options without the flag, skip validation
  // entirely. The lazy key set is then never built.
  if (binderOptions?.ErrorOnUnknownConfiguration is true)
  {
   List<string>? unknownKeys = null;
   // Only direct children are checked. Keys inside nested sections are validated by the nested
   // BindCore call against that type's own key set.
   foreach (IConfigurationSection section in configuration.GetChildren())
   {
    if (!keys.Value.Contains(section.Key))
    {
     (unknownKeys ??= new()).Add($"'{section.Key}'");
    }
   }
   // Every unknown key is collected before the throw, so one message lists them all, for example
   // 'Foo', 'Bar'.
   if (unknownKeys is not null)
   {
    throw new InvalidOperationException(message: $"'ErrorOnUnknownConfiguration' was set on the provided BinderOptions, but the following properties were not found on the instance of {type}: {string.Join(", ", unknownKeys)}");
   }
  }
 }

 /// <summary>
 /// Indicates whether the current configuration object has a value or specifies any child configurations.
 /// Used by generated code to evaluate whether nested complex objects appear in the configuration.
 /// </summary>
 public static bool HasValueOrChildren(IConfiguration configuration)
 {
  // A section that has a value counts as present even when it has no children.
  if ((configuration as IConfigurationSection)?.Value != null)
  {
   return true;
  }

  var configWithChildren = AsConfigWithChildren(configuration);

  return configWithChildren is not null;
 }

 /// <summary>
 /// Returns the configuration instance if it specifies any child configurations, otherwise null.
 /// Used by generated code to evaluate whether nested complex objects appear in the configuration.
 /// </summary>
 public static IConfiguration? AsConfigWithChildren(IConfiguration configuration)
 {
  // Return the configuration if it has child configurations; null otherwise.
  foreach (IConfigurationSection child in configuration.GetChildren())
  {
   // The method stops at the first child instead of enumerating the rest. It returns the parent
   // configuration, not that child.
   return configuration;
  }

  return null;
 }

 /// <summary>
 /// Returns null if no configure action is given;
 /// otherwise, returns the binder options as set by the configure action.
 /// </summary>
 public static BinderOptions? GetBinderOptions(Action<BinderOptions>? configureOptions)
 {
  // A null result leads ValidateConfigurationKeys to skip validation.
  if (configureOptions == null)
  {
   return null;
  }

  var options = new BinderOptions();
  configureOptions(options);
  // The check runs after the caller's action, so it catches the flag no matter how the action sets
  // it.
  if (options.BindNonPublicProperties)
  {
   throw new NotSupportedException("The configuration binding source generator does not support 'BinderOptions.BindNonPublicProperties'.");
  }
  return options;
 }

 /// <summary>
 /// Matching is case-insensitive. Any parse failure, such as a name that matches no member, is
 /// rethrown below as InvalidOperationException carrying the key path, with the original exception
 /// as the inner exception.
 /// </summary>
 public static T ParseEnum<T>(string value, string path) where T : struct // Enum.Parse<TEnum> constraint
 {
  try
  {
   return Enum.Parse<T>(value, ignoreCase: true);
  }
  catch (Exception ex)
  {
   // "value ?? "null"" makes a null value appear in the message as the literal text null.
   throw new InvalidOperationException(message: $"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(T)}'.", innerException: ex);
  }
 }

 public static bool ParseBool(string value, string path)
 {
  try
  {
   // bool.Parse accepts "true" or "false" in any letter case, with surrounding whitespace. A value
   // such as "1" or "yes" fails and is wrapped below.
   return bool.Parse(value);
  }
  catch (Exception ex)
  {
   throw new InvalidOperationException(message: $"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(bool)}'.", innerException: ex);
  }
 }

 public static uint ParseUint(string value, string path)
 {
  try
  {
   // NumberStyles.Integer allows surrounding whitespace and a leading sign. The invariant culture
   // makes parsing independent of machine locale. "-1" is out of range for uint and ends up
   // wrapped as InvalidOperationException.
   return uint.Parse(value, provider: global::System.Globalization.CultureInfo.InvariantCulture, style: global::System.Globalization.NumberStyles.Integer);
  }
  catch (Exception ex)
  {
   throw new InvalidOperationException(message: $"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(uint)}'.", innerException: ex);
  }
 }

 public static int ParseInt(string value, string path)
 {
  try
  {
   // The value must fit int. For example, "3000000000" overflows and is rethrown with its path.
   return int.Parse(value, provider: global::System.Globalization.CultureInfo.InvariantCulture, style: global::System.Globalization.NumberStyles.Integer);
  }
  catch (Exception ex)
  {
   throw new InvalidOperationException(message: $"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(int)}'.", innerException: ex);
  }
 }

 public static ushort ParseUshort(string value, string path)
 {
  try
  {
   // The value must lie in 0 to 65535. For example, "70000" fails and is rethrown with its path.
   return ushort.Parse(value, provider: global::System.Globalization.CultureInfo.InvariantCulture, style: global::System.Globalization.NumberStyles.Integer);
  }
  catch (Exception ex)
  {
   throw new InvalidOperationException(message: $"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(ushort)}'.", innerException: ex);
  }
 }

 /// <summary>
 /// Every key set uses OrdinalIgnoreCase, so a child named "endpointurl" matches "EndpointUrl".
 /// Lazy construction means a set is built only the first time validation runs for its type.
 /// </summary>
 private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__Hosting__ServerReverseConnectClientOptions = new(() =>
  new(StringComparer.OrdinalIgnoreCase)
  {
   "EndpointUrl",
   "Timeout",
   "MaxSessionCount",
   "Enabled",
  });

 private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__Hosting__ServerReverseConnectOptions = new(() =>
  new(StringComparer.OrdinalIgnoreCase)
  {
   "Clients",
   "ConnectIntervalMs",
   "ConnectTimeoutMs",
   "RejectTimeoutMs",
  });

 private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Gds__Server__Hosting__GdsCertificateGroupOptions = new(() =>
  new(StringComparer.OrdinalIgnoreCase)
  {
   "Id",
   "CertificateTypes",
   "SubjectName",
   "BaseStorePath",
   "DefaultCertificateLifetime",
   "DefaultCertificateKeySize",
   "DefaultCertificateHashSize",
   "CACertificateLifetime",
   "CACertificateKeySize",
   "CACertificateHashSize",
  });

 private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__Hosting__OpcUaUserTokenPolicy = new(() =>
  new(StringComparer.OrdinalIgnoreCase)
  {
   "TokenType",
  });

 /// <summary>
 /// The root key set lists nested section names such as ReverseConnect and CertificateGroups. The
 /// keys inside those sections are checked by their own key sets.
 /// </summary>
 private static readonly Lazy<HashSet<string>> s_configKeys_Opc__Ua__Gds__Server__Hosting__GdsServerOptions = new(static () =>
  new(StringComparer.OrdinalIgnoreCase)
  {
   "ApplicationName",
   "ApplicationUri",
   "ProductUri",
   "SubjectName",
   "EndpointUrls",
   "PkiRoot",
   "AutoAcceptUntrustedCertificates",
   "DiagnosticsEnabled",
   "ServeClientsDuringStartupTasks",
   "MaxByteStringLength",
   "MaxArrayLength",
   "IncludeSignAndEncryptPolicies",
   "IncludeUnsecurePolicyNone",
   "ReverseConnect",
   "AutoApprove",
   "AuthoritiesStorePath",
   "ApplicationCertificatesStorePath",
   "BaseCertificateGroupStorePath",
   "CertificateGroups",
   "DefaultSubjectNameContext",
   "UserTokenPolicies",
  });
 }
}
