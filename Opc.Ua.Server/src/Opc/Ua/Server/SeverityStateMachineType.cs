/*
 * Models one severity state machine type node per server with three children: a ushort
 * LastSeverity property, a Change state and a SeverityChange transition, using numeric ids 2809 to
 * 2811. FindSource looks the node up in the server's type table under id 2808 and constructs it
 * when it is absent, and the constructor registers itself when no instance of this class holds the
 * id. Initialize copies the children from another instance, and the Replace methods swap one child
 * and link it back with Create, all under DataLock. SeverityStateMachine instances get this type
 * through FindSource and can copy LastSeverity from it in their own Initialize.
 */
using System;
using System.IO;

using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A class that implements the SeverityStateMachineType type.
    /// </summary>
    /// <exclude />
    public class SeverityStateMachineType : ObjectTypeSource
    {
        #region Private Fields
        /// <summary>
        /// Children created in InitializeChildren; the numeric ids 2809, 2810 and 2811 given there
        /// are reused by the matching Replace methods.
        /// </summary>
        private Property<ushort> m_lastSeverity;
        private StateMachineState m_change;
        private StateMachineTransition m_severityChange;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the SeverityStateMachineType class.
        /// </summary>
        /// <param name="server">The server.</param>
        public SeverityStateMachineType(IServerInternal server) : base(server)
        {
            // Id 2808 and the browse name are set first, since the registration below keys on
            // NodeId; the third id, 2791, is the same one CommentStateMachineType passes.
            Initialize(
                new NodeId(2808u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("SeverityStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2791u, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // The is test is false both for an empty slot and for a node of another class, so in
            // either case this instance takes the slot.
            if (!(server.TypeSources.FindTypeSource(NodeId) is SeverityStateMachineType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Finds the type for the specified server.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>The single instance for the server.</returns>
        public static SeverityStateMachineType FindSource(IServerInternal server)
        {
            // The lookup and a possible construction share one SyncRoot section, so concurrent
            // FindSource callers get the same instance instead of each building one.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace URI when the table lacks it, and the
                // resulting key, 2808 in that namespace, matches the id the constructor sets.
                NodeId nodeId = new NodeId(2808u, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));
                
                var typeSource = server.TypeSources.FindTypeSource(nodeId) as SeverityStateMachineType;

                if (typeSource != null)
                {
                    return typeSource;
                }

                // The new instance stores itself in the table during construction, so it is what
                // later calls find.
                return new SeverityStateMachineType(server);
            }
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Creates a copy of the node using the specified context.
        /// </summary>
        /// <param name="parent">The parent node (NULL for root nodes)/</param>
        /// <returns>The copy of the node.</returns>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone is a new type source for the same server; its constructor leaves the
                // instance registered under the same NodeId in the server's type table.
                SeverityStateMachineType clone = new SeverityStateMachineType(Server);
                // Copies LastSeverity, Change and SeverityChange from this node into the clone,
                // replacing whatever children the clone already holds.
                clone.Initialize(this);
                return clone;
            }
        }
        
        /// <summary>
        /// Gets or sets the LastSeverity component.
        /// </summary>
        public Property<ushort> LastSeverity
        {
            get 
            {
                lock (DataLock)
                {
                    return m_lastSeverity;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_lastSeverity != null)
                    {
                        // Detaches the previous child before storing the new one; the setter does
                        // not attach the new value itself.
                        RemoveChild(m_lastSeverity);
                    }

                    m_lastSeverity = value;
                }
            }
        }

        /// <summary>
        /// Changes the LastSeverity component.
        /// </summary>
        public void ReplaceLastSeverity(Property<ushort> replacement)
        {
            // The argument check comes first, so a null replacement changes nothing.
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastSeverity = replacement;
                // Links the new property to this node with HasProperty, browse name LastSeverity
                // and numeric id 2809, as InitializeChildren does; readers wait on DataLock, so
                // they see either the old child or the new one after Create.
                LastSeverity.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("LastSeverity", GetNamespaceIndex(Namespaces.OpcUa)), 2809u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the Change component.
        /// </summary>
        public StateMachineState Change
        {
            get 
            {
                lock (DataLock)
                {
                    return m_change;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_change != null)
                    {
                        RemoveChild(m_change);
                    }

                    m_change = value;
                }
            }
        }

        /// <summary>
        /// Changes the Change component.
        /// </summary>
        public void ReplaceChange(StateMachineState replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                Change = replacement;
                // Change and SeverityChange are components, linked with HasComponent and numeric
                // ids 2810 and 2811.
                Change.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Change", GetNamespaceIndex(Namespaces.OpcUa)), 2810u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the SeverityChange component.
        /// </summary>
        public StateMachineTransition SeverityChange
        {
            get 
            {
                lock (DataLock)
                {
                    return m_severityChange;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_severityChange != null)
                    {
                        RemoveChild(m_severityChange);
                    }

                    m_severityChange = value;
                }
            }
        }

        /// <summary>
        /// Changes the SeverityChange component.
        /// </summary>
        public void ReplaceSeverityChange(StateMachineTransition replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                SeverityChange = replacement;
                SeverityChange.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SeverityChange", GetNamespaceIndex(Namespaces.OpcUa)), 2811u, null);
            }        
        }
        #endregion
        
        #region Public Methods        
        /// <summary>
        /// Initializes the instance with a source.
        /// </summary>
        /// <param name="source">The source to use during initialization.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // Base state is copied even when source is another class; the children are copied
                // only from a SeverityStateMachineType.
                base.Initialize(source);
                
                SeverityStateMachineType instance = source as SeverityStateMachineType;
                
                // Each child is cloned with this node as parent and then initialized from the
                // source's child; assigning through the setter removes the child this node held
                // before.
                if (instance != null && instance.LastSeverity != null)
                {
                    LastSeverity = (Property<ushort>)instance.LastSeverity.Clone(this);
                    LastSeverity.Initialize(instance.LastSeverity);
                }

                if (instance != null && instance.Change != null)
                {
                    Change = (StateMachineState)instance.Change.Clone(this);
                    Change.Initialize(instance.Change);
                }

                if (instance != null && instance.SeverityChange != null)
                {
                    SeverityChange = (StateMachineTransition)instance.SeverityChange.Clone(this);
                    SeverityChange.Initialize(instance.SeverityChange);
                }
            }
        }
        #endregion

        #region Protected Members        
        /// <summary>
        /// Initializes the children.
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children come first; then each of the three children gets a NodeId equal to its
            // numeric id, 2809, 2810 or 2811, in the OPC UA namespace.
            base.InitializeChildren();

            m_lastSeverity = Property<ushort>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2809u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("LastSeverity", GetNamespaceIndex(Namespaces.OpcUa)), 2809u);
            m_change = StateMachineState.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2810u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("Change", GetNamespaceIndex(Namespaces.OpcUa)), 2810u);
            m_severityChange = StateMachineTransition.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2811u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SeverityChange", GetNamespaceIndex(Namespaces.OpcUa)), 2811u);
        }
        #endregion
  }
}
