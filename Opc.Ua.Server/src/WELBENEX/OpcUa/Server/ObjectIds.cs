namespace WELBENEX.OpcUa.Server
{
    #region Object Identifiers
    /// <summary>
    /// A class that declares constants for all Objects in the Model Design.
    /// </summary>    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public static class ObjectIds
    {
        /// <summary>
        /// The identifier for the NetworkType Devices Object.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId NetworkType_Devices = new Opc.Ua.ExpandedNodeId(141u, "http://tempuri.org/UA/DPI/");
        /// <summary>
        /// The identifier for the ShelvedStateMachineType_Unshelved Object.
        /// </summary>        
        public static readonly Opc.Ua.NodeId ShelvedStateMachineType_Unshelved = new Opc.Ua.NodeId(Opc.Ua.Objects.ShelvedStateMachineType_Unshelved);
        
        /// <summary>
        /// The identifier for the SystemFolderType Object.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType = new Opc.Ua.ExpandedNodeId(142u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType_Network Object.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network = new Opc.Ua.ExpandedNodeId(143u, "http://tempuri.org/UA/DPI/");

        /// <summary>
        /// The identifier for the SystemFolderType_Network_Devices Object.
        /// </summary>
        public static readonly Opc.Ua.ExpandedNodeId SystemFolderType_Network_Devices = new Opc.Ua.ExpandedNodeId(214u, "http://tempuri.org/UA/DPI/");
    }
    #endregion
}
