/*
 * Declares a sealed node-set import factory provider with an empty constructor, and turns off the
 * constant-array-argument warning for this file.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using System.CodeDom.Compiler;
using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        /// <summary>
        /// Takes no arguments and sets no state.
        /// </summary>
        public OpcUaGdsNodeSetImportFactoryProvider()
        {
        }
    }
}
