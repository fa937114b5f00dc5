using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    #region LogOverflowEventTypeRecord Class
#if !OPCUA_EXCLUDE_LogOverflowEventTypeRecord
    /// <summary>
    /// Typed record for LogOverflowEventType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record LogOverflowEventTypeRecord : BaseEventTypeRecord, IEquatable<LogOverflowEventTypeRecord>
    {
        #region EqualityContract
        /// <summary>
        /// Returns the type used for equality checks.
        /// </summary>
        protected override Type EqualityContract => typeof(LogOverflowEventTypeRecord);
        #endregion

        #region Methods
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("LogOverflowEventTypeRecord");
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

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public virtual bool Equals(LogOverflowEventTypeRecord other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other)));
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The copy constructor for a record.
        /// </summary>
        /// <param name="original">The original.</param>
        protected LogOverflowEventTypeRecord(LogOverflowEventTypeRecord original)
            : base(original)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogOverflowEventTypeRecord"/> class.
        /// </summary>
        public LogOverflowEventTypeRecord()
        {
        }
        #endregion

        #region Nested Classes
        /// <summary>
        /// A codec for <see cref="LogOverflowEventTypeRecord"/>.
        /// </summary>
        public static class Decoder
        {
            #region Public Methods
            /// <summary>
            /// Decodes an <see cref="IReadOnlyList{Variant}"/> into a <see cref="LogOverflowEventTypeRecord"/>.
            /// </summary>
            public static LogOverflowEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new LogOverflowEventTypeRecord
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
            };
            #endregion
        }

        /// <summary>
        /// Convenience factories for <see cref="LogOverflowEventTypeRecord"/> event filters.
        /// </summary>
        public static class EventFilters
        {
            #region Public Methods
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for
            /// <see cref="LogOverflowEventTypeRecord"/>.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.LogOverflowEventType, registry);
            }
            #endregion
        }
        #endregion
    }
#endif
    #endregion
}
