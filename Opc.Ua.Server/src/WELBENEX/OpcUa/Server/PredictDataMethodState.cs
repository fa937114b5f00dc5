namespace WELBENEX.OpcUa.Server
{
    #region PredictDataMethodState Class
    #if (!OPCUA_EXCLUDE_PredictDataMethodState)
    /// <summary>
    /// Represents the state of the PredictData method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class PredictDataMethodState : Opc.Ua.MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public PredictDataMethodState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A node constructed using the state object.</returns>
        public static new Opc.Ua.NodeState Construct(Opc.Ua.NodeState parent)
        {
            return new PredictDataMethodState(parent);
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
        private const string InitializationString = "AQAAABoAAABodHRwOi8vdGVtcHVyaS5vcmcvVUEvRFBJL/////8EYYIKBAAAAAEAFwAAAENvbm5lY3REZXZpY2VNZXRob2RUeXBlAQECAAAvAQECAAIAAAABAf////8BAAAAFWCpCgIAAAAAAA4AAABJbnB1dEFyZ3VtZW50cwEBAwAALgBEAwAAAJYBAAAAAQAqAQEfAAAADAAAAGNvbm5lY3Rpb25JZAAM/////wAAAAABAAAAAAEAKAEBAAAAAQH/////AAAAAA==";
        #endif
        #endregion
        
        #region Event Callbacks
        ///<summary>
        ///Used to provide a definition for Call.
        ///</summary>
        public PredictDataMethodStateMethodCallHandler OnCall;
        #endregion
        #region Overridden Methods
        
        /// <summary>
        /// Invokes the method and returns the result.
        /// </summary>
        protected override Opc.Ua.ServiceResult Call(
            Opc.Ua.ISystemContext context,
            Opc.Ua.NodeId objectId,
            System.Collections.Generic.IList<object> inputArguments,
            System.Collections.Generic.IList<object> outputArguments)
        {

            if (OnCall == null)
            {
                return base.Call(context, objectId, inputArguments, outputArguments);
            }

            Opc.Ua.ServiceResult result = null;

            string connectionId = (string)inputArguments[0];

            if (OnCall != null)
            {
                result = OnCall(
                context,
                    this,
                    objectId, connectionId);
            }

            return result;
        }
        #endregion
        }
    #endif
    #endregion
}
