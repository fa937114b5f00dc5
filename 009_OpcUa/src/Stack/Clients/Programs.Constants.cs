namespace Opc.Ua.Programs
{
    /// <summary>
    /// The ids of the object types of the Programs model.
    /// </summary>
    public static partial class ObjectTypeIds
    {
        private const string kNamespaceUri = "http://opcfoundation.org/UA/SDK/Programs/";

        /// <summary>The id of the ManagedProgramType ObjectType.</summary>
        public static readonly ExpandedNodeId ManagedProgramType = new(1001u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramTransitionEventType ObjectType.</summary>
        public static readonly ExpandedNodeId ManagedProgramTransitionEventType = new(1002u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramAuditEventType ObjectType.</summary>
        public static readonly ExpandedNodeId ManagedProgramAuditEventType = new(1003u, kNamespaceUri);
    }

    /// <summary>
    /// The ids of the methods of the Programs model.
    /// </summary>
    public static partial class MethodIds
    {
        private const string kNamespaceUri = "http://opcfoundation.org/UA/SDK/Programs/";

        /// <summary>The id of the ManagedProgramType_Start Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Start = new(2001u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramType_Suspend Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Suspend = new(2002u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramType_Resume Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Resume = new(2003u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramType_Halt Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Halt = new(2004u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramType_Reset Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Reset = new(2005u, kNamespaceUri);
        /// <summary>The id of the ManagedProgramType_Create Method.</summary>
        public static readonly ExpandedNodeId ManagedProgramType_Create = new(2006u, kNamespaceUri);
    }
}
