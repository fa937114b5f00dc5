using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua
{
    #region ApplicationConfiguration Class

    /// <summary>
    /// The configuration of an application: its identity, security, transports and the server,
    /// client or discovery server settings. It is kept in an XML file of the Configuration.xsd
    /// schema.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ApplicationConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ApplicationConfiguration()
        {
            SecurityConfiguration = new SecurityConfiguration();
            TransportQuotas = new TransportQuotas();
        }

        /// <summary>
        /// A shallow copy of a configuration: the sections are shared with the template.
        /// </summary>
        public ApplicationConfiguration(ApplicationConfiguration template)
        {
            ArgumentNullException.ThrowIfNull(template);
            ApplicationName = template.ApplicationName;
            ApplicationUri = template.ApplicationUri;
            ProductUri = template.ProductUri;
            ApplicationType = template.ApplicationType;
            SecurityConfiguration = template.SecurityConfiguration;
            TransportConfigurations = template.TransportConfigurations;
            TransportQuotas = template.TransportQuotas;
            ServerConfiguration = template.ServerConfiguration;
            ClientConfiguration = template.ClientConfiguration;
            DiscoveryServerConfiguration = template.DiscoveryServerConfiguration;
            Extensions = template.Extensions;
            TraceConfiguration = template.TraceConfiguration;
            DisableHiResClock = template.DisableHiResClock;
            CertificateManager = template.CertificateManager;
            SourceFilePath = template.SourceFilePath;
            Properties = new Dictionary<string, object>(template.Properties);
            ExtensionObjects = new List<object>(template.ExtensionObjects);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The human readable name of the application.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? ApplicationName { get; set; }

        /// <summary>
        /// The globally unique URI of the application instance.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? ApplicationUri { get; set; }

        /// <summary>
        /// The URI of the product.
        /// </summary>
        [DataTypeField(Order = 2)]
        public string? ProductUri { get; set; }

        /// <summary>
        /// The kind of application.
        /// </summary>
        [DataTypeField(Order = 3)]
        public ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// The certificates and trust stores.
        /// </summary>
        [DataTypeField(Order = 4)]
        public SecurityConfiguration SecurityConfiguration { get; set; }

        /// <summary>
        /// The transports besides the built-in ones.
        /// </summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<TransportConfiguration> TransportConfigurations { get; set; }

        /// <summary>
        /// The limits of messages and channels.
        /// </summary>
        [DataTypeField(Order = 6)]
        public TransportQuotas TransportQuotas { get; set; }

        /// <summary>
        /// The server settings; null for clients.
        /// </summary>
        [DataTypeField(Order = 7)]
        public ServerConfiguration? ServerConfiguration { get; set; }

        /// <summary>
        /// The client settings; null for servers.
        /// </summary>
        [DataTypeField(Order = 8)]
        public ClientConfiguration? ClientConfiguration { get; set; }

        /// <summary>
        /// The discovery server settings.
        /// </summary>
        [DataTypeField(Order = 9)]
        public DiscoveryServerConfiguration? DiscoveryServerConfiguration { get; set; }

        /// <summary>
        /// Configuration sections of components that the schema does not know.
        /// </summary>
        [DataTypeField(Order = 10)]
        public ArrayOf<XmlElement> Extensions { get; set; }

        /// <summary>
        /// Where traces go.
        /// </summary>
        [DataTypeField(Order = 11)]
        public TraceConfiguration? TraceConfiguration { get; set; }

        /// <summary>
        /// Whether the high resolution clock is not used.
        /// </summary>
        [DataTypeField(Order = 12)]
        public bool DisableHiResClock { get; set; }

        /// <summary>
        /// Values components attach to the configuration at run time.
        /// </summary>
        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Decoded extension objects components attach at run time.
        /// </summary>
        public IList<object> ExtensionObjects { get; } = new List<object>();

        /// <summary>
        /// The certificate manager built from the security configuration.
        /// </summary>
        public ICertificateManager? CertificateManager { get; set; }

        /// <summary>
        /// The file the configuration was loaded from.
        /// </summary>
        public string? SourceFilePath { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ApplicationConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("ApplicationName", ApplicationName);
            encoder.WriteString("ApplicationUri", ApplicationUri);
            encoder.WriteString("ProductUri", ProductUri);
            encoder.WriteEnumerated("ApplicationType", ApplicationType);
            encoder.WriteEncodeable("SecurityConfiguration", SecurityConfiguration);
            encoder.WriteEncodeableArray("TransportConfigurations", TransportConfigurations);
            encoder.WriteEncodeable("TransportQuotas", TransportQuotas);
            encoder.WriteEncodeable("ServerConfiguration", ServerConfiguration);
            encoder.WriteEncodeable("ClientConfiguration", ClientConfiguration);
            encoder.WriteEncodeable("DiscoveryServerConfiguration", DiscoveryServerConfiguration);
            encoder.WriteXmlElementArray("Extensions", Extensions!);
            encoder.WriteEncodeable("TraceConfiguration", TraceConfiguration);
            encoder.WriteBoolean("DisableHiResClock", DisableHiResClock);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationName"))
            {
                ApplicationName = decoder.ReadString("ApplicationName");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationUri"))
            {
                ApplicationUri = decoder.ReadString("ApplicationUri");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ProductUri"))
            {
                ProductUri = decoder.ReadString("ProductUri");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationType"))
            {
                ApplicationType = decoder.ReadEnumerated<ApplicationType>("ApplicationType");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SecurityConfiguration"))
            {
                SecurityConfiguration = decoder.ReadEncodeable<SecurityConfiguration>("SecurityConfiguration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TransportConfigurations"))
            {
                TransportConfigurations = decoder.ReadEncodeableArray<TransportConfiguration>("TransportConfigurations");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TransportQuotas"))
            {
                TransportQuotas = decoder.ReadEncodeable<TransportQuotas>("TransportQuotas");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerConfiguration"))
            {
                ServerConfiguration = decoder.ReadEncodeable<ServerConfiguration>("ServerConfiguration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ClientConfiguration"))
            {
                ClientConfiguration = decoder.ReadEncodeable<ClientConfiguration>("ClientConfiguration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DiscoveryServerConfiguration"))
            {
                DiscoveryServerConfiguration = decoder.ReadEncodeable<DiscoveryServerConfiguration>("DiscoveryServerConfiguration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Extensions"))
            {
                Extensions = decoder.ReadXmlElementArray("Extensions")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TraceConfiguration"))
            {
                TraceConfiguration = decoder.ReadEncodeable<TraceConfiguration>("TraceConfiguration");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DisableHiResClock"))
            {
                DisableHiResClock = decoder.ReadBoolean("DisableHiResClock");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ApplicationConfiguration value)
            {
                return false;
            }

            if (ApplicationName != value.ApplicationName) return false;
            if (ApplicationUri != value.ApplicationUri) return false;
            if (ProductUri != value.ProductUri) return false;
            if (ApplicationType != value.ApplicationType) return false;
            if (!ConfigurationUtils.IsEqual(SecurityConfiguration, value.SecurityConfiguration)) return false;
            if (!ConfigurationUtils.IsEqual(TransportConfigurations, value.TransportConfigurations)) return false;
            if (!ConfigurationUtils.IsEqual(TransportQuotas, value.TransportQuotas)) return false;
            if (!ConfigurationUtils.IsEqual(ServerConfiguration, value.ServerConfiguration)) return false;
            if (!ConfigurationUtils.IsEqual(ClientConfiguration, value.ClientConfiguration)) return false;
            if (!ConfigurationUtils.IsEqual(DiscoveryServerConfiguration, value.DiscoveryServerConfiguration)) return false;
            if (!ConfigurationUtils.IsEqual(Extensions, value.Extensions)) return false;
            if (!ConfigurationUtils.IsEqual(TraceConfiguration, value.TraceConfiguration)) return false;
            if (DisableHiResClock != value.DisableHiResClock) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ApplicationConfiguration)MemberwiseClone();
            clone.SecurityConfiguration = ConfigurationUtils.Clone(SecurityConfiguration);
            clone.TransportConfigurations = ConfigurationUtils.Clone(TransportConfigurations);
            clone.TransportQuotas = ConfigurationUtils.Clone(TransportQuotas);
            clone.ServerConfiguration = ConfigurationUtils.Clone(ServerConfiguration);
            clone.ClientConfiguration = ConfigurationUtils.Clone(ClientConfiguration);
            clone.DiscoveryServerConfiguration = ConfigurationUtils.Clone(DiscoveryServerConfiguration);
            clone.TraceConfiguration = ConfigurationUtils.Clone(TraceConfiguration);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ApplicationConfiguration)base.MemberwiseClone();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads a configuration from an XML file of the Configuration.xsd schema and checks it
        /// for the application type given.
        /// </summary>
        public static async Task<ApplicationConfiguration> LoadAsync(
            string filePath,
            ApplicationType applicationType,
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            string path = Path.GetFullPath(Utils.ReplaceSpecialFolderNames(filePath));
            if (!File.Exists(path))
            {
                throw ServiceResultException.ConfigurationError("The configuration file {0} does not exist.", path);
            }
            byte[] content = await File.ReadAllBytesAsync(path, ct).ConfigureAwait(false);
            using var stream = new MemoryStream(content);
            ApplicationConfiguration configuration = Load(stream, applicationType, telemetry);
            configuration.SourceFilePath = path;
            return configuration;
        }

        /// <summary>
        /// Loads a configuration from an XML stream and checks it for the application type given.
        /// </summary>
        public static ApplicationConfiguration Load(Stream stream, ApplicationType applicationType, ITelemetryContext telemetry)
        {
            ApplicationConfiguration configuration = XmlDecoder.DecodeDocument<ApplicationConfiguration>(stream, telemetry.Create());
            configuration.Validate(applicationType);
            return configuration;
        }

        /// <summary>
        /// Writes the configuration as an XML document.
        /// </summary>
        public void Save(Stream stream, ITelemetryContext telemetry)
        {
            XmlEncoder.EncodeDocument(stream, new XmlQualifiedName(nameof(ApplicationConfiguration), Namespaces.OpcUaConfig), this, telemetry.Create());
        }

        /// <summary>
        /// Writes the configuration to an XML file.
        /// </summary>
        public void SaveToFile(string filePath, ITelemetryContext telemetry)
        {
            string path = Path.GetFullPath(Utils.ReplaceSpecialFolderNames(filePath));
            string? directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            using (FileStream stream = File.Create(path))
            {
                Save(stream, telemetry);
            }
            SourceFilePath = path;
        }

        /// <summary>
        /// Checks the configuration for an application type and fills the values that have
        /// defaults: the application URI and the transport quotas.
        /// </summary>
        public void Validate(ApplicationType applicationType)
        {
            if (string.IsNullOrEmpty(ApplicationName))
            {
                throw ServiceResultException.ConfigurationError("ApplicationName must be specified.");
            }
            if (SecurityConfiguration == null)
            {
                throw ServiceResultException.ConfigurationError("SecurityConfiguration must be specified.");
            }
            SecurityConfiguration.Validate();
            if (string.IsNullOrEmpty(ApplicationUri))
            {
                ApplicationUri = $"urn:{Dns.GetHostName()}:{ApplicationName}";
            }
            bool isServer = applicationType is ApplicationType.Server or ApplicationType.ClientAndServer;
            bool isClient = applicationType is ApplicationType.Client or ApplicationType.ClientAndServer;
            if (isServer && ServerConfiguration == null)
            {
                throw ServiceResultException.ConfigurationError("ServerConfiguration must be specified.");
            }
            if (isClient && ClientConfiguration == null)
            {
                throw ServiceResultException.ConfigurationError("ClientConfiguration must be specified.");
            }
            if (applicationType == ApplicationType.DiscoveryServer && DiscoveryServerConfiguration == null)
            {
                throw ServiceResultException.ConfigurationError("DiscoveryServerConfiguration must be specified.");
            }
            TransportQuotas ??= new TransportQuotas();
        }

        /// <summary>
        /// A message context whose limits are the transport quotas and whose factory knows the
        /// configuration types.
        /// </summary>
        public ServiceMessageContext CreateMessageContext(ITelemetryContext telemetry)
        {
            ServiceMessageContext context = telemetry.Create();
            IEncodeableFactoryBuilder builder = context.Factory.Builder.AddOpcUaDataTypes();
            builder.Commit();
            TransportQuotas quotas = TransportQuotas ?? new TransportQuotas();
            context.MaxStringLength = quotas.MaxStringLength;
            context.MaxByteStringLength = quotas.MaxByteStringLength;
            context.MaxArrayLength = quotas.MaxArrayLength;
            context.MaxMessageSize = quotas.MaxMessageSize;
            context.MaxEncodingNestingLevels = quotas.MaxEncodingNestingLevels;
            context.MaxDecoderRecoveries = quotas.MaxDecoderRecoveries;
            return context;
        }
        #endregion
    }
    #endregion
}
