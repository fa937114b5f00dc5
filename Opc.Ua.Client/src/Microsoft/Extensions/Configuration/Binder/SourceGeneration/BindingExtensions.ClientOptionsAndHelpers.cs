/*
 * Copies values from a configuration tree onto OPC UA client options and the application, server
 * and provider objects they point to. Each BindCore overload first checks for unknown keys. It
 * then reads scalar keys through TryGetConfigurationValue and the Parse helpers, and for sections
 * that have children it calls the matching BindCore overload for the nested object. Nested
 * concrete classes are created when missing and stored back. Interface-typed members are only
 * bound when the instance already holds one. Every conversion failure is rethrown as an
 * InvalidOperationException that names the value and its configuration path.
 */
#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context
namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    internal static partial class BindingExtensions
    {
        /// <summary>
        /// Nothing here is created: both nested members are bound only when the server already
        /// holds them, so the configuration under a null member is ignored without error.
        /// </summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.IServerBase instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // This throws only when the caller asked for errors on unknown configuration;
            // otherwise unknown child keys pass silently.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.IServerBase), s_configKeys_Opc__Ua__IServerBase, configuration, binderOptions);
            // AsConfigWithChildren returns null for a missing key or for a key holding only a
            // plain value, so "MessageContext": "x" skips this block.
            if (AsConfigWithChildren(configuration.GetSection("MessageContext")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section0)
            {
                global::Opc.Ua.IServiceMessageContext value0 = instance.MessageContext;
                // An interface type cannot be instantiated, so a null MessageContext leaves the
                // section unbound instead of throwing.
                if (value0 is not null)
                {
                    // The local is never written back to the instance, so only changes made inside
                    // the existing object take effect.
                    BindCore(section0, ref value0!, false, binderOptions);
                }
            }
            if (AsConfigWithChildren(configuration.GetSection("ServerError")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section1)
            {
                global::Opc.Ua.ServiceResult? value1 = instance.ServerError;
                if (value1 is not null)
                {
                    BindCore(section1, ref value1!, false, binderOptions, false);
                }
            }
            if (AsConfigWithChildren(configuration.GetSection("ResponseMutator")) is global::Microsoft.Extensions.Configuration.IConfigurationSection)
            {
                _ = instance.ResponseMutator;
            }
        }

        /// <summary>
        /// Binds an application instance: ApplicationConfiguration is created on demand, scalar
        /// keys are set or parsed, and the server is bound only if one exists.
        /// </summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.Configuration.IApplicationInstance instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Configuration.IApplicationInstance), s_configKeys_Opc__Ua__Configuration__IApplicationInstance, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("ApplicationConfiguration")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section0)
            {
                // The configuration object is created when missing, filled from the section and
                // then assigned back, so a new object ends up on the instance.
                global::Opc.Ua.ApplicationConfiguration value0 = instance.ApplicationConfiguration ?? new global::Opc.Ua.ApplicationConfiguration();
                BindCore(section0, ref value0!, false, binderOptions);
                instance.ApplicationConfiguration = value0!;
            }
            else
            {
                instance.ApplicationConfiguration = instance.ApplicationConfiguration;
            }
            // A key that is present but holds an empty string still returns true here, so
            // ApplicationName becomes "" rather than keeping its old value.
            if (TryGetConfigurationValue(configuration, "ApplicationName", out var value1))
            {
                instance.ApplicationName = value1!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ApplicationName is string value1d)
                {
                    instance.ApplicationName = value1d;
                }
            }
            if (TryGetConfigurationValue(configuration, "ApplicationType", out var value2))
            {
                // For this non-nullable enum an empty string is skipped, which keeps the current
                // value instead of failing in ParseEnum.
                if (!string.IsNullOrEmpty(value2))
                {
                    // ParseEnum ignores case and, through Enum.Parse, also accepts numeric strings
                    // and comma-separated names.
                    instance.ApplicationType = ParseEnum<global::Opc.Ua.ApplicationType>(value2!, configuration.GetSection("ApplicationType").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ApplicationType = instance.ApplicationType;
            }
            // Any child entries under this key abort the whole binding, because the interface has
            // no constructor to call; an absent key or a plain value is accepted.
            if (AsConfigWithChildren(configuration.GetSection("CertificatePasswordProvider")) is global::Microsoft.Extensions.Configuration.IConfigurationSection)
            {
                throw new global::System.InvalidOperationException("Cannot create instance of type 'Opc.Ua.ICertificatePasswordProvider' because it is missing a public instance constructor.");
            }
            if (TryGetConfigurationValue(configuration, "ConfigSectionName", out var value4))
            {
                instance.ConfigSectionName = value4!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ConfigSectionName is string value4d)
                {
                    instance.ConfigSectionName = value4d;
                }
            }
            if (TryGetConfigurationValue(configuration, "DisableCertificateAutoCreation", out var value5))
            {
                if (!string.IsNullOrEmpty(value5))
                {
                    // bool.Parse accepts "true" or "false" in any case with surrounding
                    // whitespace, so "True" works while "1" or "yes" throws.
                    instance.DisableCertificateAutoCreation = ParseBool(value5!, configuration.GetSection("DisableCertificateAutoCreation").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.DisableCertificateAutoCreation = instance.DisableCertificateAutoCreation;
            }
            // The server is bound in place and only when the instance already has one; with no
            // server the section is ignored.
            if (AsConfigWithChildren(configuration.GetSection("Server")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section2)
            {
                global::Opc.Ua.IServerBase? value6 = instance.Server;
                if (value6 is not null)
                {
                    BindCore(section2, ref value6!, false, binderOptions);
                }
            }
        }

        /// <summary>
        /// Binds a configuration provider by updating its existing Application and Configuration
        /// objects in place; neither is created when null.
        /// </summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.Configuration.IOpcUaApplicationConfigurationProvider instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Configuration.IOpcUaApplicationConfigurationProvider), s_configKeys_Opc__Ua__Configuration__IOpcUaApplicationConfigurationProvider, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Application")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section0)
            {
                global::Opc.Ua.Configuration.IApplicationInstance value0 = instance.Application;
                if (value0 is not null)
                {
                    BindCore(section0, ref value0!, false, binderOptions);
                }
            }
            if (AsConfigWithChildren(configuration.GetSection("Configuration")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section1)
            {
                // Unlike the client options, a null Configuration here is not replaced with a new
                // ApplicationConfiguration, so its section is dropped.
                global::Opc.Ua.ApplicationConfiguration? value1 = instance.Configuration;
                if (value1 is not null)
                {
                    BindCore(section1, ref value1!, false, binderOptions);
                }
            }
        }

        /// <summary>
        /// Binds the top-level client options: string keys are copied, bool and number keys are
        /// parsed, and nested sections fill Configuration, Session, Identity, ReverseConnect and
        /// the provider.
        /// </summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.Client.OpcUaClientOptions instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.OpcUaClientOptions), s_configKeys_Opc__Ua__Client__OpcUaClientOptions, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Configuration")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section0)
            {
                // Same create-bind-store pattern as the application instance, so Configuration is
                // non-null after this block whenever the section has children.
                global::Opc.Ua.ApplicationConfiguration value0 = instance.Configuration ?? new global::Opc.Ua.ApplicationConfiguration();
                BindCore(section0, ref value0!, false, binderOptions);
                instance.Configuration = value0!;
            }
            else
            {
                instance.Configuration = instance.Configuration;
            }
            if (TryGetConfigurationValue(configuration, "ConfigurationFile", out var value1))
            {
                instance.ConfigurationFile = value1!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ConfigurationFile is string value1d)
                {
                    instance.ConfigurationFile = value1d;
                }
            }
            // A stream cannot be created, so child keys under ConfigurationStream throw when no
            // stream is set; when one exists it is bound and assigned back.
            if (AsConfigWithChildren(configuration.GetSection("ConfigurationStream")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section1)
            {
                global::System.IO.Stream value2 = instance.ConfigurationStream;
                if (value2 is not null)
                {
                    BindCore(section1, ref value2!, false, binderOptions);
                    instance.ConfigurationStream = value2;
                }
                else
                {
                    throw new global::System.InvalidOperationException("Cannot create instance of type 'System.IO.Stream' because it is missing a public instance constructor.");
                }
            }
            // LoadConfigurationOnStart follows the non-nullable rule: empty keeps the current
            // value, and any other text must parse as a bool.
            if (TryGetConfigurationValue(configuration, "LoadConfigurationOnStart", out var value3))
            {
                if (!string.IsNullOrEmpty(value3))
                {
                    instance.LoadConfigurationOnStart = ParseBool(value3!, configuration.GetSection("LoadConfigurationOnStart").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.LoadConfigurationOnStart = instance.LoadConfigurationOnStart;
            }
            // The five string options below are copied verbatim with no trimming or validation, so
            // an empty value overwrites an earlier one.
            if (TryGetConfigurationValue(configuration, "ApplicationName", out var value4))
            {
                instance.ApplicationName = value4!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ApplicationName is string value4d)
                {
                    instance.ApplicationName = value4d;
                }
            }
            if (TryGetConfigurationValue(configuration, "ApplicationUri", out var value5))
            {
                instance.ApplicationUri = value5!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ApplicationUri is string value5d)
                {
                    instance.ApplicationUri = value5d;
                }
            }
            if (TryGetConfigurationValue(configuration, "ProductUri", out var value6))
            {
                instance.ProductUri = value6!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ProductUri is string value6d)
                {
                    instance.ProductUri = value6d;
                }
            }
            if (TryGetConfigurationValue(configuration, "SubjectName", out var value7))
            {
                instance.SubjectName = value7!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.SubjectName is string value7d)
                {
                    instance.SubjectName = value7d;
                }
            }
            if (TryGetConfigurationValue(configuration, "PkiRoot", out var value8))
            {
                instance.PkiRoot = value8!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.PkiRoot is string value8d)
                {
                    instance.PkiRoot = value8d;
                }
            }
            // Nullable options treat an empty string as a request to clear: "" gives null, "False"
            // gives false, and a missing key leaves the value unchanged.
            if (TryGetConfigurationValue(configuration, "AutoAcceptUntrustedCertificates", out var value9))
            {
                if (string.IsNullOrEmpty(value9))
                {
                    instance.AutoAcceptUntrustedCertificates = null;
                }
                else
                {
                    instance.AutoAcceptUntrustedCertificates = ParseBool(value9!, configuration.GetSection("AutoAcceptUntrustedCertificates").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.AutoAcceptUntrustedCertificates = instance.AutoAcceptUntrustedCertificates;
            }
            if (TryGetConfigurationValue(configuration, "RejectSHA1SignedCertificates", out var value10))
            {
                if (string.IsNullOrEmpty(value10))
                {
                    instance.RejectSHA1SignedCertificates = null;
                }
                else
                {
                    instance.RejectSHA1SignedCertificates = ParseBool(value10!, configuration.GetSection("RejectSHA1SignedCertificates").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.RejectSHA1SignedCertificates = instance.RejectSHA1SignedCertificates;
            }
            // The key size must fit a ushort, so "2048" gives 2048 while "-1" or "70000" throws
            // through ParseUshort, and "" clears it to null.
            if (TryGetConfigurationValue(configuration, "MinimumCertificateKeySize", out var value11))
            {
                if (string.IsNullOrEmpty(value11))
                {
                    instance.MinimumCertificateKeySize = null;
                }
                else
                {
                    instance.MinimumCertificateKeySize = ParseUshort(value11!, configuration.GetSection("MinimumCertificateKeySize").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinimumCertificateKeySize = instance.MinimumCertificateKeySize;
            }
            if (AsConfigWithChildren(configuration.GetSection("Session")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section2)
            {
                // Session, Identity and ReverseConnect each get a new default options object when
                // absent, so a section with children always leaves a non-null value.
                global::Opc.Ua.Client.ManagedSessionOptions value12 = instance.Session ?? new global::Opc.Ua.Client.ManagedSessionOptions();
                BindCore(section2, ref value12!, false, binderOptions);
                instance.Session = value12!;
            }
            else
            {
                instance.Session = instance.Session;
            }
            if (AsConfigWithChildren(configuration.GetSection("Identity")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section3)
            {
                global::Opc.Ua.Client.OpcUaClientIdentityOptions value13 = instance.Identity ?? new global::Opc.Ua.Client.OpcUaClientIdentityOptions();
                BindCore(section3, ref value13!, false, binderOptions);
                instance.Identity = value13!;
            }
            else
            {
                instance.Identity = instance.Identity;
            }
            if (AsConfigWithChildren(configuration.GetSection("ReverseConnect")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section4)
            {
                global::Opc.Ua.Client.ClientReverseConnectOptions value14 = instance.ReverseConnect ?? new global::Opc.Ua.Client.ClientReverseConnectOptions();
                BindCore(section4, ref value14!, false, binderOptions);
                instance.ReverseConnect = value14!;
            }
            else
            {
                instance.ReverseConnect = instance.ReverseConnect;
            }
            if (AsConfigWithChildren(configuration.GetSection("ConfigurationProvider")) is global::Microsoft.Extensions.Configuration.IConfigurationSection section5)
            {
                // The provider is an interface, so its section is applied only to an instance that
                // is already set.
                global::Opc.Ua.Configuration.IOpcUaApplicationConfigurationProvider value15 = instance.ConfigurationProvider;
                if (value15 is not null)
                {
                    BindCore(section5, ref value15!, false, binderOptions);
                }
            }
        }

        /// <summary>
        /// Only the "Text" key feeds the constructor; when it is missing, the indexer yields null
        /// and that null is passed on without an error.
        /// </summary>
        public static global::Opc.Ua.LocalizedText InitializeOpc__Ua__LocalizedText(global::Microsoft.Extensions.Configuration.IConfiguration configuration, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            return new global::Opc.Ua.LocalizedText(configuration["Text"]);
        }

        /// <summary>
        /// Builds the value from its single constructor argument, so "Value" is mandatory and must
        /// hold an invariant-culture integer in the long range.
        /// </summary>
        public static global::Opc.Ua.DateTimeUtc InitializeOpc__Ua__DateTimeUtc(global::Microsoft.Extensions.Configuration.IConfiguration configuration, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The default only satisfies definite assignment; every path below either overwrites
            // it or throws.
            long value = default;

            // A key that is present but empty is not null, so it reaches ParseLong and fails there
            // with a FormatException wrapped in the path message.
            if (TryGetConfigurationValue(configuration, "Value", out var value_raw) && value_raw is not null)
            {
                value = ParseLong(value_raw, configuration.GetSection("Value").Path);
            }
            else
            {
                throw new global::System.InvalidOperationException("Cannot create instance of type 'Opc.Ua.DateTimeUtc' because parameter 'value' has no matching config. Each parameter in the constructor that does not have a default value must have a corresponding config entry.");
            }

            return new global::Opc.Ua.DateTimeUtc(value);
        }

        /// <summary>
        /// The code must be a decimal unsigned integer: "0" parses, while a hex form such as
        /// "0x80000000" or a negative number throws, because uint.Parse uses integer style here.
        /// </summary>
        public static global::Opc.Ua.StatusCode InitializeOpc__Ua__StatusCode(global::Microsoft.Extensions.Configuration.IConfiguration configuration, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            uint code = default;

            if (TryGetConfigurationValue(configuration, "Code", out var code_raw) && code_raw is not null)
            {
                code = ParseUint(code_raw, configuration.GetSection("Code").Path);
            }
            else
            {
                throw new global::System.InvalidOperationException("Cannot create instance of type 'Opc.Ua.StatusCode' because parameter 'code' has no matching config. Each parameter in the constructor that does not have a default value must have a corresponding config entry.");
            }

            return new global::Opc.Ua.StatusCode(code);
        }

        /// <summary>
        /// Reports whether a key has a value. A ConfigurationSection answers through its own
        /// TryGetValue; any other configuration falls back to the indexer and treats null as not
        /// found.
        /// </summary>
        public static bool TryGetConfigurationValue(global::Microsoft.Extensions.Configuration.IConfiguration configuration, string? key, out string? value)
        {
            if (configuration is global::Microsoft.Extensions.Configuration.ConfigurationSection configurationSection)
            {
                return configurationSection.TryGetValue(key!, out value);
            }
            else
            {
                // A null key reads the section's own value, and a root configuration that is not a
                // section yields null, which counts as not found.
                value = key is null ? (configuration as global::Microsoft.Extensions.Configuration.IConfigurationSection)?.Value : configuration[key];
                return value is not null;
            }
        }

        /// <summary>
        /// Compares only the direct children against the allowed key set, so unknown keys deeper
        /// down are left to the nested BindCore calls that validate their own level.
        /// </summary>
        public static void ValidateConfigurationKeys(global::System.Type type, global::System.Lazy<global::System.Collections.Generic.HashSet<string>> keys, global::Microsoft.Extensions.Configuration.IConfiguration configuration, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            if (binderOptions?.ErrorOnUnknownConfiguration is true)
            {
                // The list is allocated only for the first unknown key, and all unknown keys are
                // gathered before throwing, so the message lists them together, as in 'Foo',
                // 'Bar'.
                global::System.Collections.Generic.List<string>? extraKeys = null;
                foreach (global::Microsoft.Extensions.Configuration.IConfigurationSection section in configuration.GetChildren())
                {
                    // Reading keys.Value builds the lazy set on first use, and only when this
                    // option is on, so binding without it never pays for that set.
                    if (!keys.Value.Contains(section.Key))
                    {
                        (extraKeys ??= new global::System.Collections.Generic.List<string>()).Add($"'{section.Key}'");
                    }
                }
                if (extraKeys is not null)
                {
                    throw new global::System.InvalidOperationException($"'{nameof(global::Microsoft.Extensions.Configuration.BinderOptions.ErrorOnUnknownConfiguration)}' was set on the provided {nameof(global::Microsoft.Extensions.Configuration.BinderOptions)}, but the following properties were not found on the instance of {type}: {string.Join(", ", extraKeys)}");
                }
            }
        }

        /// <summary>
        /// Returns the configuration itself when it has at least one child and null otherwise; the
        /// loop exits on the first child, so large sections are not fully enumerated.
        /// </summary>
        public static global::Microsoft.Extensions.Configuration.IConfiguration? AsConfigWithChildren(global::Microsoft.Extensions.Configuration.IConfiguration configuration)
        {
            foreach (global::Microsoft.Extensions.Configuration.IConfigurationSection _ in configuration.GetChildren())
            {
                return configuration;
            }
            return null;
        }

        /// <summary>
        /// Every Parse helper below wraps any failure in an InvalidOperationException whose message
        /// holds the raw value and the colon-separated path, and keeps the original exception as
        /// the inner one.
        /// </summary>
        public static T ParseEnum<T>(string value, string path) where T : struct
        {
            try
            {
                return global::System.Enum.Parse<T>(value, ignoreCase: true);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(T)}'.", ex);
            }
        }

        /// <summary>
        /// The value is read as Base64, so "AQID" gives the bytes 1, 2, 3, and text of the wrong
        /// length or with invalid characters throws.
        /// </summary>
        public static byte[] ParseByteArray(string value, string path)
        {
            try
            {
                return global::System.Convert.FromBase64String(value);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(byte[])}'.", ex);
            }
        }

        /// <summary>
        /// Uses the invariant culture, so the range is 0 to 65535; "65536" overflows and "1,000"
        /// fails to parse.
        /// </summary>
        public static ushort ParseUshort(string value, string path)
        {
            try
            {
                return ushort.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(ushort)}'.", ex);
            }
        }

        /// <summary>
        /// bool.Parse ignores culture, so only the words true and false are accepted.
        /// </summary>
        public static bool ParseBool(string value, string path)
        {
            try
            {
                return bool.Parse(value);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(bool)}'.", ex);
            }
        }

        /// <summary>
        /// An invariant-culture decimal between 0 and 4294967295; a leading minus sign other than
        /// "-0" throws.
        /// </summary>
        public static uint ParseUint(string value, string path)
        {
            try
            {
                return uint.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(uint)}'.", ex);
            }
        }

        /// <summary>
        /// Accepts an optional leading sign and the digits of a 32-bit int; decimals such as "1.0"
        /// throw.
        /// </summary>
        public static int ParseInt(string value, string path)
        {
            try
            {
                return int.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(int)}'.", ex);
            }
        }

        /// <summary>
        /// The Float style allows a decimal point and an exponent but no thousands separator, so
        /// "1.5e3" gives 1500 while "1,000" throws.
        /// </summary>
        public static double ParseDouble(string value, string path)
        {
            try
            {
                return double.Parse(value, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(double)}'.", ex);
            }
        }

        /// <summary>
        /// RelativeOrAbsolute accepts both absolute URIs and relative paths, such as
        /// folder/file.xml, so very few strings fail here.
        /// </summary>
        public static global::System.Uri ParseSystemUri(string value, string path)
        {
            try
            {
                return new global::System.Uri(value, global::System.UriKind.RelativeOrAbsolute);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(global::System.Uri)}'.", ex);
            }
        }

        /// <summary>
        /// The range is 0 to 255, so "256" throws an OverflowException that is wrapped like any
        /// other failure.
        /// </summary>
        public static byte ParseByte(string value, string path)
        {
            try
            {
                return byte.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(byte)}'.", ex);
            }
        }

        /// <summary>
        /// Parsed with the invariant culture, so it needs a plain 64-bit integer with no group
        /// separators.
        /// </summary>
        public static long ParseLong(string value, string path)
        {
            try
            {
                return long.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(long)}'.", ex);
            }
        }

        /// <summary>
        /// Without DateTimeStyles, a string that carries "Z" or an offset is converted to local
        /// time, while one without them keeps an unspecified kind.
        /// </summary>
        public static global::System.DateTime ParseSystemDateTime(string value, string path)
        {
            try
            {
                return global::System.DateTime.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(global::System.DateTime)}'.", ex);
            }
        }

        /// <summary>
        /// Invariant-culture format such as "00:05:00" for five minutes or "1.02:00:00" for one day
        /// and two hours; a bare "5" means five days.
        /// </summary>
        public static global::System.TimeSpan ParseSystemTimeSpan(string value, string path)
        {
            try
            {
                return global::System.TimeSpan.Parse(value, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Exception ex)
            {
                throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(global::System.TimeSpan)}'.", ex);
            }
        }
    }
}
#pragma warning restore CS8669
