using System;

namespace Opc.Ua
{
    /// <summary>
    /// The namespace URIs of the core specification.
    /// </summary>
    public static partial class Namespaces
    {
        /// <summary>
        /// The OPC UA namespace (index 0).
        /// </summary>
        public const string OpcUa = "http://opcfoundation.org/UA/";

        /// <summary>
        /// The namespace of the XML schema of the built-in types.
        /// </summary>
        public const string OpcUaXsd = "http://opcfoundation.org/UA/2008/02/Types.xsd";

        /// <summary>
        /// The namespace of the application configuration schema.
        /// </summary>
        public const string OpcUaConfig = "http://opcfoundation.org/UA/SDK/Configuration.xsd";
    }

    /// <summary>
    /// The attribute ids.
    /// </summary>
    public static partial class Attributes
    {
        public const uint NodeId = 1;
        public const uint NodeClass = 2;
        public const uint BrowseName = 3;
        public const uint DisplayName = 4;
        public const uint Description = 5;
        public const uint WriteMask = 6;
        public const uint UserWriteMask = 7;
        public const uint IsAbstract = 8;
        public const uint Symmetric = 9;
        public const uint InverseName = 10;
        public const uint ContainsNoLoops = 11;
        public const uint EventNotifier = 12;
        public const uint Value = 13;
        public const uint DataType = 14;
        public const uint ValueRank = 15;
        public const uint ArrayDimensions = 16;
        public const uint AccessLevel = 17;
        public const uint UserAccessLevel = 18;
        public const uint MinimumSamplingInterval = 19;
        public const uint Historizing = 20;
        public const uint Executable = 21;
        public const uint UserExecutable = 22;
        public const uint DataTypeDefinition = 23;
        public const uint RolePermissions = 24;
        public const uint UserRolePermissions = 25;
        public const uint AccessRestrictions = 26;
        public const uint AccessLevelEx = 27;

        /// <summary>
        /// True for a defined attribute id.
        /// </summary>
        public static bool IsValid(uint attributeId) => attributeId >= NodeId && attributeId <= AccessLevelEx;
    }

    /// <summary>
    /// The value ranks.
    /// </summary>
    public static partial class ValueRanks
    {
        public const int ScalarOrOneDimension = -3;
        public const int Any = -2;
        public const int Scalar = -1;
        public const int OneOrMoreDimensions = 0;
        public const int OneDimension = 1;
        public const int TwoDimensions = 2;
    }

    /// <summary>
    /// The access level bits.
    /// </summary>
    public static partial class AccessLevels
    {
        public const byte None = 0;
        public const byte CurrentRead = 1;
        public const byte CurrentWrite = 2;
        public const byte CurrentReadOrWrite = 3;
        public const byte HistoryRead = 4;
        public const byte HistoryWrite = 8;
        public const byte HistoryReadOrWrite = 12;
        public const byte SemanticChange = 16;
        public const byte StatusWrite = 32;
        public const byte TimestampWrite = 64;
    }

    /// <summary>
    /// The event notifier bits.
    /// </summary>
    public static partial class EventNotifiers
    {
        public const byte None = 0;
        public const byte SubscribeToEvents = 1;
        public const byte HistoryRead = 4;
        public const byte HistoryWrite = 8;
    }

    /// <summary>
    /// Which diagnostics a service returns.
    /// </summary>
    [Flags]
    public enum DiagnosticsMasks
    {
        None = 0,
        ServiceSymbolicId = 1,
        ServiceLocalizedText = 2,
        ServiceAdditionalInfo = 4,
        ServiceInnerStatusCode = 8,
        ServiceInnerDiagnostics = 16,
        ServiceSymbolicIdAndText = 3,
        ServiceNoInnerStatus = 15,
        ServiceAll = 31,
        OperationSymbolicId = 32,
        OperationLocalizedText = 64,
        OperationAdditionalInfo = 128,
        OperationInnerStatusCode = 256,
        OperationInnerDiagnostics = 512,
        OperationSymbolicIdAndText = 96,
        OperationNoInnerStatus = 224,
        OperationAll = 992,
        SymbolicId = 33,
        SymbolicIdAndText = 99,
        NoInnerStatus = 239,
        All = 1023
    }

    /// <summary>
    /// The limits an encoder and decoder use when the configuration sets none.
    /// </summary>
    public static partial class DefaultEncodingLimits
    {
        public const int MaxMessageSize = 4 * 1024 * 1024;
        public const int MaxStringLength = ushort.MaxValue * 2;
        public const int MaxByteStringLength = ushort.MaxValue * 16;
        public const int MaxArrayLength = ushort.MaxValue * 2;
        public const int MaxEncodingNestingLevels = 200;
        public const int MaxDecoderRecoveries = 0;
    }

    /// <summary>
    /// The encodings an encoder or decoder implements.
    /// </summary>
    public enum EncodingType
    {
        Binary = 0,
        Xml = 1,
        Json = 2
    }

    /// <summary>
    /// How the body of an extension object is held.
    /// </summary>
    public enum ExtensionObjectEncoding
    {
        None = 0,
        Binary = 1,
        Xml = 2,
        EncodeableObject = 3,
        Json = 4
    }
}
