using Opc.Ua;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Request object describing a program instance to be created.
    /// </summary>
    /// <param name="ParentId">
    /// NodeId of the node that will own the newly created program.
    /// </param>
    /// <param name="BrowseName">
    /// BrowseName to assign to the newly created ProgramStateMachineType instance.
    /// </param>
    /// <param name="ProviderArguments">
    /// (Optional) Additional arguments forwarded to the provider, for example a script
    /// path or compilation options.  Pass <c>default</c> when not needed.
    /// </param>
    public sealed record ProgramCreationRequest(
        NodeId ParentId,
        QualifiedName BrowseName,
        ArrayOf<Variant> ProviderArguments = default)
    {
    }
}
