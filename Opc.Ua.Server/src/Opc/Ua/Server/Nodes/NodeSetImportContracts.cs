namespace Opc.Ua.Server.Nodes
{
    /// <summary>
    /// What an import factory matches a node of an imported node set on.
    /// </summary>
    public enum NodeSetImportDiscriminator
    {
        /// <summary>Any node of the node class.</summary>
        Node = 0,

        /// <summary>The node with the discriminator id.</summary>
        NodeId = 1,

        /// <summary>Nodes with the browse name of the discriminator.</summary>
        BrowseName = 2,

        /// <summary>Instances of the type definition (exactly).</summary>
        TypeDefinition = 3,

        /// <summary>Instances whose type definition id is the discriminator id.</summary>
        TypeDefinitionId = 4,

        /// <summary>Subtypes of the discriminator type.</summary>
        Subtype = 5,

        /// <summary>Variables of the data type.</summary>
        DataType = 6,

        /// <summary>Properties.</summary>
        Property = 7,

        /// <summary>Objects.</summary>
        Object = 8
    }

    /// <summary>
    /// Creates the node state a node of an imported node set is loaded into, for the nodes its
    /// node class, discriminator and discriminator id select.
    /// </summary>
    public interface INodeSetImportFactory
    {
        /// <summary>The node class of the nodes the factory serves.</summary>
        NodeClass NodeClass { get; }

        /// <summary>What the factory matches nodes on.</summary>
        NodeSetImportDiscriminator Discriminator { get; }

        /// <summary>The id the discriminator compares with (a node, type or data type id).</summary>
        ExpandedNodeId DiscriminatorId { get; }

        /// <summary>A new, unattached state the importer fills in.</summary>
        NodeState CreateEmptyState();
    }

    /// <summary>
    /// The import factories of a model, e.g. the generated provider of a companion model.
    /// </summary>
    public interface INodeSetImportFactoryProvider
    {
        /// <summary>The factories, the most specific first.</summary>
        ArrayOf<INodeSetImportFactory> GetNodeSetImportFactories();
    }
}
