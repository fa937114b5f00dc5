#pragma warning disable CA1861 // Avoid constant arrays as arguments

using System.CodeDom.Compiler;
using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    public sealed class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        public OpcUaGdsNodeSetImportFactoryProvider()
        {
        }
    }
}
