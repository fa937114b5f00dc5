namespace WELBENEX.OpcUa.Server
{
	#region Object Type Identifiers
	/// <summary>
	/// A class that declares constants for all ObjectTypes in the Model Design.
	/// </summary>    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public static class ObjectTypeIds
    {
		/// <summary>
		/// The identifier for the AlarmType ObjectType.
		/// </summary>
		public static readonly Opc.Ua.ExpandedNodeId AlarmType = new Opc.Ua.ExpandedNodeId(385u, "http://tempuri.org/UA/DPI/");

		/// <summary>
		/// The identifier for the NetworkType ObjectType.
		/// </summary>
		public static readonly Opc.Ua.ExpandedNodeId NetworkType = new Opc.Ua.ExpandedNodeId(4u, "http://tempuri.org/UA/DPI/");

		/// <summary>
		/// The identifier for the ParameterType ObjectType.
		/// </summary>
		public static readonly Opc.Ua.ExpandedNodeId ParameterType = new Opc.Ua.ExpandedNodeId(383u, "http://tempuri.org/UA/DPI/");

		/// <summary>
		/// The identifier for the TransmitterType ObjectType.
		/// </summary>
		public static readonly Opc.Ua.ExpandedNodeId TransmitterType = new Opc.Ua.ExpandedNodeId(384u, "http://tempuri.org/UA/DPI/");
    }
	#endregion
}
