/*
 * Models one audit event instance for opening a secure channel. It holds six properties of its own
 * and reuses the base class's SecureChannelId. The Construct methods build an instance through the
 * protected constructor, which looks up the type definition, and then call Initialize with that
 * definition's NodeId. Each property has a getter that locks DataLock and a protected setter that
 * removes the old child node before storing the new one. The Replace methods swap in a caller's
 * property and register it under this node. Initialize(NodeSource) copies children from either a
 * type definition or another instance, and InitializeChildren builds the default property nodes.
 */
using System;
using Opc.Ua;



namespace Opc.Ua.Server
{
	#region AuditOpenSecureChannelEvent Class
	/// <summary>
	/// Stores a instance of the AuditOpenSecureChannelEventType ObjectType.
	/// </summary>
	public class AuditOpenSecureChannelEvent : AuditChannelEvent
	{	
		#region Constructors
		/// <summary>
		/// Initializes a minimal instance.
		/// </summary>
		protected AuditOpenSecureChannelEvent(IServerInternal server, NodeSource parent) : base(server, parent)
		{
			// Both Construct overloads read m_typeDefinition.NodeId right after this constructor
			// returns, so this lookup must finish here. If it yields null, Construct fails with a
			// NullReferenceException.
			m_typeDefinition = AuditOpenSecureChannelEventType.FindSource(server);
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
		public static new AuditOpenSecureChannelEvent Construct(
			IServerInternal server,
			NodeSource parent,
			NodeId referenceTypeId,
			NodeId nodeId,
			QualifiedName browseName,
			uint numericId)
		{
			// parent may be null. The node identity is set only by the Initialize call that
			// follows, not by the constructor.
			AuditOpenSecureChannelEvent source = new AuditOpenSecureChannelEvent(server, parent);

			// need to pass node id to allow instance to be tracked by NodeState.
			source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);

			// The returned instance already has its identity and type definition set. Property
			// children come from whatever the base initialization creates, not from this method.
			return source;
		}
		
		/// <summary>
		/// Constructs an instance without a parent.
		/// </summary>		
		public static AuditOpenSecureChannelEvent Construct(IServerInternal server)
		{
			// No parent, so this instance is not attached under another node.
			AuditOpenSecureChannelEvent source = new AuditOpenSecureChannelEvent(server, null);
			// Reference type, node id and browse name are all null and numericId is 0, so only the
			// type definition id identifies this instance.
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
			// The lock makes sure Initialize(this) below reads a consistent set of property
			// children while another thread could be replacing one.
			lock (DataLock)
			{				
				// The copy gets the same server but the caller's parent, so a single source can be
				// attached under several parents.
				AuditOpenSecureChannelEvent instance = new AuditOpenSecureChannelEvent(Server, parent);				
				// Passing this makes Initialize take the instance branch. Base state is copied,
				// and each non-null property is cloned with the new instance as its parent.
				instance.Initialize(this);
				// The returned object shares no property nodes with this one, because each child
				// was cloned under the new instance.
				return instance;
			}
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// An identifier for the certificate used to sign messages sent to the client.
		/// </summary>
		public Property<byte[]> ClientCertificate
		{
			get 
			{
				// Only the reference is returned under the lock. Callers then use the Property
				// object itself, and this lock does not cover that use.
				lock (DataLock) 
				{
					return m_clientCertificate; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					// A null field has nothing to detach. Assigning null through this setter
					// removes the current child and leaves the field null.
					if (m_clientCertificate != null)
					{
						// The old node is detached first so that this node never ends up with two
						// ClientCertificate children after a replace or re-initialize.
						RemoveChild(m_clientCertificate);
					}					
					
					m_clientCertificate = value;
				}
			}
		}

		/// <summary>
		/// Replaces the ClientCertificate property.
		/// </summary>
		public void ReplaceClientCertificate(Property<byte[]> replacement)
		{
			// Null is rejected before any state check or lock, so a bad call leaves the current
			// property in place.
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			// Called outside the lock and before anything changes, so if this check throws, the
			// existing child stays.
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				// The setter runs first and removes the previous child. If replacement is the
				// object already held, it is removed and then created again by the next call.
				ClientCertificate = replacement;
				// Registers the replacement under this node's NodeId with a HasProperty reference,
				// a null node id, and the same browse name and numeric id (2061) that
				// InitializeChildren uses. Both places must be kept in step.
				ClientCertificate.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.ClientCertificate, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2061,
					null);
			}
		}
		/// <summary>
		/// A hash of the certificate used to sign messages sent to the client.
		/// </summary>
		public Property<string> ClientCertificateThumbprint
		{
			get 
			{
				lock (DataLock) 
				{
					return m_clientCertificateThumbprint; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_clientCertificateThumbprint != null)
					{
						RemoveChild(m_clientCertificateThumbprint);
					}					
					
					m_clientCertificateThumbprint = value;
				}
			}
		}

		/// <summary>
		/// Replaces the ClientCertificateThumbprint property.
		/// </summary>
		public void ReplaceClientCertificateThumbprint(Property<string> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				ClientCertificateThumbprint = replacement;
				// Same pattern as the other Replace methods. The numeric id 2746 must match the
				// one used for this property in InitializeChildren.
				ClientCertificateThumbprint.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.ClientCertificateThumbprint, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2746,
					null);
			}
		}
		/// <summary>
		/// Is the request was used to open a new channel or to renew the security token for an existing channel.
		/// </summary>
		public Property<SecurityTokenRequestType> RequestType
		{
			get 
			{
				lock (DataLock) 
				{
					return m_requestType; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_requestType != null)
					{
						RemoveChild(m_requestType);
					}					
					
					m_requestType = value;
				}
			}
		}

		/// <summary>
		/// Replaces the RequestType property.
		/// </summary>
		public void ReplaceRequestType(Property<SecurityTokenRequestType> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				RequestType = replacement;
				// The numeric id 2062 is shared with InitializeChildren. The namespace index is
				// looked up again on each call rather than cached.
				RequestType.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.RequestType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2062,
					null);
			}
		}
		/// <summary>
		/// The security policy used for message security.
		/// </summary>
		public Property<string> SecurityPolicyUri
		{
			get 
			{
				lock (DataLock) 
				{
					return m_securityPolicyUri; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_securityPolicyUri != null)
					{
						RemoveChild(m_securityPolicyUri);
					}					
					
					m_securityPolicyUri = value;
				}
			}
		}

		/// <summary>
		/// Replaces the SecurityPolicyUri property.
		/// </summary>
		public void ReplaceSecurityPolicyUri(Property<string> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				SecurityPolicyUri = replacement;
				// Uses numeric id 2063, matching InitializeChildren, so a replaced
				// SecurityPolicyUri has the same identity as the default one.
				SecurityPolicyUri.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.SecurityPolicyUri, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2063,
					null);
			}
		}
		/// <summary>
		/// The identifier for the secure channel.
		/// </summary>
		public Property<string> SecureChannelId
		{
			// No field or lock of its own here. Storage and child removal for SecureChannelId are
			// left to the base class property.
			get { return base.SecureChannelId; }
			protected set { base.SecureChannelId = value; }
		}
		/// <summary>
		/// The security mode used when messages are sent on the channel.
		/// </summary>
		public Property<MessageSecurityMode> SecurityMode
		{
			get 
			{
				lock (DataLock) 
				{
					return m_securityMode; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_securityMode != null)
					{
						RemoveChild(m_securityMode);
					}					
					
					m_securityMode = value;
				}
			}
		}

		/// <summary>
		/// Replaces the SecurityMode property.
		/// </summary>
		public void ReplaceSecurityMode(Property<MessageSecurityMode> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				SecurityMode = replacement;
				// Uses numeric id 2065, matching the default SecurityMode child built in
				// InitializeChildren.
				SecurityMode.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.SecurityMode, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2065,
					null);
			}
		}
		/// <summary>
		/// The lifetime in milliseconds requested for the channel.
		/// </summary>
		public Property<double> RequestedLifetime
		{
			get 
			{
				lock (DataLock) 
				{
					return m_requestedLifetime; 
				}
			}
			
			protected set 
			{
				lock (DataLock)
				{
					if (m_requestedLifetime != null)
					{
						RemoveChild(m_requestedLifetime);
					}					
					
					m_requestedLifetime = value;
				}
			}
		}

		/// <summary>
		/// Replaces the RequestedLifetime property.
		/// </summary>
		public void ReplaceRequestedLifetime(Property<double> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{
				RequestedLifetime = replacement;
				// Uses numeric id 2066, matching InitializeChildren. Only the Property object is
				// replaced; the lifetime value comes from the replacement.
				RequestedLifetime.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.RequestedLifetime, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
					2066,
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
			// The whole copy runs under this node's lock, so readers of the property getters see
			// either all old or all new children.
			lock (DataLock)
			{	
				AuditOpenSecureChannelEvent instance = source as AuditOpenSecureChannelEvent;

				// base.Initialize runs only for an instance source. For a type-definition source,
				// this override does not call the base method.
				if (instance != null)
				{
					base.Initialize(source);
				}

				// source may match neither cast. Then every branch below is skipped, and each
				// property keeps its current value, either the default from InitializeChildren or
				// null.
				AuditOpenSecureChannelEventType type = source as AuditOpenSecureChannelEventType;
				
				// The type definition is checked first, and the instance is consulted only when
				// the type is absent or lacks this property.
				if (type != null && type.ClientCertificate != null)
				{
					// Clone(this) makes the copy a child of this node. Assigning through the
					// setter also removes any child already held for this property.
					ClientCertificate = (Property<byte[]>)type.ClientCertificate.Clone(this);
					// The clone is created first and then initialized from its source, so its
					// values come from the original property node.
					ClientCertificate.Initialize(type.ClientCertificate);
				}
				else if (instance != null && instance.ClientCertificate != null)
				{
					// The instance path mirrors the type path, so cloning an event copies each
					// property it has, and properties it lacks stay as they were.
					ClientCertificate = (Property<byte[]>)instance.ClientCertificate.Clone(this);
					ClientCertificate.Initialize(instance.ClientCertificate);
				}	

				// Each property is resolved on its own, so one source can supply some properties
				// while others keep their defaults.
				if (type != null && type.ClientCertificateThumbprint != null)
				{
					ClientCertificateThumbprint = (Property<string>)type.ClientCertificateThumbprint.Clone(this);
					ClientCertificateThumbprint.Initialize(type.ClientCertificateThumbprint);
				}
				else if (instance != null && instance.ClientCertificateThumbprint != null)
				{
					ClientCertificateThumbprint = (Property<string>)instance.ClientCertificateThumbprint.Clone(this);
					ClientCertificateThumbprint.Initialize(instance.ClientCertificateThumbprint);
				}	

				if (type != null && type.RequestType != null)
				{
					RequestType = (Property<SecurityTokenRequestType>)type.RequestType.Clone(this);
					RequestType.Initialize(type.RequestType);
				}
				else if (instance != null && instance.RequestType != null)
				{
					RequestType = (Property<SecurityTokenRequestType>)instance.RequestType.Clone(this);
					RequestType.Initialize(instance.RequestType);
				}	

				if (type != null && type.SecurityPolicyUri != null)
				{
					SecurityPolicyUri = (Property<string>)type.SecurityPolicyUri.Clone(this);
					SecurityPolicyUri.Initialize(type.SecurityPolicyUri);
				}
				else if (instance != null && instance.SecurityPolicyUri != null)
				{
					SecurityPolicyUri = (Property<string>)instance.SecurityPolicyUri.Clone(this);
					SecurityPolicyUri.Initialize(instance.SecurityPolicyUri);
				}	

				if (type != null && type.SecurityMode != null)
				{
					SecurityMode = (Property<MessageSecurityMode>)type.SecurityMode.Clone(this);
					SecurityMode.Initialize(type.SecurityMode);
				}
				else if (instance != null && instance.SecurityMode != null)
				{
					SecurityMode = (Property<MessageSecurityMode>)instance.SecurityMode.Clone(this);
					SecurityMode.Initialize(instance.SecurityMode);
				}	

				// The last of the six properties. SecureChannelId is not copied in this method;
				// its handling is left to base.Initialize.
				if (type != null && type.RequestedLifetime != null)
				{
					RequestedLifetime = (Property<double>)type.RequestedLifetime.Clone(this);
					RequestedLifetime.Initialize(type.RequestedLifetime);
				}
				else if (instance != null && instance.RequestedLifetime != null)
				{
					RequestedLifetime = (Property<double>)instance.RequestedLifetime.Clone(this);
					RequestedLifetime.Initialize(instance.RequestedLifetime);
				}	
			}
		}
		
		/// <summary>
		/// Initializes the optional children defined for the type.
		/// </summary>
		protected override void InitializeChildren()
		{
			// Base children are created first. The six fields are then assigned directly, skipping
			// the RemoveChild step in the setters, while SecureChannelId goes through the base
			// property. Each uses a null node id and the same numeric id as its Replace method.
			base.InitializeChildren();

			// create AuditOpenSecureChannelEventType_ClientCertificate
			m_clientCertificate = Property<byte[]>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.ClientCertificate, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2061);
			
			// create AuditOpenSecureChannelEventType_ClientCertificateThumbprint
			m_clientCertificateThumbprint = Property<string>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.ClientCertificateThumbprint, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2746);
			
			// create AuditOpenSecureChannelEventType_RequestType
			m_requestType = Property<SecurityTokenRequestType>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.RequestType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2062);
			
			// create AuditOpenSecureChannelEventType_SecurityPolicyUri
			m_securityPolicyUri = Property<string>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.SecurityPolicyUri, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2063);
			
			// create AuditChannelEvent_SecureChannelId
			SecureChannelId = Property<string>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.SecureChannelId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2745);
			
			// create AuditOpenSecureChannelEventType_SecurityMode
			m_securityMode = Property<MessageSecurityMode>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.SecurityMode, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2065);
			
			// create AuditOpenSecureChannelEventType_RequestedLifetime
			m_requestedLifetime = Property<double>.Construct(
				Server, 
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
				null,
				new QualifiedName(Opc.Ua.BrowseNames.RequestedLifetime, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), 
				2066);
			
		}
		#endregion
		
		#region Private Members
		/// <summary>
		/// Set in the constructor body. Both Construct overloads depend on it being non-null.
		/// </summary>
		private AuditOpenSecureChannelEventType m_typeDefinition = null;
		/// <summary>
		/// The property fields start null and are filled by InitializeChildren, Initialize or a
		/// Replace method. Each setter is the only path that detaches the previous child.
		/// </summary>
		private Property<byte[]> m_clientCertificate = null;
		private Property<string> m_clientCertificateThumbprint = null;
		private Property<SecurityTokenRequestType> m_requestType = null;
		private Property<string> m_securityPolicyUri = null;
		private Property<MessageSecurityMode> m_securityMode = null;
		private Property<double> m_requestedLifetime = null;
		#endregion
	}
	#endregion
}
