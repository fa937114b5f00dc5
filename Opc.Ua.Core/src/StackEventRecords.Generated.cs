using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record CertificateExpirationAlarmTypeRecord : SystemOffNormalAlarmTypeRecord, IEquatable<CertificateExpirationAlarmTypeRecord>
    {
        private readonly System.Nullable<System.DateTime> m_expirationDate;
        private readonly System.Nullable<System.Double> m_expirationLimit;
        private readonly NodeId m_certificateType;
        private readonly ByteString m_certificate;
        protected override Type EqualityContract => typeof(CertificateExpirationAlarmTypeRecord);
        public System.Nullable<System.DateTime> ExpirationDate { get => m_expirationDate; init => m_expirationDate = value; }
        public System.Nullable<System.Double> ExpirationLimit { get => m_expirationLimit; init => m_expirationLimit = value; }
        public NodeId CertificateType { get => m_certificateType; init => m_certificateType = value; }
        public ByteString Certificate { get => m_certificate; init => m_certificate = value; }
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append((nameof(CertificateExpirationAlarmTypeRecord)));
            stringBuilder.Append((" { "));
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append((" "));
            }
            stringBuilder.Append(("}"));
            return stringBuilder.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append((", "));
            }
            builder.Append((nameof(ExpirationDate)));
            builder.Append((" = "));
            builder.Append((ExpirationDate.ToString()));
            builder.Append((", "));
            builder.Append((nameof(ExpirationLimit)));
            builder.Append((" = "));
            builder.Append((ExpirationLimit.ToString()));
            builder.Append((", "));
            builder.Append((nameof(CertificateType)));
            builder.Append((" = "));
            builder.Append((CertificateType.ToString()));
            builder.Append((", "));
            builder.Append((nameof(Certificate)));
            builder.Append((" = "));
            builder.Append((Certificate.ToString()));
            return true;
        }
        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295) + EqualityComparer<Nullable<System.DateTime>>.Default.GetHashCode(m_expirationDate)) * -1521134295) + EqualityComparer<Nullable<System.Double>>.Default.GetHashCode(m_expirationLimit)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_certificateType)) * -1521134295 + EqualityComparer<ByteString>.Default.GetHashCode(m_certificate);
        }
        public virtual bool Equals(CertificateExpirationAlarmTypeRecord other)
        {
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<Nullable<System.DateTime>>.Default.Equals(m_expirationDate, other.m_expirationDate) && EqualityComparer<Nullable<System.Double>>.Default.Equals(m_expirationLimit, other.m_expirationLimit) && EqualityComparer<NodeId>.Default.Equals(m_certificateType, other.m_certificateType) && EqualityComparer<ByteString>.Default.Equals(m_certificate, other.m_certificate);
        }

        protected CertificateExpirationAlarmTypeRecord(CertificateExpirationAlarmTypeRecord original) : base(original) { m_expirationDate = original.m_expirationDate; m_expirationLimit = original.m_expirationLimit; m_certificateType = original.m_certificateType; m_certificate = original.m_certificate; }

        public CertificateExpirationAlarmTypeRecord() { }

        public static class Decoder
        {
            public static CertificateExpirationAlarmTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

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
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 44)
                };
            }

            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] { new QualifiedName[] { QualifiedName.From(@"EventId") }, new QualifiedName[] { QualifiedName.From(@"EventType") }, new QualifiedName[] { QualifiedName.From(@"SourceNode") }, new QualifiedName[] { QualifiedName.From(@"SourceName") }, new QualifiedName[] { QualifiedName.From(@"Time") }, new QualifiedName[] { QualifiedName.From(@"ReceiveTime") }, new QualifiedName[] { QualifiedName.From(@"LocalTime") }, new QualifiedName[] { QualifiedName.From(@"Message") }, new QualifiedName[] { QualifiedName.From(@"Severity") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassName") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassName") }, new QualifiedName[] { QualifiedName.From(@"ConditionName") }, new QualifiedName[] { QualifiedName.From(@"BranchId") }, new QualifiedName[] { QualifiedName.From(@"Retain") }, new QualifiedName[] { QualifiedName.From(@"SupportsFilteredRetain") }, new QualifiedName[] { QualifiedName.From(@"EnabledState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"Quality") }, new QualifiedName[] { QualifiedName.From(@"LastSeverity") }, new QualifiedName[] { QualifiedName.From(@"Comment") }, new QualifiedName[] { QualifiedName.From(@"ClientUserId") }, new QualifiedName[] { QualifiedName.From(@"AckedState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"ConfirmedState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"ActiveState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"InputNode") }, new QualifiedName[] { QualifiedName.From(@"SuppressedState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"OutOfServiceState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"SuppressedOrShelved") }, new QualifiedName[] { QualifiedName.From(@"MaxTimeShelved") }, new QualifiedName[] { QualifiedName.From(@"AudibleEnabled") }, new QualifiedName[] { QualifiedName.From(@"AudibleSound") }, new QualifiedName[] { QualifiedName.From(@"SilenceState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"OnDelay") }, new QualifiedName[] { QualifiedName.From(@"OffDelay") }, new QualifiedName[] { QualifiedName.From(@"FirstInGroupFlag") }, new QualifiedName[] { QualifiedName.From(@"LatchedState"), QualifiedName.From(@"Id") }, new QualifiedName[] { QualifiedName.From(@"ReAlarmTime") }, new QualifiedName[] { QualifiedName.From(@"ReAlarmRepeatCount") }, new QualifiedName[] { QualifiedName.From(@"NormalState") }, new QualifiedName[] { QualifiedName.From(@"ExpirationDate") }, new QualifiedName[] { QualifiedName.From(@"ExpirationLimit") }, new QualifiedName[] { QualifiedName.From(@"CertificateType") }, new QualifiedName[] { QualifiedName.From(@"Certificate") }, Array.Empty<QualifiedName>() };
        }

        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.CertificateExpirationAlarmType, registry);
            }
        }
    }

    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record CertificateUpdateRequestedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord, IEquatable<CertificateUpdateRequestedAuditEventTypeRecord>
    {
        protected override Type EqualityContract => typeof(CertificateUpdateRequestedAuditEventTypeRecord);
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append((nameof(CertificateUpdateRequestedAuditEventTypeRecord)));
            stringBuilder.Append((" { "));
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append((" "));
            }
            stringBuilder.Append(("}"));
            return stringBuilder.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode());
        }
        public virtual bool Equals(CertificateUpdateRequestedAuditEventTypeRecord other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        protected CertificateUpdateRequestedAuditEventTypeRecord(CertificateUpdateRequestedAuditEventTypeRecord original) : base(original) { }

        public CertificateUpdateRequestedAuditEventTypeRecord() { }

        public static class Decoder
        {
            public static CertificateUpdateRequestedAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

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
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22)
                };
            }

            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] { new QualifiedName[] { QualifiedName.From(@"EventId") }, new QualifiedName[] { QualifiedName.From(@"EventType") }, new QualifiedName[] { QualifiedName.From(@"SourceNode") }, new QualifiedName[] { QualifiedName.From(@"SourceName") }, new QualifiedName[] { QualifiedName.From(@"Time") }, new QualifiedName[] { QualifiedName.From(@"ReceiveTime") }, new QualifiedName[] { QualifiedName.From(@"LocalTime") }, new QualifiedName[] { QualifiedName.From(@"Message") }, new QualifiedName[] { QualifiedName.From(@"Severity") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassName") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassName") }, new QualifiedName[] { QualifiedName.From(@"ActionTimeStamp") }, new QualifiedName[] { QualifiedName.From(@"Status") }, new QualifiedName[] { QualifiedName.From(@"ServerId") }, new QualifiedName[] { QualifiedName.From(@"ClientAuditEntryId") }, new QualifiedName[] { QualifiedName.From(@"ClientUserId") }, new QualifiedName[] { QualifiedName.From(@"ClientApplicationUri") }, new QualifiedName[] { QualifiedName.From(@"MethodId") }, new QualifiedName[] { QualifiedName.From(@"StatusCodeId") }, new QualifiedName[] { QualifiedName.From(@"InputArguments") }, new QualifiedName[] { QualifiedName.From(@"OutputArguments") } };
        }

        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.CertificateUpdateRequestedAuditEventType, registry);
            }
        }
    }

    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record CertificateUpdatedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord, IEquatable<CertificateUpdatedAuditEventTypeRecord>
    {
        private readonly NodeId m_certificateGroup;
        private readonly NodeId m_certificateType;
        protected override Type EqualityContract => typeof(CertificateUpdatedAuditEventTypeRecord);
        public NodeId CertificateGroup { get => m_certificateGroup; init => m_certificateGroup = value; }
        public NodeId CertificateType { get => m_certificateType; init => m_certificateType = value; }
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append((nameof(CertificateUpdatedAuditEventTypeRecord)));
            stringBuilder.Append((" { "));
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append((" "));
            }
            stringBuilder.Append(("}"));
            return stringBuilder.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append((", "));
            }
            builder.Append((nameof(CertificateGroup)));
            builder.Append((" = "));
            builder.Append((CertificateGroup.ToString()));
            builder.Append((", "));
            builder.Append((nameof(CertificateType)));
            builder.Append((" = "));
            builder.Append((CertificateType.ToString()));
            return true;
        }
        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_certificateGroup)) * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_certificateType));
        }
        public virtual bool Equals(CertificateUpdatedAuditEventTypeRecord other)
        {
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(m_certificateGroup, other.m_certificateGroup) && EqualityComparer<NodeId>.Default.Equals(m_certificateType, other.m_certificateType);
        }

        protected CertificateUpdatedAuditEventTypeRecord(CertificateUpdatedAuditEventTypeRecord original) : base(original) { m_certificateGroup = original.m_certificateGroup; m_certificateType = original.m_certificateType; }

        public CertificateUpdatedAuditEventTypeRecord() { }

        public static class Decoder
        {
            public static CertificateUpdatedAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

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
                    CertificateType = EventRecordFieldReaders.GetNodeId(fields, 24)
                };
            }

            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][] { new QualifiedName[] { QualifiedName.From(@"EventId") }, new QualifiedName[] { QualifiedName.From(@"EventType") }, new QualifiedName[] { QualifiedName.From(@"SourceNode") }, new QualifiedName[] { QualifiedName.From(@"SourceName") }, new QualifiedName[] { QualifiedName.From(@"Time") }, new QualifiedName[] { QualifiedName.From(@"ReceiveTime") }, new QualifiedName[] { QualifiedName.From(@"LocalTime") }, new QualifiedName[] { QualifiedName.From(@"Message") }, new QualifiedName[] { QualifiedName.From(@"Severity") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionClassName") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassId") }, new QualifiedName[] { QualifiedName.From(@"ConditionSubClassName") }, new QualifiedName[] { QualifiedName.From(@"ActionTimeStamp") }, new QualifiedName[] { QualifiedName.From(@"Status") }, new QualifiedName[] { QualifiedName.From(@"ServerId") }, new QualifiedName[] { QualifiedName.From(@"ClientAuditEntryId") }, new QualifiedName[] { QualifiedName.From(@"ClientUserId") }, new QualifiedName[] { QualifiedName.From(@"ClientApplicationUri") }, new QualifiedName[] { QualifiedName.From(@"MethodId") }, new QualifiedName[] { QualifiedName.From(@"StatusCodeId") }, new QualifiedName[] { QualifiedName.From(@"InputArguments") }, new QualifiedName[] { QualifiedName.From(@"OutputArguments") }, new QualifiedName[] { QualifiedName.From(@"CertificateGroup") }, new QualifiedName[] { QualifiedName.From(@"CertificateType") } };
        }

        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.CertificateUpdatedAuditEventType, registry);
            }
        }
    }
}
