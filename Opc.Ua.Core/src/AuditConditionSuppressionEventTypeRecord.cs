using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditConditionSuppressionEventTypeRecord : AuditConditionEventTypeRecord, IEquatable<AuditConditionSuppressionEventTypeRecord>
    {

        protected override Type EqualityContract => typeof(AuditConditionSuppressionEventTypeRecord);

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AuditConditionSuppressionEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditConditionSuppressionEventTypeRecord other)
        {
            return (object)this == other || (base.Equals(other));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditConditionSuppressionEventTypeRecord"/> record.
        /// </summary>
        /// <param name="original">The original.</param>
        protected AuditConditionSuppressionEventTypeRecord(AuditConditionSuppressionEventTypeRecord original) : base(original)
        {
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        public AuditConditionSuppressionEventTypeRecord() { }

        /// <summary>
        /// Static decoder entry point. Field indexes follow the order of
        /// <see cref="StandardFields"/>.
        /// </summary>
        public static class Decoder
        {
            public static AuditConditionSuppressionEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditConditionSuppressionEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),                    SourceName = EventRecordFieldReaders.GetString(fields, 3),                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),                    ServerId = EventRecordFieldReaders.GetString(fields, 15),                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),                    MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),                    InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),                };
            }

            /// <summary>
            /// Standard EventType property paths, in field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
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
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },
                new[] { QualifiedName.From("MethodId") },
                new[] { QualifiedName.From("StatusCodeId") },
                new[] { QualifiedName.From("InputArguments") },
                new[] { QualifiedName.From("OutputArguments") },
            };
        }

        public static class EventFilters
        {
            public static Opc.Ua.EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.AuditConditionSuppressionEventType, registry);
        }
    }
}
