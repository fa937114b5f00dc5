/*
 * Gathers a prepared address-space change in the constructor and applies it in one Publish call.
 * Reference images are built twice: each live routing snapshot gets a copy patched with the
 * references from before each update, and the next routing generation gets the references after
 * it. Publish completes the string tables, type tree and registrations, binds staging servers,
 * installs those images, removes the updates, publishes the routes and reports the result.
 * Afterwards it completes the updates and empties the next generation's images, even if reporting
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server;

/// <summary>
/// Publishes namespace, node-manager and routing updates as one generation.
/// </summary>
internal sealed class AddressSpacePublisher
{
    private readonly NodeManagerRoutingTable.PreparedRoutes m_routes;
    private readonly StringTable.Publication m_namespaces;
    private readonly StringTable.Publication m_serverUris;
    private readonly TypeTable.Publication m_types;
    private readonly EncodeableFactory.Publication m_registrations;
    private readonly TypeTable m_typeTree;
    private readonly EncodeableFactory m_factory;
    /// <summary>
    /// One entry per candidate node manager, in candidate order; an entry can be null, and Publish
    /// skips null entries.
    /// </summary>
    private readonly ChangePreparer.StagingServer?[] m_stagingServers;
    private readonly NodeState.ReferenceUpdate[] m_referenceUpdates;
    /// <summary>
    /// Pairs each live routing snapshot with its patched reference images; a snapshot appears once
    /// however many updates touch it.
    /// </summary>
    private readonly KeyValuePair<NodeManagerRoutingTable.RoutingSnapshot,
        Dictionary<NodeState, ArrayOf<IReference>>>[] m_referenceImages;
    /// <summary>
    /// Installed on the next routing generation at the end of Publish, so the post-update images
    /// stay there only while Publish runs.
    /// </summary>
    private readonly Dictionary<NodeState, ArrayOf<IReference>> m_emptyReferenceImages = new(
        RefEqualityComparer.Default);
    private readonly Dictionary<NodeState, ArrayOf<IReference>> m_nextReferenceImages;
    private readonly Action<bool> m_viewPublished;
    private readonly PublicationProgress m_progress;

    internal sealed class PublicationProgress
    {
        internal bool CorePublicationStarted { get; private set; }

        internal void BeginCorePublication()
        {
            CorePublicationStarted = true;
        }
    }

    internal AddressSpacePublisher(
        NodeManagerRoutingTable.PreparedRoutes routes,
        StringTable.Publication namespaces,
        StringTable.Publication serverUris,
        TypeTable.Publication types,
        EncodeableFactory.Publication registrations,
        TypeTable typeTree,
        EncodeableFactory factory,
        ArrayOf<PreparedNodeManager> candidates,
        IReadOnlyDictionary<NodeState.ReferenceUpdate, NodeManagerGeneration> referenceOwners,
        Action<bool> viewPublished,
        PublicationProgress progress = null)
    {
        m_routes = routes;
        m_namespaces = namespaces;
        m_serverUris = serverUris;
        m_types = types;
        m_registrations = registrations;
        m_typeTree = typeTree;
        m_factory = factory;
        m_viewPublished = viewPublished;
        m_progress = progress;
        m_stagingServers = new ChangePreparer.StagingServer[candidates.Count];
        for (int i = 0; i < candidates.Count; i++)
        {
            m_stagingServers[i] = ChangePreparer.GetServer(candidates[i].NodeManager);
        }

        m_referenceUpdates = new NodeState.ReferenceUpdate[referenceOwners.Count];
        var referenceImages = new Dictionary<NodeManagerRoutingTable.RoutingSnapshot,
            Dictionary<NodeState, ArrayOf<IReference>>>();
        var nextReferenceImages = new Dictionary<NodeState, ArrayOf<IReference>>(
            RefEqualityComparer.Default);
        int nextUpdate = 0;
        foreach (var owner in referenceOwners)
        {
            NodeState.ReferenceUpdate update = owner.Key;
            m_referenceUpdates[nextUpdate++] = update;
            // Dictionary.Add throws if two updates share an owner, so each owner may carry at most
            // one update.
            nextReferenceImages.Add(update.Owner, update.After);
            foreach (AddressSpaceEpoch epoch in owner.Value.GetViewEpochs())
            {
                // Drained epochs, epochs without a snapshot and snapshots at revision 0 get no
                // pre-update image.
                if (epoch.IsDrained ||
                    !epoch.TryGetSnapshot(out NodeManagerRoutingTable.RoutingSnapshot snapshot) ||
                    snapshot == null ||
                    snapshot.Revision == 0)
                {
                    continue;
                }

                // The copy is made once per snapshot, so several updates seen through the same
                // snapshot patch one shared image dictionary.
                if (!referenceImages.TryGetValue(snapshot, out var images))
                {
                    images = snapshot.CopyReferenceImages();
                    referenceImages.Add(snapshot, images);
                }

                // Snapshots of live epochs keep the reference image from
                // before the update.
                images.TryAdd(update.Owner, update.Before);
            }
        }

        m_referenceImages = referenceImages.ToArray();
        m_nextReferenceImages = nextReferenceImages;
    }

        internal void Publish()
    {
        // Marked before any table is completed, so a caller holding the progress object can tell
        // publication has begun even if a later step throws.
        m_progress?.BeginCorePublication();
        m_namespaces.Complete();
        m_serverUris.Complete();
        m_types.Complete(m_typeTree);
        m_registrations.Complete(m_factory);
        foreach (ChangePreparer.StagingServer server in m_stagingServers)
        {
            server?.Bind();
        }

        // Images are installed before the updates are removed and the routes published.
        foreach (var image in m_referenceImages)
        {
            image.Key.InstallReferenceImages(image.Value);
        }
        m_routes.Next.InstallReferenceImages(m_nextReferenceImages);

        foreach (NodeState.ReferenceUpdate update in m_referenceUpdates)
        {
            update.Remove();
        }
        // The returned flag is passed unchanged to the view callback.
        bool advertised = m_routes.Publish();
        try
        {
            m_viewPublished(advertised);
        }
        finally
        {
            // Runs even if the callback throws, so every update is completed and the next
            // generation's images are replaced by the empty dictionary.
            foreach (NodeState.ReferenceUpdate update in m_referenceUpdates)
            {
                update.Complete();
            }
            m_routes.Next.InstallReferenceImages(m_emptyReferenceImages);
        }
    }
}
