using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the DataTypeDescriptionType.
    /// </summary>
    public class DataTypeDescription : DataVariable<string>
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        /// <param name="server">A standard server implementation.</param>
        /// <param name="parent">The parent.</param>
        protected DataTypeDescription(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // The type definition is resolved before any Initialize call because both factory
            // methods read its NodeId as the type definition of the new instance.
            m_typeDefinition = DataTypeDescriptionType.FindSource(server);
        }
        
        /// <summary>
        /// Constructs an instance below the parent.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="referenceTypeId">The reference type id.</param>
        /// <param name="nodeId">The node id.</param>
        /// <param name="browseName">The browse name.</param>
        /// <param name="numericId">The numeric id.</param>
        /// <returns>The new instance</returns>
        public static DataTypeDescription Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName, uint numericId)
        {
            // The constructor is protected, so this overload and the parameterless one are the
            // only ways outside code gets an instance placed below a parent.
            DataTypeDescription node = new DataTypeDescription(server, parent);
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);
            return node;
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Creates a instance of the <see cref="DataTypeDescription"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>A instance of the <see cref="DataTypeDescription"/> class.</returns>
        public static DataTypeDescription Construct(IServerInternal server)
        {
            DataTypeDescription node = new DataTypeDescription(server, null);
            // All identity arguments are null and the numeric id is zero, so the node starts with
            // no reference type, node id or browse name; only the type definition is set.
            node.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, 0, node.m_typeDefinition.NodeId);
            return node;
        }
        
        /// <summary>
        /// Creates a new instance from the source.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A new instance with the state of the source.</returns>
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding the source's DataLock keeps its optional children from being swapped while
            // Initialize copies them into the clone.
            lock (DataLock)
            {
                var clone = new DataTypeDescription(this.Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }
        #endregion
        #region Optional Child Handling
        /// <summary>
        /// Gets the DataTypeVersion component.
        /// </summary>
        /// <value>The DataTypeVersion component.</value>
        public Property<string> DataTypeVersion
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_dataTypeVersion;
                }		
            }
            
            // Assigning a new property first detaches the old one through RemoveChild, so the node
            // never holds two DataTypeVersion children. Assigning null also removes the current
            // child and leaves the component unspecified.
            protected set 
            {
                lock(DataLock)
                {
                    if (m_dataTypeVersion != null)
                    {
                        RemoveChild(m_dataTypeVersion);
                    }
    
                    m_dataTypeVersion = value;
                }
            }
        }
    
        /// <summary>
        /// Gets a value indicating whether the DataTypeVersion component is specified.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if DataTypeVersion component is specified; otherwise, <c>false</c>.
        /// </value>
        public bool DataTypeVersionSpecified
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_dataTypeVersion != null;
                }		
            }
        }
        
        /// <summary>
        /// Specifies the existence of the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void SpecifyDataTypeVersion(Property<string> replacement)
        {
            // The node manager state is checked before the lock is taken, so a failing check
            // leaves the existing child untouched.
            CheckNodeManagerState();

            lock(DataLock)
            {
                // An existing child is deleted first, and the setter receives whatever DeleteChild
                // returns; a null return leaves the component unspecified.
                if (DataTypeVersionSpecified)
                {
                    DataTypeVersion = (Property<string>)DeleteChild(m_dataTypeVersion);
                }

                // A null replacement therefore removes the component without adding a new one.
                if (replacement != null)
                {
                    DataTypeVersion = replacement;
                    // The property is created under this node with a HasProperty reference and
                    // browse name DataTypeVersion; 104 is the numeric id also used for this child
                    // in CreateChildren, and the two must stay equal.
                    DataTypeVersion.Create(
                        this.NodeId,
                        new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                        null,
                        new QualifiedName(Opc.Ua.BrowseNames.DataTypeVersion, GetNamespaceIndex(Namespaces.OpcUa)),
                        104,
                        null);
                }
            }
        }
    
        /// <summary>
        /// Gets the DictionaryFragment component.
        /// </summary>
        /// <value>The DictionaryFragment component.</value>
        public Property<byte[]> DictionaryFragment
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_dictionaryFragment;
                }		
            }
            
            // As with DataTypeVersion, the old child is detached before the field changes, and
            // null clears the component.
            protected set 
            {
                lock(DataLock)
                {
                    if (m_dictionaryFragment != null)
                    {
                        RemoveChild(m_dictionaryFragment);
                    }
    
                    m_dictionaryFragment = value;
                }
            }
        }
    
        /// <summary>
        /// Gets a value indicating whether the DictionaryFragment component is specified.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if DictionaryFragment component is specified; otherwise, <c>false</c>.
        /// </value>
        public bool DictionaryFragmentSpecified
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_dictionaryFragment != null;
                }		
            }
        }
        
        /// <summary>
        /// Specifies the existence of the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void SpecifyDictionaryFragment(Property<byte[]> replacement)
        {
            CheckNodeManagerState();

            lock(DataLock)
            {
                // Removing first means repeated calls with a non-null replacement always end with
                // exactly one DictionaryFragment child.
                if (DictionaryFragmentSpecified)
                {
                    DictionaryFragment = (Property<byte[]>)DeleteChild(m_dictionaryFragment);
                }

                if (replacement != null)
                {
                    DictionaryFragment = replacement;
                    // 105 matches the numeric id passed in CreateChildren for the same child.
                    DictionaryFragment.Create(
                        this.NodeId,
                        new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                        null,
                        new QualifiedName(Opc.Ua.BrowseNames.DictionaryFragment, GetNamespaceIndex(Namespaces.OpcUa)),
                        105,
                        null);
                }
            }
        }
        #endregion
        #region Initialization
        /// <summary>
		/// Initializes the instance with the node from the NodeSource.
		/// </summary>
        public override void Initialize(NodeSource source)
        {
            // The source may be either another instance or the type definition; each is handled by
            // its own cast.
            lock (DataLock)
            {
                var dataTypeDescription = source as DataTypeDescription;
                
                // Base attributes are copied only from another instance; a DataTypeDescriptionType
                // source contributes just its optional children.
                if (dataTypeDescription != null)
                {
                    base.Initialize(source);
                }

                DataTypeDescriptionType typeTarget = source as DataTypeDescriptionType;
                
                // Values from the type definition win over those of an instance; the instance
                // branch runs only when the source is not a type definition with this child.
                if (typeTarget != null && typeTarget.DataTypeVersion != null)
                {
                    // The child is cloned with this node as parent and then initialised from the
                    // source child, so it copies the source's state without sharing the object.
                    DataTypeVersion = (Property<string>)typeTarget.DataTypeVersion.Clone(this);
                    DataTypeVersion.Initialize(typeTarget.DataTypeVersion);
                }
                else if (dataTypeDescription != null && dataTypeDescription.DataTypeVersion != null)
                {
                    DataTypeVersion = (Property<string>)dataTypeDescription.DataTypeVersion.Clone(this);
                    DataTypeVersion.Initialize(dataTypeDescription.DataTypeVersion);
                }

                // When neither branch applies the existing DictionaryFragment is kept, not
                // cleared.
                if (typeTarget != null && typeTarget.DictionaryFragment != null)
                {
                    DictionaryFragment = (Property<byte[]>)typeTarget.DictionaryFragment.Clone(this);
                    DictionaryFragment.Initialize(typeTarget.DictionaryFragment);
                }
                else if (dataTypeDescription != null && dataTypeDescription.DictionaryFragment != null)
                {
                    DictionaryFragment = (Property<byte[]>)dataTypeDescription.DictionaryFragment.Clone(this);
                    DictionaryFragment.Initialize(dataTypeDescription.DictionaryFragment);
                }
            }
        }        
        
        /// <summary>
        /// Constructs the children for the object.   
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion

        #region Construction
        /// <summary>
        /// Construct the children for the instance.
        /// </summary>
        protected override void CreateChildren(object configuration)
        {
            base.CreateChildren(configuration);

            // Both children are optional; InitializeOptionalChild decides from the configuration
            // whether each is built. Numeric ids 104 and 105 must match the ones used in the
            // Specify methods.
            DataTypeVersion = (Property<string>)InitializeOptionalChild(
                new ConstructInstanceDelegate(Property<string>.Construct), 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.DataTypeVersion, GetNamespaceIndex(Namespaces.OpcUa)),
                104,
                configuration);
            DictionaryFragment = (Property<byte[]>)InitializeOptionalChild(
                new ConstructInstanceDelegate(Property<byte[]>.Construct), 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.DictionaryFragment, GetNamespaceIndex(Namespaces.OpcUa)),
                105,
                configuration);
        }
        #endregion
        
        #region Private Fields
        private DataTypeDescriptionType m_typeDefinition;
        private Property<string> m_dataTypeVersion;
        private Property<byte[]> m_dictionaryFragment;
        #endregion
    }
}
