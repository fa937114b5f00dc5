namespace WELBENEX.OpcUa.Server
{
    #region Variable Identifiers
    /// <summary>
    /// A class that declares constants for all non-Property Variables in the Model Design.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public static class VariableIds
    {
        /// <summary>
        /// The identifier for the ConnectDeviceMethodType InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId ConnectDeviceMethodType_InputArguments = new Opc.Ua.ExpandedNodeId(3u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the DisconnectMethodType InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId DisconnectMethodType_InputArguments = new Opc.Ua.ExpandedNodeId(274u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the DisconnectMethodType OutputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId DisconnectMethodType_OutputArguments = new Opc.Ua.ExpandedNodeId(275u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType ConnectDevice InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_ConnectDevice_InputArguments = new Opc.Ua.ExpandedNodeId(279u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType ConnectDevice OutputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_ConnectDevice_OutputArguments = new Opc.Ua.ExpandedNodeId(280u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType Disconnect InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_Disconnect_InputArguments = new Opc.Ua.ExpandedNodeId(307u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType Disconnect OutputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_Disconnect_OutputArguments = new Opc.Ua.ExpandedNodeId(308u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType InitializeDevices InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_InitializeDevices_InputArguments = new Opc.Ua.ExpandedNodeId(378u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the NetworkType InitializeDevices OutputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_InitializeDevices_OutputArguments = new Opc.Ua.ExpandedNodeId(379u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType_Network_ConnectDevice InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_ConnectDevice_InputArguments = new Opc.Ua.ExpandedNodeId(346u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType_Network_Disconnect InputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_Disconnect_InputArguments = new Opc.Ua.ExpandedNodeId(374u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType_Network_Disconnect OutputArguments Variable.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_Disconnect_OutputArguments = new Opc.Ua.ExpandedNodeId(375u, "http://tempuri.org/UA/DPI/");
    }
    #endregion
}
