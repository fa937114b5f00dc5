using System;
using System.Xml;

namespace Opc.Ua
{
    #region SamplingRateGroup Activator

    /// <summary>
    /// Represents the activator for the SamplingRateGroup, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of SamplingRateGroup instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class SamplingRateGroupActivator : EncodeableType<SamplingRateGroup>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A new SamplingRateGroup on every call, so each decoded group is its own object.
            return new SamplingRateGroup();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The caller's namespace table is passed through, so the definition is resolved
            // against that table.
            return OpcUaDataTypeDefinitions.CreateSamplingRateGroup(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("SamplingRateGroup", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly SamplingRateGroupActivator Instance = new();
    }

    #endregion
}
