namespace Opc.Ua.Server
{
	  /// <summary>
	  /// A type for aggregate items.
	  /// </summary>
	  public class AggregateFunctionType : ObjectTypeSource
	  {
		    /// <summary>
		    /// Initializes the static instance.
		    /// </summary>
		    /// <param name="server">The server to use.</param>
		    public AggregateFunctionType(IServerInternal server)
			      : base(server)
		    {
			      // This type derives from BaseObjectType; its ids sit in the core OPC UA
			      // namespace.
			      Initialize(new NodeId(Opc.Ua.ObjectTypes.AggregateFunctionType, this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AggregateFunctionType", this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.ObjectTypes.BaseObjectType, this.GetNamespaceIndex(Namespaces.OpcUa)));
			      // Self-registration in the constructor is what lets FindSource return this
			      // instance later.
			      if (!(server.TypeSources.FindTypeSource(this.NodeId) is AggregateFunctionType)) server.TypeSources.SetTypeSource(this.NodeId, this);
		    }

		    /// <summary>
		    /// Finds the static instance for the type.
		    /// </summary>
		    /// <param name="server">The server to use.</param>
		    /// <returns>The type definition object.</returns>
		    public static AggregateFunctionType FindSource(IServerInternal server)
		    {
			      AggregateFunctionType source = null;
			      // find existing source.
			      lock (server.TypeSources.SyncRoot) {
				        // The namespace index is appended when missing, so the typeId can always
				        // be built.
				        NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.AggregateFunctionType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
				        // A registered source of another type under this id gives null here and
				        // leads to a new instance.
				        source = server.TypeSources.FindTypeSource(typeId) as AggregateFunctionType;
				        if (source != null)
						      return source;

				        // create a new instance.
				        source = new AggregateFunctionType(server);
			      }
			      return source;
		    }

		    /// <summary>
		    /// Clones the source object. 
		    /// </summary>
		    /// <param name="parent">The new parent of the cloned source object.</param>
		    /// <returns>A copy of this object.</returns>
		    public override NodeSource Clone(NodeSource parent)
		    {
			      lock (DataLock) {
				        // The parent argument is not used; the copy is a type source for the same node
				        // id and leaves the registered one in place.
				        AggregateFunctionType source = new AggregateFunctionType(this.Server);
				        source.Initialize(this);
				        return source;
			      }
		    }
		    /// <summary>
		    /// Initializes the object with the default values.
		    /// </summary>
		    public override void Initialize(NodeSource source)
		    {
			      lock (DataLock) {
				        // No children are added beyond the base ones, so only the base state is
				        // copied.
				        base.Initialize(source);
			      }
		    }

		    /// <summary>
		    /// Initializes the children.
		    /// </summary>
		    protected override void InitializeChildren()
		    {
			      base.InitializeChildren();
		    }
	  }
}
