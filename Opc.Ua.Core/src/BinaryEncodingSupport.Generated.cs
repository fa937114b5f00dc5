using System;
using System.Xml;

namespace Opc.Ua
{
    #region BinaryEncodingSupport Activator

    /// <summary>
    /// Represents the activator for the BinaryEncodingSupport, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of BinaryEncodingSupport instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class BinaryEncodingSupportActivator : EnumeratedType<BinaryEncodingSupport>
    {
        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // An enumerated type, so unlike the structure activators there is no CreateInstance
            // override. Only the definition and the XML name are supplied, and the definition is
            // built against the caller's namespace table.
            return OpcUaDataTypeDefinitions.CreateBinaryEncodingSupport(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("BinaryEncodingSupport", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly BinaryEncodingSupportActivator Instance = new();
    }

    #endregion
}
