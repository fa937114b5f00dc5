using System;
using Opc.Ua;



namespace Opc.Ua.Server
{
	#region AuditSessionEvent Class
	/// <summary>
	/// Stores a instance of the AuditSessionEventType ObjectType.
	/// </summary>
	public class AuditSessionEvent : AuditEvent
	{	
		#region Constructors
		/// <summary>
		/// Initializes a minimal instance.
		/// </summary>
		protected AuditSessionEvent(IServerInternal server, NodeSource parent) : base(server, parent)
		{
			// FindSource creates the AuditSessionEventType and registers it in the server's type
			// cache on first use, so every event on the same server shares one type object.
			m_typeDefinition = AuditSessionEventType.FindSource(server);
		}
		
		/// <summary>
		/// Constructs an instance.
		/// </summary>		
		/// <param name="server">The server.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="referenceTypeId">The reference type id.</param>
		/// <param name="nodeId">The node id.</param>
		/// <param name="browseName">Name of the browse.</param>
		/// <param name="numericId">The numeric id.</param>
		public static new AuditSessionEvent Construct(
			IServerInternal server,
			NodeSource parent,
			NodeId referenceTypeId,
			NodeId nodeId,
			QualifiedName browseName,
			uint numericId)
		{
			AuditSessionEvent source = new AuditSessionEvent(server, parent);

			// need to pass node id to allow instance to be tracked by NodeState.
			source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);

			return source;
		}
		
		/// <summary>
		/// Constructs an instance without a parent.
		/// </summary>		
		public static AuditSessionEvent Construct(IServerInternal server)
		{
			AuditSessionEvent source = new AuditSessionEvent(server, null);
			// With no parent, only the type definition NodeId is set, and 0 is passed as the
			// numeric id.
			source.Initialize(null, null, null, 0, source.m_typeDefinition.NodeId);
			return source;
		}
		#endregion
		
		#region INodeSource Members
		/// <summary>
		/// Returns a copy of the source that can be added to the address space.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <returns>A copy of the source.</returns>
		public override NodeSource Clone(NodeSource parent)
		{
			lock (DataLock)
			{				
				// The copy is made under this instance's lock, so SessionId cannot be swapped
				// while it is being cloned.
				AuditSessionEvent instance = new AuditSessionEvent(Server, parent);				
				instance.Initialize(this);
				return instance;
			}
		}
		#endregion
		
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
					// The previous SessionId child is removed before it is replaced, so the node
					// never carries two SessionId properties. When the field is still null,
					// nothing is removed.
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
				// The setter detaches the old property first; Create then attaches the replacement
				// under this node with the same browse name and numeric id 2070 that
				// InitializeChildren uses.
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
				// Base state is copied only when the source is another AuditSessionEvent. A type
				// source supplies only SessionId, and a SessionId on the type takes precedence
				// over one on an instance.
				AuditSessionEvent instance = source as AuditSessionEvent;

				if (instance != null)
				{
					base.Initialize(source);
				}

				AuditSessionEventType type = source as AuditSessionEventType;
				
				if (type != null && type.SessionId != null)
				{
					SessionId = (Property<NodeId>)type.SessionId.Clone(this);
					SessionId.Initialize(type.SessionId);
				}
				else if (instance != null && instance.SessionId != null)
				{
					SessionId = (Property<NodeId>)instance.SessionId.Clone(this);
					SessionId.Initialize(instance.SessionId);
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
				null,
				new QualifiedName(Opc.Ua.BrowseNames.SessionId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2070);
			
		}
		#endregion
		
		#region Private Members
		private AuditSessionEventType m_typeDefinition = null;
		private Property<NodeId> m_sessionId = null;
		#endregion
	}
	#endregion
}
