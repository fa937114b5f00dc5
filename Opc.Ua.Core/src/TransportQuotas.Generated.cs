using System;
using System.Xml;

namespace Opc.Ua
{
    #region TransportQuotas Activator

    /// <summary>
    /// Represents the activator for the TransportQuotas, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of TransportQuotas instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class TransportQuotasActivator : EncodeableType<TransportQuotas>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call yields a new TransportQuotas. Decoded values are written into it, so
            // callers never share quota objects through this activator.
            return new TransportQuotas();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built against the supplied namespace table, not a fixed one held
            // by the activator.
            return OpcUaDataTypeDefinitions.CreateTransportQuotas(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("TransportQuotas", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly TransportQuotasActivator Instance = new();
    }

    #endregion
}
