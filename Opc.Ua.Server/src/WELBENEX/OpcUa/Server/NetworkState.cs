using System;

namespace WELBENEX.OpcUa.Server
{
    #region NetworkState Class
    #if (!OPCUA_EXCLUDE_NetworkState)
    /// <summary>
    /// Stores an instance of the NetworkType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class NetworkState : Opc.Ua.BaseObjectState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public NetworkState(Opc.Ua.NodeState parent) : base(parent)
        {
        }
    
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(4u, "http://tempuri.org/UA/DPI/", namespaceUris);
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
        private const string InitializationString = "AQAAABoAAABodHRwOi8vdGVtcHVyaS5vcmcvVUEvRFBJL/////8EYIAAAQAAAAEAEwAAAE5ldHdvcmtUeXBlSW5zdGFuY2UBAQQAAQEEAP////8EAAAABGGCCgQAAAABABEAAABJbml0aWFsaXplRGV2aWNlcwEBeQEALwEBeQF5AQAAAQH/////AAAAAARhggoEAAAAAQANAAAAQ29ubmVjdERldmljZQEBFgEALwEBFgEWAQAAAQH/////AQAAABVgqQoCAAAAAAAOAAAASW5wdXRBcmd1bWVudHMBARcBAC4ARBcBAACWAQAAAAEAKgEBHwAAAAwAAABjb25uZWN0aW9uSWQADP////8AAAAAAQAAAAABACgBAQAAAAEB/////wAAAAAEYYIKBAAAAAEACgAAAERpc2Nvbm5lY3QBATIBAC8BATIBMgEAAAEB/////wIAAAAVYKkKAgAAAAAADgAAAElucHV0QXJndW1lbnRzAQEzAQAuAEQzAQAAlgEAAAABACoBAU4AAAAIAAAAZGV2aWNlSUQADP////8AAAAAAwAAAAAvAAAASG93IGZyZXF1ZW50bHkgdG8gc2NhbiB2YWx1ZXMgd2hlbiBjYWxpYnJhdGluZy4BACgBAQAAAAEB/////wAAAAAVYKkKAgAAAAAADwAAAE91dHB1dEFyZ3VtZW50cwEBNAEALgBENAEAAJYBAAAAAQAqAQEeAAAACwAAAFJlc3VsdFZhbHVlAAz/////AAAAAAEAAAAAAQAoAQEAAAABAf////8AAAAABGCACgEAAAABAAcAAABEZXZpY2VzAQGNAAAvAD2NAAAA/////wAAAAA=";
        #endif
        private Opc.Ua.MethodState m_initializeDevicesMethod;
        
        private ConnectDeviceMethodState m_connectDeviceMethod;
        
        private PredictDataMethodState m_PredictDataMethod;
        
        private DisconnectMethodState m_disconnectMethod;
        
        private Opc.Ua.FolderState m_devices;
        #endregion
        
        #region Public Properties
        /// <summary>
        /// A description for the InitializeDevices Property.
        /// </summary>
        public Opc.Ua.MethodState InitializeDevices
        {
            get
            {
                return m_initializeDevicesMethod;
            }
        
            set
            {
                if (!Object.ReferenceEquals(m_initializeDevicesMethod, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }
                
                m_initializeDevicesMethod = value;
            }
        }

        /// <summary>
        /// A description for the ConnectDevice Property.
        /// </summary>
        public ConnectDeviceMethodState ConnectDevice
        {
            get
            {
                return m_connectDeviceMethod;
            }
        
            set
            {
                if (!Object.ReferenceEquals(m_connectDeviceMethod, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }
                
                m_connectDeviceMethod = value;
            }
        }

        /// <summary>
        /// A description for the PredictData Property.
        /// </summary>
        public PredictDataMethodState PredictData
        {
            get
            {
                return m_PredictDataMethod;
            }
        
            set
            {
                if (!Object.ReferenceEquals(m_PredictDataMethod, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }
                
                m_PredictDataMethod = value;
            }
        }

        /// <summary>
        /// A description for the Disconnect Property.
        /// </summary>
        public DisconnectMethodState Disconnect
        {
            get
            {
                return m_disconnectMethod;
            }
        
            set
            {
                if (!Object.ReferenceEquals(m_disconnectMethod, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }
                
                m_disconnectMethod = value;
            }
        }

        /// <summary>
        /// A description for the Devices Property.
        /// </summary>
        public Opc.Ua.FolderState Devices
        {
            get
            {
                return m_devices;
            }
        
            set
            {
                if (!Object.ReferenceEquals(m_devices, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }
                
                m_devices = value;
            }
        }
        #endregion
        
        #region Overridden Methods
        
        /// <summary>
        /// Finds the child with the specified browse name.
        /// </summary>
        protected override Opc.Ua.BaseInstanceState FindChild(
            Opc.Ua.ISystemContext context,
            Opc.Ua.QualifiedName browseName,
            bool createOrReplace,
            Opc.Ua.BaseInstanceState replacement)
        {
            if (Opc.Ua.QualifiedName.IsNull(browseName))
            {
                return null;
            }

            Opc.Ua.BaseInstanceState instance = null;

            switch (browseName.Name)
            {
                case "InitializeDevices":
                {
                    if (createOrReplace)
                    {
                        if (InitializeDevices == null)
                        {
                            if (replacement == null)
                            {
                                InitializeDevices = new Opc.Ua.MethodState(this);
                            }
                            else
                            {
                                InitializeDevices = (Opc.Ua.MethodState)replacement;
                            }
                        }
                    }

                    instance = InitializeDevices;
                    break;
                }

                case "ConnectDevice":
                {
                    if (createOrReplace)
                    {
                        if (ConnectDevice == null)
                        {
                            if (replacement == null)
                            {
                                ConnectDevice = new ConnectDeviceMethodState(this);
                            }
                            else
                            {
                                ConnectDevice = (ConnectDeviceMethodState)replacement;
                            }
                        }
                    }

                    instance = ConnectDevice;
                    break;
                }

                case "Disconnect":
                {
                    if (createOrReplace)
                    {
                        if (Disconnect == null)
                        {
                            if (replacement == null)
                            {
                                Disconnect = new DisconnectMethodState(this);
                            }
                            else
                            {
                                Disconnect = (DisconnectMethodState)replacement;
                            }
                        }
                    }

                    instance = Disconnect;
                    break;
                }

                case "Devices":
                {
                    if (createOrReplace)
                    {
                        if (Devices == null)
                        {
                            if (replacement == null)
                            {
                                Devices = new Opc.Ua.FolderState(this);
                            }
                            else
                            {
                                Devices = (Opc.Ua.FolderState)replacement;
                            }
                        }
                    }

                    instance = Devices;
                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement);
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        public override void GetChildren(
            Opc.Ua.ISystemContext context,
            System.Collections.Generic.IList<Opc.Ua.BaseInstanceState> children)
        {
            if (m_PredictDataMethod != null)
            {
                children.Add(m_PredictDataMethod);
            }

            if (m_initializeDevicesMethod != null)
            {
                children.Add(m_initializeDevicesMethod);
            }
            
            if (m_connectDeviceMethod != null)
            {
                children.Add(m_connectDeviceMethod);
            }
            
            if (m_disconnectMethod != null)
            {
                children.Add(m_disconnectMethod);
            }
            
            if (m_devices != null)
            {
                children.Add(m_devices);
            }

            base.GetChildren(context, children);
        }
        #endregion
    }
    #endif
    #endregion
}
