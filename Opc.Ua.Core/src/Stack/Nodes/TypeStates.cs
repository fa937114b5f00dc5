/*
 * Type nodes keep their own attributes in fields and serve them through attribute reads and
 * writes. BaseTypeState holds the super type and the abstract flag. Its subclasses add the value,
 * data type and rank of variable types, the definition of data types and the names of reference
 * types; ViewState does the same for views. Initialize takes fields from a source node, keeping
 * some that are already set and overwriting others. Read overrides answer the attributes they own
 * and pass the rest to the base class, and CopyTo copies fields before the base class runs. Value
 * writes on a variable type are checked with TypeInfo.IsInstanceOfDataType.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// A type node: it has a super type and may be abstract.
    /// </summary>
    public abstract partial class BaseTypeState : NodeState
    {
        /// <summary>
        /// The null id means no super type: GetImpliedReferences then adds no HasSubtype reference,
        /// and Initialize may fill it from a source.
        /// </summary>
        private NodeId m_superTypeId;
        private bool m_isAbstract;

        /// <summary>
        /// Creates a type node of a node class.
        /// </summary>
        protected BaseTypeState(NodeClass nodeClass)
            : base(nodeClass)
        {
        }

        /// <summary>
        /// The super type.
        /// </summary>
        public NodeId SuperTypeId
        {
            get => m_superTypeId;
            set
            {
                // The mask is raised only on a real change, so assigning the same id leaves
                // ChangeMasks alone; the super type surfaces as a HasSubtype reference, which is
                // why the References bit is used.
                if (m_superTypeId != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
                m_superTypeId = value;
            }
        }

        /// <summary>
        /// True when the type has no instances of its own.
        /// </summary>
        public bool IsAbstract
        {
            get => m_isAbstract;
            set
            {
                if (m_isAbstract != value)
                {
                    // IsAbstract is served as an attribute by ReadNonValueAttribute, so a change
                    // raises the NonValue bit, not References.
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_isAbstract = value;
            }
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is BaseTypeState type)
            {
                // Only an unset super type is taken from the source, so one assigned before
                // Initialize survives; IsAbstract below is always overwritten with the source's
                // flag.
                if (m_superTypeId.IsNull)
                {
                    // Goes through the setter so that a change also raises the References mask.
                    SuperTypeId = type.m_superTypeId;
                }
                IsAbstract = type.m_isAbstract;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void GetImpliedReferences(ISystemContext context, IList<IReference> references)
        {
            base.GetImpliedReferences(context, references);
            // The reference is built from the field on each call rather than stored, so changing
            // SuperTypeId changes what is reported without editing any reference list.
            if (!m_superTypeId.IsNull)
            {
                references.Add(new NodeStateReference(ReferenceTypeIds.HasSubtype, true, m_superTypeId));
            }
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            if (attributeId == Attributes.IsAbstract)
            {
                value = Variant.From(m_isAbstract);
                return ServiceResult.Good;
            }
            return base.ReadNonValueAttribute(context, attributeId, ref value);
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteNonValueAttribute(ISystemContext context, uint attributeId, Variant value)
        {
            if (attributeId == Attributes.IsAbstract)
            {
                // Only a Variant holding a bool is accepted; any other value returns
                // BadTypeMismatch and leaves the flag and masks untouched.
                if (!value.TryGetValue(out bool isAbstract))
                {
                    return StatusCodes.BadTypeMismatch;
                }
                IsAbstract = isAbstract;
                return ServiceResult.Good;
            }
            return base.WriteNonValueAttribute(context, attributeId, value);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is BaseTypeState type)
            {
                // Fields are written directly, bypassing the setters, so the copy raises no change
                // masks on the target.
                type.m_superTypeId = m_superTypeId;
                type.m_isAbstract = m_isAbstract;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            // Own fields are compared before the base comparison runs, and a node that is not a
            // BaseTypeState is never equal.
            return node is BaseTypeState type &&
                type.m_superTypeId == m_superTypeId &&
                type.m_isAbstract == m_isAbstract &&
                base.DeepEquals(node);
        }
    }

    /// <summary>
    /// An object type.
    /// </summary>
    public partial class BaseObjectTypeState : BaseTypeState
    {
        /// <summary>
        /// Creates an object type.
        /// </summary>
        public BaseObjectTypeState()
            : base(NodeClass.ObjectType)
        {
        }
    }

    /// <summary>
    /// A variable type: a default value with its data type and rank.
    /// </summary>
    public abstract partial class BaseVariableTypeState : BaseTypeState
    {
        /// <summary>
        /// Stays a null Variant until set; while it is null, Initialize takes the source's value.
        /// </summary>
        private Variant m_value;

        /// <summary>
        /// Creates a variable type.
        /// </summary>
        protected BaseVariableTypeState()
            : base(NodeClass.VariableType)
        {
        }

        /// <summary>
        /// The default value of instances.
        /// </summary>
        public Variant WrappedValue
        {
            get => m_value;
            set
            {
                // The Value bit is raised only when the Variant differs from the stored one.
                if (m_value != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.Value;
                }
                m_value = value;
            }
        }

        /// <summary>
        /// The data type of the values.
        /// </summary>
        public NodeId DataType { get; set; }

        /// <summary>
        /// The value rank.
        /// </summary>
        public int ValueRank { get; set; } = ValueRanks.Any;

        /// <summary>
        /// The lengths of the array dimensions.
        /// </summary>
        public ArrayOf<uint> ArrayDimensions { get; set; }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is BaseVariableTypeState type)
            {
                // Value and DataType are kept when already set, but ValueRank and ArrayDimensions
                // are always replaced by the source's, so a rank assigned before Initialize is
                // lost.
                if (m_value.IsNull)
                {
                    WrappedValue = type.m_value;
                }
                if (DataType.IsNull)
                {
                    DataType = type.DataType;
                }
                ValueRank = type.ValueRank;
                ArrayDimensions = type.ArrayDimensions;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            switch (attributeId)
            {
                case Attributes.DataType:
                    value = Variant.From(DataType);
                    return ServiceResult.Good;
                case Attributes.ValueRank:
                    value = Variant.From(ValueRank);
                    return ServiceResult.Good;
                // A null ArrayDimensions falls through to the default branch, leaving the answer
                // to the base class.
                case Attributes.ArrayDimensions when !ArrayDimensions.IsNull:
                    value = Variant.From(ArrayDimensions);
                    return ServiceResult.Good;
                default:
                    return base.ReadNonValueAttribute(context, attributeId, ref value);
            }
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadValueAttribute(
            ISystemContext context,
            ref Variant value,
            ref StatusCode statusCode,
            ref DateTimeUtc sourceTimestamp)
        {
            // The stored default value is returned whatever the caller asks; statusCode and
            // sourceTimestamp are left as passed in.
            value = m_value;
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteValueAttribute(ISystemContext context, DataValue value)
        {
            // Example: DataType is the namespace-zero Int32 id and ValueRank is Scalar, and a
            // Double scalar is written. GetBuiltInType yields Int32 and the rank check passes, but
            // Double is not Int32, so the result is Unknown and the write fails. A null value
            // always passes. With a null context both tables are null, so a data type outside
            // namespace zero resolves to Null and any value of a fitting rank is accepted.
            if (TypeInfo.IsInstanceOfDataType(value.WrappedValue, DataType, ValueRank, context?.NamespaceUris, context?.TypeTable).IsUnknown)
            {
                return StatusCodes.BadTypeMismatch;
            }
            // Only the Variant is stored; the DataValue's status and timestamps are dropped, and
            // the setter raises the Value bit on a change.
            WrappedValue = value.WrappedValue;
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is BaseVariableTypeState type)
            {
                // m_value is written to the field directly, so the target's Value bit is not
                // raised.
                type.m_value = m_value;
                type.DataType = DataType;
                type.ValueRank = ValueRank;
                type.ArrayDimensions = ArrayDimensions;
            }
            base.CopyTo(target);
        }
    }

    /// <summary>
    /// A data variable type.
    /// </summary>
    public partial class BaseDataVariableTypeState : BaseVariableTypeState
    {
        /// <summary>
        /// Creates a data variable type.
        /// </summary>
        public BaseDataVariableTypeState()
        {
        }
    }

    /// <summary>
    /// A data type, with the definition of its fields.
    /// </summary>
    public partial class DataTypeState : BaseTypeState
    {
        /// <summary>
        /// Creates a data type.
        /// </summary>
        public DataTypeState()
            : base(NodeClass.DataType)
        {
        }

        /// <summary>
        /// The definition of the structure fields or enumeration values.
        /// </summary>
        public ExtensionObject DataTypeDefinition { get; set; }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            // The definition is taken only when this node has none, so one assigned before
            // Initialize survives.
            if (source is DataTypeState type && DataTypeDefinition.IsNull)
            {
                DataTypeDefinition = type.DataTypeDefinition;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            if (attributeId == Attributes.DataTypeDefinition)
            {
                if (DataTypeDefinition.IsNull)
                {
                    // A node without a definition answers BadAttributeIdInvalid instead of
                    // returning a null value.
                    return StatusCodes.BadAttributeIdInvalid;
                }
                value = Variant.From(DataTypeDefinition);
                return ServiceResult.Good;
            }
            return base.ReadNonValueAttribute(context, attributeId, ref value);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is DataTypeState type)
            {
                type.DataTypeDefinition = DataTypeDefinition;
            }
            base.CopyTo(target);
        }
    }

    /// <summary>
    /// A reference type.
    /// </summary>
    public partial class ReferenceTypeState : BaseTypeState
    {
        /// <summary>
        /// Creates a reference type.
        /// </summary>
        public ReferenceTypeState()
            : base(NodeClass.ReferenceType)
        {
        }

        /// <summary>
        /// The name of the inverse direction.
        /// </summary>
        public LocalizedText InverseName { get; set; }

        /// <summary>
        /// True when both directions mean the same.
        /// </summary>
        public bool Symmetric { get; set; }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is ReferenceTypeState type)
            {
                // InverseName is kept when already set, while Symmetric is always overwritten with
                // the source's flag.
                if (InverseName.IsNull)
                {
                    InverseName = type.InverseName;
                }
                Symmetric = type.Symmetric;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            switch (attributeId)
            {
                case Attributes.Symmetric:
                    value = Variant.From(Symmetric);
                    return ServiceResult.Good;
                // A null InverseName falls through to the base class instead of being returned as
                // a value.
                case Attributes.InverseName when !InverseName.IsNull:
                    value = Variant.From(InverseName);
                    return ServiceResult.Good;
                default:
                    return base.ReadNonValueAttribute(context, attributeId, ref value);
            }
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is ReferenceTypeState type)
            {
                type.InverseName = InverseName;
                type.Symmetric = Symmetric;
            }
            base.CopyTo(target);
        }
    }

    /// <summary>
    /// A view: a subset of the address space clients may browse.
    /// </summary>
    public partial class ViewState : NodeState
    {
        /// <summary>
        /// Creates a view.
        /// </summary>
        public ViewState()
            : base(NodeClass.View)
        {
        }

        /// <summary>
        /// Whether clients may subscribe to the events of the view.
        /// </summary>
        public byte EventNotifier { get; set; }

        /// <summary>
        /// True when the hierarchical references of the view hold no loops.
        /// </summary>
        public bool ContainsNoLoops { get; set; }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            switch (attributeId)
            {
                case Attributes.EventNotifier:
                    // EventNotifier is returned as a byte Variant, exactly as stored.
                    value = Variant.From(EventNotifier);
                    return ServiceResult.Good;
                case Attributes.ContainsNoLoops:
                    value = Variant.From(ContainsNoLoops);
                    return ServiceResult.Good;
                default:
                    return base.ReadNonValueAttribute(context, attributeId, ref value);
            }
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is ViewState view)
            {
                // Both view fields are copied before the base class copies the rest.
                view.EventNotifier = EventNotifier;
                view.ContainsNoLoops = ContainsNoLoops;
            }
            base.CopyTo(target);
        }
    }
}
