using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Programs
{
	#region ManagedProgramState Class
#if (!OPCUA_EXCLUDE_ManagedProgramState)
    /// <summary>
    /// Stores an instance of the &lt;locid="i1045"&gt;ManagedProgramType&lt;/locid&gt; ObjectType.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class ManagedProgramState : ProgramStateMachineState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public ManagedProgramState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The &lt;locid="i1291"&gt;method&lt;/locid&gt; that starts the program.
        /// </summary>
        public MethodState Start
        {
            get
            {
                return m_startMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_startMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startMethod = value;
            }
        }

        /// <summary>
        /// The &lt;locid="i1293"&gt;method&lt;/locid&gt; that suspends the program.
        /// </summary>
        public MethodState Suspend
        {
            get
            {
                return m_suspendMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_suspendMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_suspendMethod = value;
            }
        }

        /// <summary>
        /// The &lt;locid="i1295"&gt;method&lt;/locid&gt; that resumes the program.
        /// </summary>
        public MethodState Resume
        {
            get
            {
                return m_resumeMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_resumeMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_resumeMethod = value;
            }
        }

        /// <summary>
        /// The &lt;locid="i1297"&gt;method&lt;/locid&gt; that halts the program.
        /// </summary>
        public MethodState Halt
        {
            get
            {
                return m_haltMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_haltMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_haltMethod = value;
            }
        }

        /// <summary>
        /// The &lt;locid="i1299"&gt;method&lt;/locid&gt; that resets the program.
        /// </summary>
        public MethodState Reset
        {
            get
            {
                return m_resetMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_resetMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_resetMethod = value;
            }
        }
        #endregion

        #region Optional child configuration (Add)
        /// <summary>
        /// Adds a child to the instance.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddStart(ISystemContext context, NodeId nodeId = default)
        {
            if (this.Start == null)
            {
                MethodState _ = OpcUaProgramsExtensions.CreateManagedProgramType_Start(context, this, true);
                this.Start = _;
                NodeState instance = _;
                NodeId oldNodeId = instance.NodeId;
                if(!nodeId.IsNull)
                {
                    instance.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, oldNodeId, this);
                }
                else if(context.NodeIdFactory != null)
                {                    
                    if (instance.NodeId.Equals(Opc.Ua.NodeId.Create(2001u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                    {
                        NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, _);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, newId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.Start.NodeId = nodeId; 
            }
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddStart(ISystemContext context, Action<MethodState> configure, NodeId nodeId = default)
        {
            AddStart(context, nodeId);
            configure(Start);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it if the condition is true.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddStart(ISystemContext context, bool condition, Action<MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddStart(context, nodeId);
            configure(Start);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns> 
        public ManagedProgramState AddStart(ISystemContext context, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            AddStart(context, nodeId);
            this.Start = configure(Start);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddStart(ISystemContext context, bool condition, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddStart(context, nodeId);
            this.Start = configure(Start);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddSuspend(ISystemContext context, NodeId nodeId = default)
        {
            if (this.Suspend == null)
            {
                MethodState _ = OpcUaProgramsExtensions.CreateManagedProgramType_Suspend(context, this, true);
                this.Suspend = _;
                NodeState instance = _;
                NodeId oldNodeId = instance.NodeId;
                if(!nodeId.IsNull)
                {
                    instance.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, oldNodeId, this);
                }
                else if(context.NodeIdFactory != null)
                {                    
                    if (instance.NodeId.Equals(Opc.Ua.NodeId.Create(2002u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                    {
                        NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, _);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, newId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.Suspend.NodeId = nodeId; 
            }
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddSuspend(ISystemContext context, Action<MethodState> configure, NodeId nodeId = default)
        {
            AddSuspend(context, nodeId);
            configure(Suspend);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it if the condition is true.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddSuspend(ISystemContext context, bool condition, Action<MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddSuspend(context, nodeId);
            configure(Suspend);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns> 
        public ManagedProgramState AddSuspend(ISystemContext context, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            AddSuspend(context, nodeId);
            this.Suspend = configure(Suspend);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddSuspend(ISystemContext context, bool condition, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddSuspend(context, nodeId);
            this.Suspend = configure(Suspend);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddResume(ISystemContext context, NodeId nodeId = default)
        {
            if (this.Resume == null)
            {
                MethodState _ = OpcUaProgramsExtensions.CreateManagedProgramType_Resume(context, this, true);
                this.Resume = _;
                NodeState instance = _;
                NodeId oldNodeId = instance.NodeId;
                if(!nodeId.IsNull)
                {
                    instance.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, oldNodeId, this);
                }
                else if(context.NodeIdFactory != null)
                {                    
                    if (instance.NodeId.Equals(Opc.Ua.NodeId.Create(2003u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                    {
                        NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, _);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, newId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.Resume.NodeId = nodeId; 
            }
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddResume(ISystemContext context, Action<MethodState> configure, NodeId nodeId = default)
        {
            AddResume(context, nodeId);
            configure(Resume);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it if the condition is true.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddResume(ISystemContext context, bool condition, Action<MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddResume(context, nodeId);
            configure(Resume);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns> 
        public ManagedProgramState AddResume(ISystemContext context, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            AddResume(context, nodeId);
            this.Resume = configure(Resume);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddResume(ISystemContext context, bool condition, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddResume(context, nodeId);
            this.Resume = configure(Resume);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddHalt(ISystemContext context, NodeId nodeId = default)
        {
            if (this.Halt == null)
            {
                MethodState _ = OpcUaProgramsExtensions.CreateManagedProgramType_Halt(context, this, true);
                this.Halt = _;
                NodeState instance = _;
                NodeId oldNodeId = instance.NodeId;
                if(!nodeId.IsNull)
                {
                    instance.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, oldNodeId, this);
                }
                else if(context.NodeIdFactory != null)
                {                    
                    if (instance.NodeId.Equals(Opc.Ua.NodeId.Create(2004u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                    {
                        NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, _);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, newId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.Halt.NodeId = nodeId; 
            }
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddHalt(ISystemContext context, Action<MethodState> configure, NodeId nodeId = default)
        {
            AddHalt(context, nodeId);
            configure(Halt);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it if the condition is true.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddHalt(ISystemContext context, bool condition, Action<MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddHalt(context, nodeId);
            configure(Halt);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns> 
        public ManagedProgramState AddHalt(ISystemContext context, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            AddHalt(context, nodeId);
            this.Halt = configure(Halt);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddHalt(ISystemContext context, bool condition, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddHalt(context, nodeId);
            this.Halt = configure(Halt);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddReset(ISystemContext context, NodeId nodeId = default)
        {
            if (this.Reset == null)
            {
                MethodState _ = OpcUaProgramsExtensions.CreateManagedProgramType_Reset(context, this, true);
                this.Reset = _;
                NodeState instance = _;
                NodeId oldNodeId = instance.NodeId;
                if(!nodeId.IsNull)
                {
                    instance.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, oldNodeId, this);
                }
                else if(context.NodeIdFactory != null)
                {                    
                    if (instance.NodeId.Equals(Opc.Ua.NodeId.Create(2005u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                    {
                        NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, _);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, _, newId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.Reset.NodeId = nodeId; 
            }
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddReset(ISystemContext context, Action<MethodState> configure, NodeId nodeId = default)
        {
            AddReset(context, nodeId);
            configure(Reset);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it if the condition is true.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddReset(ISystemContext context, bool condition, Action<MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddReset(context, nodeId);
            configure(Reset);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns> 
        public ManagedProgramState AddReset(ISystemContext context, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            AddReset(context, nodeId);
            this.Reset = configure(Reset);
            return this;
        }

        /// <summary>
        /// Adds a child to the instance and configures it.
        /// </summary>
        /// <param name="context">Contains information about the active session and operation.</param>
        /// <param name="condition">The condition is boolean parameter that determines if the child is added.</param>
        /// <param name="configure">An a delegate that takes MethodState object as input and returns MethodState object as output.</param>
        /// <param name="nodeId">Overrides the default nodeId for the node.</param>
        /// <returns>The current instance.</returns>
        public ManagedProgramState AddReset(ISystemContext context, bool condition, Func<MethodState,MethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddReset(context, nodeId);
            this.Reset = configure(Reset);
            return this;
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Does a deep compare of the objects.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            ManagedProgramState target = node as ManagedProgramState;
            if (target == null)
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.Start, Start)) { return false; }

            if (!NodeStateComparer.Default.Equals(target.Suspend, Suspend)) { return false; }

            if (!NodeStateComparer.Default.Equals(target.Resume, Resume)) { return false; }

            if (!NodeStateComparer.Default.Equals(target.Halt, Halt)) { return false; }

            if (!NodeStateComparer.Default.Equals(target.Reset, Reset)) { return false; }

            return base.DeepEquals(target);
        }

        /// <summary>
        /// Calculates the hash for the object.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();

            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Start);

            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Suspend);

            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Resume);

            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Halt);

            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Reset);

            return hash;
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="children">The children.</param>
        public override void GetChildren(
            ISystemContext context,
            IList<BaseInstanceState> children)
        {
            if (m_startMethod != null)
            {
                children.Add(m_startMethod);
            }

            if (m_suspendMethod != null)
            {
                children.Add(m_suspendMethod);
            }

            if (m_resumeMethod != null)
            {
                children.Add(m_resumeMethod);
            }

            if (m_haltMethod != null)
            {
                children.Add(m_haltMethod);
            }

            if (m_resetMethod != null)
            {
                children.Add(m_resetMethod);
            }

            base.GetChildren(context, children);
        }

        /// <summary>
        /// Replaces the method node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">Whether to assign instance node ids.</param>
        /// <returns>The method node.</returns>
        public MethodState CreateOrReplaceStart(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            MethodState method = replacement as MethodState;

            if (method == null)
            {
                if (this.Start == null)
                {
                    method = new MethodState(this);
                    method.SymbolicName = "Start";
                    method.DisplayName = new LocalizedText("Start");

                    if (context.NamespaceUris != null)
                    {
                        method.BrowseName = new QualifiedName("Start", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                    }
                    if (replacement != null)
                    {
                        method.Create(context, replacement);
                    }

                    this.Start = method;
                }
                else if (replacement != null)
                {
                    this.Start.Create(context, replacement);
                }
            }
            else
            {
                this.Start = method;
            }
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                MethodState instance = this.Start as MethodState;
                if (instance.NodeId.IsNull || instance.NodeId.Equals(Opc.Ua.NodeId.Create(2001u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, id, this);
                }
            }
            return this.Start;
        }

        /// <summary>
        /// Replaces the method node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">Whether to assign instance node ids.</param>
        /// <returns>The method node.</returns>
        public MethodState CreateOrReplaceSuspend(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            MethodState method = replacement as MethodState;

            if (method == null)
            {
                if (this.Suspend == null)
                {
                    method = new MethodState(this);
                    method.SymbolicName = "Suspend";
                    method.DisplayName = new LocalizedText("Suspend");

                    if (context.NamespaceUris != null)
                    {
                        method.BrowseName = new QualifiedName("Suspend", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                    }
                    if (replacement != null)
                    {
                        method.Create(context, replacement);
                    }

                    this.Suspend = method;
                }
                else if (replacement != null)
                {
                    this.Suspend.Create(context, replacement);
                }
            }
            else
            {
                this.Suspend = method;
            }
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                MethodState instance = this.Suspend as MethodState;
                if (instance.NodeId.IsNull || instance.NodeId.Equals(Opc.Ua.NodeId.Create(2002u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, id, this);
                }
            }
            return this.Suspend;
        }

        /// <summary>
        /// Replaces the method node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">Whether to assign instance node ids.</param>
        /// <returns>The method node.</returns>
        public MethodState CreateOrReplaceResume(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            MethodState method = replacement as MethodState;

            if (method == null)
            {
                if (this.Resume == null)
                {
                    method = new MethodState(this);
                    method.SymbolicName = "Resume";
                    method.DisplayName = new LocalizedText("Resume");

                    if (context.NamespaceUris != null)
                    {
                        method.BrowseName = new QualifiedName("Resume", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                    }
                    if (replacement != null)
                    {
                        method.Create(context, replacement);
                    }

                    this.Resume = method;
                }
                else if (replacement != null)
                {
                    this.Resume.Create(context, replacement);
                }
            }
            else
            {
                this.Resume = method;
            }
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                MethodState instance = this.Resume as MethodState;
                if (instance.NodeId.IsNull || instance.NodeId.Equals(Opc.Ua.NodeId.Create(2003u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, id, this);
                }
            }
            return this.Resume;
        }

        /// <summary>
        /// Replaces the method node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">Whether to assign instance node ids.</param>
        /// <returns>The method node.</returns>
        public MethodState CreateOrReplaceHalt(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            MethodState method = replacement as MethodState;

            if (method == null)
            {
                if (this.Halt == null)
                {
                    method = new MethodState(this);
                    method.SymbolicName = "Halt";
                    method.DisplayName = new LocalizedText("Halt");

                    if (context.NamespaceUris != null)
                    {
                        method.BrowseName = new QualifiedName("Halt", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                    }
                    if (replacement != null)
                    {
                        method.Create(context, replacement);
                    }

                    this.Halt = method;
                }
                else if (replacement != null)
                {
                    this.Halt.Create(context, replacement);
                }
            }
            else
            {
                this.Halt = method;
            }
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                MethodState instance = this.Halt as MethodState;
                if (instance.NodeId.IsNull || instance.NodeId.Equals(Opc.Ua.NodeId.Create(2004u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, id, this);
                }
            }
            return this.Halt;
        }

        /// <summary>
        /// Replaces the method node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">Whether to assign instance node ids.</param>
        /// <returns>The method node.</returns>
        public MethodState CreateOrReplaceReset(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            MethodState method = replacement as MethodState;

            if (method == null)
            {
                if (this.Reset == null)
                {
                    method = new MethodState(this);
                    method.SymbolicName = "Reset";
                    method.DisplayName = new LocalizedText("Reset");

                    if (context.NamespaceUris != null)
                    {
                        method.BrowseName = new QualifiedName("Reset", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                    }
                    if (replacement != null)
                    {
                        method.Create(context, replacement);
                    }

                    this.Reset = method;
                }
                else if (replacement != null)
                {
                    this.Reset.Create(context, replacement);
                }
            }
            else
            {
                this.Reset = method;
            }
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                MethodState instance = this.Reset as MethodState;
                if (instance.NodeId.IsNull || instance.NodeId.Equals(Opc.Ua.NodeId.Create(2005u, "http://opcfoundation.org/UA/", context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, id, this);
                }
            }
            return this.Reset;
        }

        /// <summary>
        /// Finds the child with the specified browse name name.
        /// </summary>
        protected override BaseInstanceState FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            BaseInstanceState instance = null;

            switch (browseName.Name)
            {
                case "Start":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceStart(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Start;
                    }

                    break;
                }

                case "Suspend":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceSuspend(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Suspend;
                    }

                    break;
                }

                case "Resume":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceResume(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Resume;
                    }

                    break;
                }

                case "Halt":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceHalt(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Halt;
                    }

                    break;
                }

                case "Reset":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceReset(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Reset;
                    }

                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <summary>
        /// Removes a child from the node.
        /// </summary>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (Object.ReferenceEquals(m_startMethod, child))
            {
                m_startMethod = null;
                return;
            }

            if (Object.ReferenceEquals(m_suspendMethod, child))
            {
                m_suspendMethod = null;
                return;
            }

            if (Object.ReferenceEquals(m_resumeMethod, child))
            {
                m_resumeMethod = null;
                return;
            }

            if (Object.ReferenceEquals(m_haltMethod, child))
            {
                m_haltMethod = null;
                return;
            }

            if (Object.ReferenceEquals(m_resetMethod, child))
            {
                m_resetMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        /// <summary>
        /// Copies properties from another object.
        /// </summary>
        /// <param name="target">the target.</param>
        protected override void CopyTo(NodeState target)
        {
            ManagedProgramState copy = target as ManagedProgramState;

            if (copy == null)
            {
                return;
            }

            copy.Start = NodeState.CloneChild(Start, copy);
            copy.Suspend = NodeState.CloneChild(Suspend, copy);
            copy.Resume = NodeState.CloneChild(Resume, copy);
            copy.Halt = NodeState.CloneChild(Halt, copy);
            copy.Reset = NodeState.CloneChild(Reset, copy);
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new ManagedProgramState(null);
        }

        /// <summary>
        /// Gets the default type definition id.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1001u, "http://opcfoundation.org/UA/SDK/Programs/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with default values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateInstanceOfManagedProgramType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context the node belongs to.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any optional childen defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);

            if (this.Start != null && NodeState.NeedsOptionalInitialization(Start))
            {
                Start.Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateManagedProgramType_Start(context, this, true));
            }

            if (this.Suspend != null && NodeState.NeedsOptionalInitialization(Suspend))
            {
                Suspend.Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateManagedProgramType_Suspend(context, this, true));
            }

            if (this.Resume != null && NodeState.NeedsOptionalInitialization(Resume))
            {
                Resume.Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateManagedProgramType_Resume(context, this, true));
            }

            if (this.Halt != null && NodeState.NeedsOptionalInitialization(Halt))
            {
                Halt.Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateManagedProgramType_Halt(context, this, true));
            }

            if (this.Reset != null && NodeState.NeedsOptionalInitialization(Reset))
            {
                Reset.Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateManagedProgramType_Reset(context, this, true));
            }
        }
        #endregion

        #region Private Fields
        private MethodState m_startMethod;
        private MethodState m_suspendMethod;
        private MethodState m_resumeMethod;
        private MethodState m_haltMethod;
        private MethodState m_resetMethod;
        #endregion
    }
#endif
    #endregion

    #region ManagedProgramTransitionEventState Class
#if (!OPCUA_EXCLUDE_ManagedProgramTransitionEventState)
    /// <summary>
    /// Stores an event that describes a &lt;locid="i1253"&gt;state&lt;/locid&gt; transition in a &lt;locid="i1003"&gt;OPC&lt;/locid&gt; UA managed program.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class ManagedProgramTransitionEventState : ProgramTransitionEventState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public ManagedProgramTransitionEventState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Does a deep compare of the objects.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            ManagedProgramTransitionEventState target = node as ManagedProgramTransitionEventState;
            if (target == null)
            {
                return false;
            }

            return base.DeepEquals(target);
        }

        /// <summary>
        /// Calculates the hash for the object.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();

            return hash;
        }

        /// <summary>
        /// Copies properties from another object.
        /// </summary>
        /// <param name="target">the target.</param>
        protected override void CopyTo(NodeState target)
        {
            ManagedProgramTransitionEventState copy = target as ManagedProgramTransitionEventState;

            if (copy == null)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new ManagedProgramTransitionEventState(null);
        }

        /// <summary>
        /// Gets the default type definition id.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1002u, "http://opcfoundation.org/UA/SDK/Programs/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with default values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateInstanceOfManagedProgramTransitionEventType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context the node belongs to.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any optional childen defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
#endif
    #endregion

    #region ManagedProgramAuditEventState Class
#if (!OPCUA_EXCLUDE_ManagedProgramAuditEventState)
    /// <summary>
    /// Stores an event that describes a &lt;locid="i1253"&gt;state&lt;/locid&gt; transition in a &lt;locid="i1003"&gt;OPC&lt;/locid&gt; UA managed program that is audited.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class ManagedProgramAuditEventState : AuditProgramTransitionEventState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public ManagedProgramAuditEventState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Does a deep compare of the objects.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            ManagedProgramAuditEventState target = node as ManagedProgramAuditEventState;
            if (target == null)
            {
                return false;
            }

            return base.DeepEquals(target);
        }

        /// <summary>
        /// Calculates the hash for the object.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();

            return hash;
        }

        /// <summary>
        /// Copies properties from another object.
        /// </summary>
        /// <param name="target">the target.</param>
        protected override void CopyTo(NodeState target)
        {
            ManagedProgramAuditEventState copy = target as ManagedProgramAuditEventState;

            if (copy == null)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new ManagedProgramAuditEventState(null);
        }

        /// <summary>
        /// Gets the default type definition id.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1003u, "http://opcfoundation.org/UA/SDK/Programs/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with default values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Create(context, Opc.Ua.Programs.OpcUaProgramsExtensions.CreateInstanceOfManagedProgramAuditEventType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context the node belongs to.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any optional childen defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
#endif
    #endregion

    #region ManagedProgramStateActivator Class
    /// <summary>
    /// An class for constructing nodes of specific types.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class ManagedProgramStateActivator : NodeStateActivator
    {
        /// <summary>
        /// Initializes the activator.
        /// </summary>
        public ManagedProgramStateActivator() { }

        /// <summary>
        /// A singleton used to activate instances.
        /// </summary>
        public static readonly ManagedProgramStateActivator Instance = new ManagedProgramStateActivator();

        /// <summary>
        /// Activates an instance.
        /// </summary>
        protected override NodeState CreateInstance(ISystemContext context, NodeState parent)
        {
            return OpcUaProgramsExtensions.CreateInstanceOfManagedProgramType(context, parent, default);
        }
    }
    #endregion

    #region ManagedProgramTransitionEventStateActivator Class
    /// <summary>
    /// An class for constructing nodes of specific types.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class ManagedProgramTransitionEventStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton used to activate instances.
        /// </summary>
        public static readonly ManagedProgramTransitionEventStateActivator Instance = new ManagedProgramTransitionEventStateActivator();

        /// <summary>
        /// Activates an instance.
        /// </summary>
        protected override NodeState CreateInstance(ISystemContext context, NodeState parent)
        {
            return OpcUaProgramsExtensions.CreateInstanceOfManagedProgramTransitionEventType(context, parent, default);
        }
    }
    #endregion

    #region ManagedProgramAuditEventStateActivator Class
    /// <summary>
    /// An class for constructing nodes of specific types.
    /// </summary>
    /// <exclude />
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public sealed class ManagedProgramAuditEventStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton used to activate instances.
        /// </summary>
        public static readonly ManagedProgramAuditEventStateActivator Instance = new ManagedProgramAuditEventStateActivator();

        /// <summary>
        /// Activates an instance.
        /// </summary>
        protected override NodeState CreateInstance(ISystemContext context, NodeState parent)
        {
            return OpcUaProgramsExtensions.CreateInstanceOfManagedProgramAuditEventType(context, parent, default);
        }
    }
    #endregion
}
