using System;
using System.Collections.Generic;

namespace Opc.Ua;

[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public record BaseModelChangeEventTypeRecord : BaseEventTypeRecord, IEquatable<BaseModelChangeEventTypeRecord>
{
    protected override Type EqualityContract => typeof(BaseModelChangeEventTypeRecord);
    /// <summary>
    /// Returns the string representation of the this <see cref="BaseModelChangeEventTypeRecord"/>.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(BaseModelChangeEventTypeRecord));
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
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(BaseModelChangeEventTypeRecord? other)
    {
        return object.ReferenceEquals(this, other)
            || (base.Equals(other));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseModelChangeEventTypeRecord"/> class.
    /// </summary>
    protected BaseModelChangeEventTypeRecord(BaseModelChangeEventTypeRecord original) : base(original)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseModelChangeEventTypeRecord"/> class.
    /// </summary>
    public BaseModelChangeEventTypeRecord()
    {
    }

    /// <summary>
    /// Provides static methods for decoding <see cref="BaseModelChangeEventTypeRecord"/> from event field data.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Decodes a <see cref="BaseModelChangeEventTypeRecord"/> from the supplied event field values.
        /// </summary>
        /// <param name="fields">The event field values.</param>
        /// <returns>The decoded <see cref="BaseModelChangeEventTypeRecord"/>, or <see langword="null"/> if the fields are too short.</returns>
        public static BaseModelChangeEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0)
            {
                return null;
            }
            return new BaseModelChangeEventTypeRecord()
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
        /// The standard event field paths for <see cref="BaseModelChangeEventTypeRecord"/>.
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
    /// Provides static methods for building <see cref="EventFilter"/> instances for <see cref="BaseModelChangeEventTypeRecord"/>.
    /// </summary>
    public static class EventFilters
    {
        /// <summary>
        /// Builds an <see cref="EventFilter"/> for the standard fields of <see cref="BaseModelChangeEventTypeRecord"/>.
        /// </summary>
        /// <param name="registry">Optional registry to resolve type-specific decoders from.</param>
        /// <returns>The event filter.</returns>
        public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ObjectTypeIds.BaseModelChangeEventType, registry);
        }
    }
}
