using System;
using System.Xml;

namespace Opc.Ua
{
    #region CertificateTrustList Activator

    /// <summary>
    /// Represents the activator for the CertificateTrustList, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of CertificateTrustList instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class CertificateTrustListActivator : EncodeableType<CertificateTrustList>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call yields its own CertificateTrustList, so entries decoded into one list are
            // not shared with another.
            return new CertificateTrustList();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is resolved against the supplied namespace table, not a table held by
            // the activator.
            return OpcUaDataTypeDefinitions.CreateCertificateTrustList(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("CertificateTrustList", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly CertificateTrustListActivator Instance = new();
    }

    #endregion
}
