/*
 * Models a condition node with a localized Prompt property, typed by the DialogConditionType
 * source. InitializeChildren builds the default Prompt with numeric id 2831. Initialize then
 * replaces it with a copy taken from a type source or from another DialogCondition. ReplacePrompt
 * swaps in a caller-supplied property and creates it under this node with the same reference type,
 * browse name and numeric id. Every assignment goes through the Prompt setter, which detaches the
 * previous child first.
 */
using System;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    public class DialogCondition : Condition
    {
        #region Public Constructors
        protected DialogCondition(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Runs after the Condition constructor, so m_typeDefinition is ready before either
            // factory calls Initialize.
            m_typeDefinition = DialogConditionType.FindSource(server);
        }

        public static DialogCondition Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            DialogCondition instance = new DialogCondition(server, parent);

            // Passing this type's NodeId makes the instance typed as a dialog condition.
            instance.Initialize(
                referenceTypeId, 
                nodeId, 
                browseName,  
                numericId,
				instance.m_typeDefinition.NodeId);

            return instance;
        }

        public static DialogCondition Construct(IServerInternal server)
        {
            DialogCondition instance = new DialogCondition(server, null);

            instance.Initialize(
                null, 
                null, 
                null, 
                0,
				instance.m_typeDefinition.NodeId);

            return instance;
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                DialogCondition clone = new DialogCondition(Server, parent);
                // Initialize(this) copies base state and Prompt into the new node under the given
                // parent.
                clone.Initialize(this);
                return clone;
            }
        }        
		#region Prompt Property

		/// <summary>
		/// Gets the prompt.
		/// </summary>
		/// <value>
		/// The prompt.
		/// </value>
		public Property<LocalizedText> Prompt
		{
			// Reads and writes share DataLock, so a reader never sees a half-finished swap.
			get { lock (DataLock) { return m_prompt; } }
			protected set
			{
				lock (DataLock)
				{
					// The previous property is passed to RemoveChild before the reference is
					// overwritten, so only one Prompt stays attached through this field.
					if (m_prompt != null)
					{
						RemoveChild(m_prompt);
					}

					m_prompt = value;
				}
			}
		}

		/// <summary>
		/// Replaces the prompt.
		/// </summary>
		/// <param name="replacement">The replacement.</param>
		public void ReplacePrompt(Property<LocalizedText> replacement)
		{
			// Checked before any state changes, so a null argument leaves the current Prompt in
			// place.
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			CheckNodeManagerState();

			lock (DataLock)
			{
				Prompt = replacement;
				
				// Uses numeric id 2831, as InitializeChildren does, so a replacement takes the
				// same identity as the default Prompt.
				Prompt.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.Prompt, GetNamespaceIndex("http://opcfoundation.org/UA/")), 
					2831u,
					null);
			}
		}
		#endregion
        
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                DialogCondition s = source as DialogCondition;

                // Base state is copied only from another DialogCondition. A DialogConditionType
                // source skips this step but can still supply Prompt below.
                if (s != null)
                {
                    base.Initialize(source);
                }

                DialogConditionType t = source as DialogConditionType;

                // The type source wins. If neither source has a Prompt, the one built in
                // InitializeChildren stays.
                if (t != null && t.Prompt != null)
                {
					// Clone attaches the copy to this node, and Initialize then copies the source
					// property's state into it.
					Prompt = (Property<LocalizedText>)t.Prompt.Clone(this);
					Prompt.Initialize(t.Prompt);
                }
                else if (s != null && s.Prompt != null)
                {
					Prompt = (Property<LocalizedText>)s.Prompt.Clone(this);
					Prompt.Initialize(s.Prompt);
                }
            }
        }        
        #endregion
           
        #region Overridden Methods
		
		/// <summary>
		/// Does any initialization required before the instance can be used.
		/// </summary>
		protected override void InitializeChildren()
        {   
            base.InitializeChildren();
            
            // Passes a null NodeId, whereas DialogConditionType passes NodeId 2831.
            m_prompt = Property<LocalizedText>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName(Opc.Ua.BrowseNames.Prompt, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2831u);
        }
        #endregion    
    
        #region Private Members
		private DialogConditionType m_typeDefinition;
        private Property<LocalizedText> m_prompt;
        #endregion
    }
}    
