using System;
using System.Collections.Generic;

namespace Opc.Ua;

[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record BaseEventTypeRecord : EventRecord, IEquatable<BaseEventTypeRecord>
{
    protected override Type EqualityContract => typeof(BaseEventTypeRecord);
    /// <summary>
    /// A globally unique identifier for the event that can also be used to reference the event.
    /// </summary>
    public ByteString EventId
    {
        get => m_eventId;
        init
        {
            m_eventId = value;
        }
    }

    /// <summary>
    /// The identifier for the event type.
    /// </summary>
    public NodeId EventType
    {
        get => m_eventType;
        init
        {
            m_eventType = value;
        }
    }

    /// <summary>
    /// The identifier for source of the event.
    /// </summary>
    public NodeId SourceNode
    {
        get => m_sourceNode;
        init
        {
            m_sourceNode = value;
        }
    }

    /// <summary>
    /// A display name for the source of the event.
    /// </summary>
    public string SourceName
    {
        get => m_sourceName;
        init
        {
            m_sourceName = value;
        }
    }

    /// <summary>
    /// When the event occurred.
    /// </summary>
    public DateTime? Time
    {
        get => m_time;
        init
        {
            m_time = value;
        }
    }

    /// <summary>
    /// When the event was received by the server.
    /// </summary>
    public DateTime? ReceiveTime
    {
        get => m_receiveTime;
        init
        {
            m_receiveTime = value;
        }
    }

    /// <summary>
    /// The bias that should be applied to the Time when displaying it.
    /// </summary>
    public Variant LocalTime
    {
        get => m_localTime;
        init
        {
            m_localTime = value;
        }
    }

    /// <summary>
    /// A localized description of the event.
    /// </summary>
    public LocalizedText Message
    {
        get => m_message;
        init
        {
            m_message = value;
        }
    }

    /// <summary>
    /// How urgent the event is.
    /// </summary>
    public ushort? Severity
    {
        get => m_severity;
        init
        {
            m_severity = value;
        }
    }

    /// <summary>
    /// The identifier for the class of events.
    /// </summary>
    public NodeId ConditionClassId
    {
        get => m_conditionClassId;
        init
        {
            m_conditionClassId = value;
        }
    }

    /// <summary>
    /// The display name for the class of events.
    /// </summary>
    public LocalizedText ConditionClassName
    {
        get => m_conditionClassName;
        init
        {
            m_conditionClassName = value;
        }
    }

    /// <summary>
    /// The identifiers for the sub-classes of events.
    /// </summary>
    public NodeId[] ConditionSubClassId
    {
        get => m_conditionSubClassId;
        init
        {
            m_conditionSubClassId = value;
        }
    }

    /// <summary>
    /// The display names for the sub-classes of events.
    /// </summary>
    public LocalizedText[] ConditionSubClassName
    {
        get => m_conditionSubClassName;
        init
        {
            m_conditionSubClassName = value;
        }
    }

    /// <summary>
    /// Returns the string representation of the this <see cref="BaseEventTypeRecord"/>.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(BaseEventTypeRecord));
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
        builder.Append("EventId = ");
        builder.Append(this.EventId.ToString());
        builder.Append(", EventType = ");
        builder.Append(this.EventType.ToString());
        builder.Append(", SourceNode = ");
        builder.Append(this.SourceNode.ToString());
        builder.Append(", SourceName = ");
        builder.Append((object?)this.SourceName);
        builder.Append(", Time = ");
        builder.Append(this.Time.ToString());
        builder.Append(", ReceiveTime = ");
        builder.Append(this.ReceiveTime.ToString());
        builder.Append(", LocalTime = ");
        builder.Append(this.LocalTime.ToString());
        builder.Append(", Message = ");
        builder.Append(this.Message.ToString());
        builder.Append(", Severity = ");
        builder.Append(this.Severity.ToString());
        builder.Append(", ConditionClassId = ");
        builder.Append(this.ConditionClassId.ToString());
        builder.Append(", ConditionClassName = ");
        builder.Append(this.ConditionClassName.ToString());
        builder.Append(", ConditionSubClassId = ");
        builder.Append((object?)this.ConditionSubClassId);
        builder.Append(", ConditionSubClassName = ");
        builder.Append((object?)this.ConditionSubClassName);
        return true;
    }

    public override int GetHashCode()
    {
        return ((((((((((((base.GetHashCode() * -1521134295 + EqualityComparer<ByteString>.Default.GetHashCode(m_eventId)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_eventType)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_sourceNode)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(m_sourceName)) * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(m_time)) * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(m_receiveTime)) * -1521134295 + EqualityComparer<Variant>.Default.GetHashCode(m_localTime)) * -1521134295 + EqualityComparer<LocalizedText>.Default.GetHashCode(m_message)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(m_severity)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_conditionClassId)) * -1521134295 + EqualityComparer<LocalizedText>.Default.GetHashCode(m_conditionClassName)) * -1521134295 + EqualityComparer<NodeId[]>.Default.GetHashCode(m_conditionSubClassId)) * -1521134295 + EqualityComparer<LocalizedText[]>.Default.GetHashCode(m_conditionSubClassName);
    }

    public virtual bool Equals(BaseEventTypeRecord? other)
    {
        return object.ReferenceEquals(this, other)
            || (base.Equals(other)
            && EqualityComparer<ByteString>.Default.Equals(m_eventId, other.m_eventId)
            && EqualityComparer<NodeId>.Default.Equals(m_eventType, other.m_eventType)
            && EqualityComparer<NodeId>.Default.Equals(m_sourceNode, other.m_sourceNode)
            && EqualityComparer<string>.Default.Equals(m_sourceName, other.m_sourceName)
            && EqualityComparer<DateTime?>.Default.Equals(m_time, other.m_time)
            && EqualityComparer<DateTime?>.Default.Equals(m_receiveTime, other.m_receiveTime)
            && EqualityComparer<Variant>.Default.Equals(m_localTime, other.m_localTime)
            && EqualityComparer<LocalizedText>.Default.Equals(m_message, other.m_message)
            && EqualityComparer<ushort?>.Default.Equals(m_severity, other.m_severity)
            && EqualityComparer<NodeId>.Default.Equals(m_conditionClassId, other.m_conditionClassId)
            && EqualityComparer<LocalizedText>.Default.Equals(m_conditionClassName, other.m_conditionClassName)
            && EqualityComparer<NodeId[]>.Default.Equals(m_conditionSubClassId, other.m_conditionSubClassId)
            && EqualityComparer<LocalizedText[]>.Default.Equals(m_conditionSubClassName, other.m_conditionSubClassName));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseEventTypeRecord"/> class.
    /// </summary>
    protected BaseEventTypeRecord(BaseEventTypeRecord original) : base(original)
    {
        this.m_eventId = original.m_eventId;
        this.m_eventType = original.m_eventType;
        this.m_sourceNode = original.m_sourceNode;
        this.m_sourceName = original.m_sourceName;
        this.m_time = original.m_time;
        this.m_receiveTime = original.m_receiveTime;
        this.m_localTime = original.m_localTime;
        this.m_message = original.m_message;
        this.m_severity = original.m_severity;
        this.m_conditionClassId = original.m_conditionClassId;
        this.m_conditionClassName = original.m_conditionClassName;
        this.m_conditionSubClassId = original.m_conditionSubClassId;
        this.m_conditionSubClassName = original.m_conditionSubClassName;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseEventTypeRecord"/> class.
    /// </summary>
    public BaseEventTypeRecord()
    {
    }

    private readonly ByteString m_eventId;
    private readonly NodeId m_eventType;
    private readonly NodeId m_sourceNode;
    private readonly string? m_sourceName;
    private readonly DateTime? m_time;
    private readonly DateTime? m_receiveTime;
    private readonly Variant m_localTime;
    private readonly LocalizedText m_message;
    private readonly ushort? m_severity;
    private readonly NodeId m_conditionClassId;
    private readonly LocalizedText m_conditionClassName;
    private readonly NodeId[]? m_conditionSubClassId;
    private readonly LocalizedText[]? m_conditionSubClassName;

    /// <summary>
    /// Provides static methods for decoding <see cref="BaseEventTypeRecord"/> from event field data.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Decodes a <see cref="BaseEventTypeRecord"/> from the supplied event field values.
        /// </summary>
        /// <param name="fields">The event field values.</param>
        /// <returns>The decoded <see cref="BaseEventTypeRecord"/>, or <see langword="null"/> if the fields are too short.</returns>
        public static BaseEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0)
            {
                return null;
            }
            return new BaseEventTypeRecord()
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
                ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12)
            };
        }

        /// <summary>
        /// The standard event field paths for <see cref="BaseEventTypeRecord"/>.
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
            new[] { QualifiedName.From("ConditionSubClassName") }
        };
    }

    /// <summary>
    /// Provides static methods for building <see cref="EventFilter"/> instances for <see cref="BaseEventTypeRecord"/>.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds an <see cref="EventFilter"/> for the standard fields of <see cref="BaseEventTypeRecord"/>.
        /// </summary>
        /// <param name="registry">Optional registry to resolve type-specific decoders from.</param>
        /// <returns>The event filter.</returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.BaseEventType, registry);
        }
    }
}
