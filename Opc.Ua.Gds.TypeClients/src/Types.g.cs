#nullable enable

#pragma warning disable CS0419 // Ambiguous reference in cref attribute
#pragma warning disable CS1574 // XML comment has cref attribute that could not be resolved
#pragma warning disable CS8669 // annotations for nullable types outside of #nullable annotations context

using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region ApplicationRecordDataType Class
    #if !OPCUA_EXCLUDE_ApplicationRecordDataType
    /// <summary>
    /// The activator for the ApplicationRecordDataType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class ApplicationRecordDataTypeActivator : Opc.Ua.PooledEncodeableType<Opc.Ua.Gds.ApplicationRecordDataType>
    {
        public ApplicationRecordDataTypeActivator()
            {
            }

        public static readonly ApplicationRecordDataTypeActivator Instance = new();

        /// <summary>
        /// The xml qualified name of the target codec type.
        /// </summary>
        public override System.Xml.XmlQualifiedName XmlName { get; } = new System.Xml.XmlQualifiedName("ApplicationRecordDataType", "http://opcfoundation.org/UA/GDS/");

        protected override void InitializeRent(Opc.Ua.Gds.ApplicationRecordDataType instance)
        {
            instance.ClearPooledSentinel();
        }

        /// <inheritdoc/>
        public override Opc.Ua.DataTypeDefinition GetDataTypeDefinition(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.Gds.DataTypeDefinitions.CreateApplicationRecordDataType(namespaceUris);
        }
    }
    #endif

    #endregion ApplicationRecordDataType Class
}

#pragma warning restore CS0419 // Ambiguous reference in cref attribute
#pragma warning restore CS1574 // XML comment has cref attribute that could not be resolved
#pragma warning restore CS8669 // annotations for nullable types outside of #nullable annotations context
