using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// Snapshots, binding and publication of a string table, as the server prepares namespace and
    /// server URI changes on a copy and publishes them in one step.
    /// </summary>
    public partial class StringTable
    {
        private StringTable? m_target;
        private long m_revision;

        /// <summary>
        /// The strings with the revision they were taken at.
        /// </summary>
        public string[] GetSnapshot(out long revision)
        {
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                revision = owner.m_revision;
                return [.. owner.m_strings];
            }
        }

        /// <summary>
        /// The table reads and changes go to (this one unless it is bound).
        /// </summary>
        private StringTable Owner
        {
            get
            {
                StringTable table = this;
                while (Volatile.Read(ref table.m_target) is { } next)
                {
                    table = next;
                }
                return table;
            }
        }

        /// <summary>
        /// Sends reads and changes to another table until the next bind or detach.
        /// </summary>
        public void BindTo(StringTable table)
        {
            ArgumentNullException.ThrowIfNull(table);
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
                m_strings.Clear();
                m_strings.AddRange(strings);
                m_revision++;
                Volatile.Write(ref m_target, null);
            }
        }

        /// <summary>
        /// Starts publishing the strings of a prepared table into this one. Fails when this table
        /// changed since the revision was captured.
        /// </summary>
        public Publication BeginPublication(long revision, StringTable prepared)
        {
            ArgumentNullException.ThrowIfNull(prepared);
            StringTable owner = Owner;
            lock (owner.m_lock)
            {
                if (owner.m_revision != revision)
                {
                    throw new InvalidOperationException("The string table changed after its snapshot was captured.");
                }
            }
            return new Publication(owner, prepared);
        }

        /// <summary>
        /// Publishes the strings a prepared table appended into the table it was begun on.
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
            /// Appends the strings the published table lacks, keeping their indexes.
            /// </summary>
            public void Complete()
            {
                string[] strings = m_prepared.ToArray();
                lock (m_table.m_lock)
                {
                    for (int ii = m_table.m_strings.Count; ii < strings.Length; ii++)
                    {
                        m_table.m_strings.Add(strings[ii]);
                        m_table.m_revision++;
                    }
                }
            }
        }
    }
}
