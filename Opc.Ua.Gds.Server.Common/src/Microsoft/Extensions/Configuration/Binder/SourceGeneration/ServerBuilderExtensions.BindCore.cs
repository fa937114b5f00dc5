/*
 * Holds the typed BindCore overloads: one per options class and one per list of those classes. The
 * GdsServerOptions overload is the root, and it recurses into ReverseConnect, CertificateGroups,
 * UserTokenPolicies and the string lists. Each object overload first validates its direct keys,
 * then visits each property. A found string value is assigned as-is, even when empty. Numeric,
 * bool and enum values are parsed only when non-empty, so an empty value keeps the current
 * property value. List overloads only append to the existing list and never clear it, so
 * configured items follow any items already present. Nested calls always pass
 * defaultValueIfNotFound as false.
 */
#nullable enable
using System.Linq;

namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
 internal static partial class ServerBuilderExtensions
 {
 /// <summary>
 /// Each child's own Value is appended in GetChildren order. For example, children "0"="a" and
 /// "1"="b" append "a" then "b" after the existing items. A child with a null Value is skipped,
 /// which includes a child that only has subsections, but an empty string is appended.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::System.Collections.Generic.IList<string> instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  foreach (IConfigurationSection section in configuration.GetChildren())
  {
   if (TryGetConfigurationValue(section, key: null, out string? value))
   {
    instance.Add(value!);
   }
  }
 }

 /// <summary>
 /// Binds one reverse-connect client entry. It is called for each qualifying child by the client
 /// list overload.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.Server.Hosting.ServerReverseConnectClientOptions instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.Hosting.ServerReverseConnectClientOptions), s_configKeys_Opc__Ua__Server__Hosting__ServerReverseConnectClientOptions, configuration, binderOptions);
  // A found value overwrites EndpointUrl, even when it is an empty string. A missing key leaves
  // the current value unchanged.
  if (TryGetConfigurationValue(configuration, "EndpointUrl", out string? value))
   {
    instance.EndpointUrl = value;
   }
   else if (defaultValueIfNotFound)
   {
    string? value_local = instance.EndpointUrl;
    if (value_local is not null)
    {
     instance.EndpointUrl = value_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "Timeout", out string? value2))
   {
    // An empty value is skipped, so Timeout keeps its current value. A value like "abc" throws
    // from ParseInt.
    if (!string.IsNullOrEmpty(value2))
    {
     // GetSection is used here only to build the path that appears in a parse error message.
     instance.Timeout = ParseInt(value2, path: configuration.GetSection("Timeout").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.Timeout = instance.Timeout;
   }
   if (TryGetConfigurationValue(configuration, "MaxSessionCount", out string? value3))
   {
    if (!string.IsNullOrEmpty(value3))
    {
     instance.MaxSessionCount = ParseInt(value3, path: configuration.GetSection("MaxSessionCount").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.MaxSessionCount = instance.MaxSessionCount;
   }
   if (TryGetConfigurationValue(configuration, "Enabled", out string? value4))
   {
    if (!string.IsNullOrEmpty(value4))
    {
     instance.Enabled = ParseBool(value4, path: configuration.GetSection("Enabled").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.Enabled = instance.Enabled;
   }
 }

 /// <summary>
 /// A child qualifies when its Value is null or empty, or when it has subsections. A plain scalar
 /// child such as "x" is skipped. Each qualifying child is bound into a new object that is
 /// appended, so existing items are never matched by index and the list only grows.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::System.Collections.Generic.IList<global::Opc.Ua.Server.Hosting.ServerReverseConnectClientOptions> instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  foreach (IConfigurationSection section in configuration.GetChildren())
  {
   // Any() is the reason System.Linq is imported.
   if (string.IsNullOrEmpty(section.Value) || section.GetChildren().Any())
   {
    var builtInstance_Opc_Ua_Server_Hosting_ServerReverseConnectClientOptions = new global::Opc.Ua.Server.Hosting.ServerReverseConnectClientOptions();
    BindCore(section, ref builtInstance_Opc_Ua_Server_Hosting_ServerReverseConnectClientOptions, defaultValueIfNotFound: false, binderOptions);
    instance.Add(builtInstance_Opc_Ua_Server_Hosting_ServerReverseConnectClientOptions);
   }
  }
 }

 public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.Server.Hosting.ServerReverseConnectOptions instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.Hosting.ServerReverseConnectOptions), s_configKeys_Opc__Ua__Server__Hosting__ServerReverseConnectOptions, configuration, binderOptions);
  // Clients is bound only when that section has children. Binding goes into the existing list
  // object. When the Clients property is null, the pattern fails and nothing is bound; no list is
  // created.
  if (AsConfigWithChildren(configuration.GetSection("Clients")) is IConfigurationSection section)
  {
   if (instance.Clients is global::System.Collections.Generic.IList<global::Opc.Ua.Server.Hosting.ServerReverseConnectClientOptions> instance_local)
   {
    BindCore(section, ref instance_local, defaultValueIfNotFound: false, binderOptions);
   }
  }
  // These intervals and timeouts are parsed as int, so the values must fit int range.
  if (TryGetConfigurationValue(configuration, "ConnectIntervalMs", out string? value2))
   {
    if (!string.IsNullOrEmpty(value2))
    {
     instance.ConnectIntervalMs = ParseInt(value2, path: configuration.GetSection("ConnectIntervalMs").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.ConnectIntervalMs = instance.ConnectIntervalMs;
   }
   if (TryGetConfigurationValue(configuration, "ConnectTimeoutMs", out string? value3))
   {
    if (!string.IsNullOrEmpty(value3))
    {
     instance.ConnectTimeoutMs = ParseInt(value3, path: configuration.GetSection("ConnectTimeoutMs").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.ConnectTimeoutMs = instance.ConnectTimeoutMs;
   }
   if (TryGetConfigurationValue(configuration, "RejectTimeoutMs", out string? value4))
   {
    if (!string.IsNullOrEmpty(value4))
    {
     instance.RejectTimeoutMs = ParseInt(value4, path: configuration.GetSection("RejectTimeoutMs").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.RejectTimeoutMs = instance.RejectTimeoutMs;
   }
 }

 /// <summary>
 /// Binds one certificate group entry. It is called for each qualifying child by the group list
 /// overload.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.Gds.Server.Hosting.GdsCertificateGroupOptions instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  ValidateConfigurationKeys(typeof(global::Opc.Ua.Gds.Server.Hosting.GdsCertificateGroupOptions), s_configKeys_Opc__Ua__Gds__Server__Hosting__GdsCertificateGroupOptions, configuration, binderOptions);
  if (TryGetConfigurationValue(configuration, "Id", out string? value))
   {
    instance.Id = value;
   }
   else if (defaultValueIfNotFound)
   {
    string? value_local = instance.Id;
    if (value_local is not null)
    {
     instance.Id = value_local;
    }
   }
   // Certificate types are appended to the list the instance already holds. A null
   // CertificateTypes property is left null.
   if (AsConfigWithChildren(configuration.GetSection("CertificateTypes")) is IConfigurationSection section)
  {
   if (instance.CertificateTypes is global::System.Collections.Generic.IList<string> instance_local)
   {
    BindCore(section, ref instance_local, defaultValueIfNotFound: false, binderOptions);
   }
  }
  if (TryGetConfigurationValue(configuration, "SubjectName", out string? value2))
   {
    instance.SubjectName = value2;
   }
   else if (defaultValueIfNotFound)
   {
    string? value2_local = instance.SubjectName;
    if (value2_local is not null)
    {
     instance.SubjectName = value2_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "BaseStorePath", out string? value3))
   {
    instance.BaseStorePath = value3;
   }
   else if (defaultValueIfNotFound)
   {
    string? value3_local = instance.BaseStorePath;
    if (value3_local is not null)
    {
     instance.BaseStorePath = value3_local;
    }
   }
   // The lifetime, key size and hash size values are each parsed as ushort, so a value above 65535
   // throws with its path.
   if (TryGetConfigurationValue(configuration, "DefaultCertificateLifetime", out string? value4))
   {
    if (!string.IsNullOrEmpty(value4))
    {
     instance.DefaultCertificateLifetime = ParseUshort(value4, path: configuration.GetSection("DefaultCertificateLifetime").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.DefaultCertificateLifetime = instance.DefaultCertificateLifetime;
   }
   if (TryGetConfigurationValue(configuration, "DefaultCertificateKeySize", out string? value5))
   {
    if (!string.IsNullOrEmpty(value5))
    {
     instance.DefaultCertificateKeySize = ParseUshort(value5, path: configuration.GetSection("DefaultCertificateKeySize").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.DefaultCertificateKeySize = instance.DefaultCertificateKeySize;
   }
   if (TryGetConfigurationValue(configuration, "DefaultCertificateHashSize", out string? value6))
   {
    if (!string.IsNullOrEmpty(value6))
    {
     instance.DefaultCertificateHashSize = ParseUshort(value6, path: configuration.GetSection("DefaultCertificateHashSize").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.DefaultCertificateHashSize = instance.DefaultCertificateHashSize;
   }
   if (TryGetConfigurationValue(configuration, "CACertificateLifetime", out string? value7))
   {
    if (!string.IsNullOrEmpty(value7))
    {
     instance.CACertificateLifetime = ParseUshort(value7, path: configuration.GetSection("CACertificateLifetime").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.CACertificateLifetime = instance.CACertificateLifetime;
   }
   if (TryGetConfigurationValue(configuration, "CACertificateKeySize", out string? value8))
   {
    if (!string.IsNullOrEmpty(value8))
    {
     instance.CACertificateKeySize = ParseUshort(value8, path: configuration.GetSection("CACertificateKeySize").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.CACertificateKeySize = instance.CACertificateKeySize;
   }
   if (TryGetConfigurationValue(configuration, "CACertificateHashSize", out string? value9))
   {
    if (!string.IsNullOrEmpty(value9))
    {
     instance.CACertificateHashSize = ParseUshort(value9, path: configuration.GetSection("CACertificateHashSize").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.CACertificateHashSize = instance.CACertificateHashSize;
   }
 }

 /// <summary>
 /// Builds a new GdsCertificateGroupOptions for each qualifying child, using the same rule as the
 /// client list, and appends it after any existing groups.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::System.Collections.Generic.IList<global::Opc.Ua.Gds.Server.Hosting.GdsCertificateGroupOptions> instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  foreach (IConfigurationSection section in configuration.GetChildren())
  {
   if (string.IsNullOrEmpty(section.Value) || section.GetChildren().Any())
   {
    var builtInstance_Opc_Ua_Gds_Server_Hosting_GdsCertificateGroupOptions = new global::Opc.Ua.Gds.Server.Hosting.GdsCertificateGroupOptions();
    BindCore(section, ref builtInstance_Opc_Ua_Gds_Server_Hosting_GdsCertificateGroupOptions, defaultValueIfNotFound: false, binderOptions);
    instance.Add(builtInstance_Opc_Ua_Gds_Server_Hosting_GdsCertificateGroupOptions);
   }
  }
 }

 /// <summary>
 /// TokenType is parsed case-insensitively into UserTokenType. An empty value keeps the current
 /// token type.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.Server.Hosting.OpcUaUserTokenPolicy instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.Hosting.OpcUaUserTokenPolicy), s_configKeys_Opc__Ua__Server__Hosting__OpcUaUserTokenPolicy, configuration, binderOptions);
  if (TryGetConfigurationValue(configuration, "TokenType", out string? value))
   {
    if (!string.IsNullOrEmpty(value))
    {
     instance.TokenType = ParseEnum<global::Opc.Ua.UserTokenType>(value, path: configuration.GetSection("TokenType").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.TokenType = instance.TokenType;
   }
 }

 /// <summary>
 /// Appends one newly bound policy per qualifying child. Children with only a scalar value are
 /// ignored.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::System.Collections.Generic.IList<global::Opc.Ua.Server.Hosting.OpcUaUserTokenPolicy> instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  foreach (IConfigurationSection section in configuration.GetChildren())
  {
   if (string.IsNullOrEmpty(section.Value) || section.GetChildren().Any())
   {
    var builtInstance_Opc_Ua_Server_Hosting_OpcUaUserTokenPolicy = new global::Opc.Ua.Server.Hosting.OpcUaUserTokenPolicy();
    BindCore(section, ref builtInstance_Opc_Ua_Server_Hosting_OpcUaUserTokenPolicy, defaultValueIfNotFound: false, binderOptions);
    instance.Add(builtInstance_Opc_Ua_Server_Hosting_OpcUaUserTokenPolicy);
   }
  }
 }

 /// <summary>
 /// Root overload. Key validation runs first, so an unknown top-level key throws before any
 /// property is assigned.
 /// </summary>
 public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.Gds.Server.Hosting.GdsServerOptions instance, bool defaultValueIfNotFound, BinderOptions? binderOptions)
 {
  ValidateConfigurationKeys(typeof(global::Opc.Ua.Gds.Server.Hosting.GdsServerOptions), s_configKeys_Opc__Ua__Gds__Server__Hosting__GdsServerOptions, configuration, binderOptions);
  // The string properties below follow one rule: a found value replaces the property, and a
  // missing key keeps what is there.
  if (TryGetConfigurationValue(configuration, "ApplicationName", out string? value))
   {
    instance.ApplicationName = value;
   }
   else if (defaultValueIfNotFound)
   {
    string? value_local = instance.ApplicationName;
    if (value_local is not null)
    {
     instance.ApplicationName = value_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "ApplicationUri", out string? value2))
   {
    instance.ApplicationUri = value2;
   }
   else if (defaultValueIfNotFound)
   {
    string? value2_local = instance.ApplicationUri;
    if (value2_local is not null)
    {
     instance.ApplicationUri = value2_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "ProductUri", out string? value3))
   {
    instance.ProductUri = value3;
   }
   else if (defaultValueIfNotFound)
   {
    string? value3_local = instance.ProductUri;
    if (value3_local is not null)
    {
     instance.ProductUri = value3_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "SubjectName", out string? value4))
   {
    instance.SubjectName = value4;
   }
   else if (defaultValueIfNotFound)
   {
    string? value4_local = instance.SubjectName;
    if (value4_local is not null)
    {
     instance.SubjectName = value4_local;
    }
   }
   // Endpoint URLs are appended to the existing list, not replacing it. A null EndpointUrls
   // property receives nothing.
   if (AsConfigWithChildren(configuration.GetSection("EndpointUrls")) is IConfigurationSection section)
  {
   if (instance.EndpointUrls is global::System.Collections.Generic.IList<string> instance_local)
   {
    BindCore(section, ref instance_local, defaultValueIfNotFound: false, binderOptions);
   }
  }
  if (TryGetConfigurationValue(configuration, "PkiRoot", out string? value15))
   {
    instance.PkiRoot = value15;
   }
   else if (defaultValueIfNotFound)
   {
    string? value15_local = instance.PkiRoot;
    if (value15_local is not null)
    {
     instance.PkiRoot = value15_local;
    }
   }
   // The bool settings below accept only values that bool.Parse understands. An empty string
   // leaves the current setting in place.
   if (TryGetConfigurationValue(configuration, "AutoAcceptUntrustedCertificates", out string? value16))
   {
    if (!string.IsNullOrEmpty(value16))
    {
     instance.AutoAcceptUntrustedCertificates = ParseBool(value16, path: configuration.GetSection("AutoAcceptUntrustedCertificates").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.AutoAcceptUntrustedCertificates = instance.AutoAcceptUntrustedCertificates;
   }
   if (TryGetConfigurationValue(configuration, "DiagnosticsEnabled", out string? value17))
   {
    if (!string.IsNullOrEmpty(value17))
    {
     instance.DiagnosticsEnabled = ParseBool(value17, path: configuration.GetSection("DiagnosticsEnabled").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.DiagnosticsEnabled = instance.DiagnosticsEnabled;
   }
   if (TryGetConfigurationValue(configuration, "ServeClientsDuringStartupTasks", out string? value18))
   {
    if (!string.IsNullOrEmpty(value18))
    {
     instance.ServeClientsDuringStartupTasks = ParseBool(value18, path: configuration.GetSection("ServeClientsDuringStartupTasks").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.ServeClientsDuringStartupTasks = instance.ServeClientsDuringStartupTasks;
   }
   // MaxByteStringLength and MaxArrayLength are parsed as uint, so a negative value throws.
   if (TryGetConfigurationValue(configuration, "MaxByteStringLength", out string? value19))
   {
    if (!string.IsNullOrEmpty(value19))
    {
     instance.MaxByteStringLength = ParseUint(value19, path: configuration.GetSection("MaxByteStringLength").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.MaxByteStringLength = instance.MaxByteStringLength;
   }
   if (TryGetConfigurationValue(configuration, "MaxArrayLength", out string? value20))
   {
    if (!string.IsNullOrEmpty(value20))
    {
     instance.MaxArrayLength = ParseUint(value20, path: configuration.GetSection("MaxArrayLength").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.MaxArrayLength = instance.MaxArrayLength;
   }
   if (TryGetConfigurationValue(configuration, "IncludeSignAndEncryptPolicies", out string? value21))
   {
    if (!string.IsNullOrEmpty(value21))
    {
     instance.IncludeSignAndEncryptPolicies = ParseBool(value21, path: configuration.GetSection("IncludeSignAndEncryptPolicies").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.IncludeSignAndEncryptPolicies = instance.IncludeSignAndEncryptPolicies;
   }
   if (TryGetConfigurationValue(configuration, "IncludeUnsecurePolicyNone", out string? value22))
   {
    if (!string.IsNullOrEmpty(value22))
    {
     instance.IncludeUnsecurePolicyNone = ParseBool(value22, path: configuration.GetSection("IncludeUnsecurePolicyNone").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.IncludeUnsecurePolicyNone = instance.IncludeUnsecurePolicyNone;
   }
   // Unlike the list properties, a null ReverseConnect is replaced with a new
   // ServerReverseConnectOptions, bound, and assigned back. An existing instance is reused and
   // bound in place.
   if (AsConfigWithChildren(configuration.GetSection("ReverseConnect")) is IConfigurationSection section2)
  {
   var builtInstance_ReverseConnect = instance.ReverseConnect ?? new global::Opc.Ua.Server.Hosting.ServerReverseConnectOptions();
   BindCore(section2, ref builtInstance_ReverseConnect, defaultValueIfNotFound: false, binderOptions);
   instance.ReverseConnect = builtInstance_ReverseConnect;
  }
  else
  {
   instance.ReverseConnect = instance.ReverseConnect;
  }
  if (TryGetConfigurationValue(configuration, "AutoApprove", out string? value24))
   {
    if (!string.IsNullOrEmpty(value24))
    {
     instance.AutoApprove = ParseBool(value24, path: configuration.GetSection("AutoApprove").Path);
    }
   }
   else if (defaultValueIfNotFound)
   {
    instance.AutoApprove = instance.AutoApprove;
   }
   if (TryGetConfigurationValue(configuration, "AuthoritiesStorePath", out string? value25))
   {
    instance.AuthoritiesStorePath = value25;
   }
   else if (defaultValueIfNotFound)
   {
    string? value25_local = instance.AuthoritiesStorePath;
    if (value25_local is not null)
    {
     instance.AuthoritiesStorePath = value25_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "ApplicationCertificatesStorePath", out string? value26))
   {
    instance.ApplicationCertificatesStorePath = value26;
   }
   else if (defaultValueIfNotFound)
   {
    string? value26_local = instance.ApplicationCertificatesStorePath;
    if (value26_local is not null)
    {
     instance.ApplicationCertificatesStorePath = value26_local;
    }
   }
   if (TryGetConfigurationValue(configuration, "BaseCertificateGroupStorePath", out string? value27))
   {
    instance.BaseCertificateGroupStorePath = value27;
   }
   else if (defaultValueIfNotFound)
   {
    string? value27_local = instance.BaseCertificateGroupStorePath;
    if (value27_local is not null)
    {
     instance.BaseCertificateGroupStorePath = value27_local;
    }
   }
   // Groups bound from configuration are appended after any groups already in the list.
   if (AsConfigWithChildren(configuration.GetSection("CertificateGroups")) is IConfigurationSection section3)
  {
   if (instance.CertificateGroups is global::System.Collections.Generic.IList<global::Opc.Ua.Gds.Server.Hosting.GdsCertificateGroupOptions> instance_local)
   {
    BindCore(section3, ref instance_local, defaultValueIfNotFound: false, binderOptions);
   }
  }
  if (TryGetConfigurationValue(configuration, "DefaultSubjectNameContext", out string? value29))
   {
    instance.DefaultSubjectNameContext = value29;
   }
   else if (defaultValueIfNotFound)
   {
    string? value29_local = instance.DefaultSubjectNameContext;
    if (value29_local is not null)
    {
     instance.DefaultSubjectNameContext = value29_local;
    }
   }
   // Policies are appended only when UserTokenPolicies already holds a list. A null property stays
   // null.
   if (AsConfigWithChildren(configuration.GetSection("UserTokenPolicies")) is IConfigurationSection section4)
  {
   if (instance.UserTokenPolicies is global::System.Collections.Generic.IList<global::Opc.Ua.Server.Hosting.OpcUaUserTokenPolicy> instance_local)
   {
    BindCore(section4, ref instance_local, defaultValueIfNotFound: false, binderOptions);
   }
  }
 }
 }
}
