using System;

namespace Opc.Ua.Gds.Server.AliasNames;

/// <summary>
/// Source snapshot from one OPC UA server's AliasNameCategory/AliasName hierarchy.
/// </summary>
/// <param name="serverUri">Application URI that owns the source nodes.</param>
/// <param name="categories">Category paths below the source Aliases node.</param>
/// <param name="aliases">Alias nodes with category paths and targets.</param>
public sealed class AliasNameSourceSnapshot(
    string serverUri,
    ArrayOf<AliasNameSourceCategory> categories,
    ArrayOf<AliasNameSourceAlias> aliases)
{
    /// <summary>
    /// Application URI that owns the source nodes.
    /// </summary>
    public string ServerUri { get; } = !string.IsNullOrEmpty(serverUri)
        ? serverUri
        : throw new ArgumentException("The server URI must be set.", nameof(serverUri));

    /// <summary>
    /// Category paths below the source Aliases node.
    /// </summary>
    public ArrayOf<AliasNameSourceCategory> Categories { get; } = categories;

    /// <summary>
    /// Alias nodes with category paths and targets.
    /// </summary>
    public ArrayOf<AliasNameSourceAlias> Aliases { get; } = aliases;
}

/// <summary>
/// Category path below an Aliases node, starting with the first child category.
/// </summary>
/// <param name="Path">Category name path below the source Aliases node.</param>
public sealed record AliasNameSourceCategory(ArrayOf<string> Path);

/// <summary>
/// Alias with category path and target.
/// </summary>
/// <param name="CategoryPath">Category name path below the source Aliases node.</param>
/// <param name="Name">Alias display name.</param>
/// <param name="ReferenceTypeId">Reference type to the target.</param>
/// <param name="Target">Target node identifier, possibly on another OPC UA server.</param>
/// <param name="ServerUri">Application URI that owns the source node.</param>
public sealed record AliasNameSourceAlias(
    ArrayOf<string> CategoryPath,
    string Name,
    NodeId ReferenceTypeId,
    ExpandedNodeId Target,
    string ServerUri);
