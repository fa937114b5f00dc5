namespace Opc.Ua.Server
{
	  /// <summary>
	  /// A source for aggregate functions.
	  /// </summary>
	  public class AggregateFunction : ObjectSource
	  {
		    private AggregateFunctionType m_typeDefinition;
		    /// <summary>
		    /// Initializes the object with default values.
		    /// </summary>
		    protected AggregateFunction(IServerInternal server, NodeSource parent)
			      : base(server, parent)
		    {
			      // The shared type source is looked up or created once per instance, before
			      // Construct reads its NodeId.
			      m_typeDefinition = AggregateFunctionType.FindSource(server);
		    }

		    /// <summary>
		    /// Creates a new instance.
		    /// </summary>
		    public static AggregateFunction Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
		    {
			      AggregateFunction source = new AggregateFunction(server, parent);
			      // The instance's type definition always points at the AggregateFunctionType
			      // node.
			      source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);
			      return source;
		    }

		    /// <summary>
		    /// Creates a new instance.
		    /// </summary>
		    public static AggregateFunction Construct(IServerInternal server)
		    {
			      AggregateFunction source = new AggregateFunction(server, null);
			      // The parentless overload leaves reference type, node id and browse name null
			      // and the numeric id at 0.
			      source.Initialize(null, null, null, 0, source.m_typeDefinition.NodeId);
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
				        // Unlike the type sources, the instance clone is attached to the given
				        // parent.
				        AggregateFunction source = new AggregateFunction(this.Server, parent);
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
				        AggregateFunction tsource = source as AggregateFunction;
				        // A source that is not an AggregateFunction is ignored completely, leaving
				        // this object's current state unchanged.
				        if (tsource != null ) { base.Initialize(source); }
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
