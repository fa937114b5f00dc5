namespace Opc.Ua.Gds
{
    using System;
    using System.Collections.Generic;
    using Opc.Ua;
    using Opc.Ua.Types;

    /// <summary>
    /// A type that represents the KeyCredentialServiceType Object.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class KeyCredentialServiceState : BaseObjectState
    {
        #region Names Class

        /// <remarks />
        public new partial class PropertyNames : BaseObjectState.PropertyNames
        {
            /// <remarks />
            public const string ResourceUri = "ResourceUri";

            /// <remarks />
            public const string ProfileUris = "ProfileUris";

            /// <remarks />
            public const string SecurityPolicyUris = "SecurityPolicyUris";
        }

        /// <remarks />
        public new partial class MethodNames : BaseObjectState.MethodNames
        {
            /// <remarks />
            public const string StartRequest = "StartRequest";

            /// <remarks />
            public const string FinishRequest = "FinishRequest";

            /// <remarks />
            public const string Revoke = "Revoke";
        }
        #endregion
    #pragma warning disable CS0067 // Event is never used
        #region Construction
        /// <summary>
        /// Initializes an instance of the object.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public KeyCredentialServiceState(NodeState parent) : base(parent)
        {
        }
        #endregion
    #pragma warning restore CS0067 // Event is never used

        #region Public Properties

        /// <summary>
        /// Gets or sets the ResourceUri.
        /// </summary>
        /// <value>The ResourceUri.</value>
        public PropertyState<string> ResourceUri
        {
            get
            {
                return m_resourceUri;
            }

            set
            {
                if (!ReferenceEquals(m_resourceUri, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_resourceUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the ProfileUris.
        /// </summary>
        /// <value>The ProfileUris.</value>
        public PropertyState<ArrayOf<string>> ProfileUris
        {
            get
            {
                return m_profileUris;
            }

            set
            {
                if (!ReferenceEquals(m_profileUris, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_profileUris = value;
            }
        }

        /// <summary>
        /// Gets or sets the SecurityPolicyUris.
        /// </summary>
        /// <value>The SecurityPolicyUris.</value>
        public PropertyState<ArrayOf<string>> SecurityPolicyUris
        {
            get
            {
                return m_securityPolicyUris;
            }

            set
            {
                if (!ReferenceEquals(m_securityPolicyUris, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_securityPolicyUris = value;
            }
        }

        /// <summary>
        /// Gets or sets the StartRequest method.
        /// </summary>
        /// <value>The StartRequest method.</value>
        public KeyCredentialStartRequestMethodState StartRequest
        {
            get
            {
                return m_startRequestMethod;
            }

            set
            {
                if (!ReferenceEquals(m_startRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startRequestMethod = value;
            }
        }

        /// <summary>
        /// Gets or sets the FinishRequest method.
        /// </summary>
        /// <value>The FinishRequest method.</value>
        public KeyCredentialFinishRequestMethodState FinishRequest
        {
            get
            {
                return m_finishRequestMethod;
            }

            set
            {
                if (!ReferenceEquals(m_finishRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_finishRequestMethod = value;
            }
        }

        /// <summary>
        /// Gets or sets the Revoke method.
        /// </summary>
        /// <value>The Revoke method.</value>
        public KeyCredentialRevokeMethodState Revoke
        {
            get
            {
                return m_revokeMethod;
            }

            set
            {
                if (!ReferenceEquals(m_revokeMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_revokeMethod = value;
            }
        }

        /// <summary>
        /// Creates a new SecurityPolicyUris.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, NodeId nodeId = default)
        {
            if (SecurityPolicyUris == null)
            {
                var child = OpcUaGdsExtensions.CreateKeyCredentialServiceType_SecurityPolicyUris(
                    context,
                    this,
                    assignInstanceNodeIds: true
                    );

                SecurityPolicyUris = child;
                var oldNodeId = child.NodeId;

                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, oldNodeId, this);
                }
                else if (context.NodeIdFactory != null &&
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(495u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, oldNodeId, this);
                }
            }
            else if (!nodeId.IsNull)
            {
                SecurityPolicyUris.NodeId = nodeId;
            }

            return this;
        }

        /// <summary>
        /// Creates a new SecurityPolicyUris.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(
            ISystemContext context,
            Action<PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            AddSecurityPolicyUris(context, nodeId);

            configure(SecurityPolicyUris);

            return this;
        }

        /// <summary>
        /// Creates a new SecurityPolicyUris.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(
            ISystemContext context,
            bool condition,
            Action<PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddSecurityPolicyUris(context, nodeId);

            configure(SecurityPolicyUris);

            return this;
        }

        /// <summary>
        /// Creates a new SecurityPolicyUris.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(
            ISystemContext context,
            Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            AddSecurityPolicyUris(context, nodeId);

            SecurityPolicyUris = configure(SecurityPolicyUris);

            return this;
        }

        /// <summary>
        /// Creates a new SecurityPolicyUris.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(
            ISystemContext context,
            bool condition,
            Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddSecurityPolicyUris(context, nodeId);

            SecurityPolicyUris = configure(SecurityPolicyUris);

            return this;
        }


        /// <summary>
        /// Creates a new Revoke.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, NodeId nodeId = default)
        {
            if (Revoke == null)
            {
                var child = OpcUaGdsExtensions.CreateKeyCredentialServiceType_Revoke(
                    context,
                    this,
                    assignInstanceNodeIds: true
                    );

                Revoke = child;
                var oldNodeId = child.NodeId;

                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, oldNodeId, this);
                }
                else if (context.NodeIdFactory != null &&
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1029u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, oldNodeId, this);
                }
            }
            else if (!nodeId.IsNull)
            {
                Revoke.NodeId = nodeId;
            }

            return this;
        }

        /// <summary>
        /// Creates a new Revoke.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(
            ISystemContext context,
            Action<KeyCredentialRevokeMethodState> configure,
            NodeId nodeId = default)
        {
            AddRevoke(context, nodeId);

            configure(Revoke);

            return this;
        }

        /// <summary>
        /// Creates a new Revoke.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(
            ISystemContext context,
            bool condition,
            Action<KeyCredentialRevokeMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevoke(context, nodeId);

            configure(Revoke);

            return this;
        }

        /// <summary>
        /// Creates a new Revoke.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(
            ISystemContext context,
            Func<KeyCredentialRevokeMethodState, KeyCredentialRevokeMethodState> configure,
            NodeId nodeId = default)
        {
            AddRevoke(context, nodeId);

            Revoke = configure(Revoke);

            return this;
        }

        /// <summary>
        /// Creates a new Revoke.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(
            ISystemContext context,
            bool condition,
            Func<KeyCredentialRevokeMethodState, KeyCredentialRevokeMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevoke(context, nodeId);

            Revoke = configure(Revoke);

            return this;
        }

        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns true if the objects are equal.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not KeyCredentialServiceState component)
            {
                return false;
            }

            if (!base.DeepEquals(component))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.ResourceUri, ResourceUri))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.ProfileUris, ProfileUris))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.SecurityPolicyUris, SecurityPolicyUris))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.StartRequest, StartRequest))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.FinishRequest, FinishRequest))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(component.Revoke, Revoke))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Returns a hash code.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(ResourceUri);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(ProfileUris);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(SecurityPolicyUris);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(StartRequest);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(FinishRequest);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Revoke);
            return hash;
        }

        #region ISystemContext Members
        #pragma warning disable CS0472, CS8073
        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context to use.</param>
        /// <param name="children">The list of children to populate.</param>
        public override void GetChildren(
            ISystemContext context,
            IList<BaseInstanceState> children)
        {
            if (m_resourceUri != null)
            {
                children.Add(m_resourceUri);
            }

            if (m_profileUris != null)
            {
                children.Add(m_profileUris);
            }

            if (m_securityPolicyUris != null)
            {
                children.Add(m_securityPolicyUris);
            }

            if (m_startRequestMethod != null)
            {
                children.Add(m_startRequestMethod);
            }

            if (m_finishRequestMethod != null)
            {
                children.Add(m_finishRequestMethod);
            }

            if (m_revokeMethod != null)
            {
                children.Add(m_revokeMethod);
            }

            base.GetChildren(context, children);
        }
        #pragma warning restore CS0472, CS8073

        #region Method CreateOrReplace Methods
        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "PropertyState{T}"/> defined as ResourceUri.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public PropertyState<string> CreateOrReplaceResourceUri(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<string> typedReplacement)
            {
                ResourceUri = typedReplacement;
            }
            else if (ResourceUri == null)
            {
                var property = PropertyState<string>.With<VariantBuilder>(this);
                property.SymbolicName = "ResourceUri";
                property.DisplayName = new Opc.Ua.LocalizedText("ResourceUri");
                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new Opc.Ua.QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    property.Create(context, replacement);
                }
                ResourceUri = property;
            }
            else if (replacement != null)
            {
                ResourceUri.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = ResourceUri;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1021u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return ResourceUri;
        }

        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "PropertyState{T}"/> defined as ProfileUris.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public PropertyState<ArrayOf<string>> CreateOrReplaceProfileUris(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<string>> typedReplacement)
            {
                ProfileUris = typedReplacement;
            }
            else if (ProfileUris == null)
            {
                var property = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                property.SymbolicName = "ProfileUris";
                property.DisplayName = new Opc.Ua.LocalizedText("ProfileUris");
                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new Opc.Ua.QualifiedName("ProfileUris", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    property.Create(context, replacement);
                }
                ProfileUris = property;
            }
            else if (replacement != null)
            {
                ProfileUris.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = ProfileUris;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1022u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return ProfileUris;
        }

        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "PropertyState{T}"/> defined as SecurityPolicyUris.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public PropertyState<ArrayOf<string>> CreateOrReplaceSecurityPolicyUris(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<string>> typedReplacement)
            {
                SecurityPolicyUris = typedReplacement;
            }
            else if (SecurityPolicyUris == null)
            {
                var property = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                property.SymbolicName = "SecurityPolicyUris";
                property.DisplayName = new Opc.Ua.LocalizedText("SecurityPolicyUris");
                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new Opc.Ua.QualifiedName("SecurityPolicyUris", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    property.Create(context, replacement);
                }
                SecurityPolicyUris = property;
            }
            else if (replacement != null)
            {
                SecurityPolicyUris.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = SecurityPolicyUris;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(495u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return SecurityPolicyUris;
        }

        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "KeyCredentialStartRequestMethodState"/> defined as StartRequest.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public KeyCredentialStartRequestMethodState CreateOrReplaceStartRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is KeyCredentialStartRequestMethodState typedReplacement)
            {
                StartRequest = typedReplacement;
            }
            else if (StartRequest == null)
            {
                var method = new KeyCredentialStartRequestMethodState(this) {
                    SymbolicName = "StartRequest",
                    DisplayName = new Opc.Ua.LocalizedText("StartRequest")
                };
                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new Opc.Ua.QualifiedName("StartRequest", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    method.Create(context, replacement);
                }
                StartRequest = method;
            }
            else if (replacement != null)
            {
                StartRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = StartRequest;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1023u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return StartRequest;
        }

        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "KeyCredentialFinishRequestMethodState"/> defined as FinishRequest.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public KeyCredentialFinishRequestMethodState CreateOrReplaceFinishRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is KeyCredentialFinishRequestMethodState typedReplacement)
            {
                FinishRequest = typedReplacement;
            }
            else if (FinishRequest == null)
            {
                var method = new KeyCredentialFinishRequestMethodState(this) {
                    SymbolicName = "FinishRequest",
                    DisplayName = new Opc.Ua.LocalizedText("FinishRequest")
                };
                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new Opc.Ua.QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    method.Create(context, replacement);
                }
                FinishRequest = method;
            }
            else if (replacement != null)
            {
                FinishRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = FinishRequest;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1026u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return FinishRequest;
        }

        /// <summary>
        /// Create a new or replace an existing instance of the <see cref = "KeyCredentialRevokeMethodState"/> defined as Revoke.
        /// </summary>
        /// <param name = "context">The context to use.</param>
        /// <param name = "replacement">The instance state to replace.</param>
        /// <param name = "assignInstanceNodeIds">assign the node Ids to the child nodes instance.</param>
        public KeyCredentialRevokeMethodState CreateOrReplaceRevoke(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is KeyCredentialRevokeMethodState typedReplacement)
            {
                Revoke = typedReplacement;
            }
            else if (Revoke == null)
            {
                var method = new KeyCredentialRevokeMethodState(this) {
                    SymbolicName = "Revoke",
                    DisplayName = new Opc.Ua.LocalizedText("Revoke")
                };
                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new Opc.Ua.QualifiedName("Revoke", context.NamespaceUris.GetIndexOrAppend(GdsNamespaceUri));
                }
                if (replacement != null)
                {
                    method.Create(context, replacement);
                }
                Revoke = method;
            }
            else if (replacement != null)
            {
                Revoke.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var child = Revoke;
                if (child.NodeId.IsNull ||
                    child.NodeId.Equals(Opc.Ua.NodeId.Create(1029u, GdsNamespaceUri, context.NamespaceUris)))
                {
                    var existingNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, existingNodeId, this);
                }
            }
            
            return Revoke;
        }
        #endregion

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
                case "ResourceUri":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceResourceUri(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = ResourceUri;
                    }

                    break;
                }

                case "ProfileUris":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceProfileUris(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = ProfileUris;
                    }

                    break;
                }

                case "SecurityPolicyUris":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceSecurityPolicyUris(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = SecurityPolicyUris;
                    }

                    break;
                }

                case "StartRequest":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceStartRequest(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = StartRequest;
                    }

                    break;
                }

                case "FinishRequest":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceFinishRequest(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = FinishRequest;
                    }

                    break;
                }

                case "Revoke":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceRevoke(context, replacement, assignInstanceNodeIds);
                    }
                    else
                    {
                        instance = Revoke;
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

        #pragma warning disable CS0283
        /// <summary>
        /// Removes a child from the node.
        /// </summary>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (ReferenceEquals(m_resourceUri, child))
            {
                m_resourceUri = null;
                return;
            }

            if (ReferenceEquals(m_profileUris, child))
            {
                m_profileUris = null;
                return;
            }

            if (ReferenceEquals(m_securityPolicyUris, child))
            {
                m_securityPolicyUris = null;
                return;
            }

            if (ReferenceEquals(m_startRequestMethod, child))
            {
                m_startRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_finishRequestMethod, child))
            {
                m_finishRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_revokeMethod, child))
            {
                m_revokeMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }
        #pragma warning restore CS0283

        /// <summary>
        /// Clones a branch of the browse tree.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialServiceState clone)
            {
                return;
            }

            // Clone all properties.
            clone.ResourceUri = CoreUtils.Clone<PropertyState<string>>(ResourceUri);
            clone.ProfileUris = CoreUtils.Clone<PropertyState<ArrayOf<string>>>(ProfileUris);
            clone.SecurityPolicyUris = CoreUtils.Clone<PropertyState<ArrayOf<string>>>(SecurityPolicyUris);
            clone.StartRequest = CoreUtils.Clone<KeyCredentialStartRequestMethodState>(StartRequest);
            clone.FinishRequest = CoreUtils.Clone<KeyCredentialFinishRequestMethodState>(FinishRequest);
            clone.Revoke = CoreUtils.Clone<KeyCredentialRevokeMethodState>(Revoke);
            
            base.CopyTo(target);
        }
        protected override NodeState CreateCopy() => new KeyCredentialServiceState(null);

        #endregion
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Gets the default type definition id.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1020u, GdsNamespaceUri, namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            this.Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialServiceType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance with a node.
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
            if (SecurityPolicyUris != null)
            {
                SecurityPolicyUris.Create(
                    context,
                    OpcUaGdsExtensions.CreateKeyCredentialServiceType_SecurityPolicyUris(
                        context,
                        this,
                        assignInstanceNodeIds: true
                        )
                    );
            }

            if (Revoke != null)
            {
                Revoke.Create(
                    context,
                    OpcUaGdsExtensions.CreateKeyCredentialServiceType_Revoke(
                        context,
                        this,
                        assignInstanceNodeIds: true
                        )
                    );
            }
        }
        #endregion

        #region Private Fields
        private const string GdsNamespaceUri = "http://opcfoundation.org/UA/GDS/";
        private PropertyState<string> m_resourceUri;
        private PropertyState<ArrayOf<string>> m_profileUris;
        private PropertyState<ArrayOf<string>> m_securityPolicyUris;
        private KeyCredentialStartRequestMethodState m_startRequestMethod;
        private KeyCredentialFinishRequestMethodState m_finishRequestMethod;
        private KeyCredentialRevokeMethodState m_revokeMethod;
        #endregion
    }
}
