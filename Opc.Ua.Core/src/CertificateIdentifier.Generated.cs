using System;
using System.Xml;

namespace Opc.Ua
{
    #region CertificateIdentifier Activator

    /// <summary>
    /// Represents the activator for the CertificateIdentifier, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of CertificateIdentifier instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class CertificateIdentifierActivator : EncodeableType<CertificateIdentifier>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A fresh CertificateIdentifier per call. Decoded identifier fields land only in this
            // instance.
            return new CertificateIdentifier();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // Forwarding the namespace table makes the definition follow the caller's namespace
            // indexes.
            return OpcUaDataTypeDefinitions.CreateCertificateIdentifier(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("CertificateIdentifier", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly CertificateIdentifierActivator Instance = new();
    }

    #endregion
}
