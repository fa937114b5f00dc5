namespace Opc.Ua
{
    public partial class ReferenceDescription
    {
        /// <summary>
        /// Set by a node manager for a reference whose target it could not describe, so the
        /// server fills in the target's attributes from the node manager that owns it. Not
        /// encoded.
        /// </summary>
        public bool Unfiltered { get; set; }

        /// <summary>
        /// Sets the target attributes the result mask asks for and clears the others.
        /// </summary>
        public void SetTargetAttributes(
            BrowseResultMask resultMask,
            NodeClass nodeClass,
            QualifiedName browseName,
            LocalizedText displayName,
            ExpandedNodeId typeDefinition)
        {
            NodeClass = (resultMask & BrowseResultMask.NodeClass) != 0 ? nodeClass : NodeClass.Unspecified;
            BrowseName = (resultMask & BrowseResultMask.BrowseName) != 0 ? browseName : default;
            DisplayName = (resultMask & BrowseResultMask.DisplayName) != 0 ? displayName : default;
            TypeDefinition = (resultMask & BrowseResultMask.TypeDefinition) != 0 ? typeDefinition : default;
        }
    }
}
