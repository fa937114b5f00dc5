#nullable enable

using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial record AuditUpdateStateEventTypeRecord : Opc.Ua.AuditUpdateMethodEventTypeRecord, global::System.IEquatable<global::Opc.Ua.AuditUpdateStateEventTypeRecord>
    {
        public static partial class Decoder
        {
            public static global::Opc.Ua.AuditUpdateStateEventTypeRecord? Decode(
                global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new global::Opc.Ua.AuditUpdateStateEventTypeRecord
                {
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString(fields, 0),
                        EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 1),
                        SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 2),
                        SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 3),
                        Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                        ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                        LocalTime = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 6),
                        Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 7),
                        Severity = global::Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                        ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 9),
                        ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, 10),
                        ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                        ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                        ActionTimeStamp = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                        Status = global::Opc.Ua.EventRecordFieldReaders.GetNullableBool(fields, 14),
                        ServerId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 15),
                        ClientAuditEntryId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 16),
                        ClientUserId = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 17),
                        ClientApplicationUri = global::Opc.Ua.EventRecordFieldReaders.GetString(fields, 18),
                        MethodId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, 19),
                        StatusCodeId = global::Opc.Ua.EventRecordFieldReaders.GetStatusCode(fields, 20),
                        InputArguments = global::Opc.Ua.EventRecordFieldReaders.GetVariantArray(fields, 21),
                        OutputArguments = global::Opc.Ua.EventRecordFieldReaders.GetVariantArray(fields, 22),
                        OldStateId = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 23),
                        NewStateId = global::Opc.Ua.EventRecordFieldReaders.GetVariant(fields, 24)
                    };
            }

            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields = new global::Opc.Ua.QualifiedName[][]
                {
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("EventId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("EventType") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("SourceNode") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("SourceName") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Time") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ReceiveTime") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("LocalTime") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Message") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Severity") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionClassId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionClassName") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionSubClassId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ConditionSubClassName") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ActionTimeStamp") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("Status") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ServerId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientAuditEntryId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientUserId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("ClientApplicationUri") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("MethodId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("StatusCodeId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("InputArguments") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("OutputArguments") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("OldStateId") },
                    new global::Opc.Ua.QualifiedName[] { global::Opc.Ua.QualifiedName.From("NewStateId") }
                };
        }

        public static partial class EventFilters
        {
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.EventRecordDecoderRegistry? registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(
                    global::Opc.Ua.ObjectTypeIds.AuditUpdateStateEventType,
                    registry);
            }
        }

        public Variant OldStateId
        {
            get => field;
            init;
        }

        public Variant NewStateId
        {
            get => field;
            init;
        }

        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AuditUpdateStateEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("OldStateId = ");
            builder.Append(OldStateId.ToString());
            builder.Append(", NewStateId = ");
            builder.Append(NewStateId.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.GetHashCode(OldStateId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.GetHashCode(NewStateId)) ;
        }

        public virtual bool Equals(global::Opc.Ua.AuditUpdateStateEventTypeRecord? other)
        {
            return (object)this == other
                || (base.Equals(other)
                && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.Equals(OldStateId, other.OldStateId)
                && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.Variant>.Default.Equals(NewStateId, other.NewStateId));
        }

        protected AuditUpdateStateEventTypeRecord(global::Opc.Ua.AuditUpdateStateEventTypeRecord original) : base(original)
        {
            OldStateId = original.OldStateId;
            NewStateId = original.NewStateId;
        }

        public AuditUpdateStateEventTypeRecord() : base()
        {
        }
    }
}
