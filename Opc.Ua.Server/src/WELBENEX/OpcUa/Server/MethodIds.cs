namespace WELBENEX.OpcUa.Server
{
    #region Method Identifiers
    /// <summary>
    /// A class that declares constants for all Methods in the Model Design.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public static class MethodIds
    {       
        /// <summary>
        /// The identifier for the ConnectDeviceMethodType Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId ConnectDeviceMethodType = new Opc.Ua.ExpandedNodeId(2u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the DisconnectMethodType Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId DisconnectMethodType = new Opc.Ua.ExpandedNodeId(273u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the InitializeDevicesMethodType Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId InitializeDevicesMethodType = new Opc.Ua.ExpandedNodeId(376u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType ConnectDevice Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_ConnectDevice = new Opc.Ua.ExpandedNodeId(278u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType Disconnect Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_Disconnect = new Opc.Ua.ExpandedNodeId(306u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType InitializeDevices Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_InitializeDevices = new Opc.Ua.ExpandedNodeId(377u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the PredictDataMethodType Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId PredictDataMethodType = new Opc.Ua.ExpandedNodeId(3u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType Network ConnectDevice Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_ConnectDevice = new Opc.Ua.ExpandedNodeId(345u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType Network Disconnect Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_Disconnect = new Opc.Ua.ExpandedNodeId(373u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType Network InitializeDevices Method.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_InitializeDevices = new Opc.Ua.ExpandedNodeId(380u, "http://tempuri.org/UA/DPI/");
    }
    #endregion
}
