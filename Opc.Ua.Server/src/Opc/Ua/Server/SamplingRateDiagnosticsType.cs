/*
 * Supplies the variable type node, id 2165 in the standard OPC UA namespace, for
 * SamplingRateDiagnosticsDataType values, with five uint child variables numbered 2166 to 2170.
 * InitializeChildren builds the default children straight into the fields. The public properties
 * read them under DataLock, and each Replace method swaps one child for a caller-supplied variable
 * and creates it under this node with the same browse name and numeric id. Initialize copies a
 * source node by cloning each of its non-null children onto this node, while FindSource returns
 * the per-server registered instance or makes one.
 */
using Opc.Ua;
using System;

namespace Opc.Ua.Server
{
    public class SamplingRateDiagnosticsType : VariableTypeSource<SamplingRateDiagnosticsDataType>
    {

        /// <summary>
        /// Each of the five fields holds one child variable; the protected setters detach the
        /// previous occupant with RemoveChild, while InitializeChildren assigns the fields
        /// directly.
        /// </summary>
        private DataVariable<uint> m_samplingRate;
        private DataVariable<uint> m_samplingErrorCount;
        private DataVariable<uint> m_sampledMonitoredItemsCount;
        private DataVariable<uint> m_maxSampledMonitoredItemsCount;
        private DataVariable<uint> m_disabledMonitoredItemsSamplingCount;

        /// <summary>
        /// Registration in the constructor happens only while no instance holds the TypeSources
        /// entry for this id, so a clone does not take it over.
        /// </summary>
        public SamplingRateDiagnosticsType(IServerInternal server) : base(server)
        {
            Initialize(new NodeId(2165u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SamplingRateDiagnosticsType", GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(63u, GetNamespaceIndex("http://opcfoundation.org/UA/")));
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is SamplingRateDiagnosticsType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        /// <summary>
        /// Looks up id 2165 and, if no SamplingRateDiagnosticsType is registered under it, builds
        /// one whose constructor registers it, so an entry of another type under that id is
        /// replaced.
        /// </summary>
        public static SamplingRateDiagnosticsType FindSource(IServerInternal server)
        {
            SamplingRateDiagnosticsType type_source = null;
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend puts the namespace URI in the server's table when it is absent,
                // before taking its index.
                NodeId node_id = new NodeId(2165u, server.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                type_source = server.TypeSources.FindTypeSource(node_id) as SamplingRateDiagnosticsType;
                if (type_source != null)
                {
                    return type_source;
                }
                // Building inside the lock keeps concurrent FindSource calls from each creating
                // and registering an instance.
                type_source = new SamplingRateDiagnosticsType(server);
            }
            return type_source;
        }

        /// <summary>
        /// The parent argument is not used, and the copy takes its children from this node through
        /// Initialize.
        /// </summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone is built through the constructor, which leaves the registered type
                // source for id 2165 in place.
                SamplingRateDiagnosticsType clone = new SamplingRateDiagnosticsType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        public DataVariable<uint> SamplingRate
        {
            get
            {
                // Reads take the same DataLock as the setter and the Replace methods, so a caller
                // never sees a swap that is only partly done.
                lock (DataLock)
                {
                    return m_samplingRate;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    // The old child is passed to RemoveChild before the field changes, so
                    // assigning null removes it and leaves the field empty.
                    if (m_samplingRate != null)
                    {
                        RemoveChild(m_samplingRate);
                    }
                    m_samplingRate = value;
                }
            }
        }

        /// <summary>
        /// Swaps in a caller-supplied SamplingRate variable. Example: with the default child in
        /// place, ReplaceSamplingRate(v) calls RemoveChild on it, stores v, then creates v under
        /// this.NodeId with reference type id 47, browse name SamplingRate and numeric id 2166, the
        /// same values InitializeChildren uses.
        /// </summary>
        public void ReplaceSamplingRate(DataVariable<uint> replacement)
        {
            // Null is rejected before any state check or lock, so a failed call leaves the current
            // child in place.
            if (replacement == null) throw new ArgumentNullException("replacement");
            // This runs before the lock is taken, so if it throws, nothing has been changed yet.
            CheckNodeManagerState();

            lock (DataLock)
            {
                // Setting the property first and then calling Create through it means Create runs
                // on the new variable while the lock is still held.
                SamplingRate = replacement;
                SamplingRate.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("SamplingRate", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2166u, null);
            }
        }

        public DataVariable<uint> SamplingErrorCount
        {
            get
            {
                lock (DataLock)
                {
                    return m_samplingErrorCount;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_samplingErrorCount != null)
                    {
                        RemoveChild(m_samplingErrorCount);
                    }
                    m_samplingErrorCount = value;
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as ReplaceSamplingRate, with browse name SamplingErrorCount
        /// and numeric id 2167.
        /// </summary>
        public void ReplaceSamplingErrorCount(DataVariable<uint> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                SamplingErrorCount = replacement;
                SamplingErrorCount.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("SamplingErrorCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2167u, null);
            }
        }

        public DataVariable<uint> SampledMonitoredItemsCount
        {
            get
            {
                lock (DataLock)
                {
                    return m_sampledMonitoredItemsCount;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_sampledMonitoredItemsCount != null)
                    {
                        RemoveChild(m_sampledMonitoredItemsCount);
                    }
                    m_sampledMonitoredItemsCount = value;
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as ReplaceSamplingRate, with browse name
        /// SampledMonitoredItemsCount and numeric id 2168.
        /// </summary>
        public void ReplaceSampledMonitoredItemsCount(DataVariable<uint> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                SampledMonitoredItemsCount = replacement;
                SampledMonitoredItemsCount.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("SampledMonitoredItemsCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2168u, null);
            }
        }

        public DataVariable<uint> MaxSampledMonitoredItemsCount
        {
            get
            {
                lock (DataLock)
                {
                    return m_maxSampledMonitoredItemsCount;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_maxSampledMonitoredItemsCount != null)
                    {
                        RemoveChild(m_maxSampledMonitoredItemsCount);
                    }
                    m_maxSampledMonitoredItemsCount = value;
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as ReplaceSamplingRate, with browse name
        /// MaxSampledMonitoredItemsCount and numeric id 2169.
        /// </summary>
        public void ReplaceMaxSampledMonitoredItemsCount(DataVariable<uint> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                MaxSampledMonitoredItemsCount = replacement;
                MaxSampledMonitoredItemsCount.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("MaxSampledMonitoredItemsCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2169u, null);
            }
        }

        public DataVariable<uint> DisabledMonitoredItemsSamplingCount
        {
            get
            {
                lock (DataLock)
                {
                    return m_disabledMonitoredItemsSamplingCount;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_disabledMonitoredItemsSamplingCount != null)
                    {
                        RemoveChild(m_disabledMonitoredItemsSamplingCount);
                    }
                    m_disabledMonitoredItemsSamplingCount = value;
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as ReplaceSamplingRate, with browse name
        /// DisabledMonitoredItemsSamplingCount and numeric id 2170.
        /// </summary>
        public void ReplaceDisabledMonitoredItemsSamplingCount(DataVariable<uint> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                DisabledMonitoredItemsSamplingCount = replacement;
                DisabledMonitoredItemsSamplingCount.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("DisabledMonitoredItemsSamplingCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2170u, null);
            }
        }

        /// <summary>
        /// Copies a source node, starting with the base state and then each child the source has,
        /// cloned with this node as parent and initialized from the original. Example: a source
        /// whose SamplingErrorCount is null leaves this node's SamplingErrorCount as it was, while
        /// its other four children are copied.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                base.Initialize(source);
                // A source that is not a SamplingRateDiagnosticsType yields null here, so only the
                // base state is copied.
                SamplingRateDiagnosticsType child = source as SamplingRateDiagnosticsType;
                if (child != null && child.SamplingRate != null)
                {
                    // Going through the property means any child already in this slot is handed to
                    // RemoveChild before the copy replaces it.
                    this.SamplingRate = (DataVariable<uint>)child.SamplingRate.Clone(this);
                    this.SamplingRate.Initialize(child.SamplingRate);
                }
                if (child != null && child.SamplingErrorCount != null)
                {
                    this.SamplingErrorCount = (DataVariable<uint>)child.SamplingErrorCount.Clone(this);
                    this.SamplingErrorCount.Initialize(child.SamplingErrorCount);
                }
                if (child != null && child.SampledMonitoredItemsCount != null)
                {
                    this.SampledMonitoredItemsCount = (DataVariable<uint>)child.SampledMonitoredItemsCount.Clone(this);
                    this.SampledMonitoredItemsCount.Initialize(child.SampledMonitoredItemsCount);
                }
                if (child != null && child.MaxSampledMonitoredItemsCount != null)
                {
                    this.MaxSampledMonitoredItemsCount = (DataVariable<uint>)child.MaxSampledMonitoredItemsCount.Clone(this);
                    this.MaxSampledMonitoredItemsCount.Initialize(child.MaxSampledMonitoredItemsCount);
                }
                if (child != null && child.DisabledMonitoredItemsSamplingCount != null)
                {
                    this.DisabledMonitoredItemsSamplingCount = (DataVariable<uint>)child.DisabledMonitoredItemsSamplingCount.Clone(this);
                    this.DisabledMonitoredItemsSamplingCount.Initialize(child.DisabledMonitoredItemsSamplingCount);
                }
            }
        }

        protected override void InitializeChildren()
        {
            // Base children are built first, and then the five uint variables, each with reference
            // type id 47, a NodeId from 2166 to 2170 and a numeric id equal to that NodeId's
            // number.
            base.InitializeChildren();
            // Because the fields are assigned directly rather than through the setters,
            // RemoveChild is not called for anything they held before.
            this.m_samplingRate = DataVariable<uint>.Construct(this.Server, this, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2166u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SamplingRate", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2166u);
            this.m_samplingErrorCount = DataVariable<uint>.Construct(this.Server, this, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2167u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SamplingErrorCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2167u);
            this.m_sampledMonitoredItemsCount = DataVariable<uint>.Construct(this.Server, this, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2168u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SampledMonitoredItemsCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2168u);
            this.m_maxSampledMonitoredItemsCount = DataVariable<uint>.Construct(this.Server, this, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2169u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("MaxSampledMonitoredItemsCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2169u);
            this.m_disabledMonitoredItemsSamplingCount = DataVariable<uint>.Construct(this.Server, this, new NodeId(47u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2170u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("DisabledMonitoredItemsSamplingCount", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2170u);
        }
    }
}
