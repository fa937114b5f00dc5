/*
 * Represents one ProgramDiagnosticType variable node in the server's address space. The node holds
 * ten child properties: the creating session and client, invocation and transition times, and the
 * last method call with its session, arguments, time and return status. The constructor resolves
 * the type definition, and the Construct factories pass its NodeId into Initialize.
 * InitializeChildren fills every child field with a default Property built with a fixed browse
 * name and numeric id, while Initialize(NodeSource) and Clone copy children from another node,
 * preferring a ProgramDiagnosticType source over a ProgramDiagnostic one. Child fields are read
 * and written under DataLock, and each Replace method swaps one child and re-creates it under this
 * node with the ids InitializeChildren uses.
 */
using System;
using System.Collections;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the ProgramDiagnosticType VariableType.
    /// </summary>
    public class ProgramDiagnostic : DataVariable<ProgramDiagnosticDataType>
    {
        #region Constructors
        /// <summary>
        /// Initializes the Variable.
        /// </summary>
        protected ProgramDiagnostic(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Resolved in the constructor so that both Construct overloads can read
            // m_typeDefinition.NodeId right after creating the instance; Clone does not read it.
            m_typeDefinition = ProgramDiagnosticType.FindSource(server);
        }
        #endregion
        
        #region Factory Methods
        /// <summary>
        /// Creates a new instance of the <see cref="ProgramDiagnostic"/> class.
        /// </summary>
        public static ProgramDiagnostic Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            // construct the node.
            ProgramDiagnostic e = new ProgramDiagnostic(server, parent);

            // initialize the node with the default values.
            e.Initialize(referenceTypeId, nodeId, browseName, numericId, e.m_typeDefinition.NodeId);
            
            // return the initializated instance.
            return e;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ProgramDiagnostic"/> class.
        /// </summary>
        public static ProgramDiagnostic Construct(IServerInternal server)
        {
            // Builds a node with no parent, which matches the null reference type, node id and
            // browse name and the numeric id of 0 passed to Initialize below.
            ProgramDiagnostic e = new ProgramDiagnostic(server, null);
            // Every identifying argument is left empty, so the node gets only its type definition;
            // callers that need a browse name or a place under a parent must use the other
            // Construct overload.
            e.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, (uint)0, e.m_typeDefinition.NodeId);
            return e;
        }
        
        /// <summary>
        /// Makes a copy of a node and all children.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // The copy is kept in a local so it can be returned after the lock is released.
            NodeSource copy;
            // Holding this node's DataLock while Initialize(this) reads the child properties keeps
            // a concurrent Replace call on this node from swapping a child partway through the
            // copy.
            lock (DataLock)
            {
                // do a shallow copy of this object.
                ProgramDiagnostic e = new ProgramDiagnostic(Server, parent);
                // The new node is created under the given parent, not under this node's parent;
                // because this is a ProgramDiagnostic, Initialize(this) copies the base state and
                // clones each non-null child with the copy as its new parent.
                e.Initialize(this);
                copy = e;
            }
            return copy;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A description for the CreateSessionId Property.
        /// </summary>
        public Property<NodeId> CreateSessionId
        {
            // Returns whatever child is stored, which is null until InitializeChildren or
            // Initialize(NodeSource) has set it.
            get
            {
                lock (DataLock)
                {
                    return m_createSessionId;
                }
            }

            // Only detaches the previous child and stores the new reference; it does not create or
            // attach the replacement, which is why ReplaceCreateSessionId calls Create right after
            // assigning.
            protected set
            {
                lock (DataLock)
                {
                    // The null check means RemoveChild is skipped when no child was stored yet.
                    if (m_createSessionId != null)
                    {
                        RemoveChild(m_createSessionId);
                    }
                    
                    m_createSessionId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceCreateSessionId(Property<NodeId> replacement)
        {
            // Checked before CheckNodeManagerState, so a null argument fails with
            // ArgumentNullException whatever the node manager's state.
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                // Goes through the protected setter, so the old CreateSessionId child is removed
                // before the new one is stored.
                CreateSessionId = replacement;
                // Create receives this node's NodeId as the parent, a null node id, and the same
                // reference type, browse name and numeric id 2381 that InitializeChildren uses, so
                // the replacement takes the default child's place.
                CreateSessionId.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.CreateSessionId, GetNamespaceIndex(Namespaces.OpcUa)), 2381u, null);
            }
        }        
        
        /// <summary>
        /// A description for the CreateClientName Property.
        /// </summary>
        public Property<string> CreateClientName
        {
            // The lock makes a read wait until any Replace call running on another thread has both
            // stored and created its child.
            get
            {
                lock (DataLock)
                {
                    return m_createClientName;
                }
            }

            // Same pattern as the other setters: the old child is detached from this node, and
            // attaching the new one is left to ReplaceCreateClientName.
            protected set
            {
                lock (DataLock)
                {
                    if (m_createClientName != null)
                    {
                        RemoveChild(m_createClientName);
                    }
                    
                    m_createClientName = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceCreateClientName(Property<string> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            // Runs before the lock is taken, so a failing state check leaves the current
            // CreateClientName untouched.
            CheckNodeManagerState();

            lock (DataLock)
            {
                CreateClientName = replacement;
                // Uses numeric id 2382, the value InitializeChildren gives the default
                // CreateClientName; the two must stay in step.
                CreateClientName.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.CreateClientName, GetNamespaceIndex(Namespaces.OpcUa)), 2382u, null);
            }
        }        
        
        /// <summary>
        /// A description for the InvocationCreationTime Property.
        /// </summary>
        public Property<System.DateTime> InvocationCreationTime
        {
            // May return null before the children are initialized.
            get
            {
                lock (DataLock)
                {
                    return m_invocationCreationTime;
                }
            }

            // Assigning the same instance that is already stored would first remove it as a child
            // and then store it again without re-adding it.
            protected set
            {
                lock (DataLock)
                {
                    if (m_invocationCreationTime != null)
                    {
                        RemoveChild(m_invocationCreationTime);
                    }
                    
                    m_invocationCreationTime = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceInvocationCreationTime(Property<System.DateTime> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            // Checked before any change, so a rejected call removes nothing.
            CheckNodeManagerState();

            lock (DataLock)
            {
                InvocationCreationTime = replacement;
                // Re-creates the replacement under this node with numeric id 2383, the same id
                // InitializeChildren assigns.
                InvocationCreationTime.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.InvocationCreationTime, GetNamespaceIndex(Namespaces.OpcUa)), 2383u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastTransitionTime Property.
        /// </summary>
        public Property<System.DateTime> LastTransitionTime
        {
            // Reads under DataLock like every other child getter.
            get
            {
                lock (DataLock)
                {
                    return m_lastTransitionTime;
                }
            }

            // RemoveChild runs inside the lock so no reader sees the old child detached while it
            // is still stored.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastTransitionTime != null)
                    {
                        RemoveChild(m_lastTransitionTime);
                    }
                    
                    m_lastTransitionTime = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastTransitionTime(Property<System.DateTime> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastTransitionTime = replacement;
                // The replacement gets numeric id 2384 and the LastTransitionTime browse name in
                // the OPC UA namespace index looked up on this node.
                LastTransitionTime.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastTransitionTime, GetNamespaceIndex(Namespaces.OpcUa)), 2384u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodCall Property.
        /// </summary>
        public Property<string> LastMethodCall
        {
            // Returns the stored Property object itself, so callers work on the same child node
            // the variable holds.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodCall;
                }
            }

            // Setter is protected, so outside code swaps this child only through
            // ReplaceLastMethodCall, which also runs the state check and Create.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodCall != null)
                    {
                        RemoveChild(m_lastMethodCall);
                    }
                    
                    m_lastMethodCall = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodCall(Property<string> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodCall = replacement;
                // Numeric id 2385 matches the default built in InitializeChildren.
                LastMethodCall.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodCall, GetNamespaceIndex(Namespaces.OpcUa)), 2385u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodSessionId Property.
        /// </summary>
        public Property<NodeId> LastMethodSessionId
        {
            // Null until the children are set up.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodSessionId;
                }
            }

            // Detaches any existing child before storing the new value.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodSessionId != null)
                    {
                        RemoveChild(m_lastMethodSessionId);
                    }
                    
                    m_lastMethodSessionId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodSessionId(Property<NodeId> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodSessionId = replacement;
                // Re-creates the replacement with numeric id 2386, the same as the default child.
                LastMethodSessionId.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodSessionId, GetNamespaceIndex(Namespaces.OpcUa)), 2386u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodInputArguments Property.
        /// </summary>
        public Property<System.Collections.Generic.IList<Argument>> LastMethodInputArguments
        {
            // The value type is a list of Argument, but the lock here guards only which Property
            // is stored, not the list's contents.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodInputArguments;
                }
            }

            // Detaches the previous input-arguments child before the new one is stored.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodInputArguments != null)
                    {
                        RemoveChild(m_lastMethodInputArguments);
                    }
                    
                    m_lastMethodInputArguments = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodInputArguments(Property<System.Collections.Generic.IList<Argument>> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodInputArguments = replacement;
                // Numeric id 2387 keeps the replacement in the same slot as the default
                // input-arguments child.
                LastMethodInputArguments.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodInputArguments, GetNamespaceIndex(Namespaces.OpcUa)), 2387u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodOutputArguments Property.
        /// </summary>
        public Property<System.Collections.Generic.IList<Argument>> LastMethodOutputArguments
        {
            // Same locked read as the input-arguments getter.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodOutputArguments;
                }
            }

            // Removes the old output-arguments child, if any, before storing the new one.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodOutputArguments != null)
                    {
                        RemoveChild(m_lastMethodOutputArguments);
                    }
                    
                    m_lastMethodOutputArguments = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodOutputArguments(Property<System.Collections.Generic.IList<Argument>> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodOutputArguments = replacement;
                // Uses numeric id 2388, one above the input-arguments child.
                LastMethodOutputArguments.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodOutputArguments, GetNamespaceIndex(Namespaces.OpcUa)), 2388u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodCallTime Property.
        /// </summary>
        public Property<System.DateTime> LastMethodCallTime
        {
            // Returns null if the children were never initialized.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodCallTime;
                }
            }

            // Detaches the previous call-time child before replacing the reference.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodCallTime != null)
                    {
                        RemoveChild(m_lastMethodCallTime);
                    }
                    
                    m_lastMethodCallTime = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodCallTime(Property<System.DateTime> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodCallTime = replacement;
                // Numeric id 2389 matches the default call-time child.
                LastMethodCallTime.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodCallTime, GetNamespaceIndex(Namespaces.OpcUa)), 2389u, null);
            }
        }        
        
        /// <summary>
        /// A description for the LastMethodReturnStatus Property.
        /// </summary>
        public Property<StatusResult> LastMethodReturnStatus
        {
            // The return status child is read under the same lock as the rest.
            get
            {
                lock (DataLock)
                {
                    return m_lastMethodReturnStatus;
                }
            }

            // Detaches the old return-status child first.
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastMethodReturnStatus != null)
                    {
                        RemoveChild(m_lastMethodReturnStatus);
                    }
                    
                    m_lastMethodReturnStatus = value;
                }
            }
        }

        /// <summary>
        /// Replaces the specified child.
        /// </summary>
        public void ReplaceLastMethodReturnStatus(Property<StatusResult> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");            
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastMethodReturnStatus = replacement;
                // Numeric id 2390 is the last of the ten consecutive ids 2381 to 2390 used for the
                // children.
                LastMethodReturnStatus.Create(NodeId, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodReturnStatus, GetNamespaceIndex(Namespaces.OpcUa)), 2390u, null);
            }
        }        
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes the instance from an existing instance of the same type.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            // The whole copy runs under DataLock so readers never see a mix of old and newly
            // cloned children.
            lock (DataLock)
            {
                ProgramDiagnostic component = source as ProgramDiagnostic;
                
                // Base state is copied only from another ProgramDiagnostic; a
                // ProgramDiagnosticType source contributes children only.
                if (component != null)
                {
                    base.Initialize(source);
                }

                // Each child below comes from the type when it has one, otherwise from the
                // component; if the source is neither, no child is touched and whatever was stored
                // before stays.
                ProgramDiagnosticType type = source as ProgramDiagnosticType;

                // Example: for a ProgramDiagnosticType source with a non-null CreateSessionId,
                // that child is cloned and the component branch is skipped.
                if (type != null && type.CreateSessionId != null)
                {
                    // Clone(this) makes the copy a child of this node, and assigning through the
                    // setter first removes any CreateSessionId already stored.
                    CreateSessionId = (Property<NodeId>)type.CreateSessionId.Clone(this);
                    // The clone is then initialized from the original child so its state matches
                    // the source.
                    CreateSessionId.Initialize(type.CreateSessionId);
                }
                else if (component != null && component.CreateSessionId != null)
                {
                    // Reached when there is no type, or the type's CreateSessionId is null, and
                    // the source ProgramDiagnostic has one.
                    CreateSessionId = (Property<NodeId>)component.CreateSessionId.Clone(this);
                    CreateSessionId.Initialize(component.CreateSessionId);
                }

                // A null child on both sources leaves this node's current CreateClientName in
                // place rather than clearing it.
                if (type != null && type.CreateClientName != null)
                {
                    // The cast restores the generic type because Clone returns NodeSource; it
                    // throws InvalidCastException if the clone is not a Property<string>.
                    CreateClientName = (Property<string>)type.CreateClientName.Clone(this);
                    CreateClientName.Initialize(type.CreateClientName);
                }
                else if (component != null && component.CreateClientName != null)
                {
                    CreateClientName = (Property<string>)component.CreateClientName.Clone(this);
                    CreateClientName.Initialize(component.CreateClientName);
                }

                // Same type-first precedence for the invocation creation time.
                if (type != null && type.InvocationCreationTime != null)
                {
                    InvocationCreationTime = (Property<System.DateTime>)type.InvocationCreationTime.Clone(this);
                    InvocationCreationTime.Initialize(type.InvocationCreationTime);
                }
                else if (component != null && component.InvocationCreationTime != null)
                {
                    InvocationCreationTime = (Property<System.DateTime>)component.InvocationCreationTime.Clone(this);
                    InvocationCreationTime.Initialize(component.InvocationCreationTime);
                }

                // Same precedence for LastTransitionTime, copied from the type when it has one.
                if (type != null && type.LastTransitionTime != null)
                {
                    LastTransitionTime = (Property<System.DateTime>)type.LastTransitionTime.Clone(this);
                    LastTransitionTime.Initialize(type.LastTransitionTime);
                }
                else if (component != null && component.LastTransitionTime != null)
                {
                    LastTransitionTime = (Property<System.DateTime>)component.LastTransitionTime.Clone(this);
                    LastTransitionTime.Initialize(component.LastTransitionTime);
                }

                // LastMethodCall follows the same rule: clone from the type, else from the
                // component, else leave as is.
                if (type != null && type.LastMethodCall != null)
                {
                    LastMethodCall = (Property<string>)type.LastMethodCall.Clone(this);
                    LastMethodCall.Initialize(type.LastMethodCall);
                }
                else if (component != null && component.LastMethodCall != null)
                {
                    LastMethodCall = (Property<string>)component.LastMethodCall.Clone(this);
                    LastMethodCall.Initialize(component.LastMethodCall);
                }

                // Session id of the last method call, copied with the same precedence.
                if (type != null && type.LastMethodSessionId != null)
                {
                    LastMethodSessionId = (Property<NodeId>)type.LastMethodSessionId.Clone(this);
                    LastMethodSessionId.Initialize(type.LastMethodSessionId);
                }
                else if (component != null && component.LastMethodSessionId != null)
                {
                    LastMethodSessionId = (Property<NodeId>)component.LastMethodSessionId.Clone(this);
                    LastMethodSessionId.Initialize(component.LastMethodSessionId);
                }

                // The argument list child is cloned as a node; whether the list inside it is
                // shared depends on the Property's Clone and Initialize.
                if (type != null && type.LastMethodInputArguments != null)
                {
                    LastMethodInputArguments = (Property<System.Collections.Generic.IList<Argument>>)type.LastMethodInputArguments.Clone(this);
                    LastMethodInputArguments.Initialize(type.LastMethodInputArguments);
                }
                else if (component != null && component.LastMethodInputArguments != null)
                {
                    LastMethodInputArguments = (Property<System.Collections.Generic.IList<Argument>>)component.LastMethodInputArguments.Clone(this);
                    LastMethodInputArguments.Initialize(component.LastMethodInputArguments);
                }

                // Output arguments use the same two-step clone then Initialize.
                if (type != null && type.LastMethodOutputArguments != null)
                {
                    LastMethodOutputArguments = (Property<System.Collections.Generic.IList<Argument>>)type.LastMethodOutputArguments.Clone(this);
                    LastMethodOutputArguments.Initialize(type.LastMethodOutputArguments);
                }
                else if (component != null && component.LastMethodOutputArguments != null)
                {
                    LastMethodOutputArguments = (Property<System.Collections.Generic.IList<Argument>>)component.LastMethodOutputArguments.Clone(this);
                    LastMethodOutputArguments.Initialize(component.LastMethodOutputArguments);
                }

                // Same precedence for the last method call time.
                if (type != null && type.LastMethodCallTime != null)
                {
                    LastMethodCallTime = (Property<System.DateTime>)type.LastMethodCallTime.Clone(this);
                    LastMethodCallTime.Initialize(type.LastMethodCallTime);
                }
                else if (component != null && component.LastMethodCallTime != null)
                {
                    LastMethodCallTime = (Property<System.DateTime>)component.LastMethodCallTime.Clone(this);
                    LastMethodCallTime.Initialize(component.LastMethodCallTime);
                }

                // Last child copied; after it, every child the source provided has been cloned
                // under this node.
                if (type != null && type.LastMethodReturnStatus != null)
                {
                    LastMethodReturnStatus = (Property<StatusResult>)type.LastMethodReturnStatus.Clone(this);
                    LastMethodReturnStatus.Initialize(type.LastMethodReturnStatus);
                }
                else if (component != null && component.LastMethodReturnStatus != null)
                {
                    LastMethodReturnStatus = (Property<StatusResult>)component.LastMethodReturnStatus.Clone(this);
                    LastMethodReturnStatus.Initialize(component.LastMethodReturnStatus);
                }

            }
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Creates the child properties of the variable.
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children are created first, then the ten properties are attached under this
            // node.
            base.InitializeChildren();
            
            // Assigned straight to the fields, so the setters' RemoveChild step does not run here;
            // the numeric ids 2381 to 2390 follow field order and must match the Replace methods.
            m_createSessionId = Property<NodeId>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.CreateSessionId, GetNamespaceIndex(Namespaces.OpcUa)), 2381u);
            m_createClientName = Property<string>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.CreateClientName, GetNamespaceIndex(Namespaces.OpcUa)), 2382u);
            m_invocationCreationTime = Property<System.DateTime>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.InvocationCreationTime, GetNamespaceIndex(Namespaces.OpcUa)), 2383u);
            m_lastTransitionTime = Property<System.DateTime>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastTransitionTime, GetNamespaceIndex(Namespaces.OpcUa)), 2384u);
            m_lastMethodCall = Property<string>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodCall, GetNamespaceIndex(Namespaces.OpcUa)), 2385u);
            m_lastMethodSessionId = Property<NodeId>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodSessionId, GetNamespaceIndex(Namespaces.OpcUa)), 2386u);
            m_lastMethodInputArguments = Property<System.Collections.Generic.IList<Argument>>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodInputArguments, GetNamespaceIndex(Namespaces.OpcUa)), 2387u);
            m_lastMethodOutputArguments = Property<System.Collections.Generic.IList<Argument>>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodOutputArguments, GetNamespaceIndex(Namespaces.OpcUa)), 2388u);
            m_lastMethodCallTime = Property<System.DateTime>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodCallTime, GetNamespaceIndex(Namespaces.OpcUa)), 2389u);
            m_lastMethodReturnStatus = Property<StatusResult>.Construct(Server, this, new NodeId(46u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.LastMethodReturnStatus, GetNamespaceIndex(Namespaces.OpcUa)), 2390u);
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Set once in the constructor and read only by the two Construct overloads.
        /// </summary>
        private ProgramDiagnosticType m_typeDefinition = null;
        /// <summary>
        /// This and the nine child fields below are null until InitializeChildren or
        /// Initialize(NodeSource) fills them, and are accessed through the locked properties.
        /// </summary>
        private Property<NodeId> m_createSessionId = null;
        private Property<string> m_createClientName = null;
        private Property<System.DateTime> m_invocationCreationTime = null;
        private Property<System.DateTime> m_lastTransitionTime = null;
        private Property<string> m_lastMethodCall = null;
        private Property<NodeId> m_lastMethodSessionId = null;
        private Property<System.Collections.Generic.IList<Argument>> m_lastMethodInputArguments = null;
        private Property<System.Collections.Generic.IList<Argument>> m_lastMethodOutputArguments = null;
        private Property<System.DateTime> m_lastMethodCallTime = null;
        private Property<StatusResult> m_lastMethodReturnStatus = null;
        #endregion
    }
}
