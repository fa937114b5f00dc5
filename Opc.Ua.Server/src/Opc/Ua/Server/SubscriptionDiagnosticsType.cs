/*
 * Builds the server-side variable type node for subscription diagnostics and its 23 child
 * variables, each reached through a property that locks DataLock. FindSource returns the instance
 * already registered in the server's type sources, or constructs one, and does both under a single
 * lock; the constructor is what performs the registration. InitializeChildren builds every child
 * fresh, with consecutive numeric ids from 2173 to 2195. Initialize(NodeSource) instead copies
 * children from another instance by cloning them, and Clone combines a new instance with that
 * copy. Each Replace method swaps one child: it checks the node manager state, detaches the old
 * child through the protected setter, then creates the new child under this node with a
 * HasComponent reference.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Opc.Ua;

#pragma warning disable 1591

namespace Opc.Ua.Server
{
	#region SubscriptionDiagnosticsType Class
	/// <summary>
	/// The generic argument sets the value type to SubscriptionDiagnosticsDataType. The 23 children
	/// are separate DataVariable nodes held in private fields, and this class itself does not copy
	/// values between those children and that structured value.
	/// </summary>
	public class SubscriptionDiagnosticsType : VariableTypeSource<SubscriptionDiagnosticsDataType>
	{
	    #region Constructors
	    /// <summary>
	    /// A construction registers the new instance with the server's type sources under its
	    /// own node id unless one is registered there, so the instance made by Clone is not.
	    /// Build shared instances through FindSource so that two callers do not each create
	    /// and register their own.
	    /// </summary>
	    public SubscriptionDiagnosticsType(IServerInternal server)
		: base(server)
	    {
		    // Sets the node's identity: a node id and a browse name in the OPC UA namespace, plus
		    // a third node id built from BaseDataVariableType. Each of the three calls
		    // GetNamespaceIndex with the same namespace, so all three share one index.
		    Initialize(
				new NodeId(Opc.Ua.VariableTypes.SubscriptionDiagnosticsType, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("SubscriptionDiagnosticsType", GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(Opc.Ua.VariableTypes.BaseDataVariableType, GetNamespaceIndex(Namespaces.OpcUa)));
		    // The slot is skipped only when it already holds a SubscriptionDiagnosticsType. When
		    // the slot is empty or holds an object of another type, this instance takes it,
		    // replacing anything that was there.
		    if (!(server.TypeSources.FindTypeSource(this.NodeId) is SubscriptionDiagnosticsType)) server.TypeSources.SetTypeSource(this.NodeId, this);
	    }

	    /// <summary>
	    /// Finds the instance registered under this node id or makes one. The lock on
	    /// TypeSources.SyncRoot covers both the lookup and the construction, and the construction
	    /// registers the new instance. A second caller blocked on the lock therefore finds the
	    /// first caller's instance when it enters.
	    /// </summary>
	    public static SubscriptionDiagnosticsType FindSource(IServerInternal server)
	    {
		    SubscriptionDiagnosticsType source = null;
		    
		    lock (server.TypeSources.SyncRoot)
		    {
			    // The namespace index here comes from NamespaceUris through GetIndexOrAppend. The
			    // constructor uses GetNamespaceIndex instead, but the numeric part is the same
			    // SubscriptionDiagnosticsType id in both places.
			    NodeId nodeId = new NodeId(Opc.Ua.VariableTypes.SubscriptionDiagnosticsType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
			    // The as cast yields null both when nothing is registered and when the entry is of
			    // another type. In either case a new instance is built below, and the
			    // constructor's check then lets it take over the slot.
			    source = server.TypeSources.FindTypeSource(nodeId) as SubscriptionDiagnosticsType;
			    
			    if (source != null)
			    {
				    return source;
			    }
			    
			    // The constructor runs while SyncRoot is still held, so its own FindTypeSource and
			    // SetTypeSource calls happen inside this lock.
			    source = new SubscriptionDiagnosticsType(server);
		    }

		    return source;
	    }
    	
	    /// <summary>
	    /// The parent argument is not used. The clone is a new instance, not registered, that
	    /// copies this node and a clone of each non-null child. Holding DataLock keeps this node's
	    /// children from being replaced while they are copied.
	    /// </summary>
	    public override NodeSource Clone(NodeSource parent)
	    {
		    SubscriptionDiagnosticsType clone = null;
		    
		    lock (DataLock)
		    {
			    clone = new SubscriptionDiagnosticsType(Server);
			    // Runs while this node's DataLock is held. For any child that is null on this
			    // node, the clone keeps whatever child it already had, because Initialize skips
			    // null children instead of clearing them.
			    clone.Initialize(this);
		    }

		    return clone;
	    }
	    #endregion
	    
	    #region Public Properties
	    /// <summary>
	    /// SessionId is the only child typed NodeId. Both reads and replacements take DataLock, so
	    /// a reader gets either the old child or the new one, never a field caught mid-swap.
	    /// </summary>
	    public DataVariable<NodeId> SessionId
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_sessionId;
			    }
		    }
    		
		    // Protected, so only this class and subclasses can swap the child without the Create
		    // step that ReplaceSessionId adds. Assigning null detaches the current child and
		    // leaves the field empty; the getter then returns null, and Initialize skips this
		    // child when this node is the source.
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
	    /// A null argument throws before any state changes. CheckNodeManagerState runs before the
	    /// lock, so if it throws, nothing has been altered. Inside the lock the setter detaches the
	    /// old child, then Create attaches the replacement under this node's NodeId with browse
	    /// name SessionId and number 2173, the same number InitializeChildren gives this child.
	    /// </summary>
	    public void ReplaceSessionId(DataVariable<NodeId> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    // DataLock is taken with C# lock, which uses Monitor and is re-entrant. The setter
			    // locking it again on this thread therefore does not block.
			    SessionId = replacement;
			    // The getter here returns the replacement just stored, because DataLock is held
			    // from the assignment through Create.
			    SessionId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.SessionId, GetNamespaceIndex(Namespaces.OpcUa)), 2173u, null);
		    }
	    }
	    /// <summary>
	    /// SubscriptionId holds uint values and uses number 2174. The getter may return null after
	    /// a subclass has assigned null through the setter.
	    /// </summary>
	    public DataVariable<uint> SubscriptionId
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_subscriptionId;
			    }
		    }
    		
		    // RemoveChild runs only when a child is present, so the first assignment onto an empty
		    // field detaches nothing.
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_subscriptionId != null)
				    {
					    RemoveChild(m_subscriptionId);
				    }

				    m_subscriptionId = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2174. The ArgumentNullException names the parameter "replacement". The
	    /// old child is detached before Create attaches the new one under the SubscriptionId browse
	    /// name.
	    /// </summary>
	    public void ReplaceSubscriptionId(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    SubscriptionId = replacement;
			    SubscriptionId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.SubscriptionId, GetNamespaceIndex(Namespaces.OpcUa)), 2174u, null);
		    }
	    }
	    /// <summary>
	    /// Priority is the only child typed byte, so its values range from 0 to 255; it uses number
	    /// 2175.
	    /// </summary>
	    public DataVariable<byte> Priority
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_priority;
			    }
		    }
    		
		    // The detach happens inside DataLock, so no reader can obtain the old child between
		    // its removal and the new assignment.
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_priority != null)
				    {
					    RemoveChild(m_priority);
				    }

				    m_priority = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Attaches the replacement as component 2175 named Priority. The parameter type
	    /// DataVariable&lt;byte&gt; stops a child of another value type from being stored in this
	    /// field at compile time.
	    /// </summary>
	    public void ReplacePriority(DataVariable<byte> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    Priority = replacement;
			    Priority.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.Priority, GetNamespaceIndex(Namespaces.OpcUa)), 2175u, null);
		    }
	    }
	    /// <summary>
	    /// PublishingInterval is the only child with double values; it uses number 2176.
	    /// </summary>
	    public DataVariable<double> PublishingInterval
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_publishingInterval;
			    }
		    }
    		
		    // As with every child setter, this both detaches the old child and stores the new one,
		    // so a subclass assignment changes the node's children as well as the field.
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_publishingInterval != null)
				    {
					    RemoveChild(m_publishingInterval);
				    }

				    m_publishingInterval = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// The whole swap for child 2176 runs under DataLock, so a Clone of this node, which also
	    /// holds DataLock, copies either the old child or the new one.
	    /// </summary>
	    public void ReplacePublishingInterval(DataVariable<double> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    PublishingInterval = replacement;
			    PublishingInterval.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PublishingInterval, GetNamespaceIndex(Namespaces.OpcUa)), 2176u, null);
		    }
	    }
	    /// <summary>
	    /// MaxKeepAliveCount holds uint values and uses number 2177.
	    /// </summary>
	    public DataVariable<uint> MaxKeepAliveCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_maxKeepAliveCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_maxKeepAliveCount != null)
				    {
					    RemoveChild(m_maxKeepAliveCount);
				    }

				    m_maxKeepAliveCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// If Create throws, the old child has already been detached and the field already holds
	    /// the replacement, because this method does not restore the previous child.
	    /// </summary>
	    public void ReplaceMaxKeepAliveCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    MaxKeepAliveCount = replacement;
			    MaxKeepAliveCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.MaxKeepAliveCount, GetNamespaceIndex(Namespaces.OpcUa)), 2177u, null);
		    }
	    }
	    /// <summary>
	    /// LifetimeCount holds uint values and uses number 2178.
	    /// </summary>
	    public DataVariable<uint> LifetimeCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_lifetimeCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_lifetimeCount != null)
				    {
					    RemoveChild(m_lifetimeCount);
				    }

				    m_lifetimeCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2178 under the LifetimeCount browse name. CheckNodeManagerState must pass
	    /// before the lock is taken; the order is null check, state check, detach, create.
	    /// </summary>
	    public void ReplaceLifetimeCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    LifetimeCount = replacement;
			    LifetimeCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LifetimeCount, GetNamespaceIndex(Namespaces.OpcUa)), 2178u, null);
		    }
	    }
	    /// <summary>
	    /// MaxNotificationsPerPublish holds uint values and uses number 2179.
	    /// </summary>
	    public DataVariable<uint> MaxNotificationsPerPublish
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_maxNotificationsPerPublish;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_maxNotificationsPerPublish != null)
				    {
					    RemoveChild(m_maxNotificationsPerPublish);
				    }

				    m_maxNotificationsPerPublish = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Attaches the replacement as component 2179. Passing the same instance that is already
	    /// stored still calls RemoveChild on it before Create runs.
	    /// </summary>
	    public void ReplaceMaxNotificationsPerPublish(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    MaxNotificationsPerPublish = replacement;
			    MaxNotificationsPerPublish.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.MaxNotificationsPerPublish, GetNamespaceIndex(Namespaces.OpcUa)), 2179u, null);
		    }
	    }
	    /// <summary>
	    /// PublishingEnabled is the only child typed bool; it uses number 2180.
	    /// </summary>
	    public DataVariable<bool> PublishingEnabled
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_publishingEnabled;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_publishingEnabled != null)
				    {
					    RemoveChild(m_publishingEnabled);
				    }

				    m_publishingEnabled = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2180 under the PublishingEnabled browse name, following the same sequence
	    /// as the other Replace methods, with HasComponent linking it to this node.
	    /// </summary>
	    public void ReplacePublishingEnabled(DataVariable<bool> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    PublishingEnabled = replacement;
			    PublishingEnabled.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PublishingEnabled, GetNamespaceIndex(Namespaces.OpcUa)), 2180u, null);
		    }
	    }
	    /// <summary>
	    /// ModifyCount holds uint values and uses number 2181.
	    /// </summary>
	    public DataVariable<uint> ModifyCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_modifyCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_modifyCount != null)
				    {
					    RemoveChild(m_modifyCount);
				    }

				    m_modifyCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2181. Its browse name and number are fixed here rather than taken from
	    /// the replacement, so any browse name the replacement arrives with is not what is passed
	    /// to Create.
	    /// </summary>
	    public void ReplaceModifyCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    ModifyCount = replacement;
			    ModifyCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.ModifyCount, GetNamespaceIndex(Namespaces.OpcUa)), 2181u, null);
		    }
	    }
	    /// <summary>
	    /// EnableCount holds uint values and uses number 2182.
	    /// </summary>
	    public DataVariable<uint> EnableCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_enableCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_enableCount != null)
				    {
					    RemoveChild(m_enableCount);
				    }

				    m_enableCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2182 under the EnableCount browse name; the parent passed to Create is
	    /// this node's NodeId.
	    /// </summary>
	    public void ReplaceEnableCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    EnableCount = replacement;
			    EnableCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.EnableCount, GetNamespaceIndex(Namespaces.OpcUa)), 2182u, null);
		    }
	    }
	    /// <summary>
	    /// DisableCount holds uint values and uses number 2183.
	    /// </summary>
	    public DataVariable<uint> DisableCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_disableCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_disableCount != null)
				    {
					    RemoveChild(m_disableCount);
				    }

				    m_disableCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2183 under the DisableCount browse name. All arguments to Create except
	    /// the browse name and the number are the same as in the other Replace methods.
	    /// </summary>
	    public void ReplaceDisableCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    DisableCount = replacement;
			    DisableCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.DisableCount, GetNamespaceIndex(Namespaces.OpcUa)), 2183u, null);
		    }
	    }
	    /// <summary>
	    /// RepublishRequestCount holds uint values and uses number 2184.
	    /// </summary>
	    public DataVariable<uint> RepublishRequestCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_republishRequestCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_republishRequestCount != null)
				    {
					    RemoveChild(m_republishRequestCount);
				    }

				    m_republishRequestCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2184 under the RepublishRequestCount browse name.
	    /// </summary>
	    public void ReplaceRepublishRequestCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    RepublishRequestCount = replacement;
			    RepublishRequestCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.RepublishRequestCount, GetNamespaceIndex(Namespaces.OpcUa)), 2184u, null);
		    }
	    }
	    /// <summary>
	    /// RepublishMessageRequestCount holds uint values and uses number 2185.
	    /// </summary>
	    public DataVariable<uint> RepublishMessageRequestCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_republishMessageRequestCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_republishMessageRequestCount != null)
				    {
					    RemoveChild(m_republishMessageRequestCount);
				    }

				    m_republishMessageRequestCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2185 under the RepublishMessageRequestCount browse name.
	    /// </summary>
	    public void ReplaceRepublishMessageRequestCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    RepublishMessageRequestCount = replacement;
			    RepublishMessageRequestCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.RepublishMessageRequestCount, GetNamespaceIndex(Namespaces.OpcUa)), 2185u, null);
		    }
	    }
	    /// <summary>
	    /// RepublishMessageCount holds uint values and uses number 2186.
	    /// </summary>
	    public DataVariable<uint> RepublishMessageCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_republishMessageCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_republishMessageCount != null)
				    {
					    RemoveChild(m_republishMessageCount);
				    }

				    m_republishMessageCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2186 under the RepublishMessageCount browse name.
	    /// </summary>
	    public void ReplaceRepublishMessageCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    RepublishMessageCount = replacement;
			    RepublishMessageCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.RepublishMessageCount, GetNamespaceIndex(Namespaces.OpcUa)), 2186u, null);
		    }
	    }
	    /// <summary>
	    /// TransferRequestCount holds uint values and uses number 2187.
	    /// </summary>
	    public DataVariable<uint> TransferRequestCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_transferRequestCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_transferRequestCount != null)
				    {
					    RemoveChild(m_transferRequestCount);
				    }

				    m_transferRequestCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2187 under the TransferRequestCount browse name.
	    /// </summary>
	    public void ReplaceTransferRequestCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    TransferRequestCount = replacement;
			    TransferRequestCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.TransferRequestCount, GetNamespaceIndex(Namespaces.OpcUa)), 2187u, null);
		    }
	    }
	    /// <summary>
	    /// TransferredToAltClientCount holds uint values and uses number 2188.
	    /// </summary>
	    public DataVariable<uint> TransferredToAltClientCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_transferredToAltClientCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_transferredToAltClientCount != null)
				    {
					    RemoveChild(m_transferredToAltClientCount);
				    }

				    m_transferredToAltClientCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2188 under the TransferredToAltClientCount browse name.
	    /// </summary>
	    public void ReplaceTransferredToAltClientCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    TransferredToAltClientCount = replacement;
			    TransferredToAltClientCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.TransferredToAltClientCount, GetNamespaceIndex(Namespaces.OpcUa)), 2188u, null);
		    }
	    }
	    /// <summary>
	    /// TransferredToSameClientCount holds uint values and uses number 2189.
	    /// </summary>
	    public DataVariable<uint> TransferredToSameClientCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_transferredToSameClientCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_transferredToSameClientCount != null)
				    {
					    RemoveChild(m_transferredToSameClientCount);
				    }

				    m_transferredToSameClientCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2189 under the TransferredToSameClientCount browse name.
	    /// </summary>
	    public void ReplaceTransferredToSameClientCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    TransferredToSameClientCount = replacement;
			    TransferredToSameClientCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.TransferredToSameClientCount, GetNamespaceIndex(Namespaces.OpcUa)), 2189u, null);
		    }
	    }
	    /// <summary>
	    /// PublishRequestCount holds uint values and uses number 2190.
	    /// </summary>
	    public DataVariable<uint> PublishRequestCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_publishRequestCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_publishRequestCount != null)
				    {
					    RemoveChild(m_publishRequestCount);
				    }

				    m_publishRequestCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2190 under the PublishRequestCount browse name.
	    /// </summary>
	    public void ReplacePublishRequestCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    PublishRequestCount = replacement;
			    PublishRequestCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PublishRequestCount, GetNamespaceIndex(Namespaces.OpcUa)), 2190u, null);
		    }
	    }
	    /// <summary>
	    /// DataChangeNotificationsCount holds uint values and uses number 2191.
	    /// </summary>
	    public DataVariable<uint> DataChangeNotificationsCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_dataChangeNotificationsCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_dataChangeNotificationsCount != null)
				    {
					    RemoveChild(m_dataChangeNotificationsCount);
				    }

				    m_dataChangeNotificationsCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2191 under the DataChangeNotificationsCount browse name.
	    /// </summary>
	    public void ReplaceDataChangeNotificationsCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    DataChangeNotificationsCount = replacement;
			    DataChangeNotificationsCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.DataChangeNotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)), 2191u, null);
		    }
	    }
	    /// <summary>
	    /// EventNotificationsCount holds uint values and uses number 2192.
	    /// </summary>
	    public DataVariable<uint> EventNotificationsCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_eventNotificationsCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_eventNotificationsCount != null)
				    {
					    RemoveChild(m_eventNotificationsCount);
				    }

				    m_eventNotificationsCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2192 under the EventNotificationsCount browse name.
	    /// </summary>
	    public void ReplaceEventNotificationsCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    EventNotificationsCount = replacement;
			    EventNotificationsCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.EventNotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)), 2192u, null);
		    }
	    }
	    /// <summary>
	    /// NotificationsCount holds uint values and uses number 2193.
	    /// </summary>
	    public DataVariable<uint> NotificationsCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_notificationsCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_notificationsCount != null)
				    {
					    RemoveChild(m_notificationsCount);
				    }

				    m_notificationsCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2193 under the NotificationsCount browse name.
	    /// </summary>
	    public void ReplaceNotificationsCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    NotificationsCount = replacement;
			    NotificationsCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.NotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)), 2193u, null);
		    }
	    }
	    /// <summary>
	    /// LateStateCount holds uint values and uses number 2194.
	    /// </summary>
	    public DataVariable<uint> LateStateCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_lateStateCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_lateStateCount != null)
				    {
					    RemoveChild(m_lateStateCount);
				    }

				    m_lateStateCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2194 under the LateStateCount browse name.
	    /// </summary>
	    public void ReplaceLateStateCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    LateStateCount = replacement;
			    LateStateCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LateStateCount, GetNamespaceIndex(Namespaces.OpcUa)), 2194u, null);
		    }
	    }
	    /// <summary>
	    /// KeepAliveStateCount is the last child and uses number 2195, the highest in the 2173 to
	    /// 2195 range.
	    /// </summary>
	    public DataVariable<uint> KeepAliveStateCount
	    {
		    get
		    {
			    lock (DataLock)
			    {
				    return m_keepAliveStateCount;
			    }
		    }
    		
		    protected set
		    {
			    lock (DataLock)
			    {
				    if (m_keepAliveStateCount != null)
				    {
					    RemoveChild(m_keepAliveStateCount);
				    }

				    m_keepAliveStateCount = value;
			    }
		    }
	    }
    	
	    /// <summary>
	    /// Replaces child 2195 under the KeepAliveStateCount browse name; this is the last of the
	    /// 23 Replace methods, all built the same way.
	    /// </summary>
	    public void ReplaceKeepAliveStateCount(DataVariable<uint> replacement)
	    {
		    if (replacement == null)
		    {
			    throw new ArgumentNullException("replacement");
		    }
		    
		    CheckNodeManagerState();
		    
		    lock (DataLock)
		    {
			    KeepAliveStateCount = replacement;
			    KeepAliveStateCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.KeepAliveStateCount, GetNamespaceIndex(Namespaces.OpcUa)), 2195u, null);
		    }
	    }
	    #endregion
	    
	    #region Overridden Methods
	    /// <summary>
	    /// Copies another node into this one while holding DataLock. Base state is copied first.
	    /// Then, for each child present on the source, a clone parented to this node is made,
	    /// initialized from the source's child, and stored through the setter, which detaches
	    /// whatever child this node held. A source of another type gets only the base step.
	    /// </summary>
	    public override void Initialize(NodeSource source)
	    {
		    lock (DataLock)
		    {
			    base.Initialize(source);

			    // The as cast yields null for a source of another type, which makes every check
			    // below false.
			    SubscriptionDiagnosticsType type = source as SubscriptionDiagnosticsType;
			    
			    // Children missing on the source are skipped, not cleared, so this node keeps its
			    // own child for them. Example: a source with only SessionId set replaces SessionId
			    // here and leaves the other 22 children as they were.
			    if (type != null && type.SessionId != null)
			    {
				    // Clone(this) gives the copy this node as its parent. The cast assumes the
				    // child's Clone returns the same DataVariable type; otherwise an
				    // InvalidCastException stops the copy partway, with earlier children already
				    // replaced.
				    this.SessionId = (DataVariable<NodeId>)type.SessionId.Clone(this);
				    // Reading the property again after the setter means Initialize acts on the
				    // clone just stored, with the source's child as the source.
				    this.SessionId.Initialize(type.SessionId);
			    }
			    if (type != null && type.SubscriptionId != null)
			    {
				    this.SubscriptionId = (DataVariable<uint>)type.SubscriptionId.Clone(this);
				    this.SubscriptionId.Initialize(type.SubscriptionId);
			    }
			    if (type != null && type.Priority != null)
			    {
				    this.Priority = (DataVariable<byte>)type.Priority.Clone(this);
				    this.Priority.Initialize(type.Priority);
			    }
			    if (type != null && type.PublishingInterval != null)
			    {
				    this.PublishingInterval = (DataVariable<double>)type.PublishingInterval.Clone(this);
				    this.PublishingInterval.Initialize(type.PublishingInterval);
			    }
			    if (type != null && type.MaxKeepAliveCount != null)
			    {
				    this.MaxKeepAliveCount = (DataVariable<uint>)type.MaxKeepAliveCount.Clone(this);
				    this.MaxKeepAliveCount.Initialize(type.MaxKeepAliveCount);
			    }
			    if (type != null && type.LifetimeCount != null)
			    {
				    this.LifetimeCount = (DataVariable<uint>)type.LifetimeCount.Clone(this);
				    this.LifetimeCount.Initialize(type.LifetimeCount);
			    }
			    if (type != null && type.MaxNotificationsPerPublish != null)
			    {
				    this.MaxNotificationsPerPublish = (DataVariable<uint>)type.MaxNotificationsPerPublish.Clone(this);
				    this.MaxNotificationsPerPublish.Initialize(type.MaxNotificationsPerPublish);
			    }
			    if (type != null && type.PublishingEnabled != null)
			    {
				    this.PublishingEnabled = (DataVariable<bool>)type.PublishingEnabled.Clone(this);
				    this.PublishingEnabled.Initialize(type.PublishingEnabled);
			    }
			    if (type != null && type.ModifyCount != null)
			    {
				    this.ModifyCount = (DataVariable<uint>)type.ModifyCount.Clone(this);
				    this.ModifyCount.Initialize(type.ModifyCount);
			    }
			    if (type != null && type.EnableCount != null)
			    {
				    this.EnableCount = (DataVariable<uint>)type.EnableCount.Clone(this);
				    this.EnableCount.Initialize(type.EnableCount);
			    }
			    if (type != null && type.DisableCount != null)
			    {
				    this.DisableCount = (DataVariable<uint>)type.DisableCount.Clone(this);
				    this.DisableCount.Initialize(type.DisableCount);
			    }
			    if (type != null && type.RepublishRequestCount != null)
			    {
				    this.RepublishRequestCount = (DataVariable<uint>)type.RepublishRequestCount.Clone(this);
				    this.RepublishRequestCount.Initialize(type.RepublishRequestCount);
			    }
			    if (type != null && type.RepublishMessageRequestCount != null)
			    {
				    this.RepublishMessageRequestCount = (DataVariable<uint>)type.RepublishMessageRequestCount.Clone(this);
				    this.RepublishMessageRequestCount.Initialize(type.RepublishMessageRequestCount);
			    }
			    if (type != null && type.RepublishMessageCount != null)
			    {
				    this.RepublishMessageCount = (DataVariable<uint>)type.RepublishMessageCount.Clone(this);
				    this.RepublishMessageCount.Initialize(type.RepublishMessageCount);
			    }
			    if (type != null && type.TransferRequestCount != null)
			    {
				    this.TransferRequestCount = (DataVariable<uint>)type.TransferRequestCount.Clone(this);
				    this.TransferRequestCount.Initialize(type.TransferRequestCount);
			    }
			    if (type != null && type.TransferredToAltClientCount != null)
			    {
				    this.TransferredToAltClientCount = (DataVariable<uint>)type.TransferredToAltClientCount.Clone(this);
				    this.TransferredToAltClientCount.Initialize(type.TransferredToAltClientCount);
			    }
			    if (type != null && type.TransferredToSameClientCount != null)
			    {
				    this.TransferredToSameClientCount = (DataVariable<uint>)type.TransferredToSameClientCount.Clone(this);
				    this.TransferredToSameClientCount.Initialize(type.TransferredToSameClientCount);
			    }
			    if (type != null && type.PublishRequestCount != null)
			    {
				    this.PublishRequestCount = (DataVariable<uint>)type.PublishRequestCount.Clone(this);
				    this.PublishRequestCount.Initialize(type.PublishRequestCount);
			    }
			    if (type != null && type.DataChangeNotificationsCount != null)
			    {
				    this.DataChangeNotificationsCount = (DataVariable<uint>)type.DataChangeNotificationsCount.Clone(this);
				    this.DataChangeNotificationsCount.Initialize(type.DataChangeNotificationsCount);
			    }
			    if (type != null && type.EventNotificationsCount != null)
			    {
				    this.EventNotificationsCount = (DataVariable<uint>)type.EventNotificationsCount.Clone(this);
				    this.EventNotificationsCount.Initialize(type.EventNotificationsCount);
			    }
			    if (type != null && type.NotificationsCount != null)
			    {
				    this.NotificationsCount = (DataVariable<uint>)type.NotificationsCount.Clone(this);
				    this.NotificationsCount.Initialize(type.NotificationsCount);
			    }
			    if (type != null && type.LateStateCount != null)
			    {
				    this.LateStateCount = (DataVariable<uint>)type.LateStateCount.Clone(this);
				    this.LateStateCount.Initialize(type.LateStateCount);
			    }
			    // Children are copied in field order. Because each step is independent, the order
			    // matters only for which children have already been replaced if a step throws.
			    if (type != null && type.KeepAliveStateCount != null)
			    {
				    this.KeepAliveStateCount = (DataVariable<uint>)type.KeepAliveStateCount.Clone(this);
				    this.KeepAliveStateCount.Initialize(type.KeepAliveStateCount);
			    }
		    }
	    }
	    
	    /// <summary>
	    /// Builds every child from scratch after the base children. Each child is a DataVariable
	    /// constructed with this server, this node as parent, a HasComponent reference, a node id
	    /// whose numeric part runs from 2173 to 2195 in field order, its browse name, and that same
	    /// number again. The fields are written directly, not through the setters, so RemoveChild
	    /// is never called here, any child already in a field is simply overwritten, and DataLock
	    /// is not taken.
	    /// </summary>
	    protected override void InitializeChildren()
	    {
		    // initialize the base class children.		    
		    base.InitializeChildren();

		    
		    // SessionId
		    m_sessionId = DataVariable<NodeId>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2173u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.SessionId, GetNamespaceIndex(Namespaces.OpcUa)),
			    2173u);
		    // SubscriptionId
		    m_subscriptionId = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2174u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.SubscriptionId, GetNamespaceIndex(Namespaces.OpcUa)),
			    2174u);
		    // Priority
		    m_priority = DataVariable<byte>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2175u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.Priority, GetNamespaceIndex(Namespaces.OpcUa)),
			    2175u);
		    // PublishingInterval
		    m_publishingInterval = DataVariable<double>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2176u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.PublishingInterval, GetNamespaceIndex(Namespaces.OpcUa)),
			    2176u);
		    // MaxKeepAliveCount
		    m_maxKeepAliveCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2177u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.MaxKeepAliveCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2177u);
		    // LifetimeCount
		    m_lifetimeCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2178u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.LifetimeCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2178u);
		    // MaxNotificationsPerPublish
		    m_maxNotificationsPerPublish = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2179u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.MaxNotificationsPerPublish, GetNamespaceIndex(Namespaces.OpcUa)),
			    2179u);
		    // PublishingEnabled
		    m_publishingEnabled = DataVariable<bool>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2180u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.PublishingEnabled, GetNamespaceIndex(Namespaces.OpcUa)),
			    2180u);
		    // ModifyCount
		    m_modifyCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2181u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.ModifyCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2181u);
		    // EnableCount
		    m_enableCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2182u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.EnableCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2182u);
		    // DisableCount
		    m_disableCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2183u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.DisableCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2183u);
		    // RepublishRequestCount
		    m_republishRequestCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2184u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.RepublishRequestCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2184u);
		    // RepublishMessageRequestCount
		    m_republishMessageRequestCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2185u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.RepublishMessageRequestCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2185u);
		    // RepublishMessageCount
		    m_republishMessageCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2186u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.RepublishMessageCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2186u);
		    // TransferRequestCount
		    m_transferRequestCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2187u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.TransferRequestCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2187u);
		    // TransferredToAltClientCount
		    m_transferredToAltClientCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2188u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.TransferredToAltClientCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2188u);
		    // TransferredToSameClientCount
		    m_transferredToSameClientCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2189u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.TransferredToSameClientCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2189u);
		    // PublishRequestCount
		    m_publishRequestCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2190u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.PublishRequestCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2190u);
		    // DataChangeNotificationsCount
		    m_dataChangeNotificationsCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2191u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.DataChangeNotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2191u);
		    // EventNotificationsCount
		    m_eventNotificationsCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2192u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.EventNotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2192u);
		    // NotificationsCount
		    m_notificationsCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2193u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.NotificationsCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2193u);
		    // LateStateCount
		    m_lateStateCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2194u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.LateStateCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2194u);
		    // KeepAliveStateCount
		    m_keepAliveStateCount = DataVariable<uint>.Construct(
			    this.Server,
			    this,
			    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
			    new NodeId(2195u, GetNamespaceIndex(Namespaces.OpcUa)),
			    new QualifiedName(Opc.Ua.BrowseNames.KeepAliveStateCount, GetNamespaceIndex(Namespaces.OpcUa)),
			    2195u);
	    }
	    
	    #endregion
    	
		#region Private Fields
	    /// <summary>
	    /// Backing fields for the 23 children. InitializeChildren writes them directly; everything
	    /// else writes them through the protected setters and reads them through the getters, all
	    /// under DataLock. Their order matches the numbers used in InitializeChildren and the
	    /// Replace methods, from 2173 for m_sessionId to 2195 for m_keepAliveStateCount.
	    /// </summary>
	    private DataVariable<NodeId> m_sessionId;
	    private DataVariable<uint> m_subscriptionId;
	    private DataVariable<byte> m_priority;
	    /// <summary>
	    /// The only field holding a double-valued child.
	    /// </summary>
	    private DataVariable<double> m_publishingInterval;
	    private DataVariable<uint> m_maxKeepAliveCount;
	    private DataVariable<uint> m_lifetimeCount;
	    private DataVariable<uint> m_maxNotificationsPerPublish;
	    /// <summary>
	    /// The only field holding a bool-valued child.
	    /// </summary>
	    private DataVariable<bool> m_publishingEnabled;
	    private DataVariable<uint> m_modifyCount;
	    private DataVariable<uint> m_enableCount;
	    private DataVariable<uint> m_disableCount;
	    private DataVariable<uint> m_republishRequestCount;
	    private DataVariable<uint> m_republishMessageRequestCount;
	    private DataVariable<uint> m_republishMessageCount;
	    private DataVariable<uint> m_transferRequestCount;
	    private DataVariable<uint> m_transferredToAltClientCount;
	    private DataVariable<uint> m_transferredToSameClientCount;
	    private DataVariable<uint> m_publishRequestCount;
	    private DataVariable<uint> m_dataChangeNotificationsCount;
	    private DataVariable<uint> m_eventNotificationsCount;
	    private DataVariable<uint> m_notificationsCount;
	    private DataVariable<uint> m_lateStateCount;
	    private DataVariable<uint> m_keepAliveStateCount;
		#endregion
    }
    #endregion

}
