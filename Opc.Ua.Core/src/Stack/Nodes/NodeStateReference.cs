using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// A reference from a node: its type, its direction and its target.
    /// </summary>
    public partial interface IReference
    {
        /// <summary>
        /// The reference type.
        /// </summary>
        NodeId ReferenceTypeId { get; }

        /// <summary>
        /// True when the reference points from the target to the node.
        /// </summary>
        bool IsInverse { get; }

        /// <summary>
        /// The target node.
        /// </summary>
        ExpandedNodeId TargetId { get; }
    }

    /// <summary>
    /// A reference held by a node state; it may carry the target node itself.
    /// </summary>
    public partial class NodeStateReference : IReference, IEquatable<NodeStateReference>
    {
        /// <summary>
        /// A reference to a target known by id.
        /// </summary>
        public NodeStateReference(NodeId referenceTypeId, bool isInverse, ExpandedNodeId targetId)
        {
            ReferenceTypeId = referenceTypeId;
            IsInverse = isInverse;
            TargetId = targetId;
        }

        /// <summary>
        /// A reference to a target node.
        /// </summary>
        public NodeStateReference(NodeId referenceTypeId, bool isInverse, NodeState target)
            : this(referenceTypeId, isInverse, target?.NodeId ?? NodeId.Null)
        {
            Target = target;
        }

        /// <inheritdoc/>
        public NodeId ReferenceTypeId { get; }

        /// <inheritdoc/>
        public bool IsInverse { get; }

        /// <inheritdoc/>
        public ExpandedNodeId TargetId { get; }

        /// <summary>
        /// The target node when the reference holds it.
        /// </summary>
        public NodeState Target { get; }

        /// <summary>
        /// True when two references have the same type, direction and target id.
        /// </summary>
        public static bool AreEqual(IReference x, IReference y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            return x.IsInverse == y.IsInverse && x.ReferenceTypeId == y.ReferenceTypeId && x.TargetId == y.TargetId;
        }

        /// <inheritdoc/>
        public bool Equals(NodeStateReference other) => AreEqual(this, other);

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is IReference other && AreEqual(this, other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(ReferenceTypeId, IsInverse, TargetId);

        /// <inheritdoc/>
        public override string ToString() => $"{(IsInverse ? "<" : "")}{ReferenceTypeId}{(IsInverse ? "" : ">")}{TargetId}";
    }

    /// <summary>
    /// Compares references by type, direction and target id.
    /// </summary>
    public sealed class ReferenceComparer : IEqualityComparer<IReference>
    {
        /// <summary>
        /// The shared instance.
        /// </summary>
        public static readonly ReferenceComparer Default = new();

        /// <inheritdoc/>
        public bool Equals(IReference x, IReference y) => NodeStateReference.AreEqual(x, y);

        /// <inheritdoc/>
        public int GetHashCode(IReference obj) => obj == null ? 0 : HashCode.Combine(obj.ReferenceTypeId, obj.IsInverse, obj.TargetId);
    }

    /// <summary>
    /// A dictionary keyed by references, compared by type, direction and target id.
    /// </summary>
    public partial class ReferenceDictionary<T> : Dictionary<IReference, T>
    {
        /// <summary>
        /// Creates an empty dictionary.
        /// </summary>
        public ReferenceDictionary()
            : base(ReferenceComparer.Default)
        {
        }
    }
}
