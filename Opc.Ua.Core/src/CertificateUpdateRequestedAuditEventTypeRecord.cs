#nullable enable

#pragma warning disable CS1591 // missing XML comment
#pragma warning disable CS0618 // retain obsolete member use (e.g. back-compat shim)
#pragma warning disable CS0619 // retain obsolete member use
#pragma warning disable CS0612 // retain obsolete member use
#pragma warning disable CS1570 // ignore invalid XML fragments
#pragma warning disable CS1574 // ignore unresolved cref remainders

using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Strongly typed projection of a OPC UA <b>Certificate Update Requested Audit</b> event.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record CertificateUpdateRequestedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
    {
        protected override Type EqualityContract => typeof(CertificateUpdateRequestedAuditEventTypeRecord);

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("CertificateUpdateRequestedAuditEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder)) { builder.Append(' '); }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public virtual bool Equals(CertificateUpdateRequestedAuditEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || base.Equals((AuditUpdateMethodEventTypeRecord?)other)
                    ;
        }

        /// <summary>Performs a shallow copy of <paramref name="original"/>.</summary>
        protected CertificateUpdateRequestedAuditEventTypeRecord(CertificateUpdateRequestedAuditEventTypeRecord original)
            : base(original)
        {
        }

        /// <summary>Initializes a new <see cref="CertificateUpdateRequestedAuditEventTypeRecord"/> with default member values.</summary>
        public CertificateUpdateRequestedAuditEventTypeRecord() { }


        /// <summary>Decodes a record from the flat Value array returned by Publish.</summary>
        public static class Decoder
        {

        /// <summary>Decodes a <see cref="CertificateUpdateRequestedAuditEventTypeRecord"/> from a flat field-value list.</summary>
        /// <param name="fields">Field-value list. Must follow the numbering in <see cref="StandardFields"/>.</param>
        public static CertificateUpdateRequestedAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) return null;
            return new CertificateUpdateRequestedAuditEventTypeRecord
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
                OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),
            };
        }

        /// <summary>Select-list entries matching this record. Use as <c>EventFilter.SelectClauses</c>.</summary>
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

        /// <summary>Helpers that build an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
        public static class EventFilters
        {
            /// <summary>Builds an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.CertificateUpdateRequestedAuditEventType, registry);
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0618
#pragma warning restore CS0619
#pragma warning restore CS0612
#pragma warning restore CS1570
#pragma warning restore CS1574
#nullable restore
