using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// An class for an audit condition enable event.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditConditionEnableEventTypeRecord : AuditConditionEventTypeRecord
    {
        /// <summary>
        /// Decoder class for AuditConditionEnableEventTypeRecord.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decode AuditConditionEnableEventTypeRecord from variant array.
            /// </summary>
            /// <param name="fields">Variant array</param>
            public static AuditConditionEnableEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditConditionEnableEventTypeRecord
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
                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),
                    ServerId = EventRecordFieldReaders.GetString(fields, 15),
                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),
                    MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),
                    InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22)
                };
            }

            /// <summary>
            /// Standard select-clause fields for the AuditConditionEnableEventType event type.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            {
                    new QualifiedName[] { QualifiedName.From("EventId") },
                    new QualifiedName[] { QualifiedName.From("EventType") },
                    new QualifiedName[] { QualifiedName.From("SourceNode") },
                    new QualifiedName[] { QualifiedName.From("SourceName") },
                    new QualifiedName[] { QualifiedName.From("Time") },
                    new QualifiedName[] { QualifiedName.From("ReceiveTime") },
                    new QualifiedName[] { QualifiedName.From("LocalTime") },
                    new QualifiedName[] { QualifiedName.From("Message") },
                    new QualifiedName[] { QualifiedName.From("Severity") },
                    new QualifiedName[] { QualifiedName.From("ConditionClassId") },
                    new QualifiedName[] { QualifiedName.From("ConditionClassName") },
                    new QualifiedName[] { QualifiedName.From("ConditionSubClassId") },
                    new QualifiedName[] { QualifiedName.From("ConditionSubClassName") },
                    new QualifiedName[] { QualifiedName.From("ActionTimeStamp") },
                    new QualifiedName[] { QualifiedName.From("Status") },
                    new QualifiedName[] { QualifiedName.From("ServerId") },
                    new QualifiedName[] { QualifiedName.From("ClientAuditEntryId") },
                    new QualifiedName[] { QualifiedName.From("ClientUserId") },
                    new QualifiedName[] { QualifiedName.From("ClientApplicationUri") },
                    new QualifiedName[] { QualifiedName.From("MethodId") },
                    new QualifiedName[] { QualifiedName.From("StatusCodeId") },
                    new QualifiedName[] { QualifiedName.From("InputArguments") },
                    new QualifiedName[] { QualifiedName.From("OutputArguments") }
                };
        }

        /// <summary>
        /// EventFilter builder for AuditConditionEnableEventType event type.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Build EventFilter for AuditConditionEnableEventType event type.
            /// </summary>
            /// <param name="registry">Optional event record decoder registry.</param>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(
                    ObjectTypeIds.AuditConditionEnableEventType,
                    registry);
            }
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditConditionEnableEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        ///<inheritdoc/>
        public virtual bool Equals(AuditConditionEnableEventTypeRecord other)
        {
            return (object)this == other || (base.Equals(other));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="original">The original.</param>
        protected AuditConditionEnableEventTypeRecord(AuditConditionEnableEventTypeRecord original)
            : base(original)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="AuditConditionEnableEventTypeRecord"/> class.
        /// </summary>
        public AuditConditionEnableEventTypeRecord()
        {
        }
    }
}
