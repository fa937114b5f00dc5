/*
 * Maintains a server variable node whose value is a SessionDiagnosticsDataType structure, with
 * each field of that structure mirrored by a separate child DataVariable. InitializeChildren
 * builds the 47 children, each with a fixed browse name and numeric id. The Replace methods swap
 * one child for a caller's instance and call Create on it under this node. Values move both ways:
 * UpdateValueFromChild copies one child into the structure, chosen by the child's NumericId, and
 * UpdateChildrenFromValue pushes every structure field down to the children. Initialize and Clone
 * rebuild the children by cloning them from another node, and the properties read and write every
 * child field under DataLock.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the SessionDiagnosticsVariableType VariableType.
    /// </summary>
    public class SessionDiagnosticsVariable : DataVariable<SessionDiagnosticsDataType>
    {
        #region Constructors
        /// <summary>
        /// Creates the node and looks up its type definition.
        /// </summary>
        protected SessionDiagnosticsVariable(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Resolves the type definition once per instance. Only the two Construct overloads
            // read m_typeDefinition afterwards, taking its NodeId, so both need FindSource to have
            // returned a node.
            m_typeDefinition = SessionDiagnosticsVariableType.FindSource(server);
        }
        
        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        public static SessionDiagnosticsVariable Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            // The protected constructor runs first so that m_typeDefinition is filled before
            // Initialize needs its NodeId as the last argument.
            SessionDiagnosticsVariable node = new SessionDiagnosticsVariable(server, parent);
            // Passes the caller's reference type, node id, browse name and numeric id straight
            // through; the type definition id always comes from the lookup made in the
            // constructor.
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);
            return node;
        }
        
        /// <summary>
        /// Constructs a node without a parent, node id or browse name.
        /// </summary>
        public static SessionDiagnosticsVariable Construct(IServerInternal server)
        {
            // Same as the other overload but with a null parent.
            SessionDiagnosticsVariable node = new SessionDiagnosticsVariable(server, null);
            // The casts give each null literal an explicit type, so overload resolution sees the
            // same argument types as in the other Construct and binds to the same Initialize
            // overload; the numeric id is 0 here.
            node.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, 0, node.m_typeDefinition.NodeId);
            return node;
        }
        #endregion

        #region Clone Functions
        /// <summary>
        /// Clones the source and copies any values from the source.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // This node's DataLock is held for the whole copy, so another thread using this node's
            // locked setters or Replace methods cannot swap a child while the copy reads them.
            lock (DataLock)
            {
                // Uses the protected constructor rather than Construct, so only server and parent
                // are set here; Initialize(this) then takes the SessionDiagnosticsVariable path,
                // because the source is this node, and clones each non-null child.
                SessionDiagnosticsVariable source = new SessionDiagnosticsVariable(Server, parent);
                source.Initialize(this);
                return source;
            }
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Gets the SessionId property.
        /// </summary>
        public DataVariable<NodeId> SessionId
        {
            // Returns the DataVariable<NodeId> currently held, read under DataLock; the field
            // stays null until InitializeChildren, Initialize or ReplaceSessionId assigns it.
            get 
            { 
                lock(DataLock)
                {
                    return m_sessionId;
                }
            }
            
            // Only this class and its subclasses can swap the child. The old child is detached
            // with RemoveChild before the field changes, and the setter itself does not add the
            // new value as a child.
            protected set
            {
                lock(DataLock)
                {
                    // ReferenceEquals compares references alone, so an equality operator on
                    // DataVariable plays no part; on the first assignment the field is null and
                    // nothing is removed.
                    if (!Object.ReferenceEquals(m_sessionId, null))
                    {
                        RemoveChild(m_sessionId);
                    }
                    
                    // A null value is stored as given, and assigning the instance already held
                    // still removes it first and then stores it again.
                    m_sessionId = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the SessionId property value.
        /// </summary>
        public void ReplaceSessionId(DataVariable<NodeId> replacement)
        {
            // Null is rejected before CheckNodeManagerState or the lock, so a failed call leaves
            // the current child in place.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            // Runs before DataLock is taken and before anything changes, so if it throws, the old
            // SessionId child is neither removed nor replaced.
            CheckNodeManagerState();
            
            // Inside one lock the setter detaches the old child and stores the replacement, then
            // Create is called on it with this node's NodeId, reference type NodeId 47 in the OPC
            // UA namespace index, browse name SessionId and numeric id 2198. Keep 2198 in step
            // with InitializeChildren and with case 2198 of UpdateValueFromChild, which ignores
            // ids it has no case for.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                SessionId = replacement;  
                
                // initialize the new child.
                SessionId.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("SessionId", GetNamespaceIndex(Namespaces.OpcUa)),
                    2198,
                    null);
            }
        }
        /// <summary>
        /// Gets the SessionName property.
        /// </summary>
        public DataVariable<string> SessionName
        {
            // Returns the DataVariable<string> for the session name under DataLock; null until one
            // of the assigning paths runs.
            get 
            { 
                lock(DataLock)
                {
                    return m_sessionName;
                }
            }
            
            // Removes the held child, if any, before storing the new value; a null value leaves
            // the property empty.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_sessionName, null))
                    {
                        RemoveChild(m_sessionName);
                    }
                    
                    m_sessionName = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the SessionName property value.
        /// </summary>
        public void ReplaceSessionName(DataVariable<string> replacement)
        {
            // A null replacement throws at once, before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // The swap and Create share one lock, so no reader sees the new child before Create
            // has run. Create receives this node's NodeId, the shared reference type NodeId 47,
            // browse name SessionName and numeric id 2199, the id that case 2199 of
            // UpdateValueFromChild expects.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                SessionName = replacement;  
                
                // initialize the new child.
                SessionName.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("SessionName", GetNamespaceIndex(Namespaces.OpcUa)),
                    2199,
                    null);
            }
        }
        /// <summary>
        /// Gets the ClientDescription property.
        /// </summary>
        public DataVariable<ApplicationDescription> ClientDescription
        {
            // Returns the DataVariable<ApplicationDescription> child under DataLock, or null
            // before any assignment.
            get 
            { 
                lock(DataLock)
                {
                    return m_clientDescription;
                }
            }
            
            // Detaches the old ClientDescription child through RemoveChild, tested by reference,
            // and then stores the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_clientDescription, null))
                    {
                        RemoveChild(m_clientDescription);
                    }
                    
                    m_clientDescription = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ClientDescription property value.
        /// </summary>
        public void ReplaceClientDescription(DataVariable<ApplicationDescription> replacement)
        {
            // Null is refused with ArgumentNullException before CheckNodeManagerState is called.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Replaces the child and calls Create with browse name ClientDescription and numeric
            // id 2200. That id has to match InitializeChildren and case 2200 of
            // UpdateValueFromChild, or this child's value never reaches the structure.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ClientDescription = replacement;  
                
                // initialize the new child.
                ClientDescription.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ClientDescription", GetNamespaceIndex(Namespaces.OpcUa)),
                    2200,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServerUri property.
        /// </summary>
        public DataVariable<string> ServerUri
        {
            // Returns the ServerUri child, a DataVariable<string>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_serverUri;
                }
            }
            
            // An existing child is removed before the new reference is stored; the first
            // assignment finds null and removes nothing.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_serverUri, null))
                    {
                        RemoveChild(m_serverUri);
                    }
                    
                    m_serverUri = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ServerUri property value.
        /// </summary>
        public void ReplaceServerUri(DataVariable<string> replacement)
        {
            // Rejects null before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // The setter detaches the previous child; Create then gets browse name ServerUri and
            // numeric id 2201, the same id used in InitializeChildren and in case 2201.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ServerUri = replacement;  
                
                // initialize the new child.
                ServerUri.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ServerUri", GetNamespaceIndex(Namespaces.OpcUa)),
                    2201,
                    null);
            }
        }
        /// <summary>
        /// Gets the EndpointUrl property.
        /// </summary>
        public DataVariable<string> EndpointUrl
        {
            // Returns the EndpointUrl child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_endpointUrl;
                }
            }
            
            // Detaches the held child before storing the new one; the new one is not added by this
            // setter.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_endpointUrl, null))
                    {
                        RemoveChild(m_endpointUrl);
                    }
                    
                    m_endpointUrl = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the EndpointUrl property value.
        /// </summary>
        public void ReplaceEndpointUrl(DataVariable<string> replacement)
        {
            // A null argument throws before CheckNodeManagerState, leaving the current child as it
            // was.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap, then Create with browse name EndpointUrl and numeric id 2202, under one lock;
            // 2202 pairs with case 2202 in UpdateValueFromChild.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                EndpointUrl = replacement;  
                
                // initialize the new child.
                EndpointUrl.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("EndpointUrl", GetNamespaceIndex(Namespaces.OpcUa)),
                    2202,
                    null);
            }
        }
        /// <summary>
        /// Gets the LocaleIds property.
        /// </summary>
        public DataVariable<IList<string>> LocaleIds
        {
            // Returns the LocaleIds child, typed DataVariable<IList<string>>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_localeIds;
                }
            }
            
            // Same removal rule as the other setters: RemoveChild on the old instance, then the
            // field takes the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_localeIds, null))
                    {
                        RemoveChild(m_localeIds);
                    }
                    
                    m_localeIds = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the LocaleIds property value.
        /// </summary>
        public void ReplaceLocaleIds(DataVariable<IList<string>> replacement)
        {
            // Rejects null before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create runs with browse name LocaleIds and numeric id 2203. The child holds an
            // IList<string>, which both update methods turn into a new StringCollection when
            // moving the value to or from the structure.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                LocaleIds = replacement;  
                
                // initialize the new child.
                LocaleIds.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("LocaleIds", GetNamespaceIndex(Namespaces.OpcUa)),
                    2203,
                    null);
            }
        }
        /// <summary>
        /// Gets the ActualSessionTimeout property.
        /// </summary>
        public DataVariable<double> ActualSessionTimeout
        {
            // Returns the DataVariable<double> holding the session timeout, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_actualSessionTimeout;
                }
            }
            
            // Removes the previous child before assignment; a repeated assignment of the same
            // instance removes and stores it again.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_actualSessionTimeout, null))
                    {
                        RemoveChild(m_actualSessionTimeout);
                    }
                    
                    m_actualSessionTimeout = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ActualSessionTimeout property value.
        /// </summary>
        public void ReplaceActualSessionTimeout(DataVariable<double> replacement)
        {
            // Null throws before the node manager state is checked.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // The new child is stored and then created with browse name ActualSessionTimeout and
            // numeric id 2204, matching case 2204.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ActualSessionTimeout = replacement;  
                
                // initialize the new child.
                ActualSessionTimeout.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ActualSessionTimeout", GetNamespaceIndex(Namespaces.OpcUa)),
                    2204,
                    null);
            }
        }
        /// <summary>
        /// Gets the ClientConnectionTime property.
        /// </summary>
        public DataVariable<DateTime> ClientConnectionTime
        {
            // Returns the DataVariable<DateTime> child for ClientConnectionTime under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_clientConnectionTime;
                }
            }
            
            // Detaches the old child, compared by reference, before taking the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_clientConnectionTime, null))
                    {
                        RemoveChild(m_clientConnectionTime);
                    }
                    
                    m_clientConnectionTime = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ClientConnectionTime property value.
        /// </summary>
        public void ReplaceClientConnectionTime(DataVariable<DateTime> replacement)
        {
            // A null replacement is refused before any state changes.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name ClientConnectionTime and
            // numeric id 2205; InitializeChildren and case 2205 use the same id.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ClientConnectionTime = replacement;  
                
                // initialize the new child.
                ClientConnectionTime.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ClientConnectionTime", GetNamespaceIndex(Namespaces.OpcUa)),
                    2205,
                    null);
            }
        }
        /// <summary>
        /// Gets the ClientLastContactTime property.
        /// </summary>
        public DataVariable<DateTime> ClientLastContactTime
        {
            // Returns the ClientLastContactTime child, a DataVariable<DateTime>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_clientLastContactTime;
                }
            }
            
            // Removes the held child if there is one, then stores the new reference.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_clientLastContactTime, null))
                    {
                        RemoveChild(m_clientLastContactTime);
                    }
                    
                    m_clientLastContactTime = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ClientLastContactTime property value.
        /// </summary>
        public void ReplaceClientLastContactTime(DataVariable<DateTime> replacement)
        {
            // Throws on null before CheckNodeManagerState runs.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Under one lock the old child is detached and the new one created with browse name
            // ClientLastContactTime and numeric id 2206.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ClientLastContactTime = replacement;  
                
                // initialize the new child.
                ClientLastContactTime.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ClientLastContactTime", GetNamespaceIndex(Namespaces.OpcUa)),
                    2206,
                    null);
            }
        }
        /// <summary>
        /// Gets the CurrentSubscriptionsCount property.
        /// </summary>
        public DataVariable<uint> CurrentSubscriptionsCount
        {
            // Returns the CurrentSubscriptionsCount child, a DataVariable<uint>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_currentSubscriptionsCount;
                }
            }
            
            // Detaches the previous child before the field changes; null is accepted and stored.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_currentSubscriptionsCount, null))
                    {
                        RemoveChild(m_currentSubscriptionsCount);
                    }
                    
                    m_currentSubscriptionsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CurrentSubscriptionsCount property value.
        /// </summary>
        public void ReplaceCurrentSubscriptionsCount(DataVariable<uint> replacement)
        {
            // Null throws at once, leaving the current child unchanged.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name CurrentSubscriptionsCount and numeric id 2207. For example,
            // a later update from a child with id 2207 makes UpdateValueFromChild copy this
            // property's Value into value.CurrentSubscriptionsCount.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CurrentSubscriptionsCount = replacement;  
                
                // initialize the new child.
                CurrentSubscriptionsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CurrentSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2207,
                    null);
            }
        }
        /// <summary>
        /// Gets the CurrentMonitoredItemsCount property.
        /// </summary>
        public DataVariable<uint> CurrentMonitoredItemsCount
        {
            // Returns the CurrentMonitoredItemsCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_currentMonitoredItemsCount;
                }
            }
            
            // Removes the old child by reference before assigning the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_currentMonitoredItemsCount, null))
                    {
                        RemoveChild(m_currentMonitoredItemsCount);
                    }
                    
                    m_currentMonitoredItemsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CurrentMonitoredItemsCount property value.
        /// </summary>
        public void ReplaceCurrentMonitoredItemsCount(DataVariable<uint> replacement)
        {
            // Rejects null before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swaps the child and creates it with browse name CurrentMonitoredItemsCount and
            // numeric id 2208, the id handled by case 2208.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CurrentMonitoredItemsCount = replacement;  
                
                // initialize the new child.
                CurrentMonitoredItemsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CurrentMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2208,
                    null);
            }
        }
        /// <summary>
        /// Gets the CurrentPublishRequestsInQueue property.
        /// </summary>
        public DataVariable<uint> CurrentPublishRequestsInQueue
        {
            // Returns the CurrentPublishRequestsInQueue child, a DataVariable<uint>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_currentPublishRequestsInQueue;
                }
            }
            
            // Detaches the held child first; the first assignment finds null and skips
            // RemoveChild.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_currentPublishRequestsInQueue, null))
                    {
                        RemoveChild(m_currentPublishRequestsInQueue);
                    }
                    
                    m_currentPublishRequestsInQueue = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CurrentPublishRequestsInQueue property value.
        /// </summary>
        public void ReplaceCurrentPublishRequestsInQueue(DataVariable<uint> replacement)
        {
            // A null argument throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the replacement with browse name CurrentPublishRequestsInQueue and numeric
            // id 2209, kept equal to InitializeChildren and case 2209.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CurrentPublishRequestsInQueue = replacement;  
                
                // initialize the new child.
                CurrentPublishRequestsInQueue.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CurrentPublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                    2209,
                    null);
            }
        }
        /// <summary>
        /// Gets the CurrentPublishTimerExpirations property.
        /// </summary>
        public DataVariable<uint> CurrentPublishTimerExpirations
        {
            // Returns the CurrentPublishTimerExpirations child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_currentPublishTimerExpirations;
                }
            }
            
            // Removes the old child before storing the new one; the setter does not add the new
            // one as a child.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_currentPublishTimerExpirations, null))
                    {
                        RemoveChild(m_currentPublishTimerExpirations);
                    }
                    
                    m_currentPublishTimerExpirations = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CurrentPublishTimerExpirations property value.
        /// </summary>
        public void ReplaceCurrentPublishTimerExpirations(DataVariable<uint> replacement)
        {
            // Null is refused before anything changes.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Old child out, new child in, then Create with browse name
            // CurrentPublishTimerExpirations and numeric id 2210, all under one lock.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CurrentPublishTimerExpirations = replacement;  
                
                // initialize the new child.
                CurrentPublishTimerExpirations.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CurrentPublishTimerExpirations", GetNamespaceIndex(Namespaces.OpcUa)),
                    2210,
                    null);
            }
        }
        /// <summary>
        /// Gets the KeepAliveCount property.
        /// </summary>
        public DataVariable<uint> KeepAliveCount
        {
            // Returns the KeepAliveCount child, a DataVariable<uint>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_keepAliveCount;
                }
            }
            
            // Detaches the previous child by reference, then stores the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_keepAliveCount, null))
                    {
                        RemoveChild(m_keepAliveCount);
                    }
                    
                    m_keepAliveCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the KeepAliveCount property value.
        /// </summary>
        public void ReplaceKeepAliveCount(DataVariable<uint> replacement)
        {
            // Throws on null before any lock or state check.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name KeepAliveCount and numeric id 2211; case 2211 of
            // UpdateValueFromChild routes this child to value.KeepAliveCount.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                KeepAliveCount = replacement;  
                
                // initialize the new child.
                KeepAliveCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("KeepAliveCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2211,
                    null);
            }
        }
        /// <summary>
        /// Gets the CurrentRepublishRequestsInQueue property.
        /// </summary>
        public DataVariable<uint> CurrentRepublishRequestsInQueue
        {
            // Returns the CurrentRepublishRequestsInQueue child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_currentRepublishRequestsInQueue;
                }
            }
            
            // Removes the held child if present, then assigns.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_currentRepublishRequestsInQueue, null))
                    {
                        RemoveChild(m_currentRepublishRequestsInQueue);
                    }
                    
                    m_currentRepublishRequestsInQueue = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CurrentRepublishRequestsInQueue property value.
        /// </summary>
        public void ReplaceCurrentRepublishRequestsInQueue(DataVariable<uint> replacement)
        {
            // Null throws before CheckNodeManagerState, so nothing is removed.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name
            // CurrentRepublishRequestsInQueue and numeric id 2212.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CurrentRepublishRequestsInQueue = replacement;  
                
                // initialize the new child.
                CurrentRepublishRequestsInQueue.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CurrentRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                    2212,
                    null);
            }
        }
        /// <summary>
        /// Gets the MaxRepublishRequestsInQueue property.
        /// </summary>
        public DataVariable<uint> MaxRepublishRequestsInQueue
        {
            // Returns the MaxRepublishRequestsInQueue child, a DataVariable<uint>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_maxRepublishRequestsInQueue;
                }
            }
            
            // Detaches the previous child before assignment; null values are stored as given.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_maxRepublishRequestsInQueue, null))
                    {
                        RemoveChild(m_maxRepublishRequestsInQueue);
                    }
                    
                    m_maxRepublishRequestsInQueue = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the MaxRepublishRequestsInQueue property value.
        /// </summary>
        public void ReplaceMaxRepublishRequestsInQueue(DataVariable<uint> replacement)
        {
            // Rejects null before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name MaxRepublishRequestsInQueue and
            // numeric id 2213, matching case 2213.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                MaxRepublishRequestsInQueue = replacement;  
                
                // initialize the new child.
                MaxRepublishRequestsInQueue.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("MaxRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                    2213,
                    null);
            }
        }
        /// <summary>
        /// Gets the RepublishCounter property.
        /// </summary>
        public DataVariable<uint> RepublishCounter
        {
            // Returns the RepublishCounter child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_republishCounter;
                }
            }
            
            // Removes the old child by reference before the field takes the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_republishCounter, null))
                    {
                        RemoveChild(m_republishCounter);
                    }
                    
                    m_republishCounter = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the RepublishCounter property value.
        /// </summary>
        public void ReplaceRepublishCounter(DataVariable<uint> replacement)
        {
            // A null replacement throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name RepublishCounter and numeric id 2214, the
            // same id InitializeChildren uses.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                RepublishCounter = replacement;  
                
                // initialize the new child.
                RepublishCounter.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("RepublishCounter", GetNamespaceIndex(Namespaces.OpcUa)),
                    2214,
                    null);
            }
        }
        /// <summary>
        /// Gets the PublishingCount property.
        /// </summary>
        public DataVariable<uint> PublishingCount
        {
            // Returns the PublishingCount child, a DataVariable<uint>, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_publishingCount;
                }
            }
            
            // Detaches the current child, if any, then stores the new reference.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_publishingCount, null))
                    {
                        RemoveChild(m_publishingCount);
                    }
                    
                    m_publishingCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the PublishingCount property value.
        /// </summary>
        public void ReplacePublishingCount(DataVariable<uint> replacement)
        {
            // Null is refused before anything is changed.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Replaces the child and calls Create with browse name PublishingCount and numeric id
            // 2215; case 2215 reads this property back.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                PublishingCount = replacement;  
                
                // initialize the new child.
                PublishingCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("PublishingCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2215,
                    null);
            }
        }
        /// <summary>
        /// Gets the PublishingQueueOverflowCount property.
        /// </summary>
        public DataVariable<uint> PublishingQueueOverflowCount
        {
            // Returns the PublishingQueueOverflowCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_publishingQueueOverflowCount;
                }
            }
            
            // Removes the old child first; on the first assignment nothing is removed.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_publishingQueueOverflowCount, null))
                    {
                        RemoveChild(m_publishingQueueOverflowCount);
                    }
                    
                    m_publishingQueueOverflowCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the PublishingQueueOverflowCount property value.
        /// </summary>
        public void ReplacePublishingQueueOverflowCount(DataVariable<uint> replacement)
        {
            // Throws on null before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // The last uint counter: Create gets browse name PublishingQueueOverflowCount and
            // numeric id 2216.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                PublishingQueueOverflowCount = replacement;  
                
                // initialize the new child.
                PublishingQueueOverflowCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("PublishingQueueOverflowCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2216,
                    null);
            }
        }
        /// <summary>
        /// Gets the ReadCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> ReadCount
        {
            // Returns the ReadCount child, the first of the DataVariable<ServiceCounterDataType>
            // children, under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_readCount;
                }
            }
            
            // Detaches the previous child by reference before storing the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_readCount, null))
                    {
                        RemoveChild(m_readCount);
                    }
                    
                    m_readCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ReadCount property value.
        /// </summary>
        public void ReplaceReadCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the replacement with browse name ReadCount and numeric id 2217; case 2217
            // copies its ServiceCounterDataType value into value.ReadCount.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ReadCount = replacement;  
                
                // initialize the new child.
                ReadCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ReadCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2217,
                    null);
            }
        }
        /// <summary>
        /// Gets the HistoryReadCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> HistoryReadCount
        {
            // Returns the HistoryReadCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_historyReadCount;
                }
            }
            
            // Removes the held child before assignment; null is stored as given.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_historyReadCount, null))
                    {
                        RemoveChild(m_historyReadCount);
                    }
                    
                    m_historyReadCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the HistoryReadCount property value.
        /// </summary>
        public void ReplaceHistoryReadCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null argument throws, leaving the existing child unchanged.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name HistoryReadCount and numeric id
            // 2218.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                HistoryReadCount = replacement;  
                
                // initialize the new child.
                HistoryReadCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("HistoryReadCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2218,
                    null);
            }
        }
        /// <summary>
        /// Gets the WriteCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> WriteCount
        {
            // Returns the WriteCount child, a DataVariable<ServiceCounterDataType>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_writeCount;
                }
            }
            
            // Detaches the old child, if any, then assigns.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_writeCount, null))
                    {
                        RemoveChild(m_writeCount);
                    }
                    
                    m_writeCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the WriteCount property value.
        /// </summary>
        public void ReplaceWriteCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null throws before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name WriteCount and numeric id 2219, matching InitializeChildren
            // and case 2219.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                WriteCount = replacement;  
                
                // initialize the new child.
                WriteCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("WriteCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2219,
                    null);
            }
        }
        /// <summary>
        /// Gets the HistoryUpdateCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> HistoryUpdateCount
        {
            // Returns the HistoryUpdateCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_historyUpdateCount;
                }
            }
            
            // Removes the current child by reference before storing the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_historyUpdateCount, null))
                    {
                        RemoveChild(m_historyUpdateCount);
                    }
                    
                    m_historyUpdateCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the HistoryUpdateCount property value.
        /// </summary>
        public void ReplaceHistoryUpdateCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before CheckNodeManagerState runs.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name HistoryUpdateCount and
            // numeric id 2220.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                HistoryUpdateCount = replacement;  
                
                // initialize the new child.
                HistoryUpdateCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("HistoryUpdateCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2220,
                    null);
            }
        }
        /// <summary>
        /// Gets the CallCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> CallCount
        {
            // Returns the CallCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_callCount;
                }
            }
            
            // Detaches the previous child first; the setter does not add the new value as a child.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_callCount, null))
                    {
                        RemoveChild(m_callCount);
                    }
                    
                    m_callCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CallCount property value.
        /// </summary>
        public void ReplaceCallCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null replacement throws before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name CallCount and numeric id 2221, the id handled
            // by case 2221.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CallCount = replacement;  
                
                // initialize the new child.
                CallCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CallCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2221,
                    null);
            }
        }
        /// <summary>
        /// Gets the CreateMonitoredItemsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> CreateMonitoredItemsCount
        {
            // Returns the CreateMonitoredItemsCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_createMonitoredItemsCount;
                }
            }
            
            // Removes the old child if present, then stores the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_createMonitoredItemsCount, null))
                    {
                        RemoveChild(m_createMonitoredItemsCount);
                    }
                    
                    m_createMonitoredItemsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CreateMonitoredItemsCount property value.
        /// </summary>
        public void ReplaceCreateMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Throws on null before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name CreateMonitoredItemsCount and
            // numeric id 2222.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CreateMonitoredItemsCount = replacement;  
                
                // initialize the new child.
                CreateMonitoredItemsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CreateMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2222,
                    null);
            }
        }
        /// <summary>
        /// Gets the ModifyMonitoredItemsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> ModifyMonitoredItemsCount
        {
            // Returns the ModifyMonitoredItemsCount child, a DataVariable<ServiceCounterDataType>,
            // under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_modifyMonitoredItemsCount;
                }
            }
            
            // Detaches the held child by reference before assignment.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_modifyMonitoredItemsCount, null))
                    {
                        RemoveChild(m_modifyMonitoredItemsCount);
                    }
                    
                    m_modifyMonitoredItemsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ModifyMonitoredItemsCount property value.
        /// </summary>
        public void ReplaceModifyMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null is refused before anything changes.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name ModifyMonitoredItemsCount and numeric id 2223, kept equal to
            // InitializeChildren and case 2223.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ModifyMonitoredItemsCount = replacement;  
                
                // initialize the new child.
                ModifyMonitoredItemsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ModifyMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2223,
                    null);
            }
        }
        /// <summary>
        /// Gets the SetMonitoringModeCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> SetMonitoringModeCount
        {
            // Returns the SetMonitoringModeCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_setMonitoringModeCount;
                }
            }
            
            // Removes the old child, then stores the new reference.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_setMonitoringModeCount, null))
                    {
                        RemoveChild(m_setMonitoringModeCount);
                    }
                    
                    m_setMonitoringModeCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the SetMonitoringModeCount property value.
        /// </summary>
        public void ReplaceSetMonitoringModeCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores and creates the replacement with browse name SetMonitoringModeCount and
            // numeric id 2224.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                SetMonitoringModeCount = replacement;  
                
                // initialize the new child.
                SetMonitoringModeCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("SetMonitoringModeCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2224,
                    null);
            }
        }
        /// <summary>
        /// Gets the SetTriggeringCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> SetTriggeringCount
        {
            // Returns the SetTriggeringCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_setTriggeringCount;
                }
            }
            
            // Detaches the previous child before the field takes the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_setTriggeringCount, null))
                    {
                        RemoveChild(m_setTriggeringCount);
                    }
                    
                    m_setTriggeringCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the SetTriggeringCount property value.
        /// </summary>
        public void ReplaceSetTriggeringCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null argument throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name SetTriggeringCount and numeric id 2225; case
            // 2225 routes it to value.SetTriggeringCount.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                SetTriggeringCount = replacement;  
                
                // initialize the new child.
                SetTriggeringCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("SetTriggeringCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2225,
                    null);
            }
        }
        /// <summary>
        /// Gets the DeleteMonitoredItemsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> DeleteMonitoredItemsCount
        {
            // Returns the DeleteMonitoredItemsCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_deleteMonitoredItemsCount;
                }
            }
            
            // Removes the held child by reference, then assigns; null is accepted.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_deleteMonitoredItemsCount, null))
                    {
                        RemoveChild(m_deleteMonitoredItemsCount);
                    }
                    
                    m_deleteMonitoredItemsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the DeleteMonitoredItemsCount property value.
        /// </summary>
        public void ReplaceDeleteMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null throws before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name DeleteMonitoredItemsCount and
            // numeric id 2226.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                DeleteMonitoredItemsCount = replacement;  
                
                // initialize the new child.
                DeleteMonitoredItemsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("DeleteMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2226,
                    null);
            }
        }
        /// <summary>
        /// Gets the CreateSubscriptionCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> CreateSubscriptionCount
        {
            // Returns the CreateSubscriptionCount child, a DataVariable<ServiceCounterDataType>,
            // under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_createSubscriptionCount;
                }
            }
            
            // Detaches the current child, if any, before storing the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_createSubscriptionCount, null))
                    {
                        RemoveChild(m_createSubscriptionCount);
                    }
                    
                    m_createSubscriptionCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the CreateSubscriptionCount property value.
        /// </summary>
        public void ReplaceCreateSubscriptionCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name CreateSubscriptionCount and numeric id 2227, matching case
            // 2227.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                CreateSubscriptionCount = replacement;  
                
                // initialize the new child.
                CreateSubscriptionCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("CreateSubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2227,
                    null);
            }
        }
        /// <summary>
        /// Gets the ModifySubscriptionCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> ModifySubscriptionCount
        {
            // Returns the ModifySubscriptionCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_modifySubscriptionCount;
                }
            }
            
            // Removes the old child before assignment; the first assignment removes nothing.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_modifySubscriptionCount, null))
                    {
                        RemoveChild(m_modifySubscriptionCount);
                    }
                    
                    m_modifySubscriptionCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the ModifySubscriptionCount property value.
        /// </summary>
        public void ReplaceModifySubscriptionCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null replacement throws, leaving the child in place.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name ModifySubscriptionCount and
            // numeric id 2228.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                ModifySubscriptionCount = replacement;  
                
                // initialize the new child.
                ModifySubscriptionCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("ModifySubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2228,
                    null);
            }
        }
        /// <summary>
        /// Gets the SetPublishingModeCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> SetPublishingModeCount
        {
            // Returns the SetPublishingModeCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_setPublishingModeCount;
                }
            }
            
            // Detaches the previous child by reference, then stores the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_setPublishingModeCount, null))
                    {
                        RemoveChild(m_setPublishingModeCount);
                    }
                    
                    m_setPublishingModeCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the SetPublishingModeCount property value.
        /// </summary>
        public void ReplaceSetPublishingModeCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Throws on null before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name SetPublishingModeCount and numeric id 2229,
            // the id InitializeChildren also uses.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                SetPublishingModeCount = replacement;  
                
                // initialize the new child.
                SetPublishingModeCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("SetPublishingModeCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2229,
                    null);
            }
        }
        /// <summary>
        /// Gets the PublishCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> PublishCount
        {
            // Returns the PublishCount child, a DataVariable<ServiceCounterDataType>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_publishCount;
                }
            }
            
            // Removes the held child if there is one, then assigns.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_publishCount, null))
                    {
                        RemoveChild(m_publishCount);
                    }
                    
                    m_publishCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the PublishCount property value.
        /// </summary>
        public void ReplacePublishCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null is refused before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name PublishCount and numeric id 2230;
            // case 2230 reads it back into value.PublishCount.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                PublishCount = replacement;  
                
                // initialize the new child.
                PublishCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("PublishCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2230,
                    null);
            }
        }
        /// <summary>
        /// Gets the RepublishCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> RepublishCount
        {
            // Returns the RepublishCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_republishCount;
                }
            }
            
            // Detaches the old child before the new reference is stored.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_republishCount, null))
                    {
                        RemoveChild(m_republishCount);
                    }
                    
                    m_republishCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the RepublishCount property value.
        /// </summary>
        public void ReplaceRepublishCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name RepublishCount and numeric id 2231. This child is separate
            // from RepublishCounter, which is a uint child with id 2214.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                RepublishCount = replacement;  
                
                // initialize the new child.
                RepublishCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("RepublishCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2231,
                    null);
            }
        }
        /// <summary>
        /// Gets the TransferSubscriptionsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> TransferSubscriptionsCount
        {
            // Returns the TransferSubscriptionsCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_transferSubscriptionsCount;
                }
            }
            
            // Removes the previous child by reference before assignment.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_transferSubscriptionsCount, null))
                    {
                        RemoveChild(m_transferSubscriptionsCount);
                    }
                    
                    m_transferSubscriptionsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the TransferSubscriptionsCount property value.
        /// </summary>
        public void ReplaceTransferSubscriptionsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null argument throws before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores and creates the replacement with browse name TransferSubscriptionsCount and
            // numeric id 2232.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                TransferSubscriptionsCount = replacement;  
                
                // initialize the new child.
                TransferSubscriptionsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("TransferSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2232,
                    null);
            }
        }
        /// <summary>
        /// Gets the DeleteSubscriptionsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> DeleteSubscriptionsCount
        {
            // Returns the DeleteSubscriptionsCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_deleteSubscriptionsCount;
                }
            }
            
            // Detaches the held child, then stores the new value; null is stored as given.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_deleteSubscriptionsCount, null))
                    {
                        RemoveChild(m_deleteSubscriptionsCount);
                    }
                    
                    m_deleteSubscriptionsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the DeleteSubscriptionsCount property value.
        /// </summary>
        public void ReplaceDeleteSubscriptionsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name DeleteSubscriptionsCount and numeric id 2233,
            // matching case 2233.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                DeleteSubscriptionsCount = replacement;  
                
                // initialize the new child.
                DeleteSubscriptionsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("DeleteSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2233,
                    null);
            }
        }
        /// <summary>
        /// Gets the AddNodesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> AddNodesCount
        {
            // Returns the AddNodesCount child, a DataVariable<ServiceCounterDataType>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_addNodesCount;
                }
            }
            
            // Removes the old child if present before assigning.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_addNodesCount, null))
                    {
                        RemoveChild(m_addNodesCount);
                    }
                    
                    m_addNodesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the AddNodesCount property value.
        /// </summary>
        public void ReplaceAddNodesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name AddNodesCount and numeric id 2234.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                AddNodesCount = replacement;  
                
                // initialize the new child.
                AddNodesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("AddNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2234,
                    null);
            }
        }
        /// <summary>
        /// Gets the AddReferencesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> AddReferencesCount
        {
            // Returns the AddReferencesCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_addReferencesCount;
                }
            }
            
            // Detaches the previous child by reference, then stores the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_addReferencesCount, null))
                    {
                        RemoveChild(m_addReferencesCount);
                    }
                    
                    m_addReferencesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the AddReferencesCount property value.
        /// </summary>
        public void ReplaceAddReferencesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null replacement throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name AddReferencesCount and numeric id 2235, kept equal to
            // InitializeChildren and case 2235.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                AddReferencesCount = replacement;  
                
                // initialize the new child.
                AddReferencesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("AddReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2235,
                    null);
            }
        }
        /// <summary>
        /// Gets the DeleteNodesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> DeleteNodesCount
        {
            // Returns the DeleteNodesCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_deleteNodesCount;
                }
            }
            
            // Removes the held child before the field changes.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_deleteNodesCount, null))
                    {
                        RemoveChild(m_deleteNodesCount);
                    }
                    
                    m_deleteNodesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the DeleteNodesCount property value.
        /// </summary>
        public void ReplaceDeleteNodesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Throws on null before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name DeleteNodesCount and numeric
            // id 2236.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                DeleteNodesCount = replacement;  
                
                // initialize the new child.
                DeleteNodesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("DeleteNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2236,
                    null);
            }
        }
        /// <summary>
        /// Gets the DeleteReferencesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> DeleteReferencesCount
        {
            // Returns the DeleteReferencesCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_deleteReferencesCount;
                }
            }
            
            // Detaches the old child, if any, then assigns the new reference.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_deleteReferencesCount, null))
                    {
                        RemoveChild(m_deleteReferencesCount);
                    }
                    
                    m_deleteReferencesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the DeleteReferencesCount property value.
        /// </summary>
        public void ReplaceDeleteReferencesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null is refused before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name DeleteReferencesCount and numeric id 2237,
            // handled by case 2237.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                DeleteReferencesCount = replacement;  
                
                // initialize the new child.
                DeleteReferencesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("DeleteReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2237,
                    null);
            }
        }
        /// <summary>
        /// Gets the BrowseCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> BrowseCount
        {
            // Returns the BrowseCount child, a DataVariable<ServiceCounterDataType>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_browseCount;
                }
            }
            
            // Removes the previous child by reference before storing the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_browseCount, null))
                    {
                        RemoveChild(m_browseCount);
                    }
                    
                    m_browseCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the BrowseCount property value.
        /// </summary>
        public void ReplaceBrowseCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name BrowseCount and numeric id 2238.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                BrowseCount = replacement;  
                
                // initialize the new child.
                BrowseCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("BrowseCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2238,
                    null);
            }
        }
        /// <summary>
        /// Gets the BrowseNextCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> BrowseNextCount
        {
            // Returns the BrowseNextCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_browseNextCount;
                }
            }
            
            // Detaches the held child, then stores the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_browseNextCount, null))
                    {
                        RemoveChild(m_browseNextCount);
                    }
                    
                    m_browseNextCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the BrowseNextCount property value.
        /// </summary>
        public void ReplaceBrowseNextCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null argument throws before anything changes.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name BrowseNextCount and numeric id 2239, matching case 2239.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                BrowseNextCount = replacement;  
                
                // initialize the new child.
                BrowseNextCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("BrowseNextCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2239,
                    null);
            }
        }
        /// <summary>
        /// Gets the TranslateBrowsePathsToNodeIdsCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> TranslateBrowsePathsToNodeIdsCount
        {
            // Returns the TranslateBrowsePathsToNodeIdsCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_translateBrowsePathsToNodeIdsCount;
                }
            }
            
            // Removes the old child before assignment; the first assignment finds null.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_translateBrowsePathsToNodeIdsCount, null))
                    {
                        RemoveChild(m_translateBrowsePathsToNodeIdsCount);
                    }
                    
                    m_translateBrowsePathsToNodeIdsCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the TranslateBrowsePathsToNodeIdsCount property value.
        /// </summary>
        public void ReplaceTranslateBrowsePathsToNodeIdsCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name
            // TranslateBrowsePathsToNodeIdsCount and numeric id 2240.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                TranslateBrowsePathsToNodeIdsCount = replacement;  
                
                // initialize the new child.
                TranslateBrowsePathsToNodeIdsCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("TranslateBrowsePathsToNodeIdsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2240,
                    null);
            }
        }
        /// <summary>
        /// Gets the QueryFirstCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> QueryFirstCount
        {
            // Returns the QueryFirstCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_queryFirstCount;
                }
            }
            
            // Detaches the previous child by reference before taking the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_queryFirstCount, null))
                    {
                        RemoveChild(m_queryFirstCount);
                    }
                    
                    m_queryFirstCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the QueryFirstCount property value.
        /// </summary>
        public void ReplaceQueryFirstCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before any state is touched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Creates the new child with browse name QueryFirstCount and numeric id 2241, the id
            // case 2241 expects.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                QueryFirstCount = replacement;  
                
                // initialize the new child.
                QueryFirstCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("QueryFirstCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2241,
                    null);
            }
        }
        /// <summary>
        /// Gets the QueryNextCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> QueryNextCount
        {
            // Returns the QueryNextCount child under DataLock; null until assigned.
            get 
            { 
                lock(DataLock)
                {
                    return m_queryNextCount;
                }
            }
            
            // Removes the held child if present, then assigns.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_queryNextCount, null))
                    {
                        RemoveChild(m_queryNextCount);
                    }
                    
                    m_queryNextCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the QueryNextCount property value.
        /// </summary>
        public void ReplaceQueryNextCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // A null replacement throws before any lock is taken.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Swap and Create under one lock, with browse name QueryNextCount and numeric id 2242,
            // the last id of the run that starts at 2198.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                QueryNextCount = replacement;  
                
                // initialize the new child.
                QueryNextCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("QueryNextCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2242,
                    null);
            }
        }
        /// <summary>
        /// Gets the RegisterNodesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> RegisterNodesCount
        {
            // Returns the RegisterNodesCount child, a DataVariable<ServiceCounterDataType>, under
            // DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_registerNodesCount;
                }
            }
            
            // Detaches the old child by reference before storing the new one.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_registerNodesCount, null))
                    {
                        RemoveChild(m_registerNodesCount);
                    }
                    
                    m_registerNodesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the RegisterNodesCount property value.
        /// </summary>
        public void ReplaceRegisterNodesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Null throws before CheckNodeManagerState.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Create gets browse name RegisterNodesCount and numeric id 2730, not 2243. The same
            // id appears in InitializeChildren and in case 2730, so a change must be made in all
            // three places.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                RegisterNodesCount = replacement;  
                
                // initialize the new child.
                RegisterNodesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("RegisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2730,
                    null);
            }
        }
        /// <summary>
        /// Gets the UnregisterNodesCount property.
        /// </summary>
        public DataVariable<ServiceCounterDataType> UnregisterNodesCount
        {
            // Returns the UnregisterNodesCount child under DataLock.
            get 
            { 
                lock(DataLock)
                {
                    return m_unregisterNodesCount;
                }
            }
            
            // Removes the previous child, if any, then stores the new value.
            protected set
            {
                lock(DataLock)
                {
                    if (!Object.ReferenceEquals(m_unregisterNodesCount, null))
                    {
                        RemoveChild(m_unregisterNodesCount);
                    }
                    
                    m_unregisterNodesCount = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the UnregisterNodesCount property value.
        /// </summary>
        public void ReplaceUnregisterNodesCount(DataVariable<ServiceCounterDataType> replacement)
        {
            // Rejects null before any change.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
            // Stores the replacement and creates it with browse name UnregisterNodesCount and
            // numeric id 2731, which pairs with case 2731.
            lock(DataLock)
            {
                // setting the property replaces the existing child with the new instance.
                UnregisterNodesCount = replacement;  
                
                // initialize the new child.
                UnregisterNodesCount.Create(
                    NodeId, 
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                    null,
                    new QualifiedName("UnregisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                    2731,
                    null);
            }
        }
        #endregion
        
        #region Overridden Methods
        /// <summary>
        /// Populates a node with the values from the source.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            // The whole copy runs under this node's DataLock, and the setters take the same lock
            // again; a C# lock can be re-entered by the thread that holds it, so those nested
            // acquisitions do not block.
            lock (DataLock)
            {
                // The as cast yields null for any other node type, which skips both
                // base.Initialize and the last block that clones children from another
                // SessionDiagnosticsVariable.
                SessionDiagnosticsVariable variable = source as SessionDiagnosticsVariable;
            
                if (variable != null)
                {
                    // Base initialization runs only when the source is of this same class; a
                    // source that is only a SessionDiagnosticsVariableType gets the child copies
                    // below and nothing else.
                    base.Initialize(source);
                }
                
                // The source may instead be the type definition node, whose declared children then
                // become the starting children of this instance.
                SessionDiagnosticsVariableType instance = source as SessionDiagnosticsVariableType;

                if (instance != null)
                {
                    // A null child on the source leaves the current SessionId child untouched.
                    // Otherwise Clone(this) is given this node as parent, and the cast throws
                    // InvalidCastException if Clone returns another type. The setter then detaches
                    // the previous child, and Initialize fills the clone from the source child.
                    if (instance.SessionId != null)
                    {
                        SessionId = (DataVariable<NodeId>)instance.SessionId.Clone(this);
                        SessionId.Initialize(instance.SessionId);
                    }
                    
                    // Same clone, cast, swap and initialize step for SessionName; skipped when the
                    // type has no such child.
                    if (instance.SessionName != null)
                    {
                        SessionName = (DataVariable<string>)instance.SessionName.Clone(this);
                        SessionName.Initialize(instance.SessionName);
                    }
                    
                    // ClientDescription is cloned only if the type declares it; otherwise the
                    // existing child stays.
                    if (instance.ClientDescription != null)
                    {
                        ClientDescription = (DataVariable<ApplicationDescription>)instance.ClientDescription.Clone(this);
                        ClientDescription.Initialize(instance.ClientDescription);
                    }
                    
                    // ServerUri from the type definition, handled like the blocks above.
                    if (instance.ServerUri != null)
                    {
                        ServerUri = (DataVariable<string>)instance.ServerUri.Clone(this);
                        ServerUri.Initialize(instance.ServerUri);
                    }
                    
                    // EndpointUrl: the clone replaces and detaches the current child only when the
                    // source child exists.
                    if (instance.EndpointUrl != null)
                    {
                        EndpointUrl = (DataVariable<string>)instance.EndpointUrl.Clone(this);
                        EndpointUrl.Initialize(instance.EndpointUrl);
                    }
                    
                    // The LocaleIds clone is cast to DataVariable<IList<string>>, the type the
                    // property and the update methods rely on.
                    if (instance.LocaleIds != null)
                    {
                        LocaleIds = (DataVariable<IList<string>>)instance.LocaleIds.Clone(this);
                        LocaleIds.Initialize(instance.LocaleIds);
                    }
                    
                    // ActualSessionTimeout clone, cast to DataVariable<double>.
                    if (instance.ActualSessionTimeout != null)
                    {
                        ActualSessionTimeout = (DataVariable<double>)instance.ActualSessionTimeout.Clone(this);
                        ActualSessionTimeout.Initialize(instance.ActualSessionTimeout);
                    }
                    
                    // ClientConnectionTime clone, cast to DataVariable<DateTime>.
                    if (instance.ClientConnectionTime != null)
                    {
                        ClientConnectionTime = (DataVariable<DateTime>)instance.ClientConnectionTime.Clone(this);
                        ClientConnectionTime.Initialize(instance.ClientConnectionTime);
                    }
                    
                    // ClientLastContactTime clone; a missing source child keeps the one built by
                    // InitializeChildren, if any.
                    if (instance.ClientLastContactTime != null)
                    {
                        ClientLastContactTime = (DataVariable<DateTime>)instance.ClientLastContactTime.Clone(this);
                        ClientLastContactTime.Initialize(instance.ClientLastContactTime);
                    }
                    
                    // The uint counters begin here with CurrentSubscriptionsCount; each is cast to
                    // DataVariable<uint>.
                    if (instance.CurrentSubscriptionsCount != null)
                    {
                        CurrentSubscriptionsCount = (DataVariable<uint>)instance.CurrentSubscriptionsCount.Clone(this);
                        CurrentSubscriptionsCount.Initialize(instance.CurrentSubscriptionsCount);
                    }
                    
                    // CurrentMonitoredItemsCount, same step.
                    if (instance.CurrentMonitoredItemsCount != null)
                    {
                        CurrentMonitoredItemsCount = (DataVariable<uint>)instance.CurrentMonitoredItemsCount.Clone(this);
                        CurrentMonitoredItemsCount.Initialize(instance.CurrentMonitoredItemsCount);
                    }
                    
                    // CurrentPublishRequestsInQueue, same step.
                    if (instance.CurrentPublishRequestsInQueue != null)
                    {
                        CurrentPublishRequestsInQueue = (DataVariable<uint>)instance.CurrentPublishRequestsInQueue.Clone(this);
                        CurrentPublishRequestsInQueue.Initialize(instance.CurrentPublishRequestsInQueue);
                    }
                    
                    // CurrentPublishTimerExpirations, same step.
                    if (instance.CurrentPublishTimerExpirations != null)
                    {
                        CurrentPublishTimerExpirations = (DataVariable<uint>)instance.CurrentPublishTimerExpirations.Clone(this);
                        CurrentPublishTimerExpirations.Initialize(instance.CurrentPublishTimerExpirations);
                    }
                    
                    // KeepAliveCount, same step.
                    if (instance.KeepAliveCount != null)
                    {
                        KeepAliveCount = (DataVariable<uint>)instance.KeepAliveCount.Clone(this);
                        KeepAliveCount.Initialize(instance.KeepAliveCount);
                    }
                    
                    // CurrentRepublishRequestsInQueue, same step.
                    if (instance.CurrentRepublishRequestsInQueue != null)
                    {
                        CurrentRepublishRequestsInQueue = (DataVariable<uint>)instance.CurrentRepublishRequestsInQueue.Clone(this);
                        CurrentRepublishRequestsInQueue.Initialize(instance.CurrentRepublishRequestsInQueue);
                    }
                    
                    // MaxRepublishRequestsInQueue, same step.
                    if (instance.MaxRepublishRequestsInQueue != null)
                    {
                        MaxRepublishRequestsInQueue = (DataVariable<uint>)instance.MaxRepublishRequestsInQueue.Clone(this);
                        MaxRepublishRequestsInQueue.Initialize(instance.MaxRepublishRequestsInQueue);
                    }
                    
                    // RepublishCounter, same step.
                    if (instance.RepublishCounter != null)
                    {
                        RepublishCounter = (DataVariable<uint>)instance.RepublishCounter.Clone(this);
                        RepublishCounter.Initialize(instance.RepublishCounter);
                    }
                    
                    // PublishingCount, same step.
                    if (instance.PublishingCount != null)
                    {
                        PublishingCount = (DataVariable<uint>)instance.PublishingCount.Clone(this);
                        PublishingCount.Initialize(instance.PublishingCount);
                    }
                    
                    // PublishingQueueOverflowCount, the last uint child.
                    if (instance.PublishingQueueOverflowCount != null)
                    {
                        PublishingQueueOverflowCount = (DataVariable<uint>)instance.PublishingQueueOverflowCount.Clone(this);
                        PublishingQueueOverflowCount.Initialize(instance.PublishingQueueOverflowCount);
                    }
                    
                    // The ServiceCounterDataType children start with ReadCount; each clone is cast
                    // to DataVariable<ServiceCounterDataType>.
                    if (instance.ReadCount != null)
                    {
                        ReadCount = (DataVariable<ServiceCounterDataType>)instance.ReadCount.Clone(this);
                        ReadCount.Initialize(instance.ReadCount);
                    }
                    
                    // HistoryReadCount, same step.
                    if (instance.HistoryReadCount != null)
                    {
                        HistoryReadCount = (DataVariable<ServiceCounterDataType>)instance.HistoryReadCount.Clone(this);
                        HistoryReadCount.Initialize(instance.HistoryReadCount);
                    }
                    
                    // WriteCount, same step.
                    if (instance.WriteCount != null)
                    {
                        WriteCount = (DataVariable<ServiceCounterDataType>)instance.WriteCount.Clone(this);
                        WriteCount.Initialize(instance.WriteCount);
                    }
                    
                    // HistoryUpdateCount, same step.
                    if (instance.HistoryUpdateCount != null)
                    {
                        HistoryUpdateCount = (DataVariable<ServiceCounterDataType>)instance.HistoryUpdateCount.Clone(this);
                        HistoryUpdateCount.Initialize(instance.HistoryUpdateCount);
                    }
                    
                    // CallCount, same step.
                    if (instance.CallCount != null)
                    {
                        CallCount = (DataVariable<ServiceCounterDataType>)instance.CallCount.Clone(this);
                        CallCount.Initialize(instance.CallCount);
                    }
                    
                    // CreateMonitoredItemsCount, same step.
                    if (instance.CreateMonitoredItemsCount != null)
                    {
                        CreateMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)instance.CreateMonitoredItemsCount.Clone(this);
                        CreateMonitoredItemsCount.Initialize(instance.CreateMonitoredItemsCount);
                    }
                    
                    // ModifyMonitoredItemsCount, same step.
                    if (instance.ModifyMonitoredItemsCount != null)
                    {
                        ModifyMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)instance.ModifyMonitoredItemsCount.Clone(this);
                        ModifyMonitoredItemsCount.Initialize(instance.ModifyMonitoredItemsCount);
                    }
                    
                    // SetMonitoringModeCount, same step.
                    if (instance.SetMonitoringModeCount != null)
                    {
                        SetMonitoringModeCount = (DataVariable<ServiceCounterDataType>)instance.SetMonitoringModeCount.Clone(this);
                        SetMonitoringModeCount.Initialize(instance.SetMonitoringModeCount);
                    }
                    
                    // SetTriggeringCount, same step.
                    if (instance.SetTriggeringCount != null)
                    {
                        SetTriggeringCount = (DataVariable<ServiceCounterDataType>)instance.SetTriggeringCount.Clone(this);
                        SetTriggeringCount.Initialize(instance.SetTriggeringCount);
                    }
                    
                    // DeleteMonitoredItemsCount, same step.
                    if (instance.DeleteMonitoredItemsCount != null)
                    {
                        DeleteMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)instance.DeleteMonitoredItemsCount.Clone(this);
                        DeleteMonitoredItemsCount.Initialize(instance.DeleteMonitoredItemsCount);
                    }
                    
                    // CreateSubscriptionCount, same step.
                    if (instance.CreateSubscriptionCount != null)
                    {
                        CreateSubscriptionCount = (DataVariable<ServiceCounterDataType>)instance.CreateSubscriptionCount.Clone(this);
                        CreateSubscriptionCount.Initialize(instance.CreateSubscriptionCount);
                    }
                    
                    // ModifySubscriptionCount, same step.
                    if (instance.ModifySubscriptionCount != null)
                    {
                        ModifySubscriptionCount = (DataVariable<ServiceCounterDataType>)instance.ModifySubscriptionCount.Clone(this);
                        ModifySubscriptionCount.Initialize(instance.ModifySubscriptionCount);
                    }
                    
                    // SetPublishingModeCount, same step.
                    if (instance.SetPublishingModeCount != null)
                    {
                        SetPublishingModeCount = (DataVariable<ServiceCounterDataType>)instance.SetPublishingModeCount.Clone(this);
                        SetPublishingModeCount.Initialize(instance.SetPublishingModeCount);
                    }
                    
                    // PublishCount, same step.
                    if (instance.PublishCount != null)
                    {
                        PublishCount = (DataVariable<ServiceCounterDataType>)instance.PublishCount.Clone(this);
                        PublishCount.Initialize(instance.PublishCount);
                    }
                    
                    // RepublishCount, same step.
                    if (instance.RepublishCount != null)
                    {
                        RepublishCount = (DataVariable<ServiceCounterDataType>)instance.RepublishCount.Clone(this);
                        RepublishCount.Initialize(instance.RepublishCount);
                    }
                    
                    // TransferSubscriptionsCount, same step.
                    if (instance.TransferSubscriptionsCount != null)
                    {
                        TransferSubscriptionsCount = (DataVariable<ServiceCounterDataType>)instance.TransferSubscriptionsCount.Clone(this);
                        TransferSubscriptionsCount.Initialize(instance.TransferSubscriptionsCount);
                    }
                    
                    // DeleteSubscriptionsCount, same step.
                    if (instance.DeleteSubscriptionsCount != null)
                    {
                        DeleteSubscriptionsCount = (DataVariable<ServiceCounterDataType>)instance.DeleteSubscriptionsCount.Clone(this);
                        DeleteSubscriptionsCount.Initialize(instance.DeleteSubscriptionsCount);
                    }
                    
                    // AddNodesCount, same step.
                    if (instance.AddNodesCount != null)
                    {
                        AddNodesCount = (DataVariable<ServiceCounterDataType>)instance.AddNodesCount.Clone(this);
                        AddNodesCount.Initialize(instance.AddNodesCount);
                    }
                    
                    // AddReferencesCount, same step.
                    if (instance.AddReferencesCount != null)
                    {
                        AddReferencesCount = (DataVariable<ServiceCounterDataType>)instance.AddReferencesCount.Clone(this);
                        AddReferencesCount.Initialize(instance.AddReferencesCount);
                    }
                    
                    // DeleteNodesCount, same step.
                    if (instance.DeleteNodesCount != null)
                    {
                        DeleteNodesCount = (DataVariable<ServiceCounterDataType>)instance.DeleteNodesCount.Clone(this);
                        DeleteNodesCount.Initialize(instance.DeleteNodesCount);
                    }
                    
                    // DeleteReferencesCount, same step.
                    if (instance.DeleteReferencesCount != null)
                    {
                        DeleteReferencesCount = (DataVariable<ServiceCounterDataType>)instance.DeleteReferencesCount.Clone(this);
                        DeleteReferencesCount.Initialize(instance.DeleteReferencesCount);
                    }
                    
                    // BrowseCount, same step.
                    if (instance.BrowseCount != null)
                    {
                        BrowseCount = (DataVariable<ServiceCounterDataType>)instance.BrowseCount.Clone(this);
                        BrowseCount.Initialize(instance.BrowseCount);
                    }
                    
                    // BrowseNextCount, same step.
                    if (instance.BrowseNextCount != null)
                    {
                        BrowseNextCount = (DataVariable<ServiceCounterDataType>)instance.BrowseNextCount.Clone(this);
                        BrowseNextCount.Initialize(instance.BrowseNextCount);
                    }
                    
                    // TranslateBrowsePathsToNodeIdsCount, same step.
                    if (instance.TranslateBrowsePathsToNodeIdsCount != null)
                    {
                        TranslateBrowsePathsToNodeIdsCount = (DataVariable<ServiceCounterDataType>)instance.TranslateBrowsePathsToNodeIdsCount.Clone(this);
                        TranslateBrowsePathsToNodeIdsCount.Initialize(instance.TranslateBrowsePathsToNodeIdsCount);
                    }
                    
                    // QueryFirstCount, same step.
                    if (instance.QueryFirstCount != null)
                    {
                        QueryFirstCount = (DataVariable<ServiceCounterDataType>)instance.QueryFirstCount.Clone(this);
                        QueryFirstCount.Initialize(instance.QueryFirstCount);
                    }
                    
                    // QueryNextCount, same step.
                    if (instance.QueryNextCount != null)
                    {
                        QueryNextCount = (DataVariable<ServiceCounterDataType>)instance.QueryNextCount.Clone(this);
                        QueryNextCount.Initialize(instance.QueryNextCount);
                    }
                    
                    // RegisterNodesCount, same step.
                    if (instance.RegisterNodesCount != null)
                    {
                        RegisterNodesCount = (DataVariable<ServiceCounterDataType>)instance.RegisterNodesCount.Clone(this);
                        RegisterNodesCount.Initialize(instance.RegisterNodesCount);
                    }
                    
                    // UnregisterNodesCount, the last child taken from the type definition.
                    if (instance.UnregisterNodesCount != null)
                    {
                        UnregisterNodesCount = (DataVariable<ServiceCounterDataType>)instance.UnregisterNodesCount.Clone(this);
                        UnregisterNodesCount.Initialize(instance.UnregisterNodesCount);
                    }
                }
                
                // Runs after the type-definition block, so when a source passes both tests the
                // children cloned here replace the ones taken from the type. A null child on the
                // source keeps whatever this node already holds, which can leave a mix of children
                // from different origins.
                if (variable != null)
                {
                    // Clones the source variable's SessionId child with this node as parent and
                    // initializes it from that child, detaching the one held before.
                    if (variable.SessionId != null)
                    {
                        SessionId = (DataVariable<NodeId>)variable.SessionId.Clone(this);
                        SessionId.Initialize(variable.SessionId);
                    }
                    
                    // SessionName from the source variable, same clone-and-initialize step.
                    if (variable.SessionName != null)
                    {
                        SessionName = (DataVariable<string>)variable.SessionName.Clone(this);
                        SessionName.Initialize(variable.SessionName);
                    }
                    
                    // ClientDescription from the source variable.
                    if (variable.ClientDescription != null)
                    {
                        ClientDescription = (DataVariable<ApplicationDescription>)variable.ClientDescription.Clone(this);
                        ClientDescription.Initialize(variable.ClientDescription);
                    }
                    
                    // ServerUri from the source variable.
                    if (variable.ServerUri != null)
                    {
                        ServerUri = (DataVariable<string>)variable.ServerUri.Clone(this);
                        ServerUri.Initialize(variable.ServerUri);
                    }
                    
                    // EndpointUrl from the source variable.
                    if (variable.EndpointUrl != null)
                    {
                        EndpointUrl = (DataVariable<string>)variable.EndpointUrl.Clone(this);
                        EndpointUrl.Initialize(variable.EndpointUrl);
                    }
                    
                    // LocaleIds from the source variable, cast to DataVariable<IList<string>>.
                    if (variable.LocaleIds != null)
                    {
                        LocaleIds = (DataVariable<IList<string>>)variable.LocaleIds.Clone(this);
                        LocaleIds.Initialize(variable.LocaleIds);
                    }
                    
                    // ActualSessionTimeout from the source variable.
                    if (variable.ActualSessionTimeout != null)
                    {
                        ActualSessionTimeout = (DataVariable<double>)variable.ActualSessionTimeout.Clone(this);
                        ActualSessionTimeout.Initialize(variable.ActualSessionTimeout);
                    }
                    
                    // ClientConnectionTime from the source variable.
                    if (variable.ClientConnectionTime != null)
                    {
                        ClientConnectionTime = (DataVariable<DateTime>)variable.ClientConnectionTime.Clone(this);
                        ClientConnectionTime.Initialize(variable.ClientConnectionTime);
                    }
                    
                    // ClientLastContactTime from the source variable.
                    if (variable.ClientLastContactTime != null)
                    {
                        ClientLastContactTime = (DataVariable<DateTime>)variable.ClientLastContactTime.Clone(this);
                        ClientLastContactTime.Initialize(variable.ClientLastContactTime);
                    }
                    
                    // CurrentSubscriptionsCount from the source variable; the uint children follow
                    // in field order.
                    if (variable.CurrentSubscriptionsCount != null)
                    {
                        CurrentSubscriptionsCount = (DataVariable<uint>)variable.CurrentSubscriptionsCount.Clone(this);
                        CurrentSubscriptionsCount.Initialize(variable.CurrentSubscriptionsCount);
                    }
                    
                    // CurrentMonitoredItemsCount from the source variable.
                    if (variable.CurrentMonitoredItemsCount != null)
                    {
                        CurrentMonitoredItemsCount = (DataVariable<uint>)variable.CurrentMonitoredItemsCount.Clone(this);
                        CurrentMonitoredItemsCount.Initialize(variable.CurrentMonitoredItemsCount);
                    }
                    
                    // CurrentPublishRequestsInQueue from the source variable.
                    if (variable.CurrentPublishRequestsInQueue != null)
                    {
                        CurrentPublishRequestsInQueue = (DataVariable<uint>)variable.CurrentPublishRequestsInQueue.Clone(this);
                        CurrentPublishRequestsInQueue.Initialize(variable.CurrentPublishRequestsInQueue);
                    }
                    
                    // CurrentPublishTimerExpirations from the source variable.
                    if (variable.CurrentPublishTimerExpirations != null)
                    {
                        CurrentPublishTimerExpirations = (DataVariable<uint>)variable.CurrentPublishTimerExpirations.Clone(this);
                        CurrentPublishTimerExpirations.Initialize(variable.CurrentPublishTimerExpirations);
                    }
                    
                    // KeepAliveCount from the source variable.
                    if (variable.KeepAliveCount != null)
                    {
                        KeepAliveCount = (DataVariable<uint>)variable.KeepAliveCount.Clone(this);
                        KeepAliveCount.Initialize(variable.KeepAliveCount);
                    }
                    
                    // CurrentRepublishRequestsInQueue from the source variable.
                    if (variable.CurrentRepublishRequestsInQueue != null)
                    {
                        CurrentRepublishRequestsInQueue = (DataVariable<uint>)variable.CurrentRepublishRequestsInQueue.Clone(this);
                        CurrentRepublishRequestsInQueue.Initialize(variable.CurrentRepublishRequestsInQueue);
                    }
                    
                    // MaxRepublishRequestsInQueue from the source variable.
                    if (variable.MaxRepublishRequestsInQueue != null)
                    {
                        MaxRepublishRequestsInQueue = (DataVariable<uint>)variable.MaxRepublishRequestsInQueue.Clone(this);
                        MaxRepublishRequestsInQueue.Initialize(variable.MaxRepublishRequestsInQueue);
                    }
                    
                    // RepublishCounter from the source variable.
                    if (variable.RepublishCounter != null)
                    {
                        RepublishCounter = (DataVariable<uint>)variable.RepublishCounter.Clone(this);
                        RepublishCounter.Initialize(variable.RepublishCounter);
                    }
                    
                    // PublishingCount from the source variable.
                    if (variable.PublishingCount != null)
                    {
                        PublishingCount = (DataVariable<uint>)variable.PublishingCount.Clone(this);
                        PublishingCount.Initialize(variable.PublishingCount);
                    }
                    
                    // PublishingQueueOverflowCount from the source variable.
                    if (variable.PublishingQueueOverflowCount != null)
                    {
                        PublishingQueueOverflowCount = (DataVariable<uint>)variable.PublishingQueueOverflowCount.Clone(this);
                        PublishingQueueOverflowCount.Initialize(variable.PublishingQueueOverflowCount);
                    }
                    
                    // ReadCount from the source variable; the ServiceCounterDataType children
                    // follow.
                    if (variable.ReadCount != null)
                    {
                        ReadCount = (DataVariable<ServiceCounterDataType>)variable.ReadCount.Clone(this);
                        ReadCount.Initialize(variable.ReadCount);
                    }
                    
                    // HistoryReadCount from the source variable.
                    if (variable.HistoryReadCount != null)
                    {
                        HistoryReadCount = (DataVariable<ServiceCounterDataType>)variable.HistoryReadCount.Clone(this);
                        HistoryReadCount.Initialize(variable.HistoryReadCount);
                    }
                    
                    // WriteCount from the source variable.
                    if (variable.WriteCount != null)
                    {
                        WriteCount = (DataVariable<ServiceCounterDataType>)variable.WriteCount.Clone(this);
                        WriteCount.Initialize(variable.WriteCount);
                    }
                    
                    // HistoryUpdateCount from the source variable.
                    if (variable.HistoryUpdateCount != null)
                    {
                        HistoryUpdateCount = (DataVariable<ServiceCounterDataType>)variable.HistoryUpdateCount.Clone(this);
                        HistoryUpdateCount.Initialize(variable.HistoryUpdateCount);
                    }
                    
                    // CallCount from the source variable.
                    if (variable.CallCount != null)
                    {
                        CallCount = (DataVariable<ServiceCounterDataType>)variable.CallCount.Clone(this);
                        CallCount.Initialize(variable.CallCount);
                    }
                    
                    // CreateMonitoredItemsCount from the source variable.
                    if (variable.CreateMonitoredItemsCount != null)
                    {
                        CreateMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)variable.CreateMonitoredItemsCount.Clone(this);
                        CreateMonitoredItemsCount.Initialize(variable.CreateMonitoredItemsCount);
                    }
                    
                    // ModifyMonitoredItemsCount from the source variable.
                    if (variable.ModifyMonitoredItemsCount != null)
                    {
                        ModifyMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)variable.ModifyMonitoredItemsCount.Clone(this);
                        ModifyMonitoredItemsCount.Initialize(variable.ModifyMonitoredItemsCount);
                    }
                    
                    // SetMonitoringModeCount from the source variable.
                    if (variable.SetMonitoringModeCount != null)
                    {
                        SetMonitoringModeCount = (DataVariable<ServiceCounterDataType>)variable.SetMonitoringModeCount.Clone(this);
                        SetMonitoringModeCount.Initialize(variable.SetMonitoringModeCount);
                    }
                    
                    // SetTriggeringCount from the source variable.
                    if (variable.SetTriggeringCount != null)
                    {
                        SetTriggeringCount = (DataVariable<ServiceCounterDataType>)variable.SetTriggeringCount.Clone(this);
                        SetTriggeringCount.Initialize(variable.SetTriggeringCount);
                    }
                    
                    // DeleteMonitoredItemsCount from the source variable.
                    if (variable.DeleteMonitoredItemsCount != null)
                    {
                        DeleteMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)variable.DeleteMonitoredItemsCount.Clone(this);
                        DeleteMonitoredItemsCount.Initialize(variable.DeleteMonitoredItemsCount);
                    }
                    
                    // CreateSubscriptionCount from the source variable.
                    if (variable.CreateSubscriptionCount != null)
                    {
                        CreateSubscriptionCount = (DataVariable<ServiceCounterDataType>)variable.CreateSubscriptionCount.Clone(this);
                        CreateSubscriptionCount.Initialize(variable.CreateSubscriptionCount);
                    }
                    
                    // ModifySubscriptionCount from the source variable.
                    if (variable.ModifySubscriptionCount != null)
                    {
                        ModifySubscriptionCount = (DataVariable<ServiceCounterDataType>)variable.ModifySubscriptionCount.Clone(this);
                        ModifySubscriptionCount.Initialize(variable.ModifySubscriptionCount);
                    }
                    
                    // SetPublishingModeCount from the source variable.
                    if (variable.SetPublishingModeCount != null)
                    {
                        SetPublishingModeCount = (DataVariable<ServiceCounterDataType>)variable.SetPublishingModeCount.Clone(this);
                        SetPublishingModeCount.Initialize(variable.SetPublishingModeCount);
                    }
                    
                    // PublishCount from the source variable.
                    if (variable.PublishCount != null)
                    {
                        PublishCount = (DataVariable<ServiceCounterDataType>)variable.PublishCount.Clone(this);
                        PublishCount.Initialize(variable.PublishCount);
                    }
                    
                    // RepublishCount from the source variable.
                    if (variable.RepublishCount != null)
                    {
                        RepublishCount = (DataVariable<ServiceCounterDataType>)variable.RepublishCount.Clone(this);
                        RepublishCount.Initialize(variable.RepublishCount);
                    }
                    
                    // TransferSubscriptionsCount from the source variable.
                    if (variable.TransferSubscriptionsCount != null)
                    {
                        TransferSubscriptionsCount = (DataVariable<ServiceCounterDataType>)variable.TransferSubscriptionsCount.Clone(this);
                        TransferSubscriptionsCount.Initialize(variable.TransferSubscriptionsCount);
                    }
                    
                    // DeleteSubscriptionsCount from the source variable.
                    if (variable.DeleteSubscriptionsCount != null)
                    {
                        DeleteSubscriptionsCount = (DataVariable<ServiceCounterDataType>)variable.DeleteSubscriptionsCount.Clone(this);
                        DeleteSubscriptionsCount.Initialize(variable.DeleteSubscriptionsCount);
                    }
                    
                    // AddNodesCount from the source variable.
                    if (variable.AddNodesCount != null)
                    {
                        AddNodesCount = (DataVariable<ServiceCounterDataType>)variable.AddNodesCount.Clone(this);
                        AddNodesCount.Initialize(variable.AddNodesCount);
                    }
                    
                    // AddReferencesCount from the source variable.
                    if (variable.AddReferencesCount != null)
                    {
                        AddReferencesCount = (DataVariable<ServiceCounterDataType>)variable.AddReferencesCount.Clone(this);
                        AddReferencesCount.Initialize(variable.AddReferencesCount);
                    }
                    
                    // DeleteNodesCount from the source variable.
                    if (variable.DeleteNodesCount != null)
                    {
                        DeleteNodesCount = (DataVariable<ServiceCounterDataType>)variable.DeleteNodesCount.Clone(this);
                        DeleteNodesCount.Initialize(variable.DeleteNodesCount);
                    }
                    
                    // DeleteReferencesCount from the source variable.
                    if (variable.DeleteReferencesCount != null)
                    {
                        DeleteReferencesCount = (DataVariable<ServiceCounterDataType>)variable.DeleteReferencesCount.Clone(this);
                        DeleteReferencesCount.Initialize(variable.DeleteReferencesCount);
                    }
                    
                    // BrowseCount from the source variable.
                    if (variable.BrowseCount != null)
                    {
                        BrowseCount = (DataVariable<ServiceCounterDataType>)variable.BrowseCount.Clone(this);
                        BrowseCount.Initialize(variable.BrowseCount);
                    }
                    
                    // BrowseNextCount from the source variable.
                    if (variable.BrowseNextCount != null)
                    {
                        BrowseNextCount = (DataVariable<ServiceCounterDataType>)variable.BrowseNextCount.Clone(this);
                        BrowseNextCount.Initialize(variable.BrowseNextCount);
                    }
                    
                    // TranslateBrowsePathsToNodeIdsCount from the source variable.
                    if (variable.TranslateBrowsePathsToNodeIdsCount != null)
                    {
                        TranslateBrowsePathsToNodeIdsCount = (DataVariable<ServiceCounterDataType>)variable.TranslateBrowsePathsToNodeIdsCount.Clone(this);
                        TranslateBrowsePathsToNodeIdsCount.Initialize(variable.TranslateBrowsePathsToNodeIdsCount);
                    }
                    
                    // QueryFirstCount from the source variable.
                    if (variable.QueryFirstCount != null)
                    {
                        QueryFirstCount = (DataVariable<ServiceCounterDataType>)variable.QueryFirstCount.Clone(this);
                        QueryFirstCount.Initialize(variable.QueryFirstCount);
                    }
                    
                    // QueryNextCount from the source variable.
                    if (variable.QueryNextCount != null)
                    {
                        QueryNextCount = (DataVariable<ServiceCounterDataType>)variable.QueryNextCount.Clone(this);
                        QueryNextCount.Initialize(variable.QueryNextCount);
                    }
                    
                    // RegisterNodesCount from the source variable.
                    if (variable.RegisterNodesCount != null)
                    {
                        RegisterNodesCount = (DataVariable<ServiceCounterDataType>)variable.RegisterNodesCount.Clone(this);
                        RegisterNodesCount.Initialize(variable.RegisterNodesCount);
                    }
                    
                    // UnregisterNodesCount from the source variable, the last of the 47 children.
                    if (variable.UnregisterNodesCount != null)
                    {
                        UnregisterNodesCount = (DataVariable<ServiceCounterDataType>)variable.UnregisterNodesCount.Clone(this);
                        UnregisterNodesCount.Initialize(variable.UnregisterNodesCount);
                    }
                }
             }
        }
        
        /// <summary>
        /// Creates the child variables.
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children are built first. Each child below is then built with this node as
            // parent and stored in its field directly rather than through the setter, so
            // RemoveChild is not called for a child stored earlier, and DataLock is not taken
            // here.
            base.InitializeChildren();

            // Every call passes the server, this node, reference type NodeId 47 in the OPC UA
            // namespace index, a null fourth argument, the browse name and the numeric id;
            // SessionId takes 2198, the first of the run.
            m_sessionId = DataVariable<NodeId>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("SessionId", GetNamespaceIndex(Namespaces.OpcUa)),
                2198);
            
            // SessionName takes 2199, the id ReplaceSessionName and case 2199 also use.
            m_sessionName = DataVariable<string>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("SessionName", GetNamespaceIndex(Namespaces.OpcUa)),
                2199);
            
            // ClientDescription takes 2200 and holds an ApplicationDescription.
            m_clientDescription = DataVariable<ApplicationDescription>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ClientDescription", GetNamespaceIndex(Namespaces.OpcUa)),
                2200);
            
            // ServerUri takes 2201.
            m_serverUri = DataVariable<string>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ServerUri", GetNamespaceIndex(Namespaces.OpcUa)),
                2201);
            
            // EndpointUrl takes 2202.
            m_endpointUrl = DataVariable<string>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("EndpointUrl", GetNamespaceIndex(Namespaces.OpcUa)),
                2202);
            
            // LocaleIds takes 2203 and is typed IList<string>, which is why the update methods
            // wrap its value in a StringCollection.
            m_localeIds = DataVariable<IList<string>>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("LocaleIds", GetNamespaceIndex(Namespaces.OpcUa)),
                2203);
            
            // ActualSessionTimeout takes 2204 and holds a double.
            m_actualSessionTimeout = DataVariable<double>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ActualSessionTimeout", GetNamespaceIndex(Namespaces.OpcUa)),
                2204);
            
            // ClientConnectionTime takes 2205.
            m_clientConnectionTime = DataVariable<DateTime>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ClientConnectionTime", GetNamespaceIndex(Namespaces.OpcUa)),
                2205);
            
            // ClientLastContactTime takes 2206.
            m_clientLastContactTime = DataVariable<DateTime>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ClientLastContactTime", GetNamespaceIndex(Namespaces.OpcUa)),
                2206);
            
            // The uint children run from 2207, CurrentSubscriptionsCount, to 2216.
            m_currentSubscriptionsCount = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CurrentSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2207);
            
            // CurrentMonitoredItemsCount takes 2208.
            m_currentMonitoredItemsCount = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CurrentMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2208);
            
            // CurrentPublishRequestsInQueue takes 2209.
            m_currentPublishRequestsInQueue = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CurrentPublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                2209);
            
            // CurrentPublishTimerExpirations takes 2210.
            m_currentPublishTimerExpirations = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CurrentPublishTimerExpirations", GetNamespaceIndex(Namespaces.OpcUa)),
                2210);
            
            // KeepAliveCount takes 2211.
            m_keepAliveCount = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("KeepAliveCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2211);
            
            // CurrentRepublishRequestsInQueue takes 2212.
            m_currentRepublishRequestsInQueue = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CurrentRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                2212);
            
            // MaxRepublishRequestsInQueue takes 2213.
            m_maxRepublishRequestsInQueue = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("MaxRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)),
                2213);
            
            // RepublishCounter takes 2214.
            m_republishCounter = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("RepublishCounter", GetNamespaceIndex(Namespaces.OpcUa)),
                2214);
            
            // PublishingCount takes 2215.
            m_publishingCount = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("PublishingCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2215);
            
            // PublishingQueueOverflowCount takes 2216, the last uint child.
            m_publishingQueueOverflowCount = DataVariable<uint>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("PublishingQueueOverflowCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2216);
            
            // The ServiceCounterDataType children start here with ReadCount at 2217.
            m_readCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ReadCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2217);
            
            // HistoryReadCount takes 2218.
            m_historyReadCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("HistoryReadCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2218);
            
            // WriteCount takes 2219.
            m_writeCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("WriteCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2219);
            
            // HistoryUpdateCount takes 2220.
            m_historyUpdateCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("HistoryUpdateCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2220);
            
            // CallCount takes 2221.
            m_callCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CallCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2221);
            
            // CreateMonitoredItemsCount takes 2222.
            m_createMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CreateMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2222);
            
            // ModifyMonitoredItemsCount takes 2223.
            m_modifyMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ModifyMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2223);
            
            // SetMonitoringModeCount takes 2224.
            m_setMonitoringModeCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("SetMonitoringModeCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2224);
            
            // SetTriggeringCount takes 2225.
            m_setTriggeringCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("SetTriggeringCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2225);
            
            // DeleteMonitoredItemsCount takes 2226.
            m_deleteMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("DeleteMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2226);
            
            // CreateSubscriptionCount takes 2227.
            m_createSubscriptionCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("CreateSubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2227);
            
            // ModifySubscriptionCount takes 2228.
            m_modifySubscriptionCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("ModifySubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2228);
            
            // SetPublishingModeCount takes 2229.
            m_setPublishingModeCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("SetPublishingModeCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2229);
            
            // PublishCount takes 2230.
            m_publishCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("PublishCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2230);
            
            // RepublishCount takes 2231.
            m_republishCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("RepublishCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2231);
            
            // TransferSubscriptionsCount takes 2232.
            m_transferSubscriptionsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("TransferSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2232);
            
            // DeleteSubscriptionsCount takes 2233.
            m_deleteSubscriptionsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("DeleteSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2233);
            
            // AddNodesCount takes 2234.
            m_addNodesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("AddNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2234);
            
            // AddReferencesCount takes 2235.
            m_addReferencesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("AddReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2235);
            
            // DeleteNodesCount takes 2236.
            m_deleteNodesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("DeleteNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2236);
            
            // DeleteReferencesCount takes 2237.
            m_deleteReferencesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("DeleteReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2237);
            
            // BrowseCount takes 2238.
            m_browseCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("BrowseCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2238);
            
            // BrowseNextCount takes 2239.
            m_browseNextCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("BrowseNextCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2239);
            
            // TranslateBrowsePathsToNodeIdsCount takes 2240.
            m_translateBrowsePathsToNodeIdsCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("TranslateBrowsePathsToNodeIdsCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2240);
            
            // QueryFirstCount takes 2241.
            m_queryFirstCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("QueryFirstCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2241);
            
            // QueryNextCount takes 2242, ending the consecutive run that began at 2198 with 45
            // ids.
            m_queryNextCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("QueryNextCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2242);
            
            // RegisterNodesCount takes 2730, outside that run, so code that assumed one contiguous
            // range of ids would miss this child and the next.
            m_registerNodesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("RegisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2730);
            
            // UnregisterNodesCount takes 2731, the 47th and last child.
            m_unregisterNodesCount = DataVariable<ServiceCounterDataType>.Construct(
                Server,
                this, 
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                null,
                new QualifiedName("UnregisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)),
                2731);
        }
        
        /// <summary>
        /// Updates the value from the value of the specified child.
        /// </summary>
        public override void UpdateValueFromChild(VariableSource child)
        {
            // The lock covers reading the structure, reading the child property and writing Value
            // back, so two children updating at once cannot lose each other's field.
            lock (DataLock)
            {
                // If RawValue is null or not a SessionDiagnosticsDataType, a fresh structure is
                // used, and every field except the one set below keeps its default.
                SessionDiagnosticsDataType value = RawValue as SessionDiagnosticsDataType;
                
                if (value == null)
                {
                    value = new SessionDiagnosticsDataType();
                }
                
                // Only child.NumericId picks the case, and the value is read from this node's
                // matching property rather than from the child argument. For example, a child with
                // NumericId 2207 copies CurrentSubscriptionsCount.Value into
                // value.CurrentSubscriptionsCount, and the structure is then written through
                // Value.
                switch(child.NumericId)
                {
                    // Cases 2198 to 2206 copy the identity, address, locale and timing fields.
                    case 2198: { value.SessionId = SessionId.Value; break; }
                    case 2199: { value.SessionName = SessionName.Value; break; }
                    case 2200: { value.ClientDescription = ClientDescription.Value; break; }
                    case 2201: { value.ServerUri = ServerUri.Value; break; }
                    case 2202: { value.EndpointUrl = EndpointUrl.Value; break; }
                    // Builds a new StringCollection from the LocaleIds child's IList<string>, so
                    // the structure gets its own collection object instead of the child's list
                    // instance.
                    case 2203: { value.LocaleIds = new StringCollection((IEnumerable<string>)LocaleIds.Value); break; }
                    case 2204: { value.ActualSessionTimeout = ActualSessionTimeout.Value; break; }
                    case 2205: { value.ClientConnectionTime = ClientConnectionTime.Value; break; }
                    case 2206: { value.ClientLastContactTime = ClientLastContactTime.Value; break; }
                    // Cases 2207 to 2216 copy the uint counters one to one.
                    case 2207: { value.CurrentSubscriptionsCount = CurrentSubscriptionsCount.Value; break; }
                    case 2208: { value.CurrentMonitoredItemsCount = CurrentMonitoredItemsCount.Value; break; }
                    case 2209: { value.CurrentPublishRequestsInQueue = CurrentPublishRequestsInQueue.Value; break; }
                    case 2210: { value.CurrentPublishTimerExpirations = CurrentPublishTimerExpirations.Value; break; }
                    case 2211: { value.KeepAliveCount = KeepAliveCount.Value; break; }
                    case 2212: { value.CurrentRepublishRequestsInQueue = CurrentRepublishRequestsInQueue.Value; break; }
                    case 2213: { value.MaxRepublishRequestsInQueue = MaxRepublishRequestsInQueue.Value; break; }
                    case 2214: { value.RepublishCounter = RepublishCounter.Value; break; }
                    case 2215: { value.PublishingCount = PublishingCount.Value; break; }
                    case 2216: { value.PublishingQueueOverflowCount = PublishingQueueOverflowCount.Value; break; }
                    // Cases 2217 to 2242 copy ServiceCounterDataType values.
                    case 2217: { value.ReadCount = ReadCount.Value; break; }
                    case 2218: { value.HistoryReadCount = HistoryReadCount.Value; break; }
                    case 2219: { value.WriteCount = WriteCount.Value; break; }
                    case 2220: { value.HistoryUpdateCount = HistoryUpdateCount.Value; break; }
                    case 2221: { value.CallCount = CallCount.Value; break; }
                    case 2222: { value.CreateMonitoredItemsCount = CreateMonitoredItemsCount.Value; break; }
                    case 2223: { value.ModifyMonitoredItemsCount = ModifyMonitoredItemsCount.Value; break; }
                    case 2224: { value.SetMonitoringModeCount = SetMonitoringModeCount.Value; break; }
                    case 2225: { value.SetTriggeringCount = SetTriggeringCount.Value; break; }
                    case 2226: { value.DeleteMonitoredItemsCount = DeleteMonitoredItemsCount.Value; break; }
                    case 2227: { value.CreateSubscriptionCount = CreateSubscriptionCount.Value; break; }
                    case 2228: { value.ModifySubscriptionCount = ModifySubscriptionCount.Value; break; }
                    case 2229: { value.SetPublishingModeCount = SetPublishingModeCount.Value; break; }
                    case 2230: { value.PublishCount = PublishCount.Value; break; }
                    case 2231: { value.RepublishCount = RepublishCount.Value; break; }
                    case 2232: { value.TransferSubscriptionsCount = TransferSubscriptionsCount.Value; break; }
                    case 2233: { value.DeleteSubscriptionsCount = DeleteSubscriptionsCount.Value; break; }
                    case 2234: { value.AddNodesCount = AddNodesCount.Value; break; }
                    case 2235: { value.AddReferencesCount = AddReferencesCount.Value; break; }
                    case 2236: { value.DeleteNodesCount = DeleteNodesCount.Value; break; }
                    case 2237: { value.DeleteReferencesCount = DeleteReferencesCount.Value; break; }
                    case 2238: { value.BrowseCount = BrowseCount.Value; break; }
                    case 2239: { value.BrowseNextCount = BrowseNextCount.Value; break; }
                    case 2240: { value.TranslateBrowsePathsToNodeIdsCount = TranslateBrowsePathsToNodeIdsCount.Value; break; }
                    case 2241: { value.QueryFirstCount = QueryFirstCount.Value; break; }
                    case 2242: { value.QueryNextCount = QueryNextCount.Value; break; }
                    // Ids 2730 and 2731 lie outside the run above but are handled in the same way.
                    case 2730: { value.RegisterNodesCount = RegisterNodesCount.Value; break; }
                    case 2731: { value.UnregisterNodesCount = UnregisterNodesCount.Value; break; }
                    // An id with no case returns before the write below, leaving Value as it was;
                    // a structure freshly created above is then dropped.
                    default: { return; }
                }
                
                // Writes back through the Value property; when RawValue already held a structure,
                // this is the same object that was just changed in place.
                this.Value = value;
            }
        }
        
        /// <summary>
        /// Updates all child values from this value.
        /// </summary>
        public override void UpdateChildrenFromValue()
        {
            // The structure and all 47 children are handled under one hold of DataLock, so the
            // children are filled from a single snapshot of the structure.
            lock (DataLock)
            {
                // When RawValue is null or another type, a default SessionDiagnosticsDataType is
                // stored into RawValue first, so every child is then reset to a default field
                // value.
                SessionDiagnosticsDataType value = RawValue as SessionDiagnosticsDataType;
                
                if (value == null)
                {
                    RawValue = value = new SessionDiagnosticsDataType();
                }
                
                // Each child is written in field order. Every property must already hold a child,
                // because these assignments dereference them with no null check.
                SessionId.Value = value.SessionId;
                SessionName.Value = value.SessionName;
                ClientDescription.Value = value.ClientDescription;
                ServerUri.Value = value.ServerUri;
                EndpointUrl.Value = value.EndpointUrl;
                // As in UpdateValueFromChild, LocaleIds gets a new StringCollection built from the
                // structure's list, so child and structure do not share one collection object.
                LocaleIds.Value = new StringCollection((IEnumerable<string>)value.LocaleIds);
                // The double and DateTime fields are assigned directly as values.
                ActualSessionTimeout.Value = value.ActualSessionTimeout;
                ClientConnectionTime.Value = value.ClientConnectionTime;
                ClientLastContactTime.Value = value.ClientLastContactTime;
                // The uint counters follow, each copied as a plain number.
                CurrentSubscriptionsCount.Value = value.CurrentSubscriptionsCount;
                CurrentMonitoredItemsCount.Value = value.CurrentMonitoredItemsCount;
                CurrentPublishRequestsInQueue.Value = value.CurrentPublishRequestsInQueue;
                CurrentPublishTimerExpirations.Value = value.CurrentPublishTimerExpirations;
                KeepAliveCount.Value = value.KeepAliveCount;
                CurrentRepublishRequestsInQueue.Value = value.CurrentRepublishRequestsInQueue;
                MaxRepublishRequestsInQueue.Value = value.MaxRepublishRequestsInQueue;
                RepublishCounter.Value = value.RepublishCounter;
                PublishingCount.Value = value.PublishingCount;
                PublishingQueueOverflowCount.Value = value.PublishingQueueOverflowCount;
                // From here each child receives the ServiceCounterDataType held in the matching
                // field of the structure.
                ReadCount.Value = value.ReadCount;
                HistoryReadCount.Value = value.HistoryReadCount;
                WriteCount.Value = value.WriteCount;
                HistoryUpdateCount.Value = value.HistoryUpdateCount;
                CallCount.Value = value.CallCount;
                CreateMonitoredItemsCount.Value = value.CreateMonitoredItemsCount;
                ModifyMonitoredItemsCount.Value = value.ModifyMonitoredItemsCount;
                SetMonitoringModeCount.Value = value.SetMonitoringModeCount;
                SetTriggeringCount.Value = value.SetTriggeringCount;
                DeleteMonitoredItemsCount.Value = value.DeleteMonitoredItemsCount;
                CreateSubscriptionCount.Value = value.CreateSubscriptionCount;
                ModifySubscriptionCount.Value = value.ModifySubscriptionCount;
                SetPublishingModeCount.Value = value.SetPublishingModeCount;
                PublishCount.Value = value.PublishCount;
                RepublishCount.Value = value.RepublishCount;
                TransferSubscriptionsCount.Value = value.TransferSubscriptionsCount;
                DeleteSubscriptionsCount.Value = value.DeleteSubscriptionsCount;
                AddNodesCount.Value = value.AddNodesCount;
                AddReferencesCount.Value = value.AddReferencesCount;
                DeleteNodesCount.Value = value.DeleteNodesCount;
                DeleteReferencesCount.Value = value.DeleteReferencesCount;
                BrowseCount.Value = value.BrowseCount;
                BrowseNextCount.Value = value.BrowseNextCount;
                TranslateBrowsePathsToNodeIdsCount.Value = value.TranslateBrowsePathsToNodeIdsCount;
                QueryFirstCount.Value = value.QueryFirstCount;
                QueryNextCount.Value = value.QueryNextCount;
                // The two children with ids 2730 and 2731 come last here, as in
                // InitializeChildren.
                RegisterNodesCount.Value = value.RegisterNodesCount;
                UnregisterNodesCount.Value = value.UnregisterNodesCount;
            }
        }
        #endregion

        #region Private Declarations
        /// <summary>
        /// Found in the constructor; only the Construct overloads read it, for its NodeId.
        /// </summary>
        private SessionDiagnosticsVariableType m_typeDefinition;
        /// <summary>
        /// One field for each structure field, holding the child DataVariable that mirrors it. Each
        /// is null until InitializeChildren, Initialize or a Replace method assigns it, and the
        /// properties guard them with DataLock.
        /// </summary>
        private DataVariable<NodeId> m_sessionId;
        private DataVariable<string> m_sessionName;
        private DataVariable<ApplicationDescription> m_clientDescription;
        private DataVariable<string> m_serverUri;
        private DataVariable<string> m_endpointUrl;
        /// <summary>
        /// Typed IList&lt;string&gt;, while both update methods move the value through a new
        /// StringCollection.
        /// </summary>
        private DataVariable<IList<string>> m_localeIds;
        /// <summary>
        /// Holds a double, the only floating-point child.
        /// </summary>
        private DataVariable<double> m_actualSessionTimeout;
        private DataVariable<DateTime> m_clientConnectionTime;
        private DataVariable<DateTime> m_clientLastContactTime;
        /// <summary>
        /// The uint children start here and end with m_publishingQueueOverflowCount.
        /// </summary>
        private DataVariable<uint> m_currentSubscriptionsCount;
        private DataVariable<uint> m_currentMonitoredItemsCount;
        private DataVariable<uint> m_currentPublishRequestsInQueue;
        private DataVariable<uint> m_currentPublishTimerExpirations;
        private DataVariable<uint> m_keepAliveCount;
        private DataVariable<uint> m_currentRepublishRequestsInQueue;
        private DataVariable<uint> m_maxRepublishRequestsInQueue;
        private DataVariable<uint> m_republishCounter;
        private DataVariable<uint> m_publishingCount;
        private DataVariable<uint> m_publishingQueueOverflowCount;
        /// <summary>
        /// From here to the end the children hold ServiceCounterDataType values.
        /// </summary>
        private DataVariable<ServiceCounterDataType> m_readCount;
        private DataVariable<ServiceCounterDataType> m_historyReadCount;
        private DataVariable<ServiceCounterDataType> m_writeCount;
        private DataVariable<ServiceCounterDataType> m_historyUpdateCount;
        private DataVariable<ServiceCounterDataType> m_callCount;
        private DataVariable<ServiceCounterDataType> m_createMonitoredItemsCount;
        private DataVariable<ServiceCounterDataType> m_modifyMonitoredItemsCount;
        private DataVariable<ServiceCounterDataType> m_setMonitoringModeCount;
        private DataVariable<ServiceCounterDataType> m_setTriggeringCount;
        private DataVariable<ServiceCounterDataType> m_deleteMonitoredItemsCount;
        private DataVariable<ServiceCounterDataType> m_createSubscriptionCount;
        private DataVariable<ServiceCounterDataType> m_modifySubscriptionCount;
        private DataVariable<ServiceCounterDataType> m_setPublishingModeCount;
        private DataVariable<ServiceCounterDataType> m_publishCount;
        private DataVariable<ServiceCounterDataType> m_republishCount;
        private DataVariable<ServiceCounterDataType> m_transferSubscriptionsCount;
        private DataVariable<ServiceCounterDataType> m_deleteSubscriptionsCount;
        private DataVariable<ServiceCounterDataType> m_addNodesCount;
        private DataVariable<ServiceCounterDataType> m_addReferencesCount;
        private DataVariable<ServiceCounterDataType> m_deleteNodesCount;
        private DataVariable<ServiceCounterDataType> m_deleteReferencesCount;
        private DataVariable<ServiceCounterDataType> m_browseCount;
        private DataVariable<ServiceCounterDataType> m_browseNextCount;
        private DataVariable<ServiceCounterDataType> m_translateBrowsePathsToNodeIdsCount;
        private DataVariable<ServiceCounterDataType> m_queryFirstCount;
        private DataVariable<ServiceCounterDataType> m_queryNextCount;
        /// <summary>
        /// The last two fields match the children with numeric ids 2730 and 2731.
        /// </summary>
        private DataVariable<ServiceCounterDataType> m_registerNodesCount;
        private DataVariable<ServiceCounterDataType> m_unregisterNodesCount;
        #endregion
    }
}
