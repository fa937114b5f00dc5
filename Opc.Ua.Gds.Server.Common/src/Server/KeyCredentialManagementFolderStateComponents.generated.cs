using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds.Server
{
  [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0.0")]
  [ExcludeFromCodeCoverage]
  public static class KeyCredentialManagementFolderStateComponents
  {
    public static INodeBuilder<KeyCredentialServiceState> ServiceName_Placeholder(this IComponentAccessor<KeyCredentialManagementFolderState> accessor)
    {
      return accessor.Builder.Child<KeyCredentialServiceState>(new QualifiedName("<ServiceName>"));
    }
  }
}
