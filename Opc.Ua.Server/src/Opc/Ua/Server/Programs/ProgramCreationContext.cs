namespace Opc.Ua.Server.Programs;

/// <summary>
/// Contains the backend-owned inputs required to establish a program-backed
/// address space node.
/// </summary>
/// <param name="SystemContext">The system context used during node creation.</param>
/// <param name="TypeId">The selected program type identifier.</param>
/// <param name="RootId">The parent node identifier supplied by the server.</param>
/// <param name="NamespaceIndex">The namespace index selected for the new node.</param>
public sealed record ProgramCreationContext(
    ISystemContext SystemContext,
    NodeId TypeId,
    NodeId RootId,
    ushort NamespaceIndex);
