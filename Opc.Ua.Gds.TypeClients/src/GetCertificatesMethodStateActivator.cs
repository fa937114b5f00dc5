using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds 
{
    /// <summary>
    /// Storage for the GetCertificatesMethodStateActivator.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public sealed class GetCertificatesMethodStateActivator : NodeStateActivator
    {
        public static readonly GetCertificatesMethodStateActivator Instance = new();

        protected override NodeState CreateInstance(ISystemContext context, NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfGetCertificatesMethodType(context, parent, default);
        }
    }
}
