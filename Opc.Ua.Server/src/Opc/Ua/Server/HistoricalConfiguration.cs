/*
 * Holds an object node whose children are ten typed properties of a historical configuration, each
 * kept in its own field and read or written under DataLock. Four of them are built unconditionally
 * in InitializeChildren, while the other six are built from a configuration object in
 * CreateChildren, and the Specified flags report which of those six exist. Nodes come from the
 * static Construct methods or from Clone, and Initialize copies children from a source node. At
 * runtime the Replace and Specify methods swap a property: the protected setter removes the old
 * child, then Create builds the new one under this node's NodeId.
 */
using System;

namespace Opc.Ua.Server
{
    /// <summary>A node that conforms to the HistoricalConfigurationType defined in the OPC UA Specification.</summary>
    public class HistoricalConfiguration : ObjectSource
    {
        #region Constructors
		protected HistoricalConfiguration(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // The type definition must be found here, before Initialize runs, because both
            // Construct overloads read m_typeDefinition.NodeId right after this constructor
            // returns.
            m_typeDefinition = HistoricalConfigurationType.FindSource(server);
        }
        #endregion

        #region Public Methods
		/// <summary>Constructs a new instance of HistoricalConfiguration.</summary>
		public static HistoricalConfiguration Construct(
			IServerInternal server,
            NodeSource parent,
        	NodeId referenceTypeId,   
        	NodeId nodeId,            
        	QualifiedName browseName, 
            uint numericId)
        {
            // Reference type, node id, browse name and numeric id come from the caller; the type
            // definition NodeId comes from the lookup made in the constructor.
            HistoricalConfiguration node = new HistoricalConfiguration(server, parent);
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);
            return node;
        }
		
		/// <summary>Constructs a new instance of HistoricalConfiguration.</summary>
		public static HistoricalConfiguration Construct(IServerInternal server)
        {
            HistoricalConfiguration node = new HistoricalConfiguration(server, null);
            // Builds a detached node: no parent, null reference type, node id and browse name, and
            // numeric id 0, so only the type definition is set.
            node.Initialize(null,null,null,0,node.m_typeDefinition.NodeId);
            return node;
        }
		
		/// <summary>Clones a new instance of HistoricalConfiguration.</summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding this node's DataLock while the copy reads from it keeps a concurrent setter,
            // Replace or Specify call from swapping a child halfway through the clone.
            lock (DataLock)
            {
                // The copy shares this node's server but takes the caller's parent, then
                // Initialize fills it from this node's attributes and children.
                HistoricalConfiguration node = new HistoricalConfiguration(Server, parent);
                node.Initialize(this);
                return node;
            }
        }
		
		/// <summary>Initializes the instance.</summary>
		public override void Initialize(NodeSource source)
		{
			lock (DataLock)
			{
                // The source may be an instance of this class, a HistoricalConfigurationType
                // definition, or neither. Base attributes are copied only from an instance, so
                // initializing from a type definition leaves the base state as it was constructed.
                HistoricalConfiguration instance = source as HistoricalConfiguration;

                if (instance != null)
                {
				    base.Initialize(source);
                }
                
                // For each property the type definition's child wins over the instance's. For
                // example, if the source is a type whose TreatUncertainAsBad is set, that child is
                // copied; if the source is an instance with TreatUncertainAsBad set, the
                // instance's is copied. A property absent from the source is left untouched.
                HistoricalConfigurationType type = source as HistoricalConfigurationType;
                
                if (type != null && type.TreatUncertainAsBad != null)
                {
                    // The source child is cloned with this node as its parent and then initialized
                    // from the source. The assignment goes through the protected setter, which
                    // first removes any child already held in the field.
                    TreatUncertainAsBad = (Property<bool>)type.TreatUncertainAsBad.Clone(this);
                    TreatUncertainAsBad.Initialize(type.TreatUncertainAsBad);
                }
                else if (instance != null && instance.TreatUncertainAsBad != null)
                {
				    TreatUncertainAsBad = (Property<bool>)instance.TreatUncertainAsBad.Clone(this);
				    TreatUncertainAsBad.Initialize(instance.TreatUncertainAsBad);
			    }
                
                // PercentDataBad and PercentDataGood are byte properties; they follow the same
                // type-before-instance precedence as the flag above.
                if (type != null && type.PercentDataBad != null)
                {
                    PercentDataBad = (Property<byte>)type.PercentDataBad.Clone(this);
                    PercentDataBad.Initialize(type.PercentDataBad);
                }
                else if (instance != null && instance.PercentDataBad != null)
                {
				    PercentDataBad = (Property<byte>)instance.PercentDataBad.Clone(this);
				    PercentDataBad.Initialize(instance.PercentDataBad);
			    }
                
                if (type != null && type.PercentDataGood != null)
                {
                    PercentDataGood = (Property<byte>)type.PercentDataGood.Clone(this);
                    PercentDataGood.Initialize(type.PercentDataGood);
                }
                else if (instance != null && instance.PercentDataGood != null)
                {
				    PercentDataGood = (Property<byte>)instance.PercentDataGood.Clone(this);
				    PercentDataGood.Initialize(instance.PercentDataGood);
			    }
                
                if (type != null && type.SteppedSlopedExtrapolation != null)
                {
                    SteppedSlopedExtrapolation = (Property<bool>)type.SteppedSlopedExtrapolation.Clone(this);
                    SteppedSlopedExtrapolation.Initialize(type.SteppedSlopedExtrapolation);
                }
                else if (instance != null && instance.SteppedSlopedExtrapolation != null)
                {
				    SteppedSlopedExtrapolation = (Property<bool>)instance.SteppedSlopedExtrapolation.Clone(this);
				    SteppedSlopedExtrapolation.Initialize(instance.SteppedSlopedExtrapolation);
			    }
                
                // Stepped and the properties after it are optional, so on the source they may be
                // null, in which case the field here keeps whatever it already held.
                if (type != null && type.Stepped != null)
                {
                    Stepped = (Property<bool>)type.Stepped.Clone(this);
                    Stepped.Initialize(type.Stepped);
                }
                else if (instance != null && instance.Stepped != null)
                {
				    Stepped = (Property<bool>)instance.Stepped.Clone(this);
				    Stepped.Initialize(instance.Stepped);
			    }
                
                if (type != null && type.Definition != null)
                {
                    Definition = (Property<string>)type.Definition.Clone(this);
                    Definition.Initialize(type.Definition);
                }
                else if (instance != null && instance.Definition != null)
                {
				    Definition = (Property<string>)instance.Definition.Clone(this);
				    Definition.Initialize(instance.Definition);
			    }
                
                if (type != null && type.MaxTimeInterval != null)
                {
                    MaxTimeInterval = (Property<double>)type.MaxTimeInterval.Clone(this);
                    MaxTimeInterval.Initialize(type.MaxTimeInterval);
                }
                else if (instance != null && instance.MaxTimeInterval != null)
                {
				    MaxTimeInterval = (Property<double>)instance.MaxTimeInterval.Clone(this);
				    MaxTimeInterval.Initialize(instance.MaxTimeInterval);
			    }
                
                if (type != null && type.MinTimeInterval != null)
                {
                    MinTimeInterval = (Property<double>)type.MinTimeInterval.Clone(this);
                    MinTimeInterval.Initialize(type.MinTimeInterval);
                }
                else if (instance != null && instance.MinTimeInterval != null)
                {
				    MinTimeInterval = (Property<double>)instance.MinTimeInterval.Clone(this);
				    MinTimeInterval.Initialize(instance.MinTimeInterval);
			    }
                
                if (type != null && type.ExceptionDeviation != null)
                {
                    ExceptionDeviation = (Property<double>)type.ExceptionDeviation.Clone(this);
                    ExceptionDeviation.Initialize(type.ExceptionDeviation);
                }
                else if (instance != null && instance.ExceptionDeviation != null)
                {
				    ExceptionDeviation = (Property<double>)instance.ExceptionDeviation.Clone(this);
				    ExceptionDeviation.Initialize(instance.ExceptionDeviation);
			    }
                
                // ExceptionDeviationFormat is the last of the ten properties copied; a property
                // added to the class needs its own block here or copies made by Clone will not
                // carry it.
                if (type != null && type.ExceptionDeviationFormat != null)
                {
                    ExceptionDeviationFormat = (Property<ExceptionDeviationFormat>)type.ExceptionDeviationFormat.Clone(this);
                    ExceptionDeviationFormat.Initialize(type.ExceptionDeviationFormat);
                }
                else if (instance != null && instance.ExceptionDeviationFormat != null)
                {
				    ExceptionDeviationFormat = (Property<ExceptionDeviationFormat>)instance.ExceptionDeviationFormat.Clone(this);
				    ExceptionDeviationFormat.Initialize(instance.ExceptionDeviationFormat);
			    }
            }
		}
        #endregion
        
        #region Protected Methods
        /// <summary>Initializes the instance with its default children.</summary>
		protected override void InitializeChildren()
        {
            // Base children are set up first. The four properties below are assigned straight to
            // their fields rather than through the setters, so no RemoveChild runs; each is built
            // with this node as parent, a HasProperty reference in the OPC UA namespace, no
            // explicit node id, and its own browse name and numeric id.
            base.InitializeChildren();
            // The numeric ids used here, 2319 to 2322, must stay equal to those passed to Create
            // in the matching Replace methods, which rebuild the same children.
            m_treatUncertainAsBad = Property<bool>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.TreatUncertainAsBad, GetNamespaceIndex(Namespaces.OpcUa)), 2319);
            m_percentDataBad = Property<byte>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PercentDataBad, GetNamespaceIndex(Namespaces.OpcUa)), 2320);
            m_percentDataGood = Property<byte>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PercentDataGood, GetNamespaceIndex(Namespaces.OpcUa)), 2321);
            m_steppedSlopedExtrapolation = Property<bool>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.SteppedSlopedExtrapolation, GetNamespaceIndex(Namespaces.OpcUa)), 2322);
        }
        
        /// <summary>Creates the children from the configuration passed as an argument.</summary>
		protected override void CreateChildren(System.Object configuration)
        {
            // Each optional property goes through InitializeOptionalChild with the configuration
            // object, its constructor, browse name and numeric id. The result is stored via the
            // setter, and the Specified flags later report whether the field ended up non-null.
            base.CreateChildren(configuration);
			// Numeric ids 2323 to 2328 here must match the ids passed to Create in the
			// corresponding Specify methods.
			Stepped = (Property<bool>)InitializeOptionalChild(Property<bool>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.Stepped, GetNamespaceIndex(Namespaces.OpcUa)), 2323, configuration);
			Definition = (Property<string>)InitializeOptionalChild(Property<string>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.Definition, GetNamespaceIndex(Namespaces.OpcUa)), 2324, configuration);
			MaxTimeInterval = (Property<double>)InitializeOptionalChild(Property<double>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.MaxTimeInterval, GetNamespaceIndex(Namespaces.OpcUa)), 2325, configuration);
			MinTimeInterval = (Property<double>)InitializeOptionalChild(Property<double>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.MinTimeInterval, GetNamespaceIndex(Namespaces.OpcUa)), 2326, configuration);
			ExceptionDeviation = (Property<double>)InitializeOptionalChild(Property<double>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.ExceptionDeviation, GetNamespaceIndex(Namespaces.OpcUa)), 2327, configuration);
			ExceptionDeviationFormat = (Property<ExceptionDeviationFormat>)InitializeOptionalChild(Property<ExceptionDeviationFormat>.Construct, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName(Opc.Ua.BrowseNames.ExceptionDeviationFormat, GetNamespaceIndex(Namespaces.OpcUa)), 2328, configuration);
		}
        #endregion

        #region Public Members
		/// <summary>Gets the value of the TreatUncertainAsBad flag.</summary>
		public Property<bool> TreatUncertainAsBad
		{
			// Reads take DataLock so a caller sees the field either before or after a concurrent
			// setter, Replace or Specify call, never in between.
			get
			{
				lock (DataLock)
				{
					return m_treatUncertainAsBad;
				}
			}
			// Detaches the current child with RemoveChild before storing the new value, so
			// assigning null simply removes the child and clears the field.
			protected set
			{
				lock (DataLock)
				{
					if (m_treatUncertainAsBad != null)
					{
						RemoveChild(m_treatUncertainAsBad);
					}
				
					m_treatUncertainAsBad = value;
				}
			}
		}

		/// <summary>
		/// Changes the TreatUncertainAsBad to a new value.
		/// </summary>
		public void ReplaceTreatUncertainAsBad(Property<bool> replacement)
		{
			// Unlike the Specify methods, Replace refuses null, because Create is called on the
			// replacement straight after it is stored.
			if (replacement == null)
			{
				throw new ArgumentNullException(nameof(replacement));
			}
			CheckNodeManagerState();
			lock (DataLock)
			{
				// Assigning first removes the old child; Create then builds the replacement under
				// this node's NodeId with the same HasProperty reference, browse name and numeric
				// id 2319 that InitializeChildren uses, with no explicit node id and no
				// configuration.
				TreatUncertainAsBad = replacement;
				TreatUncertainAsBad.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.TreatUncertainAsBad, GetNamespaceIndex(Namespaces.OpcUa)), 2319, null);

			}
		}
		
		/// <summary>Gets the value of the PercentDataBad property.</summary>
		public Property<byte> PercentDataBad 
		{
			get
			{
				lock (DataLock)
				{
					return m_percentDataBad;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_percentDataBad != null)
					{
						RemoveChild(m_percentDataBad);
					}
				
					m_percentDataBad = value;
				}
			}
		}

		/// <summary>
		/// Changes the PercentDataBad to a new value.
		/// </summary>
		public void ReplacePercentDataBad(Property<byte> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException(nameof(replacement));
			}
			CheckNodeManagerState();
			lock (DataLock)
			{
				// Same steps as ReplaceTreatUncertainAsBad: old child removed by the setter,
				// replacement created with numeric id 2320.
				PercentDataBad = replacement;
				PercentDataBad.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PercentDataBad, GetNamespaceIndex(Namespaces.OpcUa)), 2320, null);

			}
		}
		
		/// <summary>Gets the value of the PercentDataGood property.</summary>
		public Property<byte> PercentDataGood 
		{
			get
			{
				lock (DataLock)
				{
					return m_percentDataGood;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_percentDataGood != null)
					{
						RemoveChild(m_percentDataGood);
					}
				
					m_percentDataGood = value;
				}
			}
		}

		/// <summary>
		/// Changes the PercentDataGood to a new value.
		/// </summary>
		public void ReplacePercentDataGood(Property<byte> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException(nameof(replacement));
			}
			CheckNodeManagerState();
			lock (DataLock)
			{
				// The replacement is created with numeric id 2321, the same id InitializeChildren
				// gives PercentDataGood.
				PercentDataGood = replacement;
				PercentDataGood.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.PercentDataGood, GetNamespaceIndex(Namespaces.OpcUa)), 2321, null);

			}
		}
		
		/// <summary>Gets the value of the SteppedSlopedExtrapolation flag.</summary>
		public Property<bool> SteppedSlopedExtrapolation 
		{
			get
			{
				lock (DataLock)
				{
					return m_steppedSlopedExtrapolation;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_steppedSlopedExtrapolation != null)
					{
						RemoveChild(m_steppedSlopedExtrapolation);
					}
				
					m_steppedSlopedExtrapolation = value;
				}
			}
		}

		/// <summary>
		/// Changes the SteppedSlopedExtrapolation to a new value.
		/// </summary>
		public void ReplaceSteppedSlopedExtrapolation(Property<bool> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException(nameof(replacement));
			}
			CheckNodeManagerState();
			lock (DataLock)
			{
				// The replacement is created with numeric id 2322, the same id InitializeChildren
				// gives SteppedSlopedExtrapolation.
				SteppedSlopedExtrapolation = replacement;
				SteppedSlopedExtrapolation.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.SteppedSlopedExtrapolation, GetNamespaceIndex(Namespaces.OpcUa)), 2322, null);

			}
		}
		
		/// <summary>Gets the value of the Stepped flag.</summary>
		public Property<bool> Stepped 
		{
			get
			{
				lock (DataLock)
				{
					return m_stepped;
				}
			}
			// The setter does not call Create; only SpecifyStepped does, so assigning through the
			// setter alone attaches nothing new.
			protected set
			{
				lock (DataLock)
				{
					if (m_stepped != null)
					{
						RemoveChild(m_stepped);
					}
				
					m_stepped = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the Stepped component is specified.</summary>
		public bool SteppedSpecified
		{
			get
			{
				lock (DataLock)
				{
					// False means the optional Stepped child is absent, either because
					// CreateChildren did not produce one or because SpecifyStepped was called with
					// null.
					return m_stepped != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the Stepped flag.</summary>
		public void SpecifyStepped(Property<bool> replacement)
		{
			// Passing null removes an existing Stepped child without adding another; passing a
			// property replaces any existing one. All steps run under DataLock so the remove and
			// the create are seen together.
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (SteppedSpecified)
				{
					// The setter calls RemoveChild on the current child before storing what
					// DeleteChild returned.
					Stepped = (Property<bool>)DeleteChild(m_stepped);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					Stepped = replacement;
					// Created with numeric id 2323, matching the id CreateChildren uses for
					// Stepped.
					Stepped.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.Stepped, GetNamespaceIndex(Namespaces.OpcUa)), 2323, null);
				}
			}
		}
		
		/// <summary>Gets the value of the Definition property.</summary>
		public Property<string> Definition 
		{
			get
			{
				lock (DataLock)
				{
					return m_definition;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_definition != null)
					{
						RemoveChild(m_definition);
					}
				
					m_definition = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the Definition component is specified.</summary>
		public bool DefinitionSpecified
		{
			get
			{
				lock (DataLock)
				{
					return m_definition != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the Definition property.</summary>
		public void SpecifyDefinition(Property<string> replacement)
		{
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (DefinitionSpecified)
				{
					// Same removal step as SpecifyStepped, applied to the Definition child.
					Definition = (Property<string>)DeleteChild(m_definition);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					Definition = replacement;
					// Created with numeric id 2324, matching CreateChildren.
					Definition.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.Definition, GetNamespaceIndex(Namespaces.OpcUa)), 2324, null);
				}
			}
		}
		
		/// <summary>Gets the value of the MaxTimeInterval property.</summary>
		public Property<double> MaxTimeInterval 
		{
			get
			{
				lock (DataLock)
				{
					return m_maxTimeInterval;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_maxTimeInterval != null)
					{
						RemoveChild(m_maxTimeInterval);
					}
				
					m_maxTimeInterval = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the MaxTimeInterval component is specified.</summary>
		public bool MaxTimeIntervalSpecified
		{
			get
			{
				lock (DataLock)
				{
					return m_maxTimeInterval != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the MaxTimeInterval property.</summary>
		public void SpecifyMaxTimeInterval(Property<double> replacement)
		{
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (MaxTimeIntervalSpecified)
				{
					MaxTimeInterval = (Property<double>)DeleteChild(m_maxTimeInterval);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					MaxTimeInterval = replacement;
					// Created with numeric id 2325, matching CreateChildren.
					MaxTimeInterval.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.MaxTimeInterval, GetNamespaceIndex(Namespaces.OpcUa)), 2325, null);
				}
			}
		}
		
		/// <summary>Gets the value of the MinTimeInterval property.</summary>
		public Property<double> MinTimeInterval 
		{
			get
			{
				lock (DataLock)
				{
					return m_minTimeInterval;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_minTimeInterval != null)
					{
						RemoveChild(m_minTimeInterval);
					}
				
					m_minTimeInterval = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the MinTimeInterval component is specified.</summary>
		public bool MinTimeIntervalSpecified
		{
			get
			{
				lock (DataLock)
				{
					return m_minTimeInterval != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the MinTimeInterval property.</summary>
		public void SpecifyMinTimeInterval(Property<double> replacement)
		{
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (MinTimeIntervalSpecified)
				{
					MinTimeInterval = (Property<double>)DeleteChild(m_minTimeInterval);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					MinTimeInterval = replacement;
					// Created with numeric id 2326, matching CreateChildren.
					MinTimeInterval.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.MinTimeInterval, GetNamespaceIndex(Namespaces.OpcUa)), 2326, null);
				}
			}
		}
		
		/// <summary>Gets the value of the ExceptionDeviation property.</summary>
		public Property<double> ExceptionDeviation 
		{
			get
			{
				lock (DataLock)
				{
					return m_exceptionDeviation;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_exceptionDeviation != null)
					{
						RemoveChild(m_exceptionDeviation);
					}
				
					m_exceptionDeviation = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the ExceptionDeviation component is specified.</summary>
		public bool ExceptionDeviationSpecified
		{
			get
			{
				lock (DataLock)
				{
					return m_exceptionDeviation != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the ExceptionDeviation property.</summary>
		public void SpecifyExceptionDeviation(Property<double> replacement)
		{
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (ExceptionDeviationSpecified)
				{
					ExceptionDeviation = (Property<double>)DeleteChild(m_exceptionDeviation);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					ExceptionDeviation = replacement;
					// Created with numeric id 2327, matching CreateChildren.
					ExceptionDeviation.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.ExceptionDeviation, GetNamespaceIndex(Namespaces.OpcUa)), 2327, null);
				}
			}
		}
		
		/// <summary>Gets the value of the ExceptionDeviationFormat property.</summary>
		public Property<ExceptionDeviationFormat> ExceptionDeviationFormat 
		{
			get
			{
				lock (DataLock)
				{
					return m_exceptionDeviationFormat;
				}
			}
			protected set
			{
				lock (DataLock)
				{
					if (m_exceptionDeviationFormat != null)
					{
						RemoveChild(m_exceptionDeviationFormat);
					}
				
					m_exceptionDeviationFormat = value;
				}
			}
		}
		
		/// <summary>Gets a value indicating whether the ExceptionDeviationFormat component is specified.</summary>
		public bool ExceptionDeviationFormatSpecified
		{
			get
			{
				lock (DataLock)
				{
					return m_exceptionDeviationFormat != null;
				}
			}
		}
		
		/// <summary>Sets the component corresponding with the ExceptionDeviationFormat property.</summary>
		public void SpecifyExceptionDeviationFormat(Property<ExceptionDeviationFormat> replacement)
		{
			CheckNodeManagerState();
			lock (DataLock)
			{
				// only replace the child if it already exists.
				if (ExceptionDeviationFormatSpecified)
				{
					ExceptionDeviationFormat = (Property<ExceptionDeviationFormat>)DeleteChild(m_exceptionDeviationFormat);
				}
					
				// only add the new child only if caller specifed a non-null value.
				if (replacement != null)
				{
					ExceptionDeviationFormat = replacement;
					// Created with numeric id 2328, matching CreateChildren; this is the last of
					// the six optional properties.
					ExceptionDeviationFormat.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName(Opc.Ua.BrowseNames.ExceptionDeviationFormat, GetNamespaceIndex(Namespaces.OpcUa)), 2328, null);
				}
			}
		}
		#endregion
        
        #region Private Fields
        /// <summary>
        /// Type definition looked up in the protected constructor; its NodeId is what the Construct
        /// methods pass to Initialize.
        /// </summary>
        private HistoricalConfigurationType m_typeDefinition;
		/// <summary>
		/// Property fields are written only by InitializeChildren or through the protected setters,
		/// and are read under DataLock.
		/// </summary>
		private Property<bool> m_treatUncertainAsBad;
		private Property<byte> m_percentDataBad;
		private Property<byte> m_percentDataGood;
		private Property<bool> m_steppedSlopedExtrapolation;
		/// <summary>
		/// From this field on the properties are optional and may be null; the Specified properties
		/// test exactly these six fields.
		/// </summary>
		private Property<bool> m_stepped;
		private Property<string> m_definition;
		private Property<double> m_maxTimeInterval;
		private Property<double> m_minTimeInterval;
		private Property<double> m_exceptionDeviation;
		private Property<ExceptionDeviationFormat> m_exceptionDeviationFormat;
		#endregion
		/// <summary>
		/// Assigned only in the public constructor below and exposed read-only through Historian.
		/// </summary>
		private Historian m_historian;
		
		/// <summary>Create a new instance</summary>
		public HistoricalConfiguration(
			IServerInternal server,
			Historian historian
			)
            : base(server,null)
		{
			// A null historian is rejected before the field is set. This constructor passes a null
			// parent to the base.
			if (historian == null)
			{
				throw new ArgumentNullException(nameof(historian));
			}
			m_historian = historian;
		}
		
		/// <summary>The historian for which the configuration is being managed</summary>
		public Historian Historian => m_historian;
    }
}
