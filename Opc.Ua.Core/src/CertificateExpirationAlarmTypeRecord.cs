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
    /// Strongly typed projection of a OPC UA <b>Certificate Expiration Alarm</b> event.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record CertificateExpirationAlarmTypeRecord : SystemOffNormalAlarmTypeRecord
    {
        protected override Type EqualityContract => typeof(CertificateExpirationAlarmTypeRecord);

        private readonly DateTime? _expirationDate;
        public DateTime? ExpirationDate { get => _expirationDate; init => _expirationDate = value; }

        private readonly double? _expirationLimit;
        public double? ExpirationLimit { get => _expirationLimit; init => _expirationLimit = value; }

        private readonly NodeId _certificateType;
        public NodeId CertificateType { get => _certificateType; init => _certificateType = value; }

        private readonly ByteString _certificate;
        public ByteString Certificate { get => _certificate; init => _certificate = value; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("CertificateExpirationAlarmTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder)) { builder.Append(' '); }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("ExpirationDate = ");
            builder.Append(_expirationDate.ToString());
            builder.Append(", ExpirationLimit = ");
            builder.Append(_expirationLimit.ToString());
            builder.Append(", CertificateType = ");
            builder.Append(_certificateType.ToString());
            builder.Append(", Certificate = ");
            builder.Append(_certificate.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((((((base.GetHashCode() * -1521134295) + EqualityComparer<DateTime?>.Default.GetHashCode(_expirationDate)) * -1521134295) + EqualityComparer<double?>.Default.GetHashCode(_expirationLimit)) * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(_certificateType)) * -1521134295) + EqualityComparer<ByteString>.Default.GetHashCode(_certificate))
                );
        }

        /// <inheritdoc/>
        public virtual bool Equals(CertificateExpirationAlarmTypeRecord? other)
        {
            return ReferenceEquals(this, other) || base.Equals((SystemOffNormalAlarmTypeRecord?)other)
                    && EqualityComparer<DateTime?>.Default.Equals(_expirationDate, other._expirationDate)
                    && EqualityComparer<double?>.Default.Equals(_expirationLimit, other._expirationLimit)
                    && EqualityComparer<NodeId>.Default.Equals(_certificateType, other._certificateType)
                    && EqualityComparer<ByteString>.Default.Equals(_certificate, other._certificate)
                    ;
        }

        /// <summary>Performs a shallow copy of <paramref name="original"/>.</summary>
        protected CertificateExpirationAlarmTypeRecord(CertificateExpirationAlarmTypeRecord original)
            : base(original)
        {
            _expirationDate = original._expirationDate;
            _expirationLimit = original._expirationLimit;
            _certificateType = original._certificateType;
            _certificate = original._certificate;
        }

        /// <summary>Initializes a new <see cref="CertificateExpirationAlarmTypeRecord"/> with default member values.</summary>
        public CertificateExpirationAlarmTypeRecord() { }


        /// <summary>Decodes a record from the flat Value array returned by Publish.</summary>
        public static class Decoder
        {

        /// <summary>Decodes a <see cref="CertificateExpirationAlarmTypeRecord"/> from a flat field-value list.</summary>
        /// <param name="fields">Field-value list. Must follow the numbering in <see cref="StandardFields"/>.</param>
        public static CertificateExpirationAlarmTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields is null || fields.Count == 0) return null;
            return new CertificateExpirationAlarmTypeRecord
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
                ConditionName = EventRecordFieldReaders.GetString(fields, 13),
                BranchId = EventRecordFieldReaders.GetNodeId(fields, 14),
                Retain = EventRecordFieldReaders.GetNullableBool(fields, 15),
                SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16),
                EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17),
                Quality = EventRecordFieldReaders.GetStatusCode(fields, 18),
                LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19),
                Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20),
                ClientUserId = EventRecordFieldReaders.GetString(fields, 21),
                AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22),
                ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23),
                ActiveStateId = EventRecordFieldReaders.GetNullableBool(fields, 24),
                InputNode = EventRecordFieldReaders.GetNodeId(fields, 25),
                SuppressedStateId = EventRecordFieldReaders.GetNullableBool(fields, 26),
                OutOfServiceStateId = EventRecordFieldReaders.GetNullableBool(fields, 27),
                SuppressedOrShelved = EventRecordFieldReaders.GetNullableBool(fields, 28),
                MaxTimeShelved = EventRecordFieldReaders.GetNullableDouble(fields, 29),
                AudibleEnabled = EventRecordFieldReaders.GetNullableBool(fields, 30),
                AudibleSound = EventRecordFieldReaders.GetVariant(fields, 31),
                SilenceStateId = EventRecordFieldReaders.GetNullableBool(fields, 32),
                OnDelay = EventRecordFieldReaders.GetNullableDouble(fields, 33),
                OffDelay = EventRecordFieldReaders.GetNullableDouble(fields, 34),
                FirstInGroupFlag = EventRecordFieldReaders.GetNullableBool(fields, 35),
                LatchedStateId = EventRecordFieldReaders.GetNullableBool(fields, 36),
                ReAlarmTime = EventRecordFieldReaders.GetNullableDouble(fields, 37),
                ReAlarmRepeatCount = EventRecordFieldReaders.GetNullableInt16(fields, 38),
                NormalState = EventRecordFieldReaders.GetNodeId(fields, 39),
                ExpirationDate = EventRecordFieldReaders.GetNullableDateTime(fields, 40),
                ExpirationLimit = EventRecordFieldReaders.GetNullableDouble(fields, 41),
                CertificateType = EventRecordFieldReaders.GetNodeId(fields, 42),
                Certificate = EventRecordFieldReaders.GetByteString(fields, 43),
                ConditionId = EventRecordFieldReaders.GetNodeId(fields, 44),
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
            new[] { QualifiedName.From("ConditionName") },
            new[] { QualifiedName.From("BranchId") },
            new[] { QualifiedName.From("Retain") },
            new[] { QualifiedName.From("SupportsFilteredRetain") },
            new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("Quality") },
            new[] { QualifiedName.From("LastSeverity") },
            new[] { QualifiedName.From("Comment") },
            new[] { QualifiedName.From("ClientUserId") },
            new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("InputNode") },
            new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("SuppressedOrShelved") },
            new[] { QualifiedName.From("MaxTimeShelved") },
            new[] { QualifiedName.From("AudibleEnabled") },
            new[] { QualifiedName.From("AudibleSound") },
            new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("OnDelay") },
            new[] { QualifiedName.From("OffDelay") },
            new[] { QualifiedName.From("FirstInGroupFlag") },
            new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
            new[] { QualifiedName.From("ReAlarmTime") },
            new[] { QualifiedName.From("ReAlarmRepeatCount") },
            new[] { QualifiedName.From("NormalState") },
            new[] { QualifiedName.From("ExpirationDate") },
            new[] { QualifiedName.From("ExpirationLimit") },
            new[] { QualifiedName.From("CertificateType") },
            new[] { QualifiedName.From("Certificate") },
            Array.Empty<QualifiedName>(),
        };
        }

        /// <summary>Helpers that build an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
        public static class EventFilters
        {
            /// <summary>Builds an <see cref="EventFilter"/> selecting this record's fields by name.</summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.CertificateExpirationAlarmType, registry);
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
