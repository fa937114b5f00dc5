/*
 * Collects interface, mapping-table and stream snapshots, plus an optional LLDP snapshot, through
 * chained calls, then turns them into a NetworkModelSnapshot served by a
 * ReferenceNetworkModelProvider. Each Add method appends to its own list and returns the same
 * builder, and Build may be called more than once.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua.Server.Network
{
    /// <summary>
    /// A fluent builder for assembling a thread-safe, immutable <see cref="NetworkModelSnapshot"/>.
    /// </summary>
    public sealed class NetworkModelBuilder
    {
        private readonly List<NetworkInterfaceSnapshot> m_interfaces = new();
        private readonly List<NetworkMappingTableSnapshot> m_tables = new();
        private readonly List<NetworkStreamSnapshot> m_streams = new();
        /// <summary>
        /// Stays null in built snapshots unless WithLldp supplies a value.
        /// </summary>
        private NetworkLldpSnapshot? m_lldp;

        public NetworkModelBuilder AddInterface(NetworkInterfaceSnapshot networkInterface)
        {
            if (networkInterface == null)
            {
                throw new ArgumentNullException(nameof(networkInterface));
            }
            // Order of calls is kept and duplicates are not checked, so adding one snapshot twice
            // lists it twice.
            m_interfaces.Add(networkInterface);
            return this;
        }

        public NetworkModelBuilder AddMappingTable(NetworkMappingTableSnapshot table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }
            m_tables.Add(table);
            return this;
        }

        public NetworkModelBuilder AddStream(NetworkStreamSnapshot stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            m_streams.Add(stream);
            return this;
        }

        /// <summary>
        /// Unlike the Add methods this accepts null, which clears an earlier value; a second call
        /// replaces the first.
        /// </summary>
        public NetworkModelBuilder WithLldp(NetworkLldpSnapshot lldp)
        {
            m_lldp = lldp;
            return this;
        }

        /// <summary>
        /// Constructs a <see cref="ReferenceNetworkModelProvider"/> over an immutable <see cref="NetworkModelSnapshot"/>.
        /// </summary>
        public ReferenceNetworkModelProvider Build(DateTime timestamp, StatusCode statusCode)
        {
            // ToArray copies each list, so additions after Build don't alter this snapshot.
            var snapshot = new NetworkModelSnapshot
            {
                Timestamp = timestamp,
                StatusCode = statusCode,
                Interfaces = ArrayOf.Wrapped(m_interfaces.ToArray()),
                MappingTables = ArrayOf.Wrapped(m_tables.ToArray()),
                Streams = ArrayOf.Wrapped(m_streams.ToArray()),
                Lldp = m_lldp
            };

            return new ReferenceNetworkModelProvider(snapshot);
        }
    }
}
