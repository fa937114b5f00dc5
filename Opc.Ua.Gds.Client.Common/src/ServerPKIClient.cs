/*
 * Exposes the fixed table ServerCapability.All as an ordered immutable list of
 * ServerCapabilityInfo entries plus an ordinal lookup by id. Each entry formats itself as "[Id]
 * Description".
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Client
{
    #region ServerCapabilities Class

    /// <summary>
    /// The server capabilities supported.
    /// </summary>
    public class ServerCapabilities : IEnumerable<ServerCapabilityInfo>
    {
        public ServerCapabilities()
        {
            // Both views are built once here; if ServerCapability.All repeated a key, the array
            // would keep every entry while the dictionary would keep only the last.
            var builder = System.Collections.Immutable.ImmutableArray.CreateBuilder<ServerCapabilityInfo>();
            // Ordinal comparison makes Find case-sensitive, so an id differing only in letter case
            // does not match.
            var lookup = new Dictionary<string, ServerCapabilityInfo>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> capability in ServerCapability.All)
            {
                var info = new ServerCapabilityInfo
                {
                    Id = capability.Key,
                    Description = capability.Value
                };
                builder.Add(info);
                lookup[capability.Key] = info;
            }

            m_capabilities = builder.ToImmutable();
            m_lookup = lookup;
        }

        /// <inheritdoc/>
        public IEnumerator<ServerCapabilityInfo> GetEnumerator()
        {
            // Enumerates the immutable array in the order of ServerCapability.All.
            ImmutableArray<ServerCapabilityInfo> capabilities = m_capabilities;
            for (int ii = 0; ii < capabilities.Length; ii++)
            {
                yield return capabilities[ii];
            }
        }

        /// <inheritdoc/>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the capability matching the specified id.
        /// </summary>
        public ServerCapabilityInfo Find(string id)
        {
            // Returns null rather than throwing, both for a null id and for an id not in the
            // table.
            if (id == null || m_lookup == null)
            {
                return null;
            }

            if (!m_lookup.TryGetValue(id, out ServerCapabilityInfo info))
            {
                return null;
            }

            return info;
        }

        private readonly ImmutableArray<ServerCapabilityInfo> m_capabilities;
        private readonly Dictionary<string, ServerCapabilityInfo> m_lookup;
    }
    #endregion

    #region ServerCapabilityInfo Class

    /// <summary>
    /// A server capability.
    /// </summary>
    public class ServerCapabilityInfo : IFormattable
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Only the null format is accepted; any format string, even an empty one, throws
            // FormatException.
            if (format != null)
            {
                throw new FormatException(Utils.Format("Invalid format string: '{0}'.", format));
            }

            // For Id "X" and Description "Y" this yields "[X] Y"; a null property formats as empty
            // text.
            return string.Format(formatProvider, "[{0}] {1}", Id, Description);
        }
    }
    #endregion
}
