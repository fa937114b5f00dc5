using System;
using System.IO;

using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A instance of the SeverityStateMachineType ObjectType.
    /// </summary>
    /// <exclude />
    public class SeverityStateMachine : BaseConditionStateMachine
    {
        #region Private Fields
        /// <summary>
        /// This is the shared type node for the server, found or created once per instance; its
        /// NodeId becomes this object's type definition.
        /// </summary>
        private SeverityStateMachineType m_typeDefinition;
        private Property<ushort> m_lastSeverity;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the SeverityStateMachine class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        protected SeverityStateMachine(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Looked up in the constructor so that both Construct overloads can pass the type
            // definition to Initialize.
            m_typeDefinition = SeverityStateMachineType.FindSource(server);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Constructs the instance.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="referenceTypeId">The reference type id.</param>
        /// <param name="nodeId">The node id.</param>
        /// <param name="browseName">The browse name.</param>
        /// <param name="numericId">The numeric id.</param>
        public static SeverityStateMachine Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            SeverityStateMachine nodeSource = new SeverityStateMachine(server, parent);
            // The NodeId given by the caller is used instead of a fixed id, so each instance has
            // its own identity while pointing to the shared type definition.
            nodeSource.Initialize(referenceTypeId, nodeId, browseName, numericId, nodeSource.m_typeDefinition.NodeId);
            return nodeSource;   
        }

        /// <summary>
        /// Constructs the instance.
        /// </summary>
        /// <param name="server">The server.</param>
        public static SeverityStateMachine Construct(IServerInternal server)
        {
            SeverityStateMachine nodeSource = new SeverityStateMachine(server, null);
            // A free-standing instance with no parent, reference, NodeId or browse name; only the
            // type definition is set.
            nodeSource.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, 0, nodeSource.m_typeDefinition.NodeId);
            return nodeSource;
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
                // The clone keeps the given parent, which lets a whole condition tree be copied
                // together with its parents.
                SeverityStateMachine clone = new SeverityStateMachine(Server, parent);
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

            // Replacing detaches the previous child so it does not stay linked to this node.
            protected set 
            {
                lock (DataLock)
                {
                    if (m_lastSeverity != null)
                    {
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
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastSeverity = replacement;
                // The HasProperty reference, the browse name and the numeric id 2809 match the
                // type's LastSeverity declaration.
                LastSeverity.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("LastSeverity", GetNamespaceIndex(Namespaces.OpcUa)), 2809u, null);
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
                SeverityStateMachine instance = source as SeverityStateMachine;

                // The base state is copied only from another instance; a type node as source seeds
                // only the children, so this node keeps its own identity.
                if (instance != null)
                {
                    base.Initialize(source);
                }

                SeverityStateMachineType typeNode = source as SeverityStateMachineType;

                // A type node as source wins over an instance; at most one of the two branches
                // runs, because the source cannot be both types.
                if (typeNode != null && typeNode.LastSeverity != null)
                {
                    LastSeverity = (Property<ushort>)typeNode.LastSeverity.Clone(this);
                    LastSeverity.Initialize(typeNode.LastSeverity);
                }
                    
                else if (instance != null && instance.LastSeverity != null)
                {
                    LastSeverity = (Property<ushort>)instance.LastSeverity.Clone(this);
                    LastSeverity.Initialize(instance.LastSeverity);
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
            base.InitializeChildren();

            // The NodeId is null here, unlike in the type, so each instance's LastSeverity is not
            // given the type's fixed id 2809.
            m_lastSeverity = Property<ushort>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("LastSeverity", GetNamespaceIndex(Namespaces.OpcUa)), 2809u);
        }

        /// <summary>
        /// Reports the effect of a transition to the condition.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="transition">The transition.</param>
        /// <param name="cause">The cause.</param>
        /// <param name="effectId">The effect id.</param>
        protected override void ReportEffect(OperationContext context, StateMachine.Transition transition, QualifiedName cause, NodeId effectId)
        {
            // A machine that is not attached to a condition falls back to the base reporting.
            if (Condition == null)
            {
                base.ReportEffect(context, transition, cause, effectId);
                return;
            }

            // The condition's lock is held while reading its Severity, so the value in the message
            // cannot change between the read and the report.
            lock (Condition.DataLock)
            {
                // Argument {0} is the previous severity and {1} the current one; for example,
                // LastSeverity 100 and Severity 500 give "changed to 500 from 100".
                LocalizedText message = Utils.Format("Condition severity has changed to {1} from {0}.", LastSeverity.Value, Condition.Severity.Value);
                Condition.ReportEffect(context, this, cause, effectId, message, true);
            }
        }
        #endregion
  }
}
