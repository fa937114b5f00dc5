using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds 
{
    /// <summary>
    /// Storage for the UnregisterApplicationMethodStateActivator.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public sealed class UnregisterApplicationMethodStateActivator : NodeStateActivator
    {
        public static readonly UnregisterApplicationMethodStateActivator Instance = new();

        protected override NodeState CreateInstance(ISystemContext context, NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfUnregisterApplicationMethodType(context, parent, default);
        }
    }
}
