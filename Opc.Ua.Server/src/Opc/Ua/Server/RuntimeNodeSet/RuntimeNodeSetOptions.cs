using System;
using System.IO;
using Opc.Ua.Export;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.RuntimeNodeSet
{
    /// <summary>
    /// The NodeSet2 sources one runtime node manager serves, and what configures its nodes after
    /// they are loaded.
    /// </summary>
    public sealed class RuntimeNodeSetOptions
    {
        /// <summary>The node sets, loaded in this order.</summary>
        public ArrayOf<RuntimeNodeSetSource> Sources { get; set; }

        /// <summary>Configures the loaded nodes (callbacks, extra nodes); may be null.</summary>
        public Action<INodeManagerBuilder>? Configure { get; set; }
    }

    /// <summary>
    /// Where a node set is read from.
    /// </summary>
    public sealed class RuntimeNodeSetSource
    {
        private readonly Func<Stream> m_open;

        private RuntimeNodeSetSource(string name, Func<Stream> open)
        {
            Name = name;
            m_open = open;
        }

        /// <summary>The name of the source (the file path).</summary>
        public string Name { get; }

        /// <summary>A node set file.</summary>
        public static RuntimeNodeSetSource FromFile(string filePath)
        {
            ArgumentNullException.ThrowIfNull(filePath);
            return new RuntimeNodeSetSource(filePath, () => File.OpenRead(filePath));
        }

        /// <summary>Reads the node set.</summary>
        internal UANodeSet Load()
        {
            using Stream stream = m_open();
            return UANodeSet.Read(stream);
        }
    }
}
