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
    /// Strongly typed projection of a OPC UA <b>Certificate Updated Audit</b> event.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record CertificateUpdatedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord
    {
        protected override Type EqualityContract => typeof(CertificateUpdatedAuditEventTypeRecord);

        private readonly NodeId _certificateGroup;
        public NodeId CertificateGroup { get => _certificateGroup; init => _certificateGroup = value; }

        private readonly NodeId _certificateType;
        public NodeId CertificateType { get => _certificateType; init => _certificateType = value; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("CertificateUpdatedAuditEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder)) { builder.Append(' '); }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("CertificateGroup = ");
            builder.Append(_certificateGroup.ToString());
            builder.Append(", CertificateType = ");
            builder.Append(_certificateType.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(_certificateGroup)) * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(_certificateType))
                );
        }

        /// <inheritdoc/>
        public virtual bool Equals(CertificateUpdatedAuditEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || base.Equals((AuditUpdateMethodEventTypeRecord?)other)
                    && EqualityComparer<NodeId>.Default.Equals(_certificateGroup, other._certificateGroup)
                    && EqualityComparer<NodeId>.Default.Equals(_certificateType, other._certificateType)
                    ;
        }

        /// <summary>Performs a shallow copy of <paramref name="original"/>.</summary>
        protected CertificateUpdatedAuditEventTypeRecord(CertificateUpdatedAuditEventTypeRecord original)
            : base(original)
        {
            _certificateGroup = original._certificateGroup;
            _certificateType = original._certificateType;
        }

        /// <summary>Initializes a new <see cref="CertificateUpdatedAuditEventTypeRecord"/> with default member values.</summary>
        public CertificateUpdatedAuditEventTypeRecord() { }


        /// <summary>Decodes a record from the flat Value array returned by Publish.</summary>
        public static class Decoder
        {

        /// <summary>Decodes a <see cref="CertificateUpdatedAuditEventTypeRecord"/> from a flat field-value list.</summary>
        /// <param name="fields">Field-value list. Must follow the numbering in <see cref="StandardFields"/>.</param>
        public static CertificateUpdatedAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) return null;
            return new CertificateUpdatedAuditEventTypeRecord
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
                CertificateGroup = EventRecordFieldReaders.GetNodeId(fields, 23),
                CertificateType = EventRecordFieldReaders.GetNodeId(fields, 24),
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
            new[] { QualifiedName.From("CertificateGroup") },
            new[] { QualifiedName.From("CertificateType") },
        };
        }

        /// <summary>Helpers that build an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
        public static class EventFilters
        {
            /// <summary>Builds an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.CertificateUpdatedAuditEventType, registry);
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
