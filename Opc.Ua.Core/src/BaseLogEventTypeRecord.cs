using System;
using System.Collections.Generic;

namespace Opc.Ua;

[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record BaseLogEventTypeRecord : BaseEventTypeRecord, IEquatable<BaseLogEventTypeRecord>
{
    protected override Type EqualityContract => typeof(BaseLogEventTypeRecord);
    /// <summary>
    /// The current error state of the device.
    /// </summary>
    public StatusCode ErrorCode
    {
        get => m_errorCode;
        init
        {
            m_errorCode = value;
        }
    }

    /// <summary>
    /// A NodeId that references the variable or method that is associated with the error code.
    /// </summary>
    public NodeId ErrorCodeNode
    {
        get => m_errorCodeNode;
        init
        {
            m_errorCodeNode = value;
        }
    }

    /// <summary>
    /// Additional application specific context information used for distributed tracing.
    /// </summary>
    public Variant TraceContext
    {
        get => m_traceContext;
        init
        {
            m_traceContext = value;
        }
    }

    /// <summary>
    /// Returns the string representation of the this <see cref="BaseLogEventTypeRecord"/>.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(BaseLogEventTypeRecord));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ErrorCode = ");
        builder.Append(this.ErrorCode.ToString());
        builder.Append(", ErrorCodeNode = ");
        builder.Append(this.ErrorCodeNode.ToString());
        builder.Append(", TraceContext = ");
        builder.Append(this.TraceContext.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        return ((base.GetHashCode() * -1521134295 + EqualityComparer<StatusCode>.Default.GetHashCode(m_errorCode)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_errorCodeNode)) * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(m_traceContext);
    }

    public virtual bool Equals(BaseLogEventTypeRecord? other)
    {
        return object.ReferenceEquals(this, other)
            || (base.Equals(other)
            && EqualityComparer<StatusCode>.Default.Equals(m_errorCode, other.m_errorCode)
            && EqualityComparer<NodeId>.Default.Equals(m_errorCodeNode, other.m_errorCodeNode)
            && EqualityComparer<Variant>.Default.Equals(m_traceContext, other.m_traceContext));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLogEventTypeRecord"/> class.
    /// </summary>
    protected BaseLogEventTypeRecord(BaseLogEventTypeRecord original) : base(original)
    {
        this.m_errorCode = original.m_errorCode;
        this.m_errorCodeNode = original.m_errorCodeNode;
        this.m_traceContext = original.m_traceContext;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLogEventTypeRecord"/> class.
    /// </summary>
    public BaseLogEventTypeRecord()
    {
    }

    private readonly StatusCode m_errorCode;
    private readonly NodeId m_errorCodeNode;
    private readonly Variant m_traceContext;

    /// <summary>
    /// Provides static methods for decoding <see cref="BaseLogEventTypeRecord"/> from event field data.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Decodes a <see cref="BaseLogEventTypeRecord"/> from the supplied event field values.
        /// </summary>
        /// <param name="fields">The event field values.</param>
        /// <returns>The decoded <see cref="BaseLogEventTypeRecord"/>, or <see langword="null"/> if the fields are too short.</returns>
        public static BaseLogEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0)
            {
                return null;
            }
            return new BaseLogEventTypeRecord()
            {
                EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                SourceName = EventRecordFieldReaders.GetString(fields, 3),
                Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                ErrorCode = EventRecordFieldReaders.GetStatusCode(fields, 13),
                ErrorCodeNode = EventRecordFieldReaders.GetNodeId(fields, 14),
                TraceContext = EventRecordFieldReaders.GetVariant(fields, 15)
            };
        }

        /// <summary>
        /// The standard event field paths for <see cref="BaseLogEventTypeRecord"/>.
        /// </summary>
        public static readonly QualifiedName[][] StandardFields = new[]
        {
            new[] { QualifiedName.From("EventId") },
            new[] { QualifiedName.From("EventType") },
            new[] { QualifiedName.From("SourceNode") },
            new[] { QualifiedName.From("SourceName") },
            new[] { QualifiedName.From("Time") },
            new[] { QualifiedName.From("ReceiveTime") },
            new[] { QualifiedName.From("LocalTime") },
            new[] { QualifiedName.From("Message") },
            new[] { QualifiedName.From("Severity") },
            new[] { QualifiedName.From("ConditionClassId") },
            new[] { QualifiedName.From("ConditionClassName") },
            new[] { QualifiedName.From("ConditionSubClassId") },
            new[] { QualifiedName.From("ConditionSubClassName") },
            new[] { QualifiedName.From("ErrorCode") },
            new[] { QualifiedName.From("ErrorCodeNode") },
            new[] { QualifiedName.From("TraceContext") }
        };
    }

    /// <summary>
    /// Provides static methods for building <see cref="EventFilter"/> instances for <see cref="BaseLogEventTypeRecord"/>.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds an <see cref="EventFilter"/> for the standard fields of <see cref="BaseLogEventTypeRecord"/>.
        /// </summary>
        /// <param name="registry">Optional registry to resolve type-specific decoders from.</param>
        /// <returns>The event filter.</returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.BaseLogEventType, registry);
        }
    }
}
