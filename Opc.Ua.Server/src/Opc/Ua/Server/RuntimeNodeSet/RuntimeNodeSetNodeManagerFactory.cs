using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Export;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.RuntimeNodeSet
{
    /// <summary>
    /// Creates the node manager that serves the node sets of runtime node-set options. The node
    /// sets are read once, when their namespaces are first asked for.
    /// </summary>
    public sealed class RuntimeNodeSetNodeManagerFactory : IAsyncNodeManagerFactory
    {
        private readonly RuntimeNodeSetOptions m_options;
        private readonly Lazy<UANodeSet[]> m_nodeSets;

        /// <summary>Creates the factory.</summary>
        public RuntimeNodeSetNodeManagerFactory(RuntimeNodeSetOptions options)
        {
            m_options = options ?? throw new ArgumentNullException(nameof(options));
            m_nodeSets = new Lazy<UANodeSet[]>(() => [.. m_options.Sources.Select(source => source.Load())]);
        }

        /// <inheritdoc/>
        public ArrayOf<string> NamespacesUris => m_nodeSets.Value
            .SelectMany(nodeSet => nodeSet.NamespaceUris ?? [])
            .Distinct(StringComparer.Ordinal)
            .ToArray();

        /// <inheritdoc/>
        public ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            return new ValueTask<IAsyncNodeManager>(new RuntimeNodeSetNodeManager(
                server,
                configuration,
                m_nodeSets.Value,
                m_options.Configure,
                [.. NamespacesUris]));
        }

        /// <summary>
        /// Serves the nodes of the node sets; the types they define join the server's type tree.
        /// </summary>
        private sealed class RuntimeNodeSetNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            UANodeSet[] nodeSets,
            Action<INodeManagerBuilder>? configure,
            string[] namespaceUris)
            : AsyncCustomNodeManager(server, configuration, namespaceUris)
        {
            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                var builder = new NodeManagerBuilder(this);
                foreach (UANodeSet nodeSet in nodeSets)
                {
                    builder.Import(nodeSet);
                }
                configure?.Invoke(builder);
                return [];
            }
        }
    }
}
