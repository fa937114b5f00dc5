namespace Opc.Ua.Gds
{
#if (!OPCUA_EXCLUDE_ApplicationRecordDataType)
    #region ApplicationRecordDataType_Activator Class
    /// <summary>
    /// An activator for creating new instances of ApplicationRecordDataType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class ApplicationRecordDataTypeActivator : PooledEncodeableType<ApplicationRecordDataType>
    {
        /// <summary>
        /// An activator instance for ApplicationRecordDataType.
        /// </summary>
        public static readonly ApplicationRecordDataTypeActivator Instance = new ApplicationRecordDataTypeActivator();

        /// <summary>
        /// Initializes an instance of the class.
        /// </summary>
        public ApplicationRecordDataTypeActivator()
        { }

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } =
            new System.Xml.XmlQualifiedName("ApplicationRecordDataType", "http://opcfoundation.org/UA/GDS/");

        /// <inheritdoc/>
        protected override void InitializeRent(ApplicationRecordDataType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <summary>
        /// Returns the data type definition for ApplicationRecordDataType.
        /// </summary>
        /// <param name="namespaceUris">The namespaces.</param>
        /// <returns>The data type definition.</returns>
        public override DataTypeDefinition GetDataTypeDefinition(
            NamespaceTable namespaceUris)
        {
            return DataTypeDefinitions.CreateApplicationRecordDataType(namespaceUris);
        }

    }
    #endregion
#endif
}
