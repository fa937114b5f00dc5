/*
 * Tests the generated event record types. A decoder turns a field list, ordered like its
 * StandardFields, into a typed record, and records compare by value. A registry builds one filter
 * over the registered subtypes and decodes each event as the type its EventType field names. Built
 * filters can be extended and encoded, and validation treats a bad select clause differently from
 * a bad where clause.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging.Abstractions;

namespace Opc.Ua.Core.Tests
{
    public class EventRecordTests
    {
        [Fact]
        public void GeneratedDecoderReadsTheFieldListIntoTheRecord()
        {
            var time = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            // One slot per standard field. Slots left unset stay default Variants.
            Variant[] fields = new Variant[AuditEventTypeRecord.Decoder.StandardFields.Length];
            fields[0] = Variant.From(new ByteString(new byte[] { 1, 2, 3 }));
            fields[1] = Variant.From(ObjectTypeIds.AuditEventType);
            fields[3] = Variant.From("Server");
            fields[4] = Variant.From(new DateTimeUtc(time));
            fields[7] = Variant.From(new LocalizedText("en", "Session activated"));
            fields[8] = Variant.From((ushort)500);
            fields[14] = Variant.From(true);
            fields[17] = Variant.From("operator");

            // Slots map in StandardFields order: 0 to EventId, 1 to EventType, 3 to SourceName, 4
            // to Time, 7 to Message, 8 to Severity, 14 to Status and 17 to ClientUserId, as the
            // asserts below check.
            AuditEventTypeRecord record = AuditEventTypeRecord.Decoder.Decode(fields)!;

            Assert.Equal(new ByteString(new byte[] { 1, 2, 3 }), record.EventId);
            Assert.Equal(ObjectTypeIds.AuditEventType, record.EventType);
            Assert.Equal("Server", record.SourceName);
            Assert.Equal(time, record.Time);
            Assert.Equal("Session activated", record.Message.Text);
            Assert.Equal((ushort)500, record.Severity);
            Assert.True(record.Status);
            Assert.Equal("operator", record.ClientUserId);
            // ReceiveTime's slot was left unset and decodes to null. An empty field list gives no
            // record at all.
            Assert.Null(record.ReceiveTime);
            Assert.Null(AuditEventTypeRecord.Decoder.Decode([]));
        }

        [Fact]
        public void RecordsDecodedFromTheSameFieldsAreEqual()
        {
            Variant[] fields = new Variant[ExclusiveLimitAlarmTypeRecord.Decoder.StandardFields.Length];
            fields[3] = Variant.From("Boiler");

            // Passes only if two records decoded from the same field values compare equal.
            Assert.Equal(ExclusiveLimitAlarmTypeRecord.Decoder.Decode(fields), ExclusiveLimitAlarmTypeRecord.Decoder.Decode(fields));
            Assert.Equal(LogOverflowEventTypeRecord.Decoder.Decode(fields), LogOverflowEventTypeRecord.Decoder.Decode(fields));
        }

        [Fact]
        public void RegistryFilterSelectsSubtypeFieldsAndDecodesEventsAsTheirSubtype()
        {
            var registry = new EventRecordDecoderRegistry();
            registry.TryRegister(ObjectTypeIds.ConditionType, ConditionTypeRecord.Decoder.StandardFields, ConditionTypeRecord.Decoder.Decode);
            registry.TryRegister(ObjectTypeIds.AcknowledgeableConditionType, AcknowledgeableConditionTypeRecord.Decoder.StandardFields, AcknowledgeableConditionTypeRecord.Decoder.Decode);

            // The registry is passed to Build, so the filter covers both registered types.
            EventFilter filter = ConditionTypeRecord.EventFilters.Build(registry);

            string[] paths = filter.SelectClauses.Select(x => string.Join("/", x.BrowsePath.Select(n => n.Name))).ToArray();
            // The filter has two clauses beyond ConditionType's standard list, one of them
            // AckedState/Id. The where clause is a single OfType element.
            Assert.Equal(ConditionTypeRecord.Decoder.StandardFields.Length + 2, paths.Length);
            Assert.Contains("AckedState/Id", paths);
            ContentFilterElement where = Assert.Single(filter.WhereClause.Elements);
            Assert.Equal(FilterOperator.OfType, where.FilterOperator);

            var conditionId = new NodeId("Boiler/Overheat", 2);
            // Values are placed by path because their order follows the select clauses. The clause
            // with the empty path carries the condition node id.
            Variant[] values = new Variant[paths.Length];
            values[Array.IndexOf(paths, "EventType")] = Variant.From(ObjectTypeIds.AcknowledgeableConditionType);
            values[Array.IndexOf(paths, "AckedState/Id")] = Variant.From(true);
            values[Array.IndexOf(paths, "")] = Variant.From(conditionId);

            // EventType names AcknowledgeableConditionType, so the registry picks that decoder and
            // returns the subtype record.
            Assert.True(registry.TryDecode(filter, values, out EventRecord? record));
            AcknowledgeableConditionTypeRecord acknowledgeable = Assert.IsType<AcknowledgeableConditionTypeRecord>(record);
            Assert.True(acknowledgeable.AckedStateId);
            Assert.Equal(conditionId, acknowledgeable.ConditionId);

            // DialogConditionType has no registered decoder, so TryDecode returns false.
            values[Array.IndexOf(paths, "EventType")] = Variant.From(ObjectTypeIds.DialogConditionType);
            Assert.False(registry.TryDecode(filter, values, out _));
        }

        [Fact]
        public void ExtendedEventFilterKeepsItsRootAndRoundTripsAsAnExtensionObject()
        {
            EventFilter filter = AuditEventTypeRecord.EventFilters.Build();
            ContentFilterElement ofType = filter.WhereClause.Elements[0];
            // Push puts each new element at index 0 and shifts the others down. After this push,
            // Equals is 0 and OfType is 1. After the And push, And is 0, Equals is 1 and OfType is
            // 2, which is why the And operands read [2, 1].
            ContentFilterElement source = filter.WhereClause.Push(FilterOperator.Equals, [Variant.From("Server"), Variant.From("Server")]);
            filter.WhereClause.Push(FilterOperator.And, [Variant.FromStructure(ofType), Variant.FromStructure(source)]);

            ContentFilterElement root = filter.WhereClause.Elements[0];
            Assert.Equal(FilterOperator.And, root.FilterOperator);
            Assert.Equal([2u, 1u], root.FilterOperands.Select(x => ((ElementOperand)x.Body!).Index));

            var context = new ServiceMessageContext(TelemetryContext.Null);
            var encoder = new BinaryEncoder(context);
            // Encoding the filter as an ExtensionObject and reading it back checks that the
            // element order and operand indices survive.
            encoder.WriteExtensionObject(null, new ExtensionObject(filter));
            var decoder = new BinaryDecoder(encoder.CloseAndReturnBuffer(), context);
            EventFilter decoded = Assert.IsType<EventFilter>(decoder.ReadExtensionObject(null).Body);
            Assert.True(filter.IsEqual(decoded));
            Assert.Equal(AuditEventTypeRecord.Decoder.StandardFields.Length, decoded.SelectClauses.Count);
        }

        [Fact]
        public void ValidateReportsABadSelectClauseButRejectsABadWhereClause()
        {
            // The type tree knows only BaseEventType, so the added clause's type definition in
            // namespace 2 is unknown.
            var typeTree = new TypeTable(new NamespaceTable());
            typeTree.AddSubtype(ObjectTypeIds.BaseEventType, ObjectTypeIds.BaseObjectType);
            var context = new FilterContext(new NamespaceTable(), typeTree, null, TelemetryContext.Null);
            EventFilter filter = AuditEventTypeRecord.EventFilters.Build();
            filter.SelectClauses = filter.SelectClauses.AddItem(new SimpleAttributeOperand
            {
                TypeDefinitionId = new NodeId(4711u, 2),
                BrowsePath = [QualifiedName.From("Unknown")],
                AttributeId = Attributes.Value
            });

            // An unknown type definition in a select clause leaves the overall status Good. It is
            // reported per clause instead, as the last entry of SelectClauseResults.
            EventFilter.Result result = filter.Validate(context);
            Assert.True(ServiceResult.IsGood(result.Status));
            EventFilterResult filterResult = result.ToEventFilterResult(DiagnosticsMasks.None, new StringTable(), NullLogger.Instance);
            Assert.Equal(StatusCodes.BadTypeDefinitionInvalid, filterResult.SelectClauseResults[^1].Code);

            // A Between with a single operand makes the where clause invalid, and that fails the
            // whole filter with BadEventFilterInvalid.
            filter.WhereClause.Push(FilterOperator.Between, [Variant.From(1)]);
            Assert.Equal(StatusCodes.BadEventFilterInvalid, filter.Validate(context).Status.Code);
        }
    }
}
