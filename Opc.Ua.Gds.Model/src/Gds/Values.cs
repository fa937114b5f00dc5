namespace Opc.Ua.Gds
{
    using System;
    using System.IO;

    #region Values Class
    /// <summary>
    /// The values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal static class Values
    {
        /// <summary>
        /// The reference metadata vocabulary for OPCUAGDSNamespaceMetadata_StaticNodeIdTypes
        /// </summary>
        public static ReadOnlySpan<byte> OPCUAGDSNamespaceMetadata_StaticNodeIdTypes =>
            """
            <uax:ListOfInt32 xmlns:uax="http://opcfoundation.org/UA/2008/02/Types.xsd">
                        <uax:Int32>0</uax:Int32>
                      </uax:ListOfInt32>
            """u8;

        /// <summary>
        /// The reference metadata vocabulary for OPCUAGDSNamespaceMetadata_StaticNodeIdTypesAsStream
        /// </summary>
        public static Stream OPCUAGDSNamespaceMetadata_StaticNodeIdTypesAsStream => new MemoryStream(OPCUAGDSNamespaceMetadata_StaticNodeIdTypes.ToArray(), false);

        /// <summary>
        /// The reference metadata vocabulary for OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange
        /// </summary>
        public static ReadOnlySpan<byte> OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange =>
            """
            <ListOfString xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns="http://opcfoundation.org/UA/2008/02/Types.xsd"><String>1:2147483647</String></ListOfString>
            """u8;

        /// <summary>
        /// The reference metadata vocabulary for OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRangeAsStream
        /// </summary>
        public static Stream OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRangeAsStream => new MemoryStream(OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange.ToArray(), false);
    }
    #endregion Values Class
}
