using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of a AuditSecurityEventType ObjectType. 
    /// </summary>
    public class AuditSecurityEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        public AuditSecurityEventType(IServerInternal server) 
        :
            base(server)
        {
            // The supertype is 2052, the AuditEventType node, so this type sits directly below it
            // in the hierarchy.
            Initialize(
                new NodeId(2058, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("AuditSecurityEventType", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2052, this.GetNamespaceIndex("http://opcfoundation.org/UA/")));

            // Construction alone registers the node when none of this type is registered yet, so
            // FindSource depends on this call and a clone leaves the registered node in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is AuditSecurityEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the the source for the type, creating a new one if necessary.
        /// </summary>
        public static AuditSecurityEventType FindSource(IServerInternal server)
        {
            AuditSecurityEventType source = null;
            // The lookup and the creation stay under one lock so that only one type node is
            // registered per server.
            lock (server.TypeSources.SyncRoot)
            {
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.AuditSecurityEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as AuditSecurityEventType;

                if (source != null)
                {
                    return source;
                }

                source = new AuditSecurityEventType(server);
            }

            return source;
        }

        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        public override Opc.Ua.NodeSource Clone(Opc.Ua.NodeSource parent)
        {
            lock (DataLock)
            {
                // Building the copy leaves the node registered under the same NodeId in the
                // server's type sources.
                AuditSecurityEventType copy = new AuditSecurityEventType(this.Server);
                copy.Initialize(this);
                return copy;
            }
        }

        #endregion

        #region Protected Members
        
        /// <summary>
        /// Initializes the instance with the default values.
        /// </summary>
        public override void Initialize(Opc.Ua.NodeSource source)
        {
            lock (DataLock)
            {
                // This type adds no properties, so initialization is only the base step, done
                // under this node's own lock.
                base.Initialize(source);
            }
        }
        
        /// <summary>
        /// Initializes all of the data source children.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion
    }
}
