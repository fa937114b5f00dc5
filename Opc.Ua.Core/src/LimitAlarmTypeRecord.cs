using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    #region LimitAlarmTypeRecord Class
#if !OPCUA_EXCLUDE_LimitAlarmTypeRecord
    /// <summary>
    /// Typed record for LimitAlarmType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record LimitAlarmTypeRecord : AlarmConditionTypeRecord, IEquatable<LimitAlarmTypeRecord>
    {
        #region Fields
        private readonly double? m_highHighLimit;
        private readonly double? m_highLimit;
        private readonly double? m_lowLimit;
        private readonly double? m_lowLowLimit;
        private readonly double? m_baseHighHighLimit;
        private readonly double? m_baseHighLimit;
        private readonly double? m_baseLowLimit;
        private readonly double? m_baseLowLowLimit;
        private readonly ushort? m_severityHighHigh;
        private readonly ushort? m_severityHigh;
        private readonly ushort? m_severityLow;
        private readonly ushort? m_severityLowLow;
        private readonly double? m_highHighDeadband;
        private readonly double? m_highDeadband;
        private readonly double? m_lowDeadband;
        private readonly double? m_lowLowDeadband;
        #endregion

        #region EqualityContract
        /// <summary>
        /// Returns the type used for equality checks.
        /// </summary>
        protected override Type EqualityContract => typeof(LimitAlarmTypeRecord);
        #endregion

        #region Properties
        /// <summary>
        /// The HighHighLimit property.
        /// </summary>
        public double? HighHighLimit { get => m_highHighLimit; init => m_highHighLimit = value; }

        /// <summary>
        /// The HighLimit property.
        /// </summary>
        public double? HighLimit { get => m_highLimit; init => m_highLimit = value; }

        /// <summary>
        /// The LowLimit property.
        /// </summary>
        public double? LowLimit { get => m_lowLimit; init => m_lowLimit = value; }

        /// <summary>
        /// The LowLowLimit property.
        /// </summary>
        public double? LowLowLimit { get => m_lowLowLimit; init => m_lowLowLimit = value; }

        /// <summary>
        /// The BaseHighHighLimit property.
        /// </summary>
        public double? BaseHighHighLimit { get => m_baseHighHighLimit; init => m_baseHighHighLimit = value; }

        /// <summary>
        /// The BaseHighLimit property.
        /// </summary>
        public double? BaseHighLimit { get => m_baseHighLimit; init => m_baseHighLimit = value; }

        /// <summary>
        /// The BaseLowLimit property.
        /// </summary>
        public double? BaseLowLimit { get => m_baseLowLimit; init => m_baseLowLimit = value; }

        /// <summary>
        /// The BaseLowLowLimit property.
        /// </summary>
        public double? BaseLowLowLimit { get => m_baseLowLowLimit; init => m_baseLowLowLimit = value; }

        /// <summary>
        /// The SeverityHighHigh property.
        /// </summary>
        public ushort? SeverityHighHigh { get => m_severityHighHigh; init => m_severityHighHigh = value; }

        /// <summary>
        /// The SeverityHigh property.
        /// </summary>
        public ushort? SeverityHigh { get => m_severityHigh; init => m_severityHigh = value; }

        /// <summary>
        /// The SeverityLow property.
        /// </summary>
        public ushort? SeverityLow { get => m_severityLow; init => m_severityLow = value; }

        /// <summary>
        /// The SeverityLowLow property.
        /// </summary>
        public ushort? SeverityLowLow { get => m_severityLowLow; init => m_severityLowLow = value; }

        /// <summary>
        /// The HighHighDeadband property.
        /// </summary>
        public double? HighHighDeadband { get => m_highHighDeadband; init => m_highHighDeadband = value; }

        /// <summary>
        /// The HighDeadband property.
        /// </summary>
        public double? HighDeadband { get => m_highDeadband; init => m_highDeadband = value; }

        /// <summary>
        /// The LowDeadband property.
        /// </summary>
        public double? LowDeadband { get => m_lowDeadband; init => m_lowDeadband = value; }

        /// <summary>
        /// The LowLowDeadband property.
        /// </summary>
        public double? LowLowDeadband { get => m_lowLowDeadband; init => m_lowLowDeadband = value; }
        #endregion

        #region Methods
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("LimitAlarmTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("HighHighLimit = ");
            builder.Append(HighHighLimit.ToString());
            builder.Append(", HighLimit = ");
            builder.Append(HighLimit.ToString());
            builder.Append(", LowLimit = ");
            builder.Append(LowLimit.ToString());
            builder.Append(", LowLowLimit = ");
            builder.Append(LowLowLimit.ToString());
            builder.Append(", BaseHighHighLimit = ");
            builder.Append(BaseHighHighLimit.ToString());
            builder.Append(", BaseHighLimit = ");
            builder.Append(BaseHighLimit.ToString());
            builder.Append(", BaseLowLimit = ");
            builder.Append(BaseLowLimit.ToString());
            builder.Append(", BaseLowLowLimit = ");
            builder.Append(BaseLowLowLimit.ToString());
            builder.Append(", SeverityHighHigh = ");
            builder.Append(SeverityHighHigh.ToString());
            builder.Append(", SeverityHigh = ");
            builder.Append(SeverityHigh.ToString());
            builder.Append(", SeverityLow = ");
            builder.Append(SeverityLow.ToString());
            builder.Append(", SeverityLowLow = ");
            builder.Append(SeverityLowLow.ToString());
            builder.Append(", HighHighDeadband = ");
            builder.Append(HighHighDeadband.ToString());
            builder.Append(", HighDeadband = ");
            builder.Append(HighDeadband.ToString());
            builder.Append(", LowDeadband = ");
            builder.Append(LowDeadband.ToString());
            builder.Append(", LowLowDeadband = ");
            builder.Append(LowLowDeadband.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((((((((((((base.GetHashCode() * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_highHighLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_highLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_lowLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_lowLowLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_baseHighHighLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_baseHighLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_baseLowLimit)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_baseLowLowLimit)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(m_severityHighHigh)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(m_severityHigh)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(m_severityLow)) * -1521134295 + EqualityComparer<ushort?>.Default.GetHashCode(m_severityLowLow)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_highHighDeadband)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_highDeadband)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_lowDeadband)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_lowLowDeadband);
        }

        /// <inheritdoc/>
        public virtual bool Equals(LimitAlarmTypeRecord other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<double?>.Default.Equals(m_highHighLimit, other.m_highHighLimit) && EqualityComparer<double?>.Default.Equals(m_highLimit, other.m_highLimit) && EqualityComparer<double?>.Default.Equals(m_lowLimit, other.m_lowLimit) && EqualityComparer<double?>.Default.Equals(m_lowLowLimit, other.m_lowLowLimit) && EqualityComparer<double?>.Default.Equals(m_baseHighHighLimit, other.m_baseHighHighLimit) && EqualityComparer<double?>.Default.Equals(m_baseHighLimit, other.m_baseHighLimit) && EqualityComparer<double?>.Default.Equals(m_baseLowLimit, other.m_baseLowLimit) && EqualityComparer<double?>.Default.Equals(m_baseLowLowLimit, other.m_baseLowLowLimit) && EqualityComparer<ushort?>.Default.Equals(m_severityHighHigh, other.m_severityHighHigh) && EqualityComparer<ushort?>.Default.Equals(m_severityHigh, other.m_severityHigh) && EqualityComparer<ushort?>.Default.Equals(m_severityLow, other.m_severityLow) && EqualityComparer<ushort?>.Default.Equals(m_severityLowLow, other.m_severityLowLow) && EqualityComparer<double?>.Default.Equals(m_highHighDeadband, other.m_highHighDeadband) && EqualityComparer<double?>.Default.Equals(m_highDeadband, other.m_highDeadband) && EqualityComparer<double?>.Default.Equals(m_lowDeadband, other.m_lowDeadband) && EqualityComparer<double?>.Default.Equals(m_lowLowDeadband, other.m_lowLowDeadband)));
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The copy constructor for a record.
        /// </summary>
        /// <param name="original">The original.</param>
        protected LimitAlarmTypeRecord(LimitAlarmTypeRecord original)
            : base(original)
        {
            m_highHighLimit = original.m_highHighLimit;
            m_highLimit = original.m_highLimit;
            m_lowLimit = original.m_lowLimit;
            m_lowLowLimit = original.m_lowLowLimit;
            m_baseHighHighLimit = original.m_baseHighHighLimit;
            m_baseHighLimit = original.m_baseHighLimit;
            m_baseLowLimit = original.m_baseLowLimit;
            m_baseLowLowLimit = original.m_baseLowLowLimit;
            m_severityHighHigh = original.m_severityHighHigh;
            m_severityHigh = original.m_severityHigh;
            m_severityLow = original.m_severityLow;
            m_severityLowLow = original.m_severityLowLow;
            m_highHighDeadband = original.m_highHighDeadband;
            m_highDeadband = original.m_highDeadband;
            m_lowDeadband = original.m_lowDeadband;
            m_lowLowDeadband = original.m_lowLowDeadband;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LimitAlarmTypeRecord"/> class.
        /// </summary>
        public LimitAlarmTypeRecord()
        {
        }
        #endregion

        #region Nested Classes
        /// <summary>
        /// A codec for <see cref="LimitAlarmTypeRecord"/>.
        /// </summary>
        public static class Decoder
        {
            #region Public Methods
            /// <summary>
            /// Decodes an <see cref="IReadOnlyList{Variant}"/> into a <see cref="LimitAlarmTypeRecord"/>.
            /// </summary>
            public static LimitAlarmTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new LimitAlarmTypeRecord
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
                    HighHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 39),
                    HighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 40),
                    LowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 41),
                    LowLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 42),
                    BaseHighHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 43),
                    BaseHighLimit = EventRecordFieldReaders.GetNullableDouble(fields, 44),
                    BaseLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 45),
                    BaseLowLowLimit = EventRecordFieldReaders.GetNullableDouble(fields, 46),
                    SeverityHighHigh = EventRecordFieldReaders.GetNullableUInt16(fields, 47),
                    SeverityHigh = EventRecordFieldReaders.GetNullableUInt16(fields, 48),
                    SeverityLow = EventRecordFieldReaders.GetNullableUInt16(fields, 49),
                    SeverityLowLow = EventRecordFieldReaders.GetNullableUInt16(fields, 50),
                    HighHighDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 51),
                    HighDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 52),
                    LowDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 53),
                    LowLowDeadband = EventRecordFieldReaders.GetNullableDouble(fields, 54),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 55),
                };
            }
            #endregion

            #region Public Fields
            /// <summary>
            /// The standard fields.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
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
                new QualifiedName[] { QualifiedName.From("ConditionName") },
                new QualifiedName[] { QualifiedName.From("BranchId") },
                new QualifiedName[] { QualifiedName.From("Retain") },
                new QualifiedName[] { QualifiedName.From("SupportsFilteredRetain") },
                new QualifiedName[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("Quality") },
                new QualifiedName[] { QualifiedName.From("LastSeverity") },
                new QualifiedName[] { QualifiedName.From("Comment") },
                new QualifiedName[] { QualifiedName.From("ClientUserId") },
                new QualifiedName[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("InputNode") },
                new QualifiedName[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("SuppressedOrShelved") },
                new QualifiedName[] { QualifiedName.From("MaxTimeShelved") },
                new QualifiedName[] { QualifiedName.From("AudibleEnabled") },
                new QualifiedName[] { QualifiedName.From("AudibleSound") },
                new QualifiedName[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("OnDelay") },
                new QualifiedName[] { QualifiedName.From("OffDelay") },
                new QualifiedName[] { QualifiedName.From("FirstInGroupFlag") },
                new QualifiedName[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
                new QualifiedName[] { QualifiedName.From("ReAlarmTime") },
                new QualifiedName[] { QualifiedName.From("ReAlarmRepeatCount") },
                new QualifiedName[] { QualifiedName.From("HighHighLimit") },
                new QualifiedName[] { QualifiedName.From("HighLimit") },
                new QualifiedName[] { QualifiedName.From("LowLimit") },
                new QualifiedName[] { QualifiedName.From("LowLowLimit") },
                new QualifiedName[] { QualifiedName.From("BaseHighHighLimit") },
                new QualifiedName[] { QualifiedName.From("BaseHighLimit") },
                new QualifiedName[] { QualifiedName.From("BaseLowLimit") },
                new QualifiedName[] { QualifiedName.From("BaseLowLowLimit") },
                new QualifiedName[] { QualifiedName.From("SeverityHighHigh") },
                new QualifiedName[] { QualifiedName.From("SeverityHigh") },
                new QualifiedName[] { QualifiedName.From("SeverityLow") },
                new QualifiedName[] { QualifiedName.From("SeverityLowLow") },
                new QualifiedName[] { QualifiedName.From("HighHighDeadband") },
                new QualifiedName[] { QualifiedName.From("HighDeadband") },
                new QualifiedName[] { QualifiedName.From("LowDeadband") },
                new QualifiedName[] { QualifiedName.From("LowLowDeadband") },
                [],
            };
            #endregion
        }

        /// <summary>
        /// Convenience factories for <see cref="LimitAlarmTypeRecord"/> event filters.
        /// </summary>
        public static class EventFilters
        {
            #region Public Methods
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for
            /// <see cref="LimitAlarmTypeRecord"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.LimitAlarmType, registry);
            }
            #endregion
        }
        #endregion
    }
#endif
    #endregion
}
