/*
 * Models the OPC UA BaseEventType object type as a server node source whose ten event fields,
 * EventId through Severity, are held as Property children. FindSource hands out one shared
 * instance per server: it looks in the server's type table and builds a new instance only when
 * none is there, and the constructor enters itself in that table. InitializeChildren builds the
 * default children straight into the backing fields, while Initialize(NodeSource) and Clone copy
 * them from another BaseEventType by cloning each child under this node. Every property read and
 * write takes DataLock, and each protected setter detaches the previous child before storing the
 * new one. The public Replace methods rely on that setter before calling Create on the
 * replacement.
 */
using System;

using Opc.Ua;

namespace Opc.Ua.Server
{
    #region BaseEventType Class
    /// <summary>
    /// A class that represents an ObjectType node.
    /// </summary>
    public class BaseEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="server">The server that the node belongs to.</param>
        public BaseEventType(IServerInternal server)
        :
            base(server)
        {
            // Gives this node its type NodeId and browse name in the OPC UA namespace and names
            // BaseObjectType as its supertype. The registration step that follows keeps whichever
            // BaseEventType is already entered under that NodeId, so only the first instance is
            // put in the type table; later ones, such as clones, are not.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.BaseEventType, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.BaseEventType, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.ObjectTypes.BaseObjectType, GetNamespaceIndex(Namespaces.OpcUa)));

            // register with the type table.
            if (!(server.TypeSources.FindTypeSource(NodeId) is BaseEventType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Finds the source for the type in the current context.
        /// </summary>
        public static new BaseEventType FindSource(IServerInternal server)
        {
            // Returns the instance already registered for the BaseEventType NodeId, or a newly
            // built one when no BaseEventType is registered yet.
            BaseEventType source = null;

            // Holding SyncRoot across both the lookup and the construction keeps two threads from
            // each missing the entry and building separate instances. The constructor's own lookup
            // and registration run while this lock is still held.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace URI to the server's namespace table
                // if it is absent, so an index is produced even when the URI was not yet listed.
                NodeId nodeId = new NodeId(Opc.Ua.ObjectTypes.BaseEventType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));

                // The 'as' cast yields null both when nothing is registered under this NodeId and
                // when the registered source is of another type. In either case a new instance is
                // built below.
                source = server.TypeSources.FindTypeSource(nodeId) as BaseEventType;

                if (source != null)
                {
                    return source;
                }

                // No explicit registration follows because the constructor enters itself in the
                // type table when no BaseEventType is registered under its NodeId.
                source = new BaseEventType(server);
            }
            
            // Reached only on the construction path, since a lookup hit returns from inside the
            // lock.
            return source;
        }
        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // The Replace methods take the same DataLock, so none of them can swap one of this
            // node's children while Initialize is copying them into the clone.
            lock (DataLock)
            {
                // The constructor's registration check leaves an already registered BaseEventType
                // in place, so building the clone does not displace it from the type table.
                BaseEventType clone = new BaseEventType(Server);
                // Copies the base node state and clones each non-null property child of this node
                // under the new instance, as described for Initialize below.
                clone.Initialize(this);
                return clone;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A unique identifier for the event which has been assigned by the server.
        /// </summary>    
        public Property<byte[]> EventId
        {
            // Returns the stored child reference itself, not a copy, and it is null after the
            // setter has been given null.
            get 
            { 
                lock (DataLock)
                {
                    return m_eventId;
                }
            }

            // Protected, so outside code can change this child only through ReplaceEventId, which
            // also calls Create on the new child.
            protected set
            {
                lock (DataLock)
                {
                    // The old child is detached before the field is overwritten, so it does not
                    // stay attached once it is no longer referenced. A null value just removes the
                    // current child and leaves the field null.
                    if (m_eventId != null)
                    {
                        RemoveChild(m_eventId);
                    }

                    m_eventId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the EventId property child.
        /// </summary>
        public void ReplaceEventId(Property<byte[]> replacement)
        {
            // A null replacement is rejected up front because the method goes on to call Create on
            // it after assigning it.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Runs before DataLock is taken and before any assignment, so if it throws, the
            // current EventId child stays untouched.
            CheckNodeManagerState();

            lock (DataLock)
            {
                // Goes through the protected setter, which removes the current EventId child
                // before the replacement is stored.
                EventId = replacement;

                // Create receives this node's NodeId, the HasProperty reference type, and the
                // EventId browse name and Variables identifier that InitializeChildren also uses.
                // It runs while DataLock is still held, so a reader blocked on the getter sees the
                // replacement only after Create has returned.
                EventId.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.EventId, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_EventId,
                    null);
            }
        }

        /// <summary>
        /// Identifies the event type.
        /// </summary>    
        public Property<NodeId> EventType
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_eventType;
                }
            }

            // Same detach-then-store order as the EventId setter, all under DataLock.
            protected set
            {
                lock (DataLock)
                {
                    if (m_eventType != null)
                    {
                        RemoveChild(m_eventType);
                    }

                    m_eventType = value;
                }
            }
        }

        /// <summary>
        /// Replaces the EventType property child.
        /// </summary>
        public void ReplaceEventType(Property<NodeId> replacement)
        {
            // Null is refused for the same reason as in ReplaceEventId: Create is called on the
            // replacement right after assignment.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // The setter detaches the previous EventType child before the replacement is
                // stored.
                EventType = replacement;

                // Sets up the replacement with the EventType browse name and a HasProperty
                // reference type, while the lock still blocks readers.
                EventType.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.EventType, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_EventType,
                    null);
            }
        }

        /// <summary>
        /// The source of the event.
        /// </summary>    
        public Property<NodeId> SourceNode
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_sourceNode;
                }
            }

            // Same pattern as the other setters: any previous SourceNode child is removed before
            // the field changes.
            protected set
            {
                lock (DataLock)
                {
                    if (m_sourceNode != null)
                    {
                        RemoveChild(m_sourceNode);
                    }

                    m_sourceNode = value;
                }
            }
        }

        /// <summary>
        /// Replaces the SourceNode property child.
        /// </summary>
        public void ReplaceSourceNode(Property<NodeId> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // If this check throws, nothing has been assigned yet, and the existing SourceNode
            // child remains.
            CheckNodeManagerState();

            lock (DataLock)
            {
                SourceNode = replacement;

                // Create is called only after the field holds the replacement, so the SourceNode
                // getter and Create refer to the same object.
                SourceNode.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.SourceNode, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_SourceNode,
                    null);
            }
        }

        /// <summary>
        /// A description of the source of the event.
        /// </summary>    
        public Property<string> SourceName
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_sourceName;
                }
            }

            // Storing null here removes the current SourceName child and leaves the property null
            // until a later Replace or Initialize call.
            protected set
            {
                lock (DataLock)
                {
                    if (m_sourceName != null)
                    {
                        RemoveChild(m_sourceName);
                    }

                    m_sourceName = value;
                }
            }
        }

        /// <summary>
        /// Replaces the SourceName property child.
        /// </summary>
        public void ReplaceSourceName(Property<string> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Assigning through the setter, not to m_sourceName directly, is what detaches the
                // old child.
                SourceName = replacement;

                SourceName.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.SourceName, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_SourceName,
                    null);
            }
        }

        /// <summary>
        /// The time the event occurred.
        /// </summary>    
        public Property<System.DateTime> Time
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_time;
                }
            }

            // The Time child is swapped under DataLock, so the getter never returns a child that
            // has already been removed.
            protected set
            {
                lock (DataLock)
                {
                    if (m_time != null)
                    {
                        RemoveChild(m_time);
                    }

                    m_time = value;
                }
            }
        }

        /// <summary>
        /// Replaces the Time property child.
        /// </summary>
        public void ReplaceTime(Property<System.DateTime> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // The Time replacement is stored first, then set up by Create under the Time
                // browse name.
                Time = replacement;

                Time.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Time, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_Time,
                    null);
            }
        }

        /// <summary>
        /// Time the server received the event from the source.
        /// </summary>    
        public Property<System.DateTime> ReceiveTime
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_receiveTime;
                }
            }

            // Same detach-then-store sequence as the Time setter.
            protected set
            {
                lock (DataLock)
                {
                    if (m_receiveTime != null)
                    {
                        RemoveChild(m_receiveTime);
                    }

                    m_receiveTime = value;
                }
            }
        }

        /// <summary>
        /// Replaces the ReceiveTime property child.
        /// </summary>
        public void ReplaceReceiveTime(Property<System.DateTime> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // ReceiveTime is replaced exactly like Time: the setter removes the previous
                // child, then Create runs on the new one.
                ReceiveTime = replacement;

                ReceiveTime.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_ReceiveTime,
                    null);
            }
        }

        /// <summary>
        /// Contains the minutes, relative to UtcTime, that the Time property is located from UTC.
        /// </summary>    
        public Property<int> TimeZone
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_timeZone;
                }
            }

            // Detaches the previous TimeZone child, if any, before storing the new value.
            protected set
            {
                lock (DataLock)
                {
                    if (m_timeZone != null)
                    {
                        RemoveChild(m_timeZone);
                    }

                    m_timeZone = value;
                }
            }
        }

        /// <summary>
        /// Replaces the TimeZone property child.
        /// </summary>
        public void ReplaceTimeZone(Property<int> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // The setter detaches the old TimeZone child; Create below then uses the TimeZone
                // browse name and Variables identifier.
                TimeZone = replacement;

                TimeZone.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.TimeZone, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_TimeZone,
                    null);
            }
        }

        /// <summary>
        /// Indicates if daylight saving time is active.
        /// </summary>    
        public Property<bool> DaylightSavingTime
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_daylightSavingTime;
                }
            }

            // A null value only removes the current DaylightSavingTime child without adding
            // anything.
            protected set
            {
                lock (DataLock)
                {
                    if (m_daylightSavingTime != null)
                    {
                        RemoveChild(m_daylightSavingTime);
                    }

                    m_daylightSavingTime = value;
                }
            }
        }

        /// <summary>
        /// Replaces the DaylightSavingTime property child.
        /// </summary>
        public void ReplaceDaylightSavingTime(Property<bool> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Replacement follows the same three steps as the other properties: reject null,
                // check state, then assign and Create under the lock.
                DaylightSavingTime = replacement;

                DaylightSavingTime.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.DaylightSavingTime, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_DaylightSavingTime,
                    null);
            }
        }

        /// <summary>
        /// Returns a localized description of the event.
        /// </summary>    
        public Property<LocalizedText> Message
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_message;
                }
            }

            // Removes the current Message child before overwriting the field.
            protected set
            {
                lock (DataLock)
                {
                    if (m_message != null)
                    {
                        RemoveChild(m_message);
                    }

                    m_message = value;
                }
            }
        }

        /// <summary>
        /// Replaces the Message property child.
        /// </summary>
        public void ReplaceMessage(Property<LocalizedText> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // The Message replacement is assigned through the setter and then set up by Create
                // while DataLock is still held.
                Message = replacement;

                Message.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Message, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_Message,
                    null);
            }
        }

        /// <summary>
        /// The urgency of the event.
        /// </summary>    
        public Property<ushort> Severity
        {
            get 
            { 
                lock (DataLock)
                {
                    return m_severity;
                }
            }

            // Same detach-then-store order as every other property setter in this class.
            protected set
            {
                lock (DataLock)
                {
                    if (m_severity != null)
                    {
                        RemoveChild(m_severity);
                    }

                    m_severity = value;
                }
            }
        }

        /// <summary>
        /// Replaces the Severity property child.
        /// </summary>
        public void ReplaceSeverity(Property<ushort> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Severity is the last of the ten properties and is replaced exactly like EventId.
                Severity = replacement;

                Severity.Create(
                    NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Severity, GetNamespaceIndex(Namespaces.OpcUa)),
                    Opc.Ua.Variables.BaseEventType_Severity,
                    null);
            }
        }
        #endregion
        
        #region Overridden Methods
        /// <summary>
        /// Initializes the node and sets it to its default values.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            // The whole copy runs under DataLock, so Replace calls on this node wait until every
            // child has been copied.
            lock (DataLock)
            {
                // Base state is copied first, before any property child is swapped.
                base.Initialize(source);

                // When source is not a BaseEventType, child is null and every block below is
                // skipped. Only the base state then changes, and the existing property children
                // stay as they are.
                BaseEventType child = source as BaseEventType;

                // gets the EventId property.
                if (child != null && child.EventId != null)
                {
                    // Cloning with this as the parent makes the copy belong to this node rather
                    // than to the source. The setter first removes any EventId child this node
                    // already had.
                    EventId = (Property<byte[]>)child.EventId.Clone(this);
                    // Copies the source child's state into the clone. The cast above throws
                    // InvalidCastException if Clone returns anything other than a
                    // Property<byte[]>.
                    EventId.Initialize(child.EventId);
                }

                // gets the EventType property.
                if (child != null && child.EventType != null)
                {
                    // A source whose EventType is null leaves this node's EventType unchanged
                    // rather than clearing it.
                    EventType = (Property<NodeId>)child.EventType.Clone(this);
                    EventType.Initialize(child.EventType);
                }

                // gets the SourceNode property.
                if (child != null && child.SourceNode != null)
                {
                    // Same clone-then-initialize order as for EventId, with this node as the new
                    // parent.
                    SourceNode = (Property<NodeId>)child.SourceNode.Clone(this);
                    SourceNode.Initialize(child.SourceNode);
                }

                // gets the SourceName property.
                if (child != null && child.SourceName != null)
                {
                    // The setter removes the existing SourceName child before the clone is stored.
                    SourceName = (Property<string>)child.SourceName.Clone(this);
                    SourceName.Initialize(child.SourceName);
                }

                // gets the Time property.
                if (child != null && child.Time != null)
                {
                    // Time and ReceiveTime are copied independently, so a source with only one of
                    // them set changes only that one here.
                    Time = (Property<System.DateTime>)child.Time.Clone(this);
                    Time.Initialize(child.Time);
                }

                // gets the ReceiveTime property.
                if (child != null && child.ReceiveTime != null)
                {
                    ReceiveTime = (Property<System.DateTime>)child.ReceiveTime.Clone(this);
                    ReceiveTime.Initialize(child.ReceiveTime);
                }

                // gets the TimeZone property.
                if (child != null && child.TimeZone != null)
                {
                    // Each cast matches the property's declared value type, int for TimeZone.
                    TimeZone = (Property<int>)child.TimeZone.Clone(this);
                    TimeZone.Initialize(child.TimeZone);
                }

                // gets the DaylightSavingTime property.
                if (child != null && child.DaylightSavingTime != null)
                {
                    // Skipped when the source has no DaylightSavingTime child, keeping whatever
                    // this node already holds.
                    DaylightSavingTime = (Property<bool>)child.DaylightSavingTime.Clone(this);
                    DaylightSavingTime.Initialize(child.DaylightSavingTime);
                }

                // gets the Message property.
                if (child != null && child.Message != null)
                {
                    // The Message clone is initialized from the source child after being stored,
                    // under the same lock.
                    Message = (Property<LocalizedText>)child.Message.Clone(this);
                    Message.Initialize(child.Message);
                }

                // gets the Severity property.
                if (child != null && child.Severity != null)
                {
                    // Severity is the last child copied, and no exception from an earlier block
                    // leaves it partly updated, because each block assigns only after its Clone
                    // and cast succeed.
                    Severity = (Property<ushort>)child.Severity.Clone(this);
                    Severity.Initialize(child.Severity);
                }
            }
        }

        /// <summary>
        /// Initializes the children with their default values.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base class children are built before the ten event properties.
            base.InitializeChildren();

            // Assigns straight to the field instead of using the setter, so no RemoveChild call is
            // made and any child the field held before is simply overwritten. Each child gets this
            // node as parent, HasProperty as reference type, and a NodeId and browse name in the
            // OPC UA namespace.
            m_eventId = Property<byte[]>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_EventId, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.EventId, GetNamespaceIndex(Namespaces.OpcUa)),
                2042);

            // EventType is built the same way, using its own Variables identifier and browse name.
            m_eventType = Property<NodeId>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_EventType, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.EventType, GetNamespaceIndex(Namespaces.OpcUa)),
                2043);

            m_sourceNode = Property<NodeId>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_SourceNode, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.SourceNode, GetNamespaceIndex(Namespaces.OpcUa)),
                2044);

            m_sourceName = Property<string>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_SourceName, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.SourceName, GetNamespaceIndex(Namespaces.OpcUa)),
                2045);

            // Time and ReceiveTime share the DateTime value type but use separate identifiers and
            // browse names.
            m_time = Property<System.DateTime>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_Time, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.Time, GetNamespaceIndex(Namespaces.OpcUa)),
                2046);

            m_receiveTime = Property<System.DateTime>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_ReceiveTime, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, GetNamespaceIndex(Namespaces.OpcUa)),
                2047);

            m_timeZone = Property<int>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_TimeZone, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.TimeZone, GetNamespaceIndex(Namespaces.OpcUa)),
                2048);

            m_daylightSavingTime = Property<bool>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_DaylightSavingTime, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.DaylightSavingTime, GetNamespaceIndex(Namespaces.OpcUa)),
                2049);

            m_message = Property<LocalizedText>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_Message, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.Message, GetNamespaceIndex(Namespaces.OpcUa)),
                2050);

            // Severity is the last of the ten default children built here, matching the order of
            // the fields below.
            m_severity = Property<ushort>.Construct(
                Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.Variables.BaseEventType_Severity, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.Severity, GetNamespaceIndex(Namespaces.OpcUa)),
                2051);
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Backing fields for the ten property children. They are written by InitializeChildren and
        /// by the protected setters, which Initialize and the Replace methods use, and every read
        /// goes through a getter or setter that holds DataLock.
        /// </summary>
        private Property<byte[]> m_eventId;
        private Property<NodeId> m_eventType;
        private Property<NodeId> m_sourceNode;
        private Property<string> m_sourceName;
        private Property<System.DateTime> m_time;
        private Property<System.DateTime> m_receiveTime;
        private Property<int> m_timeZone;
        private Property<bool> m_daylightSavingTime;
        private Property<LocalizedText> m_message;
        private Property<ushort> m_severity;
        #endregion
    }
    #endregion
}
