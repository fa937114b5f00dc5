using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
	#region InstrumentDiagnosticAlarmTypeRecord Class
	/// <summary>
	/// A typed in-memory representation of built-in event InstrumentDiagnosticAlarmType.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
	public record InstrumentDiagnosticAlarmTypeRecord : OffNormalAlarmTypeRecord, IEquatable<InstrumentDiagnosticAlarmTypeRecord>
	{
		/// <summary>
		/// Decodes InstrumentDiagnosticAlarmTypeRecord from event filter select-clause fields.
		/// </summary>
		public static class Decoder
		{
			public static InstrumentDiagnosticAlarmTypeRecord Decode(IReadOnlyList<Variant> fields)
			{
				if (fields == null || fields.Count == 0)
				{
					return null;
				}

				return new InstrumentDiagnosticAlarmTypeRecord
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
					ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40)
				};
			}

			/// <summary>
			/// Standard OPC UA event filter fields for InstrumentDiagnosticAlarmType.
			/// </summary>
			public static readonly QualifiedName[][] StandardFields =
			[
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
				[]
			];
		}

		/// <summary>
		/// Builds EventFilter for InstrumentDiagnosticAlarmType.
		/// </summary>
		public static class EventFilters
		{
			public static EventFilter Build(EventRecordDecoderRegistry registry = null)
			{
				return EventFilterFactory.Create(ObjectTypeIds.InstrumentDiagnosticAlarmType, registry);
			}
		}

		protected override Type EqualityContract => typeof(InstrumentDiagnosticAlarmTypeRecord);

		#region ToString Function
		/// <inheritdoc/>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append(nameof(InstrumentDiagnosticAlarmTypeRecord));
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
			return base.PrintMembers(builder);
		}
		#endregion

		#region Equality Function
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <inheritdoc/>
		public virtual bool Equals(InstrumentDiagnosticAlarmTypeRecord other)
		{
			return ((object)this == other) || base.Equals(other);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The copy constructor.
		/// </summary>
		protected InstrumentDiagnosticAlarmTypeRecord(InstrumentDiagnosticAlarmTypeRecord original) : base(original)
		{
		}

		/// <summary>
		/// The default constructor.
		/// </summary>
		public InstrumentDiagnosticAlarmTypeRecord()
		{
		}
		#endregion
	}
	#endregion
}
