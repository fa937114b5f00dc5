using System;
using Opc.Ua;



namespace Opc.Ua.Server
{
	#region AuditSessionEventType Class
	#if (!OPCUA_EXCLUDE_AuditSessionEventType)
	/// <summary>
	/// Stores the definition of a AuditSessionEventType ObjectType.
	/// </summary>
	public class AuditSessionEventType : ObjectTypeSource
	{	
		#region Constructors			
		/// <summary>
		/// Initializes the instance.
		/// </summary>
		public AuditSessionEventType(IServerInternal server) : base(server) 
		{
			Initialize(
				new NodeId(2069, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				new QualifiedName(Opc.Ua.BrowseNames.AuditSessionEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				new NodeId(Opc.Ua.ObjectTypes.AuditSecurityEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)));

			if (!(server.TypeSources.FindTypeSource(NodeId) is AuditSessionEventType)) server.TypeSources.SetTypeSource(NodeId, this);
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Finds the source of the type from the server's type cache.
		/// </summary>
		public static AuditSessionEventType FindSource(IServerInternal server)
		{
			AuditSessionEventType source = null;
			NodeId nodeId = null;

			lock (server.TypeSources.SyncRoot)
			{
				nodeId = new NodeId(2069, server.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
				
				source = server.TypeSources.FindTypeSource(nodeId) as AuditSessionEventType;
		
				if (source == null)
				{
					source = new AuditSessionEventType(server);
				}
			}
			
			return source;
		}
		#endregion

		/// <summary cref="INodeSource.Clone(NodeSource)" />
		public override NodeSource Clone(NodeSource parent)
		{
			lock (DataLock)
			{				
				AuditSessionEventType instance = new AuditSessionEventType(Server);				
				instance.Initialize(this);
				return instance;
			}
		}
		#region Public Properties
		/// <summary>
		/// The session identifier.
		/// </summary>
		public Property<NodeId> SessionId
		{
			get 
			{
				lock (DataLock) 
				{
					return m_sessionId; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_sessionId != null)
					{
						RemoveChild(m_sessionId);
					}					
					
					m_sessionId = value;
				}
			}
		}

		/// <summary>
		/// Replaces the SessionId property.
		/// </summary>
		public void ReplaceSessionId(Property<NodeId> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				SessionId = replacement;
				SessionId.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.SessionId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2070,
					null);
			}
		}
		#endregion
		
		#region Initialization
		/// <summary>
		/// Initializes the instance with the default values.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Initialize(NodeSource source)
		{
			lock (DataLock)
			{		
				base.Initialize(source);
				AuditSessionEventType type = source as AuditSessionEventType;

				if (type != null && type.SessionId != null)
				{
					SessionId = (Property<NodeId>)type.SessionId.Clone(this);
					SessionId.Initialize(type.SessionId);
				}				
			}
		}
		
		/// <summary>
		/// Initializes the optional children defined for the type.
		/// </summary>
		protected override void InitializeChildren()
		{
			base.InitializeChildren();

			// create AuditSessionEventType_SessionId
			m_sessionId = Property<NodeId>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				new NodeId(2070, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				new QualifiedName(Opc.Ua.BrowseNames.SessionId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2070);
			
		}
		#endregion
		
		#region Private Members
		#pragma warning disable 0169
		private Property<NodeId> m_sessionId = null;
		#pragma warning restore 0169
		#endregion
	}
	#endif
	#endregion
}
