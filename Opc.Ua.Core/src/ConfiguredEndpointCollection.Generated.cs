using System;
using System.Xml;

namespace Opc.Ua
{
    #region ConfiguredEndpointCollection Activator

    /// <summary>
    /// Represents the activator for the ConfiguredEndpointCollection, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ConfiguredEndpointCollection instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ConfiguredEndpointCollectionActivator : EncodeableType<ConfiguredEndpointCollection>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Returns a new ConfiguredEndpointCollection each call. Endpoints decoded into it are
            // not shared with any earlier collection.
            return new ConfiguredEndpointCollection();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The namespace table is passed through so the definition matches the caller's
            // namespace layout and indexes.
            return OpcUaDataTypeDefinitions.CreateConfiguredEndpointCollection(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ConfiguredEndpointCollection", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ConfiguredEndpointCollectionActivator Instance = new();
    }

    #endregion
}
