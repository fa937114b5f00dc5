/*
 * Models a history-server-capabilities object node that owns eight property children: seven
 * Property<bool> flags and one Property<uint> MaxReturnValues. Instances come from the two
 * Construct overloads, which run the protected constructor to fetch the shared type definition and
 * then call Initialize with that type's NodeId. Each property has a field, a getter and protected
 * setter that lock DataLock, and a public Replace method that swaps the child and calls Create on
 * it. Initialize(NodeSource) and Clone copy the children from a type definition or a sibling
 * instance, and InitializeChildren builds the default set.
 */
using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A source for history server capabilities.
    /// </summary>
    public class HistoryServerCapabilities : ObjectSource
    {
        /// <summary>
        /// Set once by the constructor and never reassigned; the Construct overloads read its
        /// NodeId as the type definition id, and Clone gets a fresh lookup through the constructor
        /// rather than copying this field.
        /// </summary>
        private HistoryServerCapabilitiesType m_typeDefinition;
        /// <summary>
        /// Each of these eight fields holds one child property node. InitializeChildren fills them
        /// directly, the protected setters replace them, and every read or write of them goes
        /// through DataLock.
        /// </summary>
        private Property<bool> m_accessHistoryDataCapability;
        private Property<bool> m_accessEventsCapability;
        private Property<uint> m_maxReturnValues;
        private Property<bool> m_insertDataCapability;
        private Property<bool> m_replaceDataCapability;
        private Property<bool> m_updateDataCapability;
        private Property<bool> m_deleteRawCapability;
        private Property<bool> m_deleteAtTimeCapability;

        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        protected HistoryServerCapabilities(IServerInternal server, NodeSource parent)
            : base(server, parent)
        {
            // Runs before any Initialize call, so both Construct overloads can read
            // m_typeDefinition.NodeId right after construction.
            m_typeDefinition         = HistoryServerCapabilitiesType.FindSource(server);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public static HistoryServerCapabilities Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            // The parent is passed to the base constructor here; identity values arrive only in
            // the Initialize call that follows.
            HistoryServerCapabilities source = new HistoryServerCapabilities(server, parent);
            // Gives the node its reference type, node id, browse name and numeric id, and takes
            // its type definition id from the looked-up HistoryServerCapabilitiesType.
            source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);
            return source;
        }
	
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public static HistoryServerCapabilities Construct(IServerInternal server)
        {
            // Builds a parentless instance; only the type definition id is meaningful, since the
            // reference type, node id and browse name are null and the numeric id is 0.
            HistoryServerCapabilities source = new HistoryServerCapabilities(server, null);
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
            // Holding this object's lock keeps its property fields from being swapped while the
            // copy reads them; the getters called during the copy lock the same object again,
            // which Monitor allows on the same thread.
            lock (DataLock)
            {
                // The copy gets the new parent, but its identity and children come only from
                // Initialize(this) on the next line.
                HistoryServerCapabilities source = new HistoryServerCapabilities(this.Server, parent);
                source.Initialize(this);
                return source; 
            }
        }
    
        /// <summary>
        /// Gets or sets the AccessHistoryDataCapability.
        /// </summary>
        public Property<bool> AccessHistoryDataCapability
        {
            get
            {
                lock (DataLock)
                {
                    // Returns the live child object, not a copy, so callers that change it change
                    // this node's child.
                    return m_accessHistoryDataCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // The old child is removed before the field changes, so a node never keeps
                    // both the previous and the new property as children; assigning null removes
                    // the current child and leaves the field empty.
                    if (m_accessHistoryDataCapability != null)
                    {
                        RemoveChild(m_accessHistoryDataCapability);
                    }

                    m_accessHistoryDataCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the AccessHistoryDataCapability.
        /// </summary>
        public void ReplaceAccessHistoryDataCapability(Property<bool> replacement)
        {
            // Null is rejected before any state check or lock, so a bad argument leaves the
            // existing child in place.
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            // Called outside the lock; if it throws, nothing below runs and the current property
            // stays attached.
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                // Must come before Create: the setter detaches the previous child, then Create
                // runs on the field that now holds the replacement.
                this.AccessHistoryDataCapability = replacement;
                // Attaches the replacement under this node's id through HasProperty with a fixed
                // browse name and numeric id 2331, the same id InitializeChildren uses, so a
                // replaced child keeps the original identity; the node id argument is null.
                this.AccessHistoryDataCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AccessHistoryDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2331, null);
            }
        }

        /// <summary>
        /// Gets or sets the AccessEventsCapability.
        /// </summary>
        public Property<bool> AccessEventsCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_accessEventsCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // Same removal step as AccessHistoryDataCapability: the old child is detached
                    // before the new reference is stored.
                    if (m_accessEventsCapability != null)
                    {
                        RemoveChild(m_accessEventsCapability);
                    }

                    m_accessEventsCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the AccessEventsCapability.
        /// </summary>
        public void ReplaceAccessEventsCapability(Property<bool> replacement)
        {
            // Validation and state check precede the lock, as in
            // ReplaceAccessHistoryDataCapability.
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.AccessEventsCapability = replacement;
                // Numeric id 2332 matches the one InitializeChildren gives this property.
                this.AccessEventsCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AccessEventsCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2332, null);
            }
        }

        /// <summary>
        /// Gets or sets the MaxReturnValues.
        /// </summary>
        public Property<uint> MaxReturnValues
        {
            get
            {
                lock (DataLock)
                {
                    return m_maxReturnValues;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // Removal of the old child keeps the children list in step with the field.
                    if (m_maxReturnValues != null)
                    {
                        RemoveChild(m_maxReturnValues);
                    }

                    m_maxReturnValues = value;
                }
            }
        }

        /// <summary>
        /// Changes the MaxReturnValues.
        /// </summary>
        public void ReplaceMaxReturnValues(Property<uint> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.MaxReturnValues = replacement;
                // Uses Property<uint>, unlike the other seven boolean children, with numeric id
                // 2333 as in InitializeChildren.
                this.MaxReturnValues.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MaxReturnValues", this.GetNamespaceIndex(Namespaces.OpcUa)), 2333, null);
            }
        }

        /// <summary>
        /// Gets or sets the InsertDataCapability.
        /// </summary>
        public Property<bool> InsertDataCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_insertDataCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // The previous child is detached before the field takes the new value.
                    if (m_insertDataCapability != null)
                    {
                        RemoveChild(m_insertDataCapability);
                    }

                    m_insertDataCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the InsertDataCapability.
        /// </summary>
        public void ReplaceInsertDataCapability(Property<bool> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.InsertDataCapability = replacement;
                // Numeric id 2334 matches InitializeChildren, so the replacement keeps the default
                // child's identity.
                this.InsertDataCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("InsertDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2334, null);
            }
        }

        /// <summary>
        /// Gets or sets the ReplaceDataCapability.
        /// </summary>
        public Property<bool> ReplaceDataCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_replaceDataCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // Same detach-then-store order as the other setters.
                    if (m_replaceDataCapability != null)
                    {
                        RemoveChild(m_replaceDataCapability);
                    }

                    m_replaceDataCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the ReplaceDataCapability.
        /// </summary>
        public void ReplaceReplaceDataCapability(Property<bool> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.ReplaceDataCapability = replacement;
                // Numeric id 2335 is shared with InitializeChildren for this property.
                this.ReplaceDataCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ReplaceDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2335, null);
            }
        }

        /// <summary>
        /// Gets or sets the UpdateDataCapability.
        /// </summary>
        public Property<bool> UpdateDataCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_updateDataCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // The previous child is detached before the field takes the new value.
                    if (m_updateDataCapability != null)
                    {
                        RemoveChild(m_updateDataCapability);
                    }

                    m_updateDataCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the UpdateDataCapability.
        /// </summary>
        public void ReplaceUpdateDataCapability(Property<bool> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.UpdateDataCapability = replacement;
                // Numeric id 2336 is shared with InitializeChildren for this property.
                this.UpdateDataCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("UpdateDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2336, null);
            }
        }

        /// <summary>
        /// Gets or sets the DeleteRawCapability.
        /// </summary>
        public Property<bool> DeleteRawCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_deleteRawCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // Same detach-then-store order as the other setters.
                    if (m_deleteRawCapability != null)
                    {
                        RemoveChild(m_deleteRawCapability);
                    }

                    m_deleteRawCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the DeleteRawCapability.
        /// </summary>
        public void ReplaceDeleteRawCapability(Property<bool> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.DeleteRawCapability = replacement;
                // Numeric id 2337 is shared with InitializeChildren for this property.
                this.DeleteRawCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteRawCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2337, null);
            }
        }

        /// <summary>
        /// Gets or sets the DeleteAtTimeCapability.
        /// </summary>
        public Property<bool> DeleteAtTimeCapability
        {
            get
            {
                lock (DataLock)
                {
                    return m_deleteAtTimeCapability;
                }
            }
	
            protected set
            {
                lock (DataLock)
                {
                    // The previous child is detached before the field takes the new value.
                    if (m_deleteAtTimeCapability != null)
                    {
                        RemoveChild(m_deleteAtTimeCapability);
                    }

                    m_deleteAtTimeCapability = value;
                }
            }
        }

        /// <summary>
        /// Changes the DeleteAtTimeCapability.
        /// </summary>
        public void ReplaceDeleteAtTimeCapability(Property<bool> replacement)
        {
            if (replacement == null) { throw new ArgumentNullException("replacement"); }
            CheckNodeManagerState();
            
            lock (DataLock)
            {
                this.DeleteAtTimeCapability = replacement;
                // Numeric id 2338 is shared with InitializeChildren, the last of the eight
                // consecutive ids.
                this.DeleteAtTimeCapability.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteAtTimeCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2338, null);
            }
        }

	
        /// <summary>
        /// Initializes the object with the default values.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // The base Initialize runs only for a sibling instance; copying from the type
                // definition (btsource) copies the children but not the base node data.
                HistoryServerCapabilities tsource = source as HistoryServerCapabilities;
                if (tsource != null ) { base.Initialize(source); }
                // A source that matches neither type leaves the node untouched, since every branch
                // below needs btsource or tsource.
                HistoryServerCapabilitiesType btsource = source as HistoryServerCapabilitiesType;
                // For each property the type definition's child wins; the sibling instance's child
                // is used only when btsource is null or lacks that property. Example: with a type
                // source whose MaxReturnValues is null, tsource is null too, so that field keeps
                // its current value.
                if (btsource != null && btsource.AccessHistoryDataCapability != null)
                { 
                    // Cloning with this as parent and then assigning through the setter detaches
                    // the old child first; the cast throws if Clone returns a NodeSource that is
                    // not a Property<bool>.
                    AccessHistoryDataCapability = (Property<bool>)btsource.AccessHistoryDataCapability.Clone(this);
                    // Clone only sets the parent, so this call copies the child's remaining state
                    // from the original property.
                    AccessHistoryDataCapability.Initialize(btsource.AccessHistoryDataCapability); 
                }   
                else if (tsource != null && tsource.AccessHistoryDataCapability != null)
                { 
                    // Fallback copy from a sibling instance, with the same clone-then-initialize
                    // pair as the type branch.
                    AccessHistoryDataCapability = (Property<bool>)tsource.AccessHistoryDataCapability.Clone(this);
                    AccessHistoryDataCapability.Initialize(tsource.AccessHistoryDataCapability); 
                }
                // Same precedence as above: type definition first, sibling instance second,
                // otherwise unchanged.
                if (btsource != null && btsource.AccessEventsCapability != null)
                { 
                    AccessEventsCapability = (Property<bool>)btsource.AccessEventsCapability.Clone(this);
                    AccessEventsCapability.Initialize(btsource.AccessEventsCapability); 
                }   
                else if (tsource != null && tsource.AccessEventsCapability != null)
                { 
                    AccessEventsCapability = (Property<bool>)tsource.AccessEventsCapability.Clone(this);
                    AccessEventsCapability.Initialize(tsource.AccessEventsCapability); 
                }
                if (btsource != null && btsource.MaxReturnValues != null)
                { 
                    // The cast targets Property<uint>, matching the field; a mismatched clone type
                    // throws here.
                    MaxReturnValues = (Property<uint>)btsource.MaxReturnValues.Clone(this);
                    MaxReturnValues.Initialize(btsource.MaxReturnValues); 
                }   
                else if (tsource != null && tsource.MaxReturnValues != null)
                { 
                    MaxReturnValues = (Property<uint>)tsource.MaxReturnValues.Clone(this);
                    MaxReturnValues.Initialize(tsource.MaxReturnValues); 
                }
                // Same precedence rule for InsertDataCapability.
                if (btsource != null && btsource.InsertDataCapability != null)
                { 
                    InsertDataCapability = (Property<bool>)btsource.InsertDataCapability.Clone(this);
                    InsertDataCapability.Initialize(btsource.InsertDataCapability); 
                }   
                else if (tsource != null && tsource.InsertDataCapability != null)
                { 
                    InsertDataCapability = (Property<bool>)tsource.InsertDataCapability.Clone(this);
                    InsertDataCapability.Initialize(tsource.InsertDataCapability); 
                }
                // Same precedence rule for ReplaceDataCapability.
                if (btsource != null && btsource.ReplaceDataCapability != null)
                { 
                    ReplaceDataCapability = (Property<bool>)btsource.ReplaceDataCapability.Clone(this);
                    ReplaceDataCapability.Initialize(btsource.ReplaceDataCapability); 
                }   
                else if (tsource != null && tsource.ReplaceDataCapability != null)
                { 
                    ReplaceDataCapability = (Property<bool>)tsource.ReplaceDataCapability.Clone(this);
                    ReplaceDataCapability.Initialize(tsource.ReplaceDataCapability); 
                }
                // Same precedence rule for UpdateDataCapability.
                if (btsource != null && btsource.UpdateDataCapability != null)
                { 
                    UpdateDataCapability = (Property<bool>)btsource.UpdateDataCapability.Clone(this);
                    UpdateDataCapability.Initialize(btsource.UpdateDataCapability); 
                }   
                else if (tsource != null && tsource.UpdateDataCapability != null)
                { 
                    UpdateDataCapability = (Property<bool>)tsource.UpdateDataCapability.Clone(this);
                    UpdateDataCapability.Initialize(tsource.UpdateDataCapability); 
                }
                // Same precedence rule for DeleteRawCapability.
                if (btsource != null && btsource.DeleteRawCapability != null)
                { 
                    DeleteRawCapability = (Property<bool>)btsource.DeleteRawCapability.Clone(this);
                    DeleteRawCapability.Initialize(btsource.DeleteRawCapability); 
                }   
                else if (tsource != null && tsource.DeleteRawCapability != null)
                { 
                    DeleteRawCapability = (Property<bool>)tsource.DeleteRawCapability.Clone(this);
                    DeleteRawCapability.Initialize(tsource.DeleteRawCapability); 
                }
                // Same precedence rule for DeleteAtTimeCapability, the last of the eight children
                // copied.
                if (btsource != null && btsource.DeleteAtTimeCapability != null)
                { 
                    DeleteAtTimeCapability = (Property<bool>)btsource.DeleteAtTimeCapability.Clone(this);
                    DeleteAtTimeCapability.Initialize(btsource.DeleteAtTimeCapability); 
                }   
                else if (tsource != null && tsource.DeleteAtTimeCapability != null)
                { 
                    DeleteAtTimeCapability = (Property<bool>)tsource.DeleteAtTimeCapability.Clone(this);
                    DeleteAtTimeCapability.Initialize(tsource.DeleteAtTimeCapability); 
                }
            }
        }

        /// <summary>
        /// Initializes the children.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base children are built first, then this type's own children are added.
            base.InitializeChildren();
            // Assigns the field directly instead of using the setter, so no RemoveChild runs here;
            // each child gets a null node id and a numeric id from 2331 to 2338 in field order,
            // matching the Replace methods.
            m_accessHistoryDataCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AccessHistoryDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2331);
            m_accessEventsCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AccessEventsCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2332);
            m_maxReturnValues = Property<uint>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MaxReturnValues", this.GetNamespaceIndex(Namespaces.OpcUa)), 2333);
            m_insertDataCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("InsertDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2334);
            m_replaceDataCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ReplaceDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2335);
            m_updateDataCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("UpdateDataCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2336);
            m_deleteRawCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteRawCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2337);
            // After this line all eight fields are non-null until a setter or Initialize replaces
            // them.
            m_deleteAtTimeCapability = Property<bool>.Construct(this.Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteAtTimeCapability", this.GetNamespaceIndex(Namespaces.OpcUa)), 2338);
        }
    }
}
