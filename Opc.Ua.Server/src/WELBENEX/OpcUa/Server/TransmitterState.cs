using System;
using System.Collections.Generic;
using System.Diagnostics;
using Opc.Ua;

namespace WELBENEX.OpcUa.Server
{
    #region TransmitterState Class
    #if (!OPCUA_EXCLUDE_TransmitterState)
    /// <summary>
    /// Stores an instance of the TransmitterType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class TransmitterState : Opc.Ua.BaseObjectState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public TransmitterState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(384u, "http://tempuri.org/UA/DPI/", namespaceUris);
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
        private const string InitializationString = "AQAAABoAAABodHRwOi8vdGVtcHVyaS5vcmcvVUEvRFBJL/////8EYIAAAQAAAAEAFwAAAFRyYW5zbWl0dGVyVHlwZUluc3RhbmNlAQGAAQEBgAH/////AAAAAA==";
        #endif
        #endregion

        Opc.Ua.NodeId GetTypeId(string dataType)
        {
            NodeId typeId = null;
            switch (dataType)
            {
                case "Byte":
                    typeId = Opc.Ua.DataTypeIds.Byte;
                    break;

                case "Bool":
                    typeId = Opc.Ua.DataTypeIds.Boolean;
                    break;

                case "Float":
                    typeId = Opc.Ua.DataTypeIds.Float;
                    break;

                case "UInt16":
                    typeId = Opc.Ua.DataTypeIds.UInt16;
                    break;

                case "UInt32":
                    typeId = Opc.Ua.DataTypeIds.UInt32;
                    break;

                case "String":
                    typeId = Opc.Ua.DataTypeIds.String;
                    break;
            }
            return typeId;
        }


        public StatusCode Initialize(NodeId rootNodeId, Dictionary<string, TransmitterState> deviceMap)
        {
            StatusCode rc = StatusCodes.Good;
            try
            {
                m_DeviceMap = deviceMap;
                string serverUri = "http://tempuri.org/UA/DPI//Instance";
                NamespaceTable namespaceUris = new Opc.Ua.NamespaceTable();
                namespaceUris.Append(serverUri);

            }
            catch (Exception e)
            {
                Debug.Assert(false, e.Message);
                rc = StatusCodes.Bad;
            }
            return rc;
        }
        public bool ValidateController(ISystemContext context, NodeState node)
        {
            return true;
        }
        private Dictionary<string, TransmitterState> m_DeviceMap;
        public const string NDDA = "http://tempuri.org/UA/NDDA/";
        private List<NodeId> _ClientSessionList = new List<NodeId>();
    }
    #endif
    #endregion
}
