using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerRegistration Activator

    /// <summary>
    /// Represents the activator for the ServerRegistration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ServerRegistration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ServerRegistrationActivator : EncodeableType<ServerRegistration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Returns a new ServerRegistration each time, so decoded registrations are independent
            // objects.
            return new ServerRegistration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built against the namespace table passed in, so indexes match that
            // table.
            return OpcUaDataTypeDefinitions.CreateServerRegistration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ServerRegistration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ServerRegistrationActivator Instance = new();
    }

    #endregion
}
