namespace Opc.Ua.Gds
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Opc.Ua;

    /// <summary>
    /// Stores an instance of the CertificateRequestedAuditEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class CertificateRequestedAuditEventState : AuditUpdateMethodEventState
    {
        #region Constructors

        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public CertificateRequestedAuditEventState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The type of certificate group in the Server.
        /// </summary>
        public PropertyState<NodeId> CertificateGroup
        {
            get
            {
                return m_certificateGroup;
            }

            set
            {
                if (!Object.ReferenceEquals(m_certificateGroup, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_certificateGroup = value;
            }
        }

        /// <summary>
        /// The type of certificate requested.
        /// </summary>
        public PropertyState<NodeId> CertificateType
        {
            get
            {
                return m_certificateType;
            }

            set
            {
                if (!Object.ReferenceEquals(m_certificateType, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_certificateType = value;
            }
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Does a deep comparison of properties between two <see cref="NodeState"/> instances.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            CertificateRequestedAuditEventState value = node as CertificateRequestedAuditEventState;

            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.CertificateGroup, CertificateGroup))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.CertificateType, CertificateType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calculates the hash code of all properties.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return ((base.DeepGetHashCode() * 16777619)
            ^ NodeStateComparer.Default.GetHashCode(CertificateGroup)) * 16777619
            ^ NodeStateComparer.Default.GetHashCode(CertificateType);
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
            if (m_certificateGroup != null)
            {
                children.Add(m_certificateGroup);
            }

            if (m_certificateType != null)
            {
                children.Add(m_certificateType);
            }

            base.GetChildren(context, children);
        }

        #region Create Child Methods

        /// <summary>
        /// Assigns NodeIds to child nodes.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">if set to<c>true</c>NodeIds will be assigned.</param>
        public PropertyState<NodeId> CreateOrReplaceCertificateGroup(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            PropertyState<NodeId> child = replacement as PropertyState<NodeId>;

            if (child != null)
            {
                CertificateGroup = child;
            }
            else if (CertificateGroup == null)
            {
                child = PropertyState<NodeId>.With<VariantBuilder>(this);
                child.SymbolicName = "CertificateGroup";
                child.DisplayName = new LocalizedText("CertificateGroup");

                if (context.NamespaceUris != null)
                {
                    child.BrowseName = new QualifiedName("CertificateGroup", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    child.Create(context, replacement);
                }

                CertificateGroup = child;
            }
            else if (replacement != null)
            {
                CertificateGroup.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = CertificateGroup;

                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(717u, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id, this);
                }
            }

            return CertificateGroup;
        }

        /// <summary>
        /// Assigns NodeIds to child nodes.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement.</param>
        /// <param name="assignInstanceNodeIds">if set to<c>true</c>NodeIds will be assigned.</param>
        public PropertyState<NodeId> CreateOrReplaceCertificateType(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            PropertyState<NodeId> child = replacement as PropertyState<NodeId>;

            if (child != null)
            {
                CertificateType = child;
            }
            else if (CertificateType == null)
            {
                child = PropertyState<NodeId>.With<VariantBuilder>(this);
                child.SymbolicName = "CertificateType";
                child.DisplayName = new LocalizedText("CertificateType");

                if (context.NamespaceUris != null)
                {
                    child.BrowseName = new QualifiedName("CertificateType", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    child.Create(context, replacement);
                }

                CertificateType = child;
            }
            else if (replacement != null)
            {
                CertificateType.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = CertificateType;

                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(718u, Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id, this);
                }
            }

            return CertificateType;
        }
        #endregion

        #region State Management Methods

        /// <summary>
        /// Finds the child with the specified browse name.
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
                case "CertificateGroup":
                {
                    instance = createOrReplace ? CreateOrReplaceCertificateGroup(context, replacement, assignInstanceNodeIds) : CertificateGroup;
                    break;
                }

                case "CertificateType":
                {
                    instance = createOrReplace ? CreateOrReplaceCertificateType(context, replacement, assignInstanceNodeIds) : CertificateType;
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
        /// Removes the child from the list of defined children.
        /// </summary>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (ReferenceEquals(m_certificateGroup, child))
            {
                m_certificateGroup = null;
                return;
            }

            if (ReferenceEquals(m_certificateType, child))
            {
                m_certificateType = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }
        #endregion

        #region Copy Methods
        /// <summary>
        /// Assigns the values from another object to the fields defined by the type.
        /// </summary>
        /// <param name="target">The target.</param>
        protected override void CopyTo(NodeState target)
        {
            CertificateRequestedAuditEventState clone = target as CertificateRequestedAuditEventState;

            if (clone == null)
            {
                return;
            }

            clone.CertificateGroup = CoreUtils.Clone(CertificateGroup);
            clone.CertificateType = CoreUtils.Clone(CertificateType);

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance of the same type.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new CertificateRequestedAuditEventState(null);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Returns the NodeId of the default type definition of the instance.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(91u, Namespaces.OpcUaGds, namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with the defaults of the CertificateRequestedAuditEventType ObjectType.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfCertificateRequestedAuditEventType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance with the defaults for the node type.
        /// </summary>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
        #endregion

        #region Private Fields
        private PropertyState<NodeId> m_certificateGroup;
        private PropertyState<NodeId> m_certificateType;
        #endregion
    }
}
