using System;
using System.IO;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Static values of Values defined in the model design.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]

    internal static class Values
    {
        /// <summary>
        /// The XML encoded value of the OPCUAGDSNamespaceMetadata_StaticNodeIdTypes value as UTF8-encoded text.
        /// </summary>
        public static ReadOnlySpan<byte> OPCUAGDSNamespaceMetadata_StaticNodeIdTypes
        {
            get
            {
                return "<uax:ListOfInt32 xmlns:uax=\"http://opcfoundation.org/UA/2008/02/Types.xsd\">\r\n            <uax:Int32>0</uax:Int32>\r\n          </uax:ListOfInt32>"u8;
            }
        }

        /// <summary>
        /// The XML encoded value of the OPCUAGDSNamespaceMetadata_StaticNodeIdTypes value as stream.
        /// </summary>
        public static Stream OPCUAGDSNamespaceMetadata_StaticNodeIdTypesAsStream => new MemoryStream(OPCUAGDSNamespaceMetadata_StaticNodeIdTypes.ToArray(), false);

        /// <summary>
        /// The XML encoded value of the OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange value as UTF8-encoded text.
        /// </summary>
        public static ReadOnlySpan<byte> OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange
        {
            get
            {
                return "<ListOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://opcfoundation.org/UA/2008/02/Types.xsd\"><String>1:2147483647</String></ListOfString>"u8;
            }
        }

        /// <summary>
        /// The XML encoded value of the OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange value as stream.
        /// </summary>
        public static Stream OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRangeAsStream => new MemoryStream(OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange.ToArray(), false);

    }
}
