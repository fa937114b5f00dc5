using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClientEndpoint Activator

    /// <summary>
    /// Represents the activator for the ReverseConnectClientEndpoint, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ReverseConnectClientEndpoint instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ReverseConnectClientEndpointActivator : EncodeableType<ReverseConnectClientEndpoint>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A separate ReverseConnectClientEndpoint per call, so each decoded endpoint entry
            // gets its own object rather than a shared one.
            return new ReverseConnectClientEndpoint();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The supplied namespace table is passed through, so namespace indexes in the
            // definition follow the caller's table.
            return OpcUaDataTypeDefinitions.CreateReverseConnectClientEndpoint(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ReverseConnectClientEndpoint", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ReverseConnectClientEndpointActivator Instance = new();
    }

    #endregion
}
