using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// A thread safe table of strings where each string keeps the index it was added at. A table
    /// may be bound to another one; reads and writes then go to that one. Every change raises the
    /// revision, so a snapshot can tell whether the table changed since it was taken.
    /// </summary>
    public partial class StringTable
    {
        private readonly Lock m_lock = new();
        private List<string> m_strings = [];
        private StringTable? m_target;
        private long m_revision;

        /// <summary>
        /// Creates an empty table.
        /// </summary>
        public StringTable()
        {
        }

        /// <summary>
        /// Creates a table holding the strings in order.
        /// </summary>
        public StringTable(IEnumerable<string>? strings)
        {
            if (strings != null)
            {
                m_strings.AddRange(strings);
            }
        }

        /// <summary>
        /// The table that holds the strings: the end of the binding chain.
        /// </summary>
        private StringTable Owner
        {
            get
            {
                StringTable table = this;
                for (StringTable? next = Volatile.Read(ref table.m_target); next != null; next = Volatile.Read(ref table.m_target))
                {
                    table = next;
                }
                return table;
            }
        }

        /// <summary>
        /// The number of strings.
        /// </summary>
        public int Count
        {
            get
            {
                StringTable owner = Owner;
                lock (owner.m_lock)
                {
                    return owner.m_strings.Count;
                }
            }
        }

        /// <summary>
        /// Adds a string and returns its index.
        /// </summary>
        public int Append(string value)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                owner.m_strings.Add(value);
                owner.m_revision++;
                return owner.m_strings.Count - 1;
            }
        }

        /// <summary>
        /// Returns the index of a string, or -1.
        /// </summary>
        public int GetIndex(string? value)
        {
            if (value == null)
            {
                return -1;
            }
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                return owner.m_strings.IndexOf(value);
            }
        }

        /// <summary>
        /// Returns the index of a string, adding it first when it is missing.
        /// </summary>
        public ushort GetIndexOrAppend(string value)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                int index = owner.m_strings.IndexOf(value);
                if (index < 0)
                {
                    owner.m_strings.Add(value);
                    owner.m_revision++;
                    index = owner.m_strings.Count - 1;
                }
                return (ushort)index;
            }
        }

        /// <summary>
        /// Returns the string at an index, or null.
        /// </summary>
        public string? GetString(uint index)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                return index < owner.m_strings.Count ? owner.m_strings[(int)index] : null;
            }
        }

        /// <summary>
        /// Replaces the whole content.
        /// </summary>
        public void Update(IEnumerable<string> strings)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                owner.m_strings = [.. strings];
                owner.m_revision++;
            }
        }

        /// <summary>
        /// A copy of the strings.
        /// </summary>
        public string[] ToArray()
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                return [.. owner.m_strings];
            }
        }

        /// <summary>
        /// A copy of the strings.
        /// </summary>
        public ArrayOf<string> ToArrayOf() => ToArray();

        /// <summary>
        /// A copy of the strings with the revision they were copied at.
        /// </summary>
        public ArrayOf<string> GetSnapshot(out long revision)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                revision = owner.m_revision;
                return new ArrayOf<string>([.. owner.m_strings]);
            }
        }

        /// <summary>
        /// True when the table has not changed since the snapshot at the revision.
        /// </summary>
        public bool IsCurrentSnapshot(long revision)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                return owner.m_revision == revision;
            }
        }

        /// <summary>
        /// Sends reads and writes to another table until the next bind or detach.
        /// </summary>
        public void BindTo(StringTable table)
        {
            if (ReferenceEquals(table.Owner, this))
            {
                throw new InvalidOperationException("A string table cannot be bound to itself.");
            }
            Volatile.Write(ref m_target, table);
        }

        /// <summary>
        /// Ends a binding; the table keeps the strings the bound one held at that moment.
        /// </summary>
        public void Detach()
        {
            StringTable? target = Volatile.Read(ref m_target);
            if (target == null)
            {
                return;
            }
            string[] strings = target.ToArray();
            lock (m_lock)
            {
                m_strings = [.. strings];
                m_revision++;
                Volatile.Write(ref m_target, null);
            }
        }

        /// <summary>
        /// Begins publishing a prepared table into this one; fails when this table changed after
        /// the snapshot at the revision was taken.
        /// </summary>
        public Publication BeginPublication(StringTable prepared, long revision)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                if (owner.m_revision != revision)
                {
                    throw new InvalidOperationException("The string table changed after its snapshot was taken.");
                }
            }
            return new Publication(owner, prepared);
        }

        /// <summary>
        /// Publishes the strings a prepared table added into the table it was prepared from.
        /// </summary>
        public sealed class Publication
        {
            private readonly StringTable m_table;
            private readonly StringTable m_prepared;

            internal Publication(StringTable table, StringTable prepared)
            {
                m_table = table;
                m_prepared = prepared;
            }

            /// <summary>
            /// Appends the prepared strings that the table does not hold, in their order.
            /// </summary>
            public void Complete()
            {
                if (ReferenceEquals(m_prepared.Owner, m_table))
                {
                    return;
                }
                foreach (string value in m_prepared.ToArray())
                {
                    m_table.GetIndexOrAppend(value);
                }
            }
        }
    }

    /// <summary>
    /// The table of namespace URIs. Index 0 is always the OPC UA namespace.
    /// </summary>
    public partial class NamespaceTable : StringTable
    {
        /// <summary>
        /// Creates a table that holds the OPC UA namespace.
        /// </summary>
        public NamespaceTable()
            : base([Namespaces.OpcUa])
        {
        }

        /// <summary>
        /// Creates a table from URIs; the OPC UA namespace is put first when missing.
        /// </summary>
        public NamespaceTable(IEnumerable<string>? namespaceUris)
            : base(WithOpcUaFirst(namespaceUris))
        {
        }

        private static IEnumerable<string> WithOpcUaFirst(IEnumerable<string>? namespaceUris)
        {
            var list = new List<string>(namespaceUris ?? []);
            if (list.Count == 0 || list[0] != Namespaces.OpcUa)
            {
                list.Remove(Namespaces.OpcUa);
                list.Insert(0, Namespaces.OpcUa);
            }
            return list;
        }
    }
}
