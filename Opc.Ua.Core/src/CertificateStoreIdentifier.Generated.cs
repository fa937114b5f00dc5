using System;
using System.Xml;

namespace Opc.Ua
{
    #region CertificateStoreIdentifier Activator

    /// <summary>
    /// Represents the activator for the CertificateStoreIdentifier, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of CertificateStoreIdentifier instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class CertificateStoreIdentifierActivator : EncodeableType<CertificateStoreIdentifier>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A new CertificateStoreIdentifier per call. A decoded store location never carries
            // over to another instance.
            return new CertificateStoreIdentifier();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The caller's namespace table is forwarded so the definition uses that table's
            // namespace indexes.
            return OpcUaDataTypeDefinitions.CreateCertificateStoreIdentifier(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("CertificateStoreIdentifier", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly CertificateStoreIdentifierActivator Instance = new();
    }

    #endregion
}
