using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// A thread safe table of strings where each string keeps the index it was added at.
    /// </summary>
    public partial class StringTable
    {
        private readonly Lock m_lock = new();
        private readonly List<string> m_strings = [];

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
        /// The number of strings.
        /// </summary>
        public int Count
        {
            get
            {
                if (Volatile.Read(ref m_target) is { } target) { return target.Count; }
                lock (m_lock)
                {
                    return m_strings.Count;
                }
            }
        }

        /// <summary>
        /// Adds a string and returns its index.
        /// </summary>
        public int Append(string value)
        {
            if (Volatile.Read(ref m_target) is { } target) { return target.Append(value); }
            lock (m_lock)
            {
                m_strings.Add(value);
                m_revision++;
                return m_strings.Count - 1;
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
            if (Volatile.Read(ref m_target) is { } target) { return target.GetIndex(value); }
            lock (m_lock)
            {
                return m_strings.IndexOf(value);
            }
        }

        /// <summary>
        /// Returns the index of a string, adding it first when it is missing.
        /// </summary>
        public ushort GetIndexOrAppend(string value)
        {
            if (Volatile.Read(ref m_target) is { } target) { return target.GetIndexOrAppend(value); }
            lock (m_lock)
            {
                int index = m_strings.IndexOf(value);
                if (index < 0)
                {
                    m_strings.Add(value);
                    m_revision++;
                    index = m_strings.Count - 1;
                }
                return (ushort)index;
            }
        }

        /// <summary>
        /// Returns the string at an index, or null.
        /// </summary>
        public string? GetString(uint index)
        {
            if (Volatile.Read(ref m_target) is { } target) { return target.GetString(index); }
            lock (m_lock)
            {
                return index < m_strings.Count ? m_strings[(int)index] : null;
            }
        }

        /// <summary>
        /// Replaces the whole content.
        /// </summary>
        public void Update(IEnumerable<string> strings)
        {
            if (Volatile.Read(ref m_target) is { } target) { target.Update(strings); return; }
            lock (m_lock)
            {
                m_strings.Clear();
                m_strings.AddRange(strings);
                m_revision++;
            }
        }

        /// <summary>
        /// A copy of the strings.
        /// </summary>
        public string[] ToArray()
        {
            if (Volatile.Read(ref m_target) is { } target) { return target.ToArray(); }
            lock (m_lock)
            {
                return [.. m_strings];
            }
        }

        /// <summary>
        /// A copy of the strings.
        /// </summary>
        public ArrayOf<string> ToArrayOf() => ToArray();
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
