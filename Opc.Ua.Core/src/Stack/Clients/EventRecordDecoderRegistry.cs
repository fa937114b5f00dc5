using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Events
{
    /// <summary>
    /// The event record decoders known by event type: for each type the browse paths of the
    /// fields its decoder reads (in the order it reads them) and the decoder. A child scope sees
    /// the registrations of its parents and may add its own, which come first.
    /// </summary>
    public class EventRecordDecoderRegistry
    {
        private readonly EventRecordDecoderRegistry? m_parent;
        private readonly Lock m_lock = new();
        private readonly List<Registration> m_registrations = [];
        private readonly Dictionary<NodeId, Registration> m_registrationsByType = [];

        /// <summary>
        /// Creates an empty registry.
        /// </summary>
        public EventRecordDecoderRegistry()
        {
        }

        /// <summary>
        /// Creates a child scope of a registry.
        /// </summary>
        protected EventRecordDecoderRegistry(EventRecordDecoderRegistry parent)
        {
            m_parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        /// <summary>
        /// Adds the decoder of an event type with the fields it reads. Returns false when this
        /// scope has one for the type already, or the type id is null (its namespace is not
        /// known to the session).
        /// </summary>
        public bool TryRegister(NodeId eventTypeId, QualifiedName[][] standardFields, Func<IReadOnlyList<Variant>, EventRecord?> decoder)
        {
            if (eventTypeId.IsNull || standardFields == null || decoder == null)
            {
                return false;
            }
            lock (m_lock)
            {
                if (m_registrationsByType.ContainsKey(eventTypeId))
                {
                    return false;
                }
                var registration = new Registration(standardFields, decoder);
                m_registrationsByType.Add(eventTypeId, registration);
                m_registrations.Add(registration);
                return true;
            }
        }

        /// <summary>
        /// Creates a scope that sees this registry's decoders and keeps its own additions.
        /// </summary>
        public EventRecordDecoderRegistry CreateChildScope() => new(this);

        /// <summary>
        /// Decodes the field values of a notification of an event filter with the decoder of
        /// the event's type, which the EventType field of the notification gives.
        /// </summary>
        public bool TryDecode(EventFilter filter, IReadOnlyList<Variant> fields, out EventRecord? record)
        {
            int index = IndexOf(filter.SelectClauses, [QualifiedName.From("EventType")]);
            NodeId eventTypeId = index >= 0 ? EventRecordFieldReaders.GetNodeId(fields, index) : NodeId.Null;
            return TryDecode(eventTypeId, filter, fields, out record);
        }

        /// <summary>
        /// Decodes the field values of a notification of an event filter with the decoder of an
        /// event type: each field the decoder reads is taken from the select clause with the same
        /// browse path, and is null when the filter does not select it.
        /// </summary>
        public bool TryDecode(NodeId eventTypeId, EventFilter filter, IReadOnlyList<Variant> fields, out EventRecord? record)
        {
            record = null;
            Registration? registration = Find(eventTypeId);
            if (registration == null)
            {
                return false;
            }
            var values = new Variant[registration.Fields.Length];
            for (int ii = 0; ii < values.Length; ii++)
            {
                int index = IndexOf(filter.SelectClauses, registration.Fields[ii]);
                values[ii] = index >= 0 && index < fields.Count ? fields[index] : Variant.Null;
            }
            record = registration.Decoder(values);
            return record != null;
        }

        /// <summary>
        /// The fields the decoder of an event type reads; null when no scope has one.
        /// </summary>
        internal QualifiedName[][]? GetStandardFields(NodeId eventTypeId) => Find(eventTypeId)?.Fields;

        /// <summary>
        /// The fields of the registered types that read all the given fields and more: the
        /// subtypes of the type the fields belong to. This scope's come first.
        /// </summary>
        internal IEnumerable<QualifiedName[][]> GetSubtypeFields(QualifiedName[][] fields)
        {
            var required = new HashSet<string>();
            foreach (QualifiedName[] path in fields)
            {
                required.Add(GetPathKey(path));
            }
            for (EventRecordDecoderRegistry? scope = this; scope != null; scope = scope.m_parent)
            {
                Registration[] registrations;
                lock (scope.m_lock)
                {
                    registrations = [.. scope.m_registrations];
                }
                foreach (Registration registration in registrations)
                {
                    if (registration.Fields.Length > fields.Length && registration.PathKeys.IsSupersetOf(required))
                    {
                        yield return registration.Fields;
                    }
                }
            }
        }

        /// <summary>
        /// The key of a browse path: equal keys for equal paths.
        /// </summary>
        internal static string GetPathKey(IEnumerable<QualifiedName> path)
        {
            return string.Join("/", System.Linq.Enumerable.Select(path, name => name.NamespaceIndex + ":" + name.Name));
        }

        private Registration? Find(NodeId eventTypeId)
        {
            for (EventRecordDecoderRegistry? scope = this; scope != null; scope = scope.m_parent)
            {
                lock (scope.m_lock)
                {
                    if (scope.m_registrationsByType.TryGetValue(eventTypeId, out Registration? registration))
                    {
                        return registration;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The index of the select clause with a browse path: the value attribute for a path,
        /// the node id attribute for the empty path. -1 when there is none.
        /// </summary>
        private static int IndexOf(ArrayOf<SimpleAttributeOperand> selectClauses, QualifiedName[] path)
        {
            string key = GetPathKey(path);
            uint attributeId = path.Length == 0 ? Attributes.NodeId : Attributes.Value;
            for (int ii = 0; ii < selectClauses.Count; ii++)
            {
                SimpleAttributeOperand clause = selectClauses[ii];
                if (clause.AttributeId == attributeId && GetPathKey(clause.BrowsePath) == key)
                {
                    return ii;
                }
            }
            return -1;
        }

        private sealed class Registration
        {
            public Registration(QualifiedName[][] fields, Func<IReadOnlyList<Variant>, EventRecord?> decoder)
            {
                Fields = fields;
                Decoder = decoder;
                PathKeys = [];
                foreach (QualifiedName[] path in fields)
                {
                    PathKeys.Add(GetPathKey(path));
                }
            }

            public QualifiedName[][] Fields { get; }

            public HashSet<string> PathKeys { get; }

            public Func<IReadOnlyList<Variant>, EventRecord?> Decoder { get; }
        }
    }
}

namespace Opc.Ua
{
    /// <summary>
    /// The event record decoders known by event type; the registry of
    /// <see cref="Events.EventRecordDecoderRegistry"/> under the name the generated models use.
    /// </summary>
    public class EventRecordDecoderRegistry : Events.EventRecordDecoderRegistry
    {
        /// <summary>
        /// Creates an empty registry.
        /// </summary>
        public EventRecordDecoderRegistry()
        {
        }

        private EventRecordDecoderRegistry(EventRecordDecoderRegistry parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Creates a scope that sees this registry's decoders and keeps its own additions.
        /// </summary>
        public new EventRecordDecoderRegistry CreateChildScope() => new(this);
    }
}
