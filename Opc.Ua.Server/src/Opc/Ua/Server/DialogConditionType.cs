using System;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Type definition for dialog conditions. It derives from the condition type and owns the
    /// Prompt property template.
    /// </summary>
    public class DialogConditionType : ObjectTypeSource
    {
        #region Public Constructors        
        public DialogConditionType(IServerInternal server) : base(server)
        {    
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.DialogConditionType, GetNamespaceIndex("http://opcfoundation.org/UA/")),  
                new QualifiedName(Opc.Ua.BrowseNames.DialogConditionType, GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(Opc.Ua.ObjectTypes.ConditionType, GetNamespaceIndex("http://opcfoundation.org/UA/")));
            
            // Constructing this type registers it unless one is registered under its NodeId.
            if (!(server.TypeSources.FindTypeSource(NodeId) is DialogConditionType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Public Methods
		
        /// <summary>
        /// Finds the source for the type.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public static DialogConditionType FindSource(IServerInternal server)
        {
            // find an existing source.
            DialogConditionType source = null;

            // The TypeSources lock makes check-then-create atomic, so every caller shares one
            // instance.
            lock (server.TypeSources.SyncRoot)
            {
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.DialogConditionType, ((StringTable)server.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
                source = server.TypeSources.FindTypeSource(typeId) as DialogConditionType;

                if (source != null)
                {
                    return source;
                }

                source = new DialogConditionType(server);
            }

            return source;
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The new object leaves the registered type source in place, so cloning does not
                // replace it.
                DialogConditionType clone = new DialogConditionType(Server);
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
			get { lock (DataLock) { return m_prompt; } }
			protected set
			{
				lock (DataLock)
				{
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
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			// Checked outside DataLock, before the child is swapped.
			CheckNodeManagerState();

			lock (DataLock)
			{
				Prompt = replacement;
				
				// Uses numeric id 2831, the same as InitializeChildren, so a replaced prompt keeps
				// its identity.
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
                // Unlike the instance classes, the base is initialized from any source, not only
                // from a peer.
                base.Initialize(source);
				
                DialogConditionType t = source as DialogConditionType;

                if (t != null && t.Prompt != null)
                {
					Prompt = (Property<LocalizedText>)t.Prompt.Clone(this);
					Prompt.Initialize(t.Prompt);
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
            
            // Unlike the instance version, this gives the template prompt an explicit NodeId built
            // from its numeric id.
            m_prompt = Property<LocalizedText>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2831u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName(Opc.Ua.BrowseNames.Prompt, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2831u);
        }
        #endregion    
    
        #region Private Members
        private Property<LocalizedText> m_prompt;
        #endregion
    }
}    
