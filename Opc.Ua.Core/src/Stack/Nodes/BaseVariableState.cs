/*
 * Holds a variable node's value, status and time together with the attributes that describe them,
 * and raises the node's change masks when any of them changes. Reads go through CheckReadAccess,
 * then through at most one read handler, synchronous handlers taking precedence over asynchronous
 * ones; async reads come through ReadValueAttributeAsync. Writes pass the access-level,
 * user-level, status, timestamp and data-type checks in that order before a write handler may
 * change or refuse the value, and only then is the value stored. Initialize and CopyTo move the
 * attribute fields between nodes, and the data and property subclasses differ only in their
 * default type and reference.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Called when a value is read or written; may change the value, status and time.
    /// </summary>
    public delegate ServiceResult NodeValueEventHandler(
        ISystemContext context,
        NodeState node,
        ref Variant value,
        ref StatusCode statusCode,
        ref DateTimeUtc timestamp);

    /// <summary>
    /// Called when a value is read or written; may change the value.
    /// </summary>
    public delegate ServiceResult NodeValueSimpleEventHandler(ISystemContext context, NodeState node, ref Variant value);

    /// <summary>
    /// Called when a value is read asynchronously; gets the stored value, status and time and
    /// returns those to report.
    /// </summary>
    public delegate ValueTask<ValueReadResult> NodeValueEventHandlerAsync(
        ISystemContext context,
        NodeState node,
        ValueReadResult current,
        CancellationToken cancellationToken);

    /// <summary>
    /// Called when a value is read asynchronously; gets the stored value and returns the value
    /// to report.
    /// </summary>
    public delegate ValueTask<ValueReadResult> NodeValueSimpleEventHandlerAsync(
        ISystemContext context,
        NodeState node,
        Variant value,
        CancellationToken cancellationToken);

    /// <summary>
    /// A variable: a value with its data type, rank, access levels, status and time.
    /// </summary>
    public abstract partial class BaseVariableState : BaseInstanceState
    {
        private Variant m_value;
        private NodeId m_dataType;
        /// <summary>
        /// A new variable accepts a value of any rank until a rank is set or taken from a source.
        /// </summary>
        private int m_valueRank = ValueRanks.Any;
        private ArrayOf<uint> m_arrayDimensions;
        /// <summary>
        /// A new variable is readable but not writable, so a writable variable needs CurrentWrite
        /// set explicitly.
        /// </summary>
        private byte m_accessLevel = AccessLevels.CurrentRead;
        /// <summary>
        /// This is ANDed with m_accessLevel in GetUserAccessLevel, so it can only narrow the rights
        /// given by m_accessLevel.
        /// </summary>
        private byte m_userAccessLevel = AccessLevels.CurrentRead;
        private double m_minimumSamplingInterval;
        private bool m_historizing;
        /// <summary>
        /// Starts as Good, so a read of a variable that was never given a value returns
        /// BadWaitingForInitialData.
        /// </summary>
        private StatusCode m_statusCode = StatusCodes.Good;
        private DateTimeUtc m_timestamp;

        /// <summary>
        /// Creates a variable below a parent.
        /// </summary>
        protected BaseVariableState(NodeState parent)
            : base(NodeClass.Variable, parent)
        {
        }

        /// <summary>
        /// The value.
        /// </summary>
        public Variant WrappedValue
        {
            get => m_value;
            set
            {
                // The Value mask is raised only when the new value differs, but the version
                // counter below is bumped on every set, even with an equal value.
                if (m_value != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.Value;
                }
                m_value = value;
                System.Threading.Interlocked.Increment(ref m_valueVersion);
            }
        }

        /// <summary>
        /// The value.
        /// </summary>
        public Variant Value
        {
            get => m_value;
            // Goes through WrappedValue so that setting Value also raises the change mask and
            // bumps the version counter.
            set => WrappedValue = value;
        }

        /// <summary>
        /// The data type of the value.
        /// </summary>
        public NodeId DataType
        {
            get => m_dataType;
            set
            {
                if (m_dataType != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_dataType = value;
            }
        }

        /// <summary>
        /// The value rank.
        /// </summary>
        public int ValueRank
        {
            get => m_valueRank;
            set
            {
                if (m_valueRank != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_valueRank = value;
            }
        }

        /// <summary>
        /// The lengths of the array dimensions; 0 for an unknown length.
        /// </summary>
        public ArrayOf<uint> ArrayDimensions
        {
            get => m_arrayDimensions;
            set
            {
                // Unlike the other setters, this raises the NonValue mask even when the same
                // dimensions are assigned again.
                m_arrayDimensions = value;
                ChangeMasks |= NodeStateChangeMasks.NonValue;
            }
        }

        /// <summary>
        /// What any client may do with the value.
        /// </summary>
        public byte AccessLevel
        {
            get => m_accessLevel;
            set
            {
                if (m_accessLevel != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_accessLevel = value;
            }
        }

        /// <summary>
        /// What the current user may do with the value.
        /// </summary>
        public byte UserAccessLevel
        {
            get => m_userAccessLevel;
            set
            {
                if (m_userAccessLevel != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_userAccessLevel = value;
            }
        }

        /// <summary>
        /// The access level with the extended bits; the low byte is AccessLevel.
        /// </summary>
        public uint AccessLevelEx
        {
            // Combines the two parts: the low byte from AccessLevel and the upper 24 bits kept
            // apart. For example, AccessLevel 0x03 with stored bits 0x100 gives 0x103.
            get => m_accessLevel | (AccessLevelExBits & 0xFFFFFF00u);
            set
            {
                // Splits the value. For 0x00000103 the low byte 0x03 goes to AccessLevel, so its
                // change mask applies, and 0x100 is kept as the extended bits.
                AccessLevel = (byte)(value & 0xFF);
                AccessLevelExBits = value & 0xFFFFFF00u;
            }
        }

        /// <summary>
        /// Holds only the bits above the low byte, because both the setter and the getter mask with
        /// 0xFFFFFF00.
        /// </summary>
        private uint AccessLevelExBits { get; set; }

        /// <summary>
        /// How fast the server can sample the value, in milliseconds.
        /// </summary>
        public double MinimumSamplingInterval
        {
            get => m_minimumSamplingInterval;
            set
            {
                if (m_minimumSamplingInterval != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_minimumSamplingInterval = value;
            }
        }

        /// <summary>
        /// True when the server keeps the history of the value.
        /// </summary>
        public bool Historizing
        {
            get => m_historizing;
            set
            {
                if (m_historizing != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_historizing = value;
            }
        }

        /// <summary>
        /// The status of the value.
        /// </summary>
        public StatusCode StatusCode
        {
            get => m_statusCode;
            set
            {
                if (m_statusCode != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.Value;
                }
                m_statusCode = value;
            }
        }

        /// <summary>
        /// The time the value was last set at its source.
        /// </summary>
        public DateTimeUtc Timestamp
        {
            get => m_timestamp;
            set
            {
                if (m_timestamp != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.Value;
                }
                m_timestamp = value;
            }
        }

        /// <summary>
        /// Called when the value is read.
        /// </summary>
        public NodeValueEventHandler OnReadValue;

        /// <summary>
        /// Called when the value is read; sees only the value.
        /// </summary>
        public NodeValueSimpleEventHandler OnSimpleReadValue;

        /// <summary>
        /// Called when the value is read asynchronously.
        /// </summary>
        public NodeValueEventHandlerAsync OnReadValueAsync;

        /// <summary>
        /// Called when the value is read asynchronously; sees only the value.
        /// </summary>
        public NodeValueSimpleEventHandlerAsync OnSimpleReadValueAsync;

        /// <summary>
        /// Called before a written value is stored; may change or refuse it.
        /// </summary>
        public NodeValueEventHandler OnWriteValue;

        /// <summary>
        /// Called before a written value is stored; sees only the value.
        /// </summary>
        public NodeValueSimpleEventHandler OnSimpleWriteValue;

        /// <summary>
        /// Called when the UserAccessLevel is read or checked.
        /// </summary>
        public NodeAttributeEventHandler<byte> OnReadUserAccessLevel;

        /// <inheritdoc/>
        public override NodeId GetDefaultReferenceTypeId()
        {
            return ReferenceTypeIds.HasComponent;
        }

        /// <summary>
        /// True when the value fits the data type and value rank of the variable.
        /// </summary>
        public bool IsValueOfDataType(ISystemContext context, Variant value)
        {
            // TypeInfo.IsInstanceOfDataType yields an unknown type when the value does not match
            // the data type and rank. A null context passes null namespace and type tables.
            return !TypeInfo.IsInstanceOfDataType(value, m_dataType, m_valueRank, context?.NamespaceUris, context?.TypeTable).IsUnknown;
        }

        /// <summary>
        /// Takes the value of another variable and of its children with the same names.
        /// </summary>
        public void CopyValuesFrom(ISystemContext context, BaseVariableState source, bool copy)
        {
            // Takes the source field directly and skips the source's read handlers, so a value a
            // handler would compute is not what gets copied.
            Variant value = source.m_value;
            // With copy set, a cloneable value such as an array is cloned so the two variables do
            // not share one mutable object. Otherwise the same object is assigned.
            if (copy && value.Value is ICloneable cloneable)
            {
                value = Variant.FromObject(cloneable.Clone());
            }
            // Assigns through the properties, so this node's change masks are raised for whatever
            // differs.
            WrappedValue = value;
            StatusCode = source.m_statusCode;
            Timestamp = source.m_timestamp;
            var children = new List<BaseInstanceState>();
            source.GetChildren(context, children);
            // Recurses only into source children that are variables and have a child of the same
            // browse name here that is also a variable. All other children are skipped.
            foreach (BaseInstanceState child in children)
            {
                if (child is BaseVariableState variable && FindChild(context, child.BrowseName) is BaseVariableState target)
                {
                    target.CopyValuesFrom(context, variable, copy);
                }
            }
        }

        /// <summary>
        /// Gets the user's rights from the stored level, lets OnReadUserAccessLevel replace it, and
        /// clips the result to m_accessLevel. For example, access 0x01 (CurrentRead) with user 0x03
        /// gives 0x01, so the user can never write what the node itself does not allow.
        /// </summary>
        private byte GetUserAccessLevel(ISystemContext context, out ServiceResult error)
        {
            byte level = m_userAccessLevel;
            error = null;
            if (OnReadUserAccessLevel != null)
            {
                // The handler may change level through the ref and may report an error. Both
                // callers check the error before using the level.
                error = OnReadUserAccessLevel(context, this, ref level);
            }
            return (byte)(level & m_accessLevel);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is BaseVariableState variable)
            {
                // The value and the data type are taken from the source only when this node has
                // none of its own. The attributes below are always overwritten with the source's.
                if (m_value.IsNull)
                {
                    WrappedValue = variable.m_value;
                }
                if (m_dataType.IsNull)
                {
                    DataType = variable.m_dataType;
                }
                ValueRank = variable.m_valueRank;
                ArrayDimensions = variable.m_arrayDimensions;
                AccessLevel = variable.m_accessLevel;
                UserAccessLevel = variable.m_userAccessLevel;
                AccessLevelExBits = variable.AccessLevelExBits;
                MinimumSamplingInterval = variable.m_minimumSamplingInterval;
                Historizing = variable.m_historizing;
            }
            // Runs after the variable fields so that the base class fills in the type definition,
            // reference type and modelling rule once these are set.
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            switch (attributeId)
            {
                case Attributes.DataType:
                    value = Variant.From(m_dataType);
                    return ServiceResult.Good;
                case Attributes.ValueRank:
                    value = Variant.From(m_valueRank);
                    return ServiceResult.Good;
                case Attributes.ArrayDimensions:
                    // Null dimensions make the attribute read as absent instead of as an empty
                    // array.
                    if (m_arrayDimensions.IsNull)
                    {
                        return StatusCodes.BadAttributeIdInvalid;
                    }
                    value = Variant.From(m_arrayDimensions);
                    return ServiceResult.Good;
                case Attributes.AccessLevel:
                    value = Variant.From(m_accessLevel);
                    return ServiceResult.Good;
                case Attributes.UserAccessLevel:
                {
                    // Reports the effective level, already clipped to AccessLevel and possibly
                    // changed by the handler, not the stored m_userAccessLevel.
                    byte level = GetUserAccessLevel(context, out ServiceResult error);
                    if (ServiceResult.IsBad(error))
                    {
                        return error;
                    }
                    value = Variant.From(level);
                    return ServiceResult.Good;
                }
                case Attributes.AccessLevelEx:
                    value = Variant.From(AccessLevelEx);
                    return ServiceResult.Good;
                case Attributes.MinimumSamplingInterval:
                    value = Variant.From(m_minimumSamplingInterval);
                    return ServiceResult.Good;
                case Attributes.Historizing:
                    value = Variant.From(m_historizing);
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
            // Access is checked before any handler runs, so a handler never sees a read the user
            // may not make.
            ServiceResult result = CheckReadAccess(context);
            if (ServiceResult.IsBad(result))
            {
                return result;
            }
            // The stored value, status and time are the defaults that a handler may change through
            // the ref parameters.
            value = m_value;
            statusCode = m_statusCode;
            sourceTimestamp = m_timestamp;
            // Records whether a synchronous handler ran, because a handler may leave the value
            // null on purpose and then no BadWaitingForInitialData is reported.
            bool synchronousHandler = OnReadValue != null || OnSimpleReadValue != null;
            // OnReadValue is preferred over OnSimpleReadValue, and at most one of the two is
            // called.
            if (OnReadValue != null)
            {
                result = OnReadValue(context, this, ref value, ref statusCode, ref sourceTimestamp);
            }
            else if (OnSimpleReadValue != null)
            {
                result = OnSimpleReadValue(context, this, ref value);
            }
            else if (OnReadValueAsync != null || OnSimpleReadValueAsync != null)
            {
                // With only async handlers set, the synchronous read blocks on the async path and
                // returns its result directly, skipping the null-value check below.
                ValueReadResult read = ReadValueAttributeAsync(context, CancellationToken.None).AsTask().GetAwaiter().GetResult();
                value = read.Value;
                statusCode = read.StatusCode;
                sourceTimestamp = read.SourceTimestamp;
                return read.Result ?? ServiceResult.Good;
            }
            if (ServiceResult.IsBad(result))
            {
                // A failed handler never leaks a partly set value: the value is cleared before the
                // error is returned.
                value = Variant.Null;
                return result;
            }
            // A null value with a Good status and no synchronous handler means no value has been
            // set yet.
            if (!synchronousHandler && value.IsNull && StatusCode.IsGood(statusCode))
            {
                return StatusCodes.BadWaitingForInitialData;
            }
            return result ?? ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ValueReadResult> ReadValueAttributeAsync(ISystemContext context, CancellationToken cancellationToken)
        {
            // Without async handlers the base class provides the read, so the code below runs only
            // when one is set.
            if (OnReadValueAsync == null && OnSimpleReadValueAsync == null)
            {
                return await base.ReadValueAttributeAsync(context, cancellationToken).ConfigureAwait(false);
            }
            ServiceResult access = CheckReadAccess(context);
            if (ServiceResult.IsBad(access))
            {
                // An access failure returns the failure's own status code with no value and the
                // minimum timestamp.
                return new ValueReadResult(access, Variant.Null, access.StatusCode, DateTimeUtc.MinValue);
            }
            var current = new ValueReadResult(ServiceResult.Good, m_value, m_statusCode, m_timestamp);
            // OnReadValueAsync, which sees the status and time too, is preferred over the simple
            // handler, which gets only the stored value.
            ValueReadResult read = OnReadValueAsync != null
                ? await OnReadValueAsync(context, this, current, cancellationToken).ConfigureAwait(false)
                : await OnSimpleReadValueAsync(context, this, m_value, cancellationToken).ConfigureAwait(false);
            if (ServiceResult.IsBad(read.Result))
            {
                // A failed handler's value is replaced by null, while its status and timestamp are
                // kept.
                return read with { Value = Variant.Null };
            }
            // A handler that returns no result is treated as successful.
            return read with { Result = read.Result ?? ServiceResult.Good };
        }

        /// <summary>
        /// Checks in order: first the node's own CurrentRead bit (BadNotReadable), then any handler
        /// error, then the user's CurrentRead bit (BadUserAccessDenied), so a node that is not
        /// readable reports that before anything about the user.
        /// </summary>
        private ServiceResult CheckReadAccess(ISystemContext context)
        {
            if ((m_accessLevel & AccessLevels.CurrentRead) == 0)
            {
                return StatusCodes.BadNotReadable;
            }
            byte userLevel = GetUserAccessLevel(context, out ServiceResult error);
            if (ServiceResult.IsBad(error))
            {
                return error;
            }
            if ((userLevel & AccessLevels.CurrentRead) == 0)
            {
                return StatusCodes.BadUserAccessDenied;
            }
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteValueAttribute(ISystemContext context, DataValue value)
        {
            // Write checks run in a fixed order, and the first failure decides the code: node
            // access, the user-level handler error, user access, status, timestamps, then data
            // type.
            if ((m_accessLevel & AccessLevels.CurrentWrite) == 0)
            {
                return StatusCodes.BadNotWritable;
            }
            byte userLevel = GetUserAccessLevel(context, out ServiceResult error);
            if (ServiceResult.IsBad(error))
            {
                return error;
            }
            if ((userLevel & AccessLevels.CurrentWrite) == 0)
            {
                return StatusCodes.BadUserAccessDenied;
            }
            // Writing any status other than Good needs the StatusWrite bit. A plain value write
            // with Good status passes without it.
            if (value.StatusCode != StatusCodes.Good && (m_accessLevel & AccessLevels.StatusWrite) == 0)
            {
                return StatusCodes.BadWriteNotSupported;
            }
            // Any source or server timestamp other than the minimum needs TimestampWrite. This is
            // why, below, a stored source timestamp comes only from a write that was allowed to
            // set one.
            if ((value.SourceTimestamp != DateTimeUtc.MinValue || value.ServerTimestamp != DateTimeUtc.MinValue) &&
                (m_accessLevel & AccessLevels.TimestampWrite) == 0)
            {
                return StatusCodes.BadWriteNotSupported;
            }
            Variant newValue = value.WrappedValue;
            // The type check runs before the handlers, so a handler sees only a value that fits
            // DataType and ValueRank. A value the handler replaces is not checked again.
            if (!IsValueOfDataType(context, newValue))
            {
                return StatusCodes.BadTypeMismatch;
            }
            StatusCode statusCode = value.StatusCode;
            DateTimeUtc timestamp = value.SourceTimestamp;
            ServiceResult result = ServiceResult.Good;
            // OnWriteValue is preferred over OnSimpleWriteValue. A handler can change the value,
            // status and time through the refs, or refuse the write with a bad result, in which
            // case nothing is stored.
            if (OnWriteValue != null)
            {
                result = OnWriteValue(context, this, ref newValue, ref statusCode, ref timestamp);
            }
            else if (OnSimpleWriteValue != null)
            {
                result = OnSimpleWriteValue(context, this, ref newValue);
            }
            if (ServiceResult.IsBad(result))
            {
                return result;
            }
            // The new value, status and time are stored only after every check and handler has
            // passed.
            WrappedValue = newValue;
            StatusCode = statusCode;
            // A write without a source timestamp is stamped with the current time.
            Timestamp = timestamp == DateTimeUtc.MinValue ? DateTimeUtc.Now : timestamp;
            // Raised explicitly so that a write counts as a value change even when the value,
            // status and time are equal to those stored.
            ChangeMasks |= NodeStateChangeMasks.Value;
            return result ?? ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteNonValueAttribute(ISystemContext context, uint attributeId, Variant value)
        {
            // Each guarded arm applies only when the variant holds the exact type. A known
            // attribute with a value of the wrong type falls through to the shared BadTypeMismatch
            // arm below instead of to the base class.
            switch (attributeId)
            {
                case Attributes.DataType when value.TryGetValue(out NodeId dataType):
                    DataType = dataType;
                    return ServiceResult.Good;
                case Attributes.ValueRank when value.TryGetValue(out int valueRank):
                    ValueRank = valueRank;
                    return ServiceResult.Good;
                case Attributes.ArrayDimensions when value.TryGetValue(out ArrayOf<uint> dimensions):
                    ArrayDimensions = dimensions;
                    return ServiceResult.Good;
                case Attributes.AccessLevel when value.TryGetValue(out byte accessLevel):
                    AccessLevel = accessLevel;
                    return ServiceResult.Good;
                case Attributes.UserAccessLevel when value.TryGetValue(out byte userAccessLevel):
                    UserAccessLevel = userAccessLevel;
                    return ServiceResult.Good;
                // A write here also replaces AccessLevel with the value's low byte, through the
                // AccessLevelEx setter.
                case Attributes.AccessLevelEx when value.TryGetValue(out uint accessLevelEx):
                    AccessLevelEx = accessLevelEx;
                    return ServiceResult.Good;
                case Attributes.MinimumSamplingInterval when value.TryGetValue(out double interval):
                    MinimumSamplingInterval = interval;
                    return ServiceResult.Good;
                case Attributes.Historizing when value.TryGetValue(out bool historizing):
                    Historizing = historizing;
                    return ServiceResult.Good;
                case Attributes.DataType:
                case Attributes.ValueRank:
                case Attributes.ArrayDimensions:
                case Attributes.AccessLevel:
                case Attributes.UserAccessLevel:
                case Attributes.AccessLevelEx:
                case Attributes.MinimumSamplingInterval:
                case Attributes.Historizing:
                    // Reached only when the matching guarded arm above failed its type test.
                    return StatusCodes.BadTypeMismatch;
                default:
                    return base.WriteNonValueAttribute(context, attributeId, value);
            }
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is BaseVariableState variable)
            {
                // A cloneable value is cloned so that the copy does not share a mutable object.
                // The fields are written directly, so the target's change masks are not raised.
                variable.m_value = m_value.Value is ICloneable cloneable ? Variant.FromObject(cloneable.Clone()) : m_value;
                variable.m_dataType = m_dataType;
                variable.m_valueRank = m_valueRank;
                variable.m_arrayDimensions = m_arrayDimensions;
                variable.m_accessLevel = m_accessLevel;
                variable.m_userAccessLevel = m_userAccessLevel;
                variable.AccessLevelExBits = AccessLevelExBits;
                variable.m_minimumSamplingInterval = m_minimumSamplingInterval;
                variable.m_historizing = m_historizing;
                variable.m_statusCode = m_statusCode;
                variable.m_timestamp = m_timestamp;
                // The handlers are copied too, so the copy computes reads and vets writes in the
                // same way as this node.
                variable.OnReadValue = OnReadValue;
                variable.OnSimpleReadValue = OnSimpleReadValue;
                variable.OnReadValueAsync = OnReadValueAsync;
                variable.OnSimpleReadValueAsync = OnSimpleReadValueAsync;
                variable.OnWriteValue = OnWriteValue;
                variable.OnSimpleWriteValue = OnSimpleWriteValue;
                variable.OnReadUserAccessLevel = OnReadUserAccessLevel;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            // Compares only the value, data type, rank, access level and status, along with what
            // the base classes compare. Dimensions, user level, sampling interval, historizing,
            // time and handlers do not affect equality.
            return node is BaseVariableState variable &&
                variable.m_value == m_value &&
                variable.m_dataType == m_dataType &&
                variable.m_valueRank == m_valueRank &&
                variable.m_accessLevel == m_accessLevel &&
                variable.m_statusCode == m_statusCode &&
                base.DeepEquals(node);
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            // Hashes the value, data type and rank, all of which DeepEquals also compares,
            // together with the base hash.
            return HashCode.Combine(base.DeepGetHashCode(), m_value, m_dataType, m_valueRank);
        }
    }

    /// <summary>
    /// A data variable.
    /// </summary>
    public partial class BaseDataVariableState : BaseVariableState
    {
        /// <summary>
        /// Creates a data variable below a parent.
        /// </summary>
        public BaseDataVariableState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            // Used by BaseInstanceState.Initialize when no type definition was set or taken from a
            // source.
            return VariableTypeIds.BaseDataVariableType;
        }
    }

    /// <summary>
    /// A property: a variable that describes its parent.
    /// </summary>
    public partial class PropertyState : BaseVariableState
    {
        /// <summary>
        /// Creates a property below a parent.
        /// </summary>
        public PropertyState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            // Used as the type definition when none was set, in the same way as for data
            // variables.
            return VariableTypeIds.PropertyType;
        }

        /// <inheritdoc/>
        public override NodeId GetDefaultReferenceTypeId()
        {
            // Makes GetImpliedReferences link a property to its parent with HasProperty instead of
            // HasComponent when no ReferenceTypeId was set.
            return ReferenceTypeIds.HasProperty;
        }
    }
}
