using System;
using System.Xml;

namespace Opc.Ua
{
    #region OperationLimits Activator

    /// <summary>
    /// Represents the activator for the OperationLimits, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of OperationLimits instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class OperationLimitsActivator : EncodeableType<OperationLimits>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A fresh OperationLimits per call. Limits read by one decode never appear in another
            // caller's instance.
            return new OperationLimits();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is resolved against the namespace table the caller supplies, not a
            // table kept here.
            return OpcUaDataTypeDefinitions.CreateOperationLimits(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("OperationLimits", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly OperationLimitsActivator Instance = new();
    }

    #endregion
}
