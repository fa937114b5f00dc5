namespace WELBENEX.OpcUa.Server
{
    #region ParameterState Class
    #if (!OPCUA_EXCLUDE_ParameterState)
    /// <summary>
    /// Stores an instance of the ParameterType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class ParameterState : Opc.Ua.BaseObjectState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public ParameterState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(383u, "http://tempuri.org/UA/DPI/", namespaceUris);
        }
    
        protected override void Initialize(Opc.Ua.ISystemContext context)
        {
            Initialize(context, InitializationString);
            InitializeOptionalChildren(context);
        }
    
        protected override void InitializeOptionalChildren(Opc.Ua.ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
        
        #region Private Fields
        #if (!OPCUA_EXCLUDE_InitializationStrings)
        private const string InitializationString = "AQAAABoAAABodHRwOi8vdGVtcHVyaS5vcmcvVUEvRFBJL/////8EYIAAAQAAAAEAFQAAAFBhcmFtZXRlclR5cGVJbnN0YW5jZQEBfwEBAX8B/////wAAAAA=";
        #endif
        #endregion
    }
    #endif
    #endregion
}
