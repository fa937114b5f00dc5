namespace Opc.Ua.Gds.Server.AliasNames;

/// <summary>
/// Read-only projection of a local and remote AliasNameCategory/AliasName hierarchy.
/// </summary>
/// <param name="Categories">Category nodes from local and remote servers.</param>
/// <param name="Aliases">Alias nodes from local and remote servers.</param>
public sealed record AliasNameAggregateView(
    ArrayOf<AliasNameAggregateCategory> Categories,
    ArrayOf<AliasNameAggregateAlias> Aliases);

/// <summary>
/// Category node participating in the aggregate alias-name hierarchy.
/// </summary>
/// <param name="NodeId">Category node identifier.</param>
/// <param name="Name">Display name.</param>
/// <param name="ParentId">Parent category node identifier, or the source root for top-level categories.</param>
public sealed record AliasNameAggregateCategory(
    NodeId NodeId,
    string Name,
    NodeId ParentId);

/// <summary>
/// Alias node participating in the aggregate alias-name hierarchy.
/// </summary>
/// <param name="NodeId">Alias node identifier.</param>
/// <param name="Name">Display name.</param>
/// <param name="CategoryId">Parent category node identifier.</param>
/// <param name="Targets">Alias target references.</param>
public sealed record AliasNameAggregateAlias(
    NodeId NodeId,
    string Name,
    NodeId CategoryId,
    ArrayOf<AliasNameAggregateTarget> Targets);

/// <summary>
/// Reference from an alias node to its target.
/// </summary>
/// <param name="ReferenceTypeId">Reference type identifier.</param>
/// <param name="Target">Target node identifier, possibly on another OPC UA server.</param>
public readonly record struct AliasNameAggregateTarget(
    NodeId ReferenceTypeId,
    ExpandedNodeId Target);
