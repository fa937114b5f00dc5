/*
 * Collects the inputs to one publication into a positional record: candidates, removed managers,
 * type tables and factories with their revisions, read images, the commit, preparation and
 * cancellation.
 */
using System;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Trailing members default to null or false, so callers may omit them.
    /// </summary>
    internal sealed record NodeManagerPublicationPlan(
        ArrayOf<PreparedNodeManager> Candidates,
        ArrayOf<IAsyncNodeManager> Removed,
        TypeTable TypeTree,
        TypeTable? OriginalTypes,
        long TypeRevision,
        EncodeableFactory Factory,
        EncodeableFactory OriginalFactory,
        long FactoryRevision,
        ArrayOf<INodeManagerReadImage> ReadImages,
        INodeManagerPublicationCommit Commit,
        Action<PublishedReferenceChanges>? CaptureCommittedReferences,
        ChangePreparer Preparation,
        CancellationToken CancellationToken,
        PreparedAddressSpaceReferences? References = null,
        NodeManagerCallbackPermit? CallbackPermit = null,
        INodeManagerBatchAdmission? Admission = null,
        AddressSpacePublisher.PublicationProgress? Progress = null,
        bool Rebase = false);
}
