using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds.Server
{
  [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0.0")]
  [ExcludeFromCodeCoverage]
  public static class AuthorizationServicesFolderStateComponents
  {
    public static INodeBuilder<AuthorizationServiceState> ServiceName_Placeholder(this IComponentAccessor<AuthorizationServicesFolderState> accessor)
    {
      return accessor.Builder.Child<AuthorizationServiceState>(new QualifiedName("<ServiceName>"));
    }
  }
}
