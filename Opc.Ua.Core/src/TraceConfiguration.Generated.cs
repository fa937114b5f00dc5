using System;
using System.Xml;

namespace Opc.Ua
{
    #region TraceConfiguration Activator

    /// <summary>
    /// Represents the activator for the TraceConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of TraceConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class TraceConfigurationActivator : EncodeableType<TraceConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A new TraceConfiguration per call, so decoding one document cannot change an
            // instance another caller holds.
            return new TraceConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition depends on the namespace table given, so a different table can give
            // different namespace indexes.
            return OpcUaDataTypeDefinitions.CreateTraceConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("TraceConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly TraceConfigurationActivator Instance = new();
    }

    #endregion
}
