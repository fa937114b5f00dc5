using System;

namespace Opc.Ua.Server
{
	  /// <summary>
	  /// A type for data attributes.
	  /// </summary>
	  public class DataItemType<T> : VariableTypeSource<T>
	  {
		    private Property<string> m_definition;
		    private Property<double> m_valuePrecision;

		    /// <summary>
		    /// Initializes the static instance.
		    /// </summary>
		    /// <param name="server">The server to use.</param>
		    public DataItemType(IServerInternal server)
			      : base(server)
		    {
			      // The node id, browse name and supertype all take the namespace index of the
			      // core OPC UA namespace, so they resolve within this server's namespace table.
			      Initialize(new NodeId(Opc.Ua.VariableTypes.DataItemType, this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DataItemType", this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.VariableTypes.BaseDataVariableType, this.GetNamespaceIndex(Namespaces.OpcUa)));
			      // Registration runs in the constructor while no source of this type is registered
			      // under this node id, so a clone leaves the one later lookups return.
			      if (!(server.TypeSources.FindTypeSource(this.NodeId) is DataItemType<T>)) server.TypeSources.SetTypeSource(this.NodeId, this);
		    }

		    /// <summary>
		    /// Finds the static instance for the type.
		    /// </summary>
		    /// <param name="server">The server to use.</param>
		    /// <returns>The type definition object.</returns>
		    public static DataItemType<T> FindSource(IServerInternal server)
		    {
			      // Stays null only until the lookup below fills it; each path returns a non-null
			      // source.
			      DataItemType<T> source = null;
			      // find existing source.
			      lock (server.TypeSources.SyncRoot) {
				        // GetIndexOrAppend adds the core namespace to the table when it is absent,
				        // so the lookup never fails for lack of an index.
				        NodeId typeId = new NodeId(Opc.Ua.VariableTypes.DataItemType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
				        // The "as" cast yields null when a source of another generic argument is
				        // registered under the same id, and that case falls through to creating a
				        // new one.
				        source = server.TypeSources.FindTypeSource(typeId) as DataItemType<T>;
				        // An existing source is reused so callers share one type object per
				        // server.
				        if (source != null)
						      return source;

				        // create a new instance.
				        source = new DataItemType<T>(server);
			      }
			      // The new instance registered itself in its constructor while the lock was held,
			      // so a second caller sees it instead of making another.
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
				        // The copy shares this object's server and ignores the parent argument,
				        // because type sources have no parent.
				        DataItemType<T> source = new DataItemType<T>(this.Server);
				        // Initialize copies the Definition and ValuePrecision children from this
				        // object onto the copy.
				        source.Initialize(this);
				        return source;
			      }
		    }
		    /// <summary>
		    /// Gets or sets the Definition.
		    /// </summary>
		    public Property<string> Definition
		    {
			      get { lock (DataLock) { return m_definition; } }
			      // The old child is detached before the field is overwritten, so the node never
			      // holds two Definition properties; a null value just clears the field.
			      protected set { lock (DataLock) { if ((m_definition != null)) { RemoveChild(m_definition); } m_definition = value; } }
		    }
		    /// <summary>
		    /// Changes the Definition.
		    /// </summary>
		    public void ReplaceDefinition(Property<string> replacement)
		    {
			      // Null is rejected before the state check, so an invalid argument is reported
			      // first.
			      if (replacement == null) { throw new ArgumentNullException("replacement"); }
			      // Called outside the lock so that a node manager in the wrong state fails before
			      // any child is removed.
			      CheckNodeManagerState();
			      lock (DataLock) {
				        // The setter removes the current Definition child and stores the
				        // replacement.
				        this.Definition = replacement;
				        // Create binds the replacement under this node by a HasProperty reference
				        // with the browse name "Definition"; the numeric id must match the one
				        // used in InitializeChildren.
				        this.Definition.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Definition", this.GetNamespaceIndex(Namespaces.OpcUa)), 2366, null);
			      }
		    }

		    /// <summary>
		    /// Gets or sets the ValuePrecision.
		    /// </summary>
		    public Property<double> ValuePrecision
		    {
			      get { lock (DataLock) { return m_valuePrecision; } }
			      // Same rule as Definition: the old child is removed before the new one is
			      // stored.
			      protected set { lock (DataLock) { if ((m_valuePrecision != null)) { RemoveChild(m_valuePrecision); } m_valuePrecision = value; } }
		    }
		    /// <summary>
		    /// Changes the ValuePrecision.
		    /// </summary>
		    public void ReplaceValuePrecision(Property<double> replacement)
		    {
			      if (replacement == null) { throw new ArgumentNullException("replacement"); }
			      // The state check runs before the lock, so nothing changes when it throws.
			      CheckNodeManagerState();
			      lock (DataLock) {
				        this.ValuePrecision = replacement;
				        // The numeric id must match the one InitializeChildren gives
				        // ValuePrecision, so a replaced child keeps the same identity.
				        this.ValuePrecision.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ValuePrecision", this.GetNamespaceIndex(Namespaces.OpcUa)), 2367, null);
			      }
		    }
		    /// <summary>
		    /// Initializes the object with the default values.
		    /// </summary>
		    public override void Initialize(NodeSource source)
		    {
			      lock (DataLock) {
				        // Base state is copied first, so the children below attach to a node that
				        // is already initialized.
				        base.Initialize(source);
				        // A source of another type still initializes the base part; only the two
				        // properties are then skipped.
				        DataItemType<T> source2 = source as DataItemType<T>;
				        if ((source2 != null) && (source2.Definition != null)) {
						      // Each property is cloned with this object as parent and then
						      // initialized from the source's property, so the copy owns its own
						      // children.
						      this.Definition = (Property<string>)source2.Definition.Clone(this);
						      this.Definition.Initialize(source2.Definition);
				        }
				        if ((source2 != null) && (source2.ValuePrecision != null)) {
						      this.ValuePrecision = (Property<double>)source2.ValuePrecision.Clone(this);
						      this.ValuePrecision.Initialize(source2.ValuePrecision);
				        }
			      }
		    }

		    /// <summary>
		    /// Initializes the children.
		    /// </summary>
		    protected override void InitializeChildren()
		    {
			      // The base children are built first, then the two properties this type adds.
			      base.InitializeChildren();
			      m_definition = Property<string>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.Variables.DataItemType_Definition, this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("Definition", this.GetNamespaceIndex(Namespaces.OpcUa)), 2366);
			      m_valuePrecision = Property<double>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(Opc.Ua.Variables.DataItemType_ValuePrecision, this.GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ValuePrecision", this.GetNamespaceIndex(Namespaces.OpcUa)), 2367);
		    }
	  }
}
