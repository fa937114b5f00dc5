namespace WELBENEX.OpcUa.Server
{
    #region DisconnectMethodState Class
    #if (!OPCUA_EXCLUDE_DisconnectMethodState)
    /// <summary>
    /// Represents the state of the Disconnect method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class DisconnectMethodState : Opc.Ua.MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public DisconnectMethodState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A node constructed using the state object.</returns>
        public static new Opc.Ua.NodeState Construct(Opc.Ua.NodeState parent)
        {
            return new DisconnectMethodState(parent);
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
        private const string InitializationString = "AQAAABoAAABodHRwOi8vdGVtcHVyaS5vcmcvVUEvRFBJL/////8EYYIKBAAAAAEAFAAAAERpc2Nvbm5lY3RNZXRob2RUeXBlAQERAQAvAQERAREBAAABAf////8CAAAAFWCpCgIAAAAAAA4AAABJbnB1dEFyZ3VtZW50cwEBEgEALgBEEgEAAJYBAAAAAQAqAQFOAAAACAAAAGRldmljZUlEAAz/////AAAAAAMAAAAALwAAAEhvdyBmcmVxdWVudGx5IHRvIHNjYW4gdmFsdWVzIHdoZW4gY2FsaWJyYXRpbmcuAQAoAQEAAAABAf////8AAAAAFWCpCgIAAAAAAA8AAABPdXRwdXRBcmd1bWVudHMBARMBAC4ARBMBAACWAQAAAAEAKgEBHgAAAAsAAABSZXN1bHRWYWx1ZQAM/////wAAAAABAAAAAAEAKAEBAAAAAQH/////AAAAAA==";
        #endif
        #endregion
        
        #region Event Callbacks
        ///<summary>
        ///Used to provide a definition for Call.
        ///</summary>
        public DisconnectMethodStateMethodCallHandler OnCall;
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

            string deviceID = (string)inputArguments[0];

            string resultValue = (string)outputArguments[0];

            if (OnCall != null)
            {
                result = OnCall(
                context,
                    this,
                    objectId, deviceID, ref resultValue);
            }

            outputArguments[0] = resultValue;

            return result;
        }
        #endregion
        }
    #endif
    #endregion
}
