namespace Opc.Ua.Server
{
    internal sealed partial class NodeManagerGenerationRegistry
    {
        /// <summary>
        /// Records the node manager a staging server was created for.
        /// </summary>
        internal static void RegisterFacade(ChangePreparer.StagingServer server, IAsyncNodeManager manager)
        {
            server.RegisteredFacade = manager;
        }

        /// <summary>
        /// Gives the staging server the forwarded view of the generation the node manager was
        /// registered with, when it has one.
        /// </summary>
        internal static void BindForwardedSources(ChangePreparer.StagingServer server, IAsyncNodeManager manager)
        {
            if (Of(server.ServingServer).TryGet(manager, out NodeManagerGeneration generation) &&
                generation != null)
            {
                server.BindForwardedSource(generation);
            }
        }
    }
}
