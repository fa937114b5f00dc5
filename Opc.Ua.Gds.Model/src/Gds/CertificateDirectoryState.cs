/*
 * Models a certificate directory node in the OpcUaGds address space: one folder of certificate
 * groups plus nine method children, each held in a private field that every other member reads or
 * writes. The public properties expose those fields and raise the Children change mask whenever a
 * different instance is assigned. The Add methods create the three optional methods
 * (RevokeCertificate, GetCertificates, CheckRevocationStatus) and return the directory so calls
 * can be chained. The CreateOrReplace methods build or overlay any child, and FindChild routes
 * browse-name lookups to them. Comparison, hashing, child listing, removal and cloning all walk
 * the same ten fields in the same order before deferring to DirectoryState.
 */
namespace Opc.Ua.Gds
{
    #region CertificateDirectoryState Class
    /// <summary>
    /// Equality, hashing, child listing, lookup, removal and cloning are all overridden with one
    /// entry per child field. A new child therefore has to be added to each of those members, or
    /// comparisons, copies and browsing will silently leave it out.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class CertificateDirectoryState : DirectoryState
    {
        #region Constructors
        /// <remarks />
        public CertificateDirectoryState(NodeState parent) : base(parent)
        {
        }
        #endregion

        #region Public Properties
        /// <remarks />
        public CertificateGroupFolderState CertificateGroups
        {
            // Returns the backing field as is. It can be null, which is why every consumer in this
            // class either null-checks it or hands it to NodeStateComparer.
            get => m_certificateGroups;

            set
            {
                // This compares references, not structure. Assigning a different folder that is
                // structurally equal still flags Children, while reassigning the same instance
                // leaves ChangeMasks untouched.
                if (!ReferenceEquals(m_certificateGroups, value))
                {
                    // OR-ing preserves any change bits already pending; this class only ever sets
                    // the Children bit and never clears it.
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                // The field is written even when the reference is unchanged, which has no effect.
                // Assigning null over an existing folder also flags Children, because the
                // references differ.
                m_certificateGroups = value;
            }
        }

        /// <remarks />
        public StartSigningRequestMethodState StartSigningRequest
        {
            get => m_startSigningRequestMethod;

            set
            {
                // This has the same reference test as CertificateGroups. The previously held
                // method node is simply dropped from the field; nothing here detaches it or
                // changes its parent.
                if (!ReferenceEquals(m_startSigningRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startSigningRequestMethod = value;
            }
        }

        /// <remarks />
        public StartNewKeyPairRequestMethodState StartNewKeyPairRequest
        {
            get => m_startNewKeyPairRequestMethod;

            set
            {
                // Assigning a new key-pair method node marks Children only when the instance
                // actually changes.
                if (!ReferenceEquals(m_startNewKeyPairRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startNewKeyPairRequestMethod = value;
            }
        }

        /// <remarks />
        public FinishRequestMethodState FinishRequest
        {
            get => m_finishRequestMethod;

            set
            {
                // This follows the same rule as the other child properties: a different instance,
                // including null, sets the Children bit, and the same instance does not.
                if (!ReferenceEquals(m_finishRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_finishRequestMethod = value;
            }
        }

        /// <remarks />
        public RevokeCertificateMethodState RevokeCertificate
        {
            get => m_revokeCertificateMethod;

            set
            {
                // The optional RevokeCertificate method usually arrives here from
                // AddRevokeCertificate or CreateOrReplaceRevokeCertificate, so either path flags
                // Children on first creation.
                if (!ReferenceEquals(m_revokeCertificateMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_revokeCertificateMethod = value;
            }
        }

        /// <remarks />
        public GetCertificateGroupsMethodState GetCertificateGroups
        {
            get => m_getCertificateGroupsMethod;

            set
            {
                // Replacing the group-listing method marks Children so that anything tracking this
                // node's structure sees the change.
                if (!ReferenceEquals(m_getCertificateGroupsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getCertificateGroupsMethod = value;
            }
        }

        /// <remarks />
        public GetCertificatesMethodState GetCertificates
        {
            get => m_getCertificatesMethod;

            set
            {
                // The optional GetCertificates method is set through here by its Add and
                // CreateOrReplace helpers, and by the Func-based Add overloads after configure
                // returns.
                if (!ReferenceEquals(m_getCertificatesMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getCertificatesMethod = value;
            }
        }

        /// <remarks />
        public GetTrustListMethodState GetTrustList
        {
            get => m_getTrustListMethod;

            set
            {
                // Same reference-only check: an equal but distinct trust-list method node still
                // counts as a change.
                if (!ReferenceEquals(m_getTrustListMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getTrustListMethod = value;
            }
        }

        /// <remarks />
        public GetCertificateStatusMethodState GetCertificateStatus
        {
            get => m_getCertificateStatusMethod;

            set
            {
                // Setting the status method to a different instance adds the Children bit to
                // whatever is already in ChangeMasks.
                if (!ReferenceEquals(m_getCertificateStatusMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getCertificateStatusMethod = value;
            }
        }

        /// <remarks />
        public CheckRevocationStatusMethodState CheckRevocationStatus
        {
            get => m_checkRevocationStatusMethod;

            set
            {
                // The Func-based AddCheckRevocationStatus overloads reassign through this setter,
                // so a configure callback that returns a new instance flags Children, while one
                // that returns its argument does not.
                if (!ReferenceEquals(m_checkRevocationStatusMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_checkRevocationStatusMethod = value;
            }
        }
        #endregion

        #region AddOptionalChild Methods
        /// <remarks />
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // The method node is only built when absent. Calling this repeatedly never creates a
            // second RevokeCertificate; at most it renumbers the existing one.
            if (RevokeCertificate is null)
            {
                // The generated factory builds the method with this directory as parent. It is
                // stored through the property so the Children change mask is raised.
                RevokeCertificateMethodState optionalChild = OpcUaGdsExtensions.CreateCertificateDirectoryType_RevokeCertificate(context, this, true);
                RevokeCertificate = optionalChild;

                NodeState optionalChildState = optionalChild;
                // This captures the identifier the factory gave the child before any override, so
                // child identifiers can be derived from it below.
                NodeId instanceNodeId = optionalChildState.NodeId;

                // An explicit nodeId takes priority over the NodeIdFactory. For example, with a
                // caller-supplied N, the method gets N and its own children are reassigned using
                // the factory identifier captured above, together with this directory.
                if (!nodeId.IsNull)
                {
                    optionalChildState.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                }
                else if (context.NodeIdFactory is not null)
                {
                    // Without an explicit id, a fresh instance id is assigned only if a factory
                    // exists and the child still carries this fixed identifier from the OpcUaGds
                    // namespace. NodeId.Create resolves the namespace index through
                    // context.NamespaceUris, so the comparison depends on that table.
                    if (optionalChildState.NodeId.Equals(global::Opc.Ua.NodeId.Create(
                        15003u,
                        global::Opc.Ua.Gds.Namespaces.OpcUaGds,
                        context.NamespaceUris)))
                    {
                        // The new instance identifier returned here, not the factory one, is
                        // passed on so the method's own children are numbered under it.
                        instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, optionalChild);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                // An existing method is not rebuilt. Only its NodeId changes, and any nodes
                // beneath it keep the identifiers they already had.
                RevokeCertificate.NodeId = nodeId;
            }

            // Returning the directory lets Add calls for several optional children be chained in
            // one expression.
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            System.Action<RevokeCertificateMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddRevokeCertificate(context, nodeId);
            // This runs after the add, so the callback always sees the method stored in the
            // property, whether newly created or already present, and mutates it in place.
            configure(RevokeCertificate);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            bool condition,
            System.Action<RevokeCertificateMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // When the condition is false, nothing is created or configured, and a previously
            // missing RevokeCertificate stays null.
            if (!condition)
            {
                return this;
            }

            AddRevokeCertificate(context, nodeId);
            configure(RevokeCertificate);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            System.Func<RevokeCertificateMethodState, RevokeCertificateMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddRevokeCertificate(context, nodeId);
            // The callback's return value replaces the stored method. Returning a different
            // instance goes through the setter and flags Children; no identifier assignment is
            // repeated for the returned node.
            RevokeCertificate = configure(RevokeCertificate);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            bool condition,
            System.Func<RevokeCertificateMethodState, RevokeCertificateMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // This is the conditional form of the Func overload; a false condition skips both
            // creation and replacement.
            if (!condition)
            {
                return this;
            }

            AddRevokeCertificate(context, nodeId);
            RevokeCertificate = configure(RevokeCertificate);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // This follows the same create-once rule as AddRevokeCertificate, applied to the
            // optional GetCertificates method.
            if (GetCertificates is null)
            {
                // The method is built by its own generated factory with this directory as parent,
                // and stored via the property so Children is flagged.
                GetCertificatesMethodState optionalChild = OpcUaGdsExtensions.CreateCertificateDirectoryType_GetCertificates(context, this, true);
                GetCertificates = optionalChild;

                NodeState optionalChildState = optionalChild;
                NodeId instanceNodeId = optionalChildState.NodeId;

                // A caller-supplied nodeId overrides the factory identifier, and the method's
                // children are reassigned from the pre-override identifier captured just above.
                if (!nodeId.IsNull)
                {
                    optionalChildState.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                }
                else if (context.NodeIdFactory is not null)
                {
                    // The fixed identifier compared here is the same one
                    // CreateOrReplaceGetCertificates checks, so both paths decide the same way
                    // when to assign a fresh instance id.
                    if (optionalChildState.NodeId.Equals(global::Opc.Ua.NodeId.Create(
                        89u,
                        global::Opc.Ua.Gds.Namespaces.OpcUaGds,
                        context.NamespaceUris)))
                    {
                        instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, optionalChild);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                // If GetCertificates already exists, a given nodeId only relabels that node; its
                // children are untouched.
                GetCertificates.NodeId = nodeId;
            }

            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            System.Action<GetCertificatesMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddGetCertificates(context, nodeId);
            // Configure always receives the stored method after creation, so it can set handlers
            // or values on the live node.
            configure(GetCertificates);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            bool condition,
            System.Action<GetCertificatesMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // A false condition leaves GetCertificates exactly as it was, possibly null.
            if (!condition)
            {
                return this;
            }

            AddGetCertificates(context, nodeId);
            configure(GetCertificates);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            System.Func<GetCertificatesMethodState, GetCertificatesMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddGetCertificates(context, nodeId);
            // Whatever configure returns becomes the stored method; returning the same instance
            // leaves ChangeMasks unchanged.
            GetCertificates = configure(GetCertificates);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            bool condition,
            System.Func<GetCertificatesMethodState, GetCertificatesMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // The conditional Func overload returns early without calling the callback when the
            // condition is false.
            if (!condition)
            {
                return this;
            }

            AddGetCertificates(context, nodeId);
            GetCertificates = configure(GetCertificates);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // Creation only happens when CheckRevocationStatus is absent; later calls can only
            // change its NodeId.
            if (CheckRevocationStatus is null)
            {
                // The generated factory supplies the initial method node, and assigning it through
                // the property raises the Children mask.
                CheckRevocationStatusMethodState optionalChild = OpcUaGdsExtensions.CreateCertificateDirectoryType_CheckRevocationStatus(context, this, true);
                CheckRevocationStatus = optionalChild;

                NodeState optionalChildState = optionalChild;
                NodeId instanceNodeId = optionalChildState.NodeId;

                // An explicit nodeId wins. The method's children are then renumbered relative to
                // the identifier the factory originally gave it.
                if (!nodeId.IsNull)
                {
                    optionalChildState.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                }
                else if (context.NodeIdFactory is not null)
                {
                    // Without an explicit id, renumbering happens only when a NodeIdFactory exists
                    // and the method still has this fixed OpcUaGds identifier. Otherwise it keeps
                    // the factory's id.
                    if (optionalChildState.NodeId.Equals(global::Opc.Ua.NodeId.Create(
                        126u,
                        global::Opc.Ua.Gds.Namespaces.OpcUaGds,
                        context.NamespaceUris)))
                    {
                        instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, optionalChild);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, optionalChild, instanceNodeId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                // For an existing method, only the NodeId is replaced.
                CheckRevocationStatus.NodeId = nodeId;
            }

            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            System.Action<CheckRevocationStatusMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddCheckRevocationStatus(context, nodeId);
            // Runs the Action against the stored method after it is guaranteed to have been
            // attempted.
            configure(CheckRevocationStatus);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            bool condition,
            System.Action<CheckRevocationStatusMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // When the condition is false, the directory is returned without touching
            // CheckRevocationStatus.
            if (!condition)
            {
                return this;
            }

            AddCheckRevocationStatus(context, nodeId);
            configure(CheckRevocationStatus);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            System.Func<CheckRevocationStatusMethodState, CheckRevocationStatusMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            AddCheckRevocationStatus(context, nodeId);
            // The returned instance is stored through the setter; a new instance flags Children.
            CheckRevocationStatus = configure(CheckRevocationStatus);
            return this;
        }

        /// <remarks />
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            bool condition,
            System.Func<CheckRevocationStatusMethodState, CheckRevocationStatusMethodState> configure,
            global::Opc.Ua.NodeId nodeId = default)
        {
            // This is the conditional variant: a false condition skips creation and the callback
            // together.
            if (!condition)
            {
                return this;
            }

            AddCheckRevocationStatus(context, nodeId);
            CheckRevocationStatus = configure(CheckRevocationStatus);
            return this;
        }
        #endregion

        #region Overridden Methods
        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            // A node of another type, including a plain DirectoryState, is never equal. The base
            // comparison runs first, so inherited state is checked before any child.
            if (node is not CertificateDirectoryState target || !base.DeepEquals(target))
            {
                return false;
            }

            // Children are compared through NodeStateComparer rather than by reference, so two
            // separately built directories with matching child trees compare equal. The first
            // mismatching child returns false immediately.
            if (!NodeStateComparer.Default.Equals(target.CertificateGroups, CertificateGroups))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.StartSigningRequest, StartSigningRequest))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.StartNewKeyPairRequest, StartNewKeyPairRequest))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.FinishRequest, FinishRequest))
            {
                return false;
            }

            // The optional methods are compared the same way, so a directory that has
            // RevokeCertificate and one that lacks it are judged by how NodeStateComparer treats a
            // present node against null.
            if (!NodeStateComparer.Default.Equals(target.RevokeCertificate, RevokeCertificate))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.GetCertificateGroups, GetCertificateGroups))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.GetCertificates, GetCertificates))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.GetTrustList, GetTrustList))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.GetCertificateStatus, GetCertificateStatus))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.CheckRevocationStatus, CheckRevocationStatus))
            {
                return false;
            }

            // This is reached only when the base state and all ten children match; the order of
            // checks mirrors DeepGetHashCode so equal nodes hash alike.
            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            // unchecked lets the repeated multiplications wrap around silently instead of throwing
            // on overflow.
            unchecked
            {
                int hash = base.DeepGetHashCode();

                // Each step multiplies the running hash and XORs in the next child's hash, so the
                // result depends on child order. For example, with a base hash of 2 and a child
                // hash of 5: 2 × 16777619 = 33555238, XOR 5 = 33555235.
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(CertificateGroups);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(StartSigningRequest);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(StartNewKeyPairRequest);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(FinishRequest);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RevokeCertificate);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetCertificateGroups);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetCertificates);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetTrustList);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetCertificateStatus);
                // The ten steps follow the same child order as DeepEquals and GetChildren;
                // reordering them changes every hash value.
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(CheckRevocationStatus);

                return hash;
            }
        }

#region Overridden Methods
        /// <inheritdoc/>
        public override void GetChildren(
            ISystemContext context,
            global::System.Collections.Generic.IList<BaseInstanceState> children)
        {
            // Absent children are skipped, so the list holds only the children that exist, in
            // field order.
            if (m_certificateGroups is not null)
            {
                children.Add(m_certificateGroups);
            }

            if (m_startSigningRequestMethod is not null)
            {
                children.Add(m_startSigningRequestMethod);
            }

            if (m_startNewKeyPairRequestMethod is not null)
            {
                children.Add(m_startNewKeyPairRequestMethod);
            }

            if (m_finishRequestMethod is not null)
            {
                children.Add(m_finishRequestMethod);
            }

            if (m_revokeCertificateMethod is not null)
            {
                // RevokeCertificate is one of the optional methods and appears here only after it
                // has been added or created.
                children.Add(m_revokeCertificateMethod);
            }

            if (m_getCertificateGroupsMethod is not null)
            {
                children.Add(m_getCertificateGroupsMethod);
            }

            if (m_getCertificatesMethod is not null)
            {
                children.Add(m_getCertificatesMethod);
            }

            if (m_getTrustListMethod is not null)
            {
                children.Add(m_getTrustListMethod);
            }

            if (m_getCertificateStatusMethod is not null)
            {
                children.Add(m_getCertificateStatusMethod);
            }

            if (m_checkRevocationStatusMethod is not null)
            {
                children.Add(m_checkRevocationStatusMethod);
            }

            // Inherited children are appended after this type's own, so this directory's ten
            // children always come first in the list.
            base.GetChildren(context, children);
        }
#endregion
#region Child Creation and Replacement
        /// <inheritdoc cref="CertificateGroups" path="*"/>
        public Opc.Ua.CertificateGroupFolderState CreateOrReplaceCertificateGroups(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // A replacement that is already a CertificateGroupFolderState is adopted as the child
            // itself, with no copying; any other replacement is treated as a template below.
            if (replacement is Opc.Ua.CertificateGroupFolderState typedValue)
            {
                CertificateGroups = typedValue;
            }
            else if (CertificateGroups is null)
            {
        // With no existing folder and no typed replacement, a new folder is built with this
        // directory as parent and the fixed symbolic and display names.
        var state = new Opc.Ua.CertificateGroupFolderState(this);
        state.SymbolicName = "CertificateGroups";
        state.DisplayName = new LocalizedText("CertificateGroups");

        // The browse name is set only when a namespace table exists. GetIndexOrAppend adds the
        // OpcUaGds URI if it is missing, so the qualified name always gets a valid index.
        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            // An untyped replacement is used as a source for the new folder's state rather than
            // being stored directly.
            state.Create(context, replacement);
        }

                CertificateGroups = state;
            }
            else if (replacement is not null)
            {
                // When a folder already exists, a non-null replacement is applied onto it in
                // place, and the existing instance is kept.
                CertificateGroups.Create(context, replacement);
            }

            // Identifier assignment is skipped entirely when the caller opts out or the context
            // has no NodeIdFactory.
            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = CertificateGroups;
        // A fresh instance id is assigned only if the folder has no id yet or still carries this
        // fixed OpcUaGds identifier. A folder with any other id, such as one supplied through a
        // typed replacement, keeps it.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            511u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            // The folder's own children are then renumbered from the new instance identifier, with
            // this directory passed along as well.
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            // The result is returned through the property, so callers get whichever instance ended
            // up stored by the branches above.
            return CertificateGroups;
        }

        /// <inheritdoc cref="StartSigningRequest" path="*"/>
        public Opc.Ua.Gds.StartSigningRequestMethodState CreateOrReplaceStartSigningRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // This uses the same three-way choice as CreateOrReplaceCertificateGroups: adopt a
            // typed replacement, build a new method when none exists, or apply an untyped
            // replacement onto the existing one.
            if (replacement is Opc.Ua.Gds.StartSigningRequestMethodState typedValue)
            {
                StartSigningRequest = typedValue;
            }
            else if (StartSigningRequest is null)
            {
        var state = new Opc.Ua.Gds.StartSigningRequestMethodState(this);
        state.SymbolicName = "StartSigningRequest";
        state.DisplayName = new LocalizedText("StartSigningRequest");

        if (context.NamespaceUris is not null)
        {
            // The browse name is placed in the OpcUaGds namespace, appending that URI to the table
            // if needed.
            state.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                StartSigningRequest = state;
            }
            else if (replacement is not null)
            {
                StartSigningRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = StartSigningRequest;
        // A null or fixed-identifier method gets a new instance id; others keep theirs.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            79u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return StartSigningRequest;
        }

        /// <inheritdoc cref="StartNewKeyPairRequest" path="*"/>
        public Opc.Ua.Gds.StartNewKeyPairRequestMethodState CreateOrReplaceStartNewKeyPairRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // A typed key-pair method replacement becomes the child directly, and Children is
            // flagged through the setter if it differs.
            if (replacement is Opc.Ua.Gds.StartNewKeyPairRequestMethodState typedValue)
            {
                StartNewKeyPairRequest = typedValue;
            }
            else if (StartNewKeyPairRequest is null)
            {
        var state = new Opc.Ua.Gds.StartNewKeyPairRequestMethodState(this);
        state.SymbolicName = "StartNewKeyPairRequest";
        state.DisplayName = new LocalizedText("StartNewKeyPairRequest");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                StartNewKeyPairRequest = state;
            }
            else if (replacement is not null)
            {
                StartNewKeyPairRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = StartNewKeyPairRequest;
        // Renumbering applies only to an unassigned id or this fixed identifier in the OpcUaGds
        // namespace.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            76u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return StartNewKeyPairRequest;
        }

        /// <inheritdoc cref="FinishRequest" path="*"/>
        public Opc.Ua.Gds.FinishRequestMethodState CreateOrReplaceFinishRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // The finish method follows the same adopt, build or overlay sequence as the other
            // children.
            if (replacement is Opc.Ua.Gds.FinishRequestMethodState typedValue)
            {
                FinishRequest = typedValue;
            }
            else if (FinishRequest is null)
            {
        var state = new Opc.Ua.Gds.FinishRequestMethodState(this);
        state.SymbolicName = "FinishRequest";
        state.DisplayName = new LocalizedText("FinishRequest");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                FinishRequest = state;
            }
            else if (replacement is not null)
            {
                FinishRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = FinishRequest;
        // The fixed identifier is compared with the namespace index resolved through
        // context.NamespaceUris; an id in another namespace never matches.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            85u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return FinishRequest;
        }

        /// <inheritdoc cref="RevokeCertificate" path="*"/>
        public Opc.Ua.Gds.RevokeCertificateMethodState CreateOrReplaceRevokeCertificate(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // For the optional RevokeCertificate method this is an alternative to
            // AddRevokeCertificate, with no nodeId override parameter.
            if (replacement is Opc.Ua.Gds.RevokeCertificateMethodState typedValue)
            {
                RevokeCertificate = typedValue;
            }
            else if (RevokeCertificate is null)
            {
        var state = new Opc.Ua.Gds.RevokeCertificateMethodState(this);
        state.SymbolicName = "RevokeCertificate";
        state.DisplayName = new LocalizedText("RevokeCertificate");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("RevokeCertificate", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                RevokeCertificate = state;
            }
            else if (replacement is not null)
            {
                RevokeCertificate.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = RevokeCertificate;
        // This checks the same fixed identifier as AddRevokeCertificate, plus the null case that
        // the Add method does not test.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            15003u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return RevokeCertificate;
        }

        /// <inheritdoc cref="GetCertificateGroups" path="*"/>
        public Opc.Ua.Gds.GetCertificateGroupsMethodState CreateOrReplaceGetCertificateGroups(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // A typed group-listing method replacement is stored as is; any other non-null
            // replacement is used as a template.
            if (replacement is Opc.Ua.Gds.GetCertificateGroupsMethodState typedValue)
            {
                GetCertificateGroups = typedValue;
            }
            else if (GetCertificateGroups is null)
            {
        var state = new Opc.Ua.Gds.GetCertificateGroupsMethodState(this);
        state.SymbolicName = "GetCertificateGroups";
        state.DisplayName = new LocalizedText("GetCertificateGroups");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("GetCertificateGroups", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                GetCertificateGroups = state;
            }
            else if (replacement is not null)
            {
                GetCertificateGroups.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = GetCertificateGroups;
        // A new instance identifier is assigned only to an unassigned or fixed-identifier method.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            369u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return GetCertificateGroups;
        }

        /// <inheritdoc cref="GetCertificates" path="*"/>
        public Opc.Ua.Gds.GetCertificatesMethodState CreateOrReplaceGetCertificates(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // This is the CreateOrReplace path for the optional GetCertificates method; it works
            // even if AddGetCertificates was never called.
            if (replacement is Opc.Ua.Gds.GetCertificatesMethodState typedValue)
            {
                GetCertificates = typedValue;
            }
            else if (GetCertificates is null)
            {
        var state = new Opc.Ua.Gds.GetCertificatesMethodState(this);
        state.SymbolicName = "GetCertificates";
        state.DisplayName = new LocalizedText("GetCertificates");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("GetCertificates", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                GetCertificates = state;
            }
            else if (replacement is not null)
            {
                GetCertificates.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = GetCertificates;
        // This fixed identifier matches the one checked in AddGetCertificates.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            89u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return GetCertificates;
        }

        /// <inheritdoc cref="GetTrustList" path="*"/>
        public Opc.Ua.Gds.GetTrustListMethodState CreateOrReplaceGetTrustList(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // The trust-list method is adopted, built or overlaid by the same rules as the other
            // children.
            if (replacement is Opc.Ua.Gds.GetTrustListMethodState typedValue)
            {
                GetTrustList = typedValue;
            }
            else if (GetTrustList is null)
            {
        var state = new Opc.Ua.Gds.GetTrustListMethodState(this);
        state.SymbolicName = "GetTrustList";
        state.DisplayName = new LocalizedText("GetTrustList");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("GetTrustList", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                GetTrustList = state;
            }
            else if (replacement is not null)
            {
                GetTrustList.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = GetTrustList;
        // Only a null or fixed-identifier trust-list method is renumbered.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            197u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return GetTrustList;
        }

        /// <inheritdoc cref="GetCertificateStatus" path="*"/>
        public Opc.Ua.Gds.GetCertificateStatusMethodState CreateOrReplaceGetCertificateStatus(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // A typed status-method replacement is stored directly, going through the setter's
            // change-mask check.
            if (replacement is Opc.Ua.Gds.GetCertificateStatusMethodState typedValue)
            {
                GetCertificateStatus = typedValue;
            }
            else if (GetCertificateStatus is null)
            {
        var state = new Opc.Ua.Gds.GetCertificateStatusMethodState(this);
        state.SymbolicName = "GetCertificateStatus";
        state.DisplayName = new LocalizedText("GetCertificateStatus");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("GetCertificateStatus", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                GetCertificateStatus = state;
            }
            else if (replacement is not null)
            {
                GetCertificateStatus.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = GetCertificateStatus;
        // Renumbering is skipped when the method already has an identifier other than this fixed
        // one.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            222u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return GetCertificateStatus;
        }

        /// <inheritdoc cref="CheckRevocationStatus" path="*"/>
        public Opc.Ua.Gds.CheckRevocationStatusMethodState CreateOrReplaceCheckRevocationStatus(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // This is the CreateOrReplace path for the optional CheckRevocationStatus method,
            // independent of AddCheckRevocationStatus.
            if (replacement is Opc.Ua.Gds.CheckRevocationStatusMethodState typedValue)
            {
                CheckRevocationStatus = typedValue;
            }
            else if (CheckRevocationStatus is null)
            {
        var state = new Opc.Ua.Gds.CheckRevocationStatusMethodState(this);
        state.SymbolicName = "CheckRevocationStatus";
        state.DisplayName = new LocalizedText("CheckRevocationStatus");

        if (context.NamespaceUris is not null)
        {
            state.BrowseName = new QualifiedName("CheckRevocationStatus", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
        }

        if (replacement is not null)
        {
            state.Create(context, replacement);
        }

                CheckRevocationStatus = state;
            }
            else if (replacement is not null)
            {
                CheckRevocationStatus.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory is not null)
            {
                var typedChild = CheckRevocationStatus;
        // This compares against the same fixed identifier as AddCheckRevocationStatus.
        if (typedChild.NodeId.IsNull || typedChild.NodeId.Equals(global::Opc.Ua.NodeId.Create(
            126u,
            Opc.Ua.Gds.Namespaces.OpcUaGds,
            context.NamespaceUris)))
        {
            Opc.Ua.NodeId instanceNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, typedChild);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, typedChild, instanceNodeId, this);
        }
            }

            return CheckRevocationStatus;
        }
#endregion

#region Child Finding
        /// <inheritdoc/>
        protected override BaseInstanceState FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // The result stays null when the name does not match or the matched child is absent
            // and not being created. Both cases fall through to the base lookup.
            BaseInstanceState instance = null;

            // Matching uses only the name part of the browse name; the namespace index is ignored,
            // so any namespace with the same name hits these cases.
            switch (browseName.Name)
            {
                case "CertificateGroups":
                {
                    // With createOrReplace set, the helper builds or overlays the child; otherwise
                    // the current field value is returned, which may be null.
                    instance = (createOrReplace)
                        ? CreateOrReplaceCertificateGroups(context, replacement, assignInstanceNodeIds)
                        : CertificateGroups;
                    break;
                }

                case "StartSigningRequest":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceStartSigningRequest(context, replacement, assignInstanceNodeIds)
                        : StartSigningRequest;
                    break;
                }

                case "StartNewKeyPairRequest":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceStartNewKeyPairRequest(context, replacement, assignInstanceNodeIds)
                        : StartNewKeyPairRequest;
                    break;
                }

                case "FinishRequest":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceFinishRequest(context, replacement, assignInstanceNodeIds)
                        : FinishRequest;
                    break;
                }

                case "RevokeCertificate":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceRevokeCertificate(context, replacement, assignInstanceNodeIds)
                        : RevokeCertificate;
                    break;
                }

                case "GetCertificateGroups":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceGetCertificateGroups(context, replacement, assignInstanceNodeIds)
                        : GetCertificateGroups;
                    break;
                }

                case "GetCertificates":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceGetCertificates(context, replacement, assignInstanceNodeIds)
                        : GetCertificates;
                    break;
                }

                case "GetTrustList":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceGetTrustList(context, replacement, assignInstanceNodeIds)
                        : GetTrustList;
                    break;
                }

                case "GetCertificateStatus":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceGetCertificateStatus(context, replacement, assignInstanceNodeIds)
                        : GetCertificateStatus;
                    break;
                }

                case "CheckRevocationStatus":
                {
                    instance = (createOrReplace)
                        ? CreateOrReplaceCheckRevocationStatus(context, replacement, assignInstanceNodeIds)
                        : CheckRevocationStatus;
                    break;
                }
            }

            // A found or created child short-circuits the base lookup.
            if (instance is not null)
            {
                return instance;
            }

            // The base class handles names this type does not declare, and also handles declared
            // children that are currently null when createOrReplace is false.
            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }
#endregion
#region Explicit Defined Child Removal
        /// <inheritdoc/>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            // Removal matches by reference, so only the exact instance held in a field is cleared.
            // The first matching field wins and the base class is not consulted.
            if (ReferenceEquals(m_certificateGroups, child))
            {
                // The field is written directly rather than through the property, so this path
                // does not add to ChangeMasks.
                m_certificateGroups = null;
                return;
            }

            if (ReferenceEquals(m_startSigningRequestMethod, child))
            {
                m_startSigningRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_startNewKeyPairRequestMethod, child))
            {
                m_startNewKeyPairRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_finishRequestMethod, child))
            {
                m_finishRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_revokeCertificateMethod, child))
            {
                m_revokeCertificateMethod = null;
                return;
            }

            if (ReferenceEquals(m_getCertificateGroupsMethod, child))
            {
                m_getCertificateGroupsMethod = null;
                return;
            }

            if (ReferenceEquals(m_getCertificatesMethod, child))
            {
                m_getCertificatesMethod = null;
                return;
            }

            if (ReferenceEquals(m_getTrustListMethod, child))
            {
                m_getTrustListMethod = null;
                return;
            }

            if (ReferenceEquals(m_getCertificateStatusMethod, child))
            {
                m_getCertificateStatusMethod = null;
                return;
            }

            if (ReferenceEquals(m_checkRevocationStatusMethod, child))
            {
                m_checkRevocationStatusMethod = null;
                return;
            }

            // A child held by none of the ten fields is passed to DirectoryState for removal.
            base.RemoveExplicitlyDefinedChild(child);
        }
#endregion

#region Copy, Clone and Construction

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            // Copying only proceeds into a CertificateDirectoryState; any other target gets
            // nothing from this override, not even the base copy.
            if (target is not CertificateDirectoryState copy)
            {
                return;
            }

            // Each child is cloned with the copy as its parent and assigned through the copy's
            // properties, which flags Children on the copy when the value changes.
            copy.CertificateGroups = NodeState.CloneChild(CertificateGroups, copy);
            copy.StartSigningRequest = NodeState.CloneChild(StartSigningRequest, copy);
            copy.StartNewKeyPairRequest = NodeState.CloneChild(StartNewKeyPairRequest, copy);
            copy.FinishRequest = NodeState.CloneChild(FinishRequest, copy);
            copy.RevokeCertificate = NodeState.CloneChild(RevokeCertificate, copy);
            copy.GetCertificateGroups = NodeState.CloneChild(GetCertificateGroups, copy);
            copy.GetCertificates = NodeState.CloneChild(GetCertificates, copy);
            copy.GetTrustList = NodeState.CloneChild(GetTrustList, copy);
            copy.GetCertificateStatus = NodeState.CloneChild(GetCertificateStatus, copy);
            copy.CheckRevocationStatus = NodeState.CloneChild(CheckRevocationStatus, copy);

            // The base copy runs after the children are set, so the inherited state is copied
            // last.
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            // The copy starts with no parent; CopyTo fills in the children afterwards.
            return new CertificateDirectoryState(null);
        }

#endregion

#region Initialization
        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            // The type definition is resolved into the namespace table given, so the OpcUaGds
            // index matches that table.
            return global::Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.CertificateDirectoryType, Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Base initialization runs first, before this type's own source is built.
            base.Initialize(context);

            // A fresh instance of the directory type, with no parent and a null browse name,
            // serves as the template whose state is copied into this node.
            NodeState source = OpcUaGdsExtensions.CreateInstanceOfCertificateDirectoryType(context, null, QualifiedName.Null);
            // This dispatches to the two-argument override below, which also initializes optional
            // children before the base copy.
            Initialize(context, source);

            // Optional children are processed again after copying from the source, covering any
            // optional method the copy has just filled in.
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc />
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            // Optional children are handled before the base copy, so methods already present are
            // built from their factory templates first.
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            // Inherited optional children are initialized before this type's three optional
            // methods.
            base.InitializeOptionalChildren(context);

            // Only an optional method that already exists and that NeedsOptionalInitialization
            // flags is rebuilt; absent methods are never created here.
            if (m_revokeCertificateMethod is not null && NodeState.NeedsOptionalInitialization(m_revokeCertificateMethod))
            {
                // The method is filled from a freshly generated factory node with this directory
                // as parent; the existing instance is kept.
                m_revokeCertificateMethod.Create(context, OpcUaGdsExtensions.CreateCertificateDirectoryType_RevokeCertificate(context, this, true));
            }

            if (m_getCertificatesMethod is not null && NodeState.NeedsOptionalInitialization(m_getCertificatesMethod))
            {
                // GetCertificates gets the same treatment, using its own generated template.
                m_getCertificatesMethod.Create(context, OpcUaGdsExtensions.CreateCertificateDirectoryType_GetCertificates(context, this, true));
            }

            if (m_checkRevocationStatusMethod is not null && NodeState.NeedsOptionalInitialization(m_checkRevocationStatusMethod))
            {
                // CheckRevocationStatus is the last optional method initialized from its generated
                // template.
                m_checkRevocationStatusMethod.Create(context, OpcUaGdsExtensions.CreateCertificateDirectoryType_CheckRevocationStatus(context, this, true));
            }
        }
#endregion
#endregion

#region Private Fields
        /// <summary>
        /// Holds the certificate-group folder. It is read by GetChildren, DeepEquals, CopyTo and
        /// RemoveExplicitlyDefinedChild, and set through the CertificateGroups property.
        /// </summary>
        private CertificateGroupFolderState m_certificateGroups;
        private StartSigningRequestMethodState m_startSigningRequestMethod;
        private StartNewKeyPairRequestMethodState m_startNewKeyPairRequestMethod;
        private FinishRequestMethodState m_finishRequestMethod;
        /// <summary>
        /// This and the GetCertificates and CheckRevocationStatus fields are the optional methods:
        /// they stay null until an Add, CreateOrReplace or assignment fills them.
        /// </summary>
        private RevokeCertificateMethodState m_revokeCertificateMethod;
        private GetCertificateGroupsMethodState m_getCertificateGroupsMethod;
        private GetCertificatesMethodState m_getCertificatesMethod;
        private GetTrustListMethodState m_getTrustListMethod;
        private GetCertificateStatusMethodState m_getCertificateStatusMethod;
        private CheckRevocationStatusMethodState m_checkRevocationStatusMethod;
#endregion
    }
    #endregion
}
