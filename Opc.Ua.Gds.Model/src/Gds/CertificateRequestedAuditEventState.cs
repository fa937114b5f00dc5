namespace Opc.Ua.Gds
{
    #region CertificateRequestedAuditEventState Class
    #if (!OPCUA_EXCLUDE_CertificateRequestedAuditEventState)
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class CertificateRequestedAuditEventState : Opc.Ua.AuditUpdateMethodEventState
    {
        public CertificateRequestedAuditEventState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A description for the CertificateGroup Property.
        /// </summary>
        public Opc.Ua.PropertyState<Opc.Ua.NodeId> CertificateGroup
        {
            get
            {
                return m_certificateGroup;
            }

            set
            {
                if (!ReferenceEquals(m_certificateGroup, value))
                {
                        ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }

                m_certificateGroup = value;
            }
        }

        /// <summary>
        /// A description for the CertificateType Property.
        /// </summary>
        public Opc.Ua.PropertyState<Opc.Ua.NodeId> CertificateType
        {
            get
            {
                return m_certificateType;
            }

            set
            {
                if (!ReferenceEquals(m_certificateType, value))
                {
                    ChangeMasks |= Opc.Ua.NodeStateChangeMasks.Children;
                }

                m_certificateType = value;
            }
        }

        #region Overridden Methods

        /// <summary>
        /// Deep compare for equality.
        /// </summary>
        public override bool DeepEquals(Opc.Ua.NodeState node)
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

                if (!Opc.Ua.NodeStateComparer.Default.Equals(value.CertificateGroup, CertificateGroup))
                {
                    return false;
                }


                if (!Opc.Ua.NodeStateComparer.Default.Equals(value.CertificateType, CertificateType))
                {
                    return false;
                }


            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = hash * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(m_certificateGroup);
            hash = hash * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(m_certificateType);
            return hash;
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="children">The children.</param>
        public override void GetChildren(
            Opc.Ua.ISystemContext context,
            System.Collections.Generic.IList<Opc.Ua.BaseInstanceState> children)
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

        #region CertificateGroup Methods

        /// <summary>
        /// Creates the CertificateGroup for the instance and populates its attributes with default values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement Property. If NULL a new Property is created.</param>
        /// <param name="assignInstanceNodeIds">if set to <c>true</c> instance NodeIds will be assigned to <c>null</c> NodeIds.</param>
        /// <returns>The new instance.</returns>
        public Opc.Ua.PropertyState<Opc.Ua.NodeId> CreateOrReplaceCertificateGroup(
            Opc.Ua.ISystemContext context,
            Opc.Ua.BaseInstanceState replacement,
            bool assignInstanceNodeIds = true
            )
        {
                    if (replacement is Opc.Ua.PropertyState<Opc.Ua.NodeId> typedReplacement)
                    {
                        CertificateGroup = typedReplacement;
                    }
                    else
                    {
                        if (CertificateGroup == null)
                        {
                            var newCertificateGroup = Opc.Ua.PropertyState<Opc.Ua.NodeId>.With<VariantBuilder>(this);
                            newCertificateGroup.SymbolicName = "CertificateGroup";
                            newCertificateGroup.DisplayName = new Opc.Ua.LocalizedText("CertificateGroup");
                            if (context.NamespaceUris != null)
                            {
                                newCertificateGroup.BrowseName = new Opc.Ua.QualifiedName("CertificateGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                            }

                            if (replacement != null)
                            {
                                newCertificateGroup.Create(context, replacement);
                            }

                            CertificateGroup = newCertificateGroup;

                        }
                           else if (replacement != null)
                           {
                            CertificateGroup.Create(context, replacement);
                               }
                }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                Opc.Ua.NodeState source = CertificateGroup;

                if (source.NodeId.IsNull || source.NodeId.Equals(Opc.Ua.NodeId.Create(717u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    Opc.Ua.NodeId sourceId = NodeInstanceExtensions.AssignInstanceNodeId(context, source);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, source, sourceId, this);
                }
            }

            return CertificateGroup;
        }

        #endregion

        #region CertificateType Methods

        /// <summary>
        /// Creates the CertificateType for the instance and populates its attributes with default values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="replacement">The replacement Property. If NULL a new Property is created.</param>
        /// <param name="assignInstanceNodeIds">if set to <c>true</c> instance NodeIds will be assigned to <c>null</c> NodeIds.</param>
        /// <returns>The new instance.</returns>
        public Opc.Ua.PropertyState<Opc.Ua.NodeId> CreateOrReplaceCertificateType(
            Opc.Ua.ISystemContext context,
            Opc.Ua.BaseInstanceState replacement,
            bool assignInstanceNodeIds = true
            )
        {
                    if (replacement is Opc.Ua.PropertyState<Opc.Ua.NodeId> typedReplacement)
                    {
                        CertificateType = typedReplacement;
                    }
                    else
                    {
                        if (CertificateType == null)
                        {
                            var newCertificateType = Opc.Ua.PropertyState<Opc.Ua.NodeId>.With<VariantBuilder>(this);
                            newCertificateType.SymbolicName = "CertificateType";
                            newCertificateType.DisplayName = new Opc.Ua.LocalizedText("CertificateType");
                            if (context.NamespaceUris != null)
                            {
                                newCertificateType.BrowseName = new Opc.Ua.QualifiedName("CertificateType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                            }

                            if (replacement != null)
                            {
                                newCertificateType.Create(context, replacement);
                            }

                            CertificateType = newCertificateType;

                        }
                           else if (replacement != null)
                           {
                            CertificateType.Create(context, replacement);
                               }
                }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                Opc.Ua.NodeState source = CertificateType;

                if (source.NodeId.IsNull || source.NodeId.Equals(Opc.Ua.NodeId.Create(718u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    Opc.Ua.NodeId sourceId = NodeInstanceExtensions.AssignInstanceNodeId(context, source);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, source, sourceId, this);
                }
            }

            return CertificateType;
        }

        #endregion

        /// <summary>
        /// Finds the child with the specified browse name.
        /// </summary>
        protected override Opc.Ua.BaseInstanceState FindChild(
            Opc.Ua.ISystemContext context,
            Opc.Ua.QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true
            )
        {
            BaseInstanceState instance = null;

            switch (browseName.Name)
            {
                case "CertificateGroup":
                {
                            if (createOrReplace)
                            {
                                CertificateGroup = CreateOrReplaceCertificateGroup(context, replacement, assignInstanceNodeIds);
                            }

                            instance = CertificateGroup;
                    break;
                }

                case "CertificateType":
                {
                            if (createOrReplace)
                            {
                                CertificateType = CreateOrReplaceCertificateType(context, replacement, assignInstanceNodeIds);
                            }

                            instance = CertificateType;
                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <inheritdoc/>
        protected override void RemoveExplicitlyDefinedChild(Opc.Ua.BaseInstanceState child)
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

        /// <inheritdoc/>
        protected override void CopyTo(Opc.Ua.NodeState target)
        {
            CertificateRequestedAuditEventState clone = target as CertificateRequestedAuditEventState;

            if (clone == null)
            {
                return;
            }

            // clone property 'CertificateGroup'.
            clone.CertificateGroup = Opc.Ua.NodeState.CloneChild<Opc.Ua.PropertyState<Opc.Ua.NodeId>>(CertificateGroup, clone);

            // clone property 'CertificateType'.
            clone.CertificateType = Opc.Ua.NodeState.CloneChild<Opc.Ua.PropertyState<Opc.Ua.NodeId>>(CertificateType, clone);

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        protected override Opc.Ua.NodeState CreateCopy()
        {
            return new CertificateRequestedAuditEventState(null);
        }

        /// <inheritdoc/>
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(91u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        #endregion

        #region Private Fields
        private Opc.Ua.PropertyState<Opc.Ua.NodeId> m_certificateGroup;
        private Opc.Ua.PropertyState<Opc.Ua.NodeId> m_certificateType;
        #endregion

        #region Protected Explicitly-declared initialize methods
        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfCertificateRequestedAuditEventType(context, null));
            this.InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context, NodeState source)
        {
            this.InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(Opc.Ua.ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
    #endif
    #endregion
}
