/*
 * Builds an OPC UA event address space from area configurations: each area becomes a node indexed
 * by a slash-joined path, sub-areas are built recursively, and each configured source path gets a
 * SourceState wired as an event source of its area. CreateAddressSpace builds the areas from the
 * parsed server configuration first, then the root area configuration, links each to the Server
 * object by HasNotifier references, and starts the underlying system's simulation. Sources route
 * data reads and alarm state changes back through this manager to its two public delegates.
 * OpcGetManagerHandle and OpcValidateNode resolve node ids to handles and nodes, the latter
 * filling a caller-supplied cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Opc.Ua;
using Opc.Ua.BaseServer;
using Opc.Ua.Server;

namespace OPC.UA.SOServer
{
	/// <summary>
	/// A node manager that exposes alarm areas and their event sources.
	/// </summary>
	public class SystemEventManager : QuickstartNodeManager
	{
		/// <summary>
		/// Called by OnDataValueRead with the source id; while unset, those reads yield null.
		/// </summary>
		public DataValueReadEventHandler OnReadDataValue;
		/// <summary>
		/// Receives the active flag of each alarm state change passed through OnAlarmStateRead; may
		/// stay null.
		/// </summary>
		public AlarmRaisedEventHandler alarmRaisedEventHandler;
		/// <summary>
		/// Areas keyed by path; filled by CreateAndIndexAreas and emptied by DeleteAddressSpace.
		/// </summary>
		private readonly Dictionary<string, AreaState> _mAreas;
		private readonly AlarmConditionServerConfiguration _mConfiguration;
		/// <summary>
		/// Sources keyed by configured source path; a repeated path replaces the earlier entry.
		/// </summary>
		private readonly Dictionary<string, SourceState> _mSources;
		/// <summary>
		/// Also stored as SystemContext.SystemHandle; its simulation starts at the end of
		/// CreateAddressSpace.
		/// </summary>
		private readonly UnderlyingSystem _mSystem;
		private IServerInternal _server;

		#region private Method
		/// <summary>
		/// Built by CreateAddressSpace after the configured areas, so it must be set before the
		/// address space is created for its content to appear.
		/// </summary>
		public AreaConfiguration _rootAreaConfiguration = new AreaConfiguration();

		/// <summary>
		/// The path joins the parent's SymbolicName and this name, so a top-level area "Plant" gets
		/// "/Plant"; a duplicate path overwrites the earlier dictionary entry. Sub-areas are built
		/// depth-first before this area's own sources.
		/// </summary>
		private AreaState CreateAndIndexAreas(AreaState parent, AreaConfiguration configuration)
		{
			// assign a unique path to the area.
			string path = Utils.Format("{0}/{1}", parent != null ? parent.SymbolicName : string.Empty, configuration.Name);
			// construct the source identifier.
			NodeId areaId = ModelUtils.ConstructIdForArea(path, NamespaceIndex);

			// construct area.
			var area = new AreaState(SystemContext, parent, areaId, configuration);
			// save in dictionary.
			_mAreas[path] = area;

			// add to the parent area.
			if (parent != null)
			{
				parent.AddChild(area);
			}

			// recursively create any sub-areas.
			if (configuration.SubAreas != null)
			{
				foreach (AreaConfiguration subArea in configuration.SubAreas)
				{
					CreateAndIndexAreas(area, subArea);
				}
			}

			// create any sources.
			if (configuration.SourcePaths != null)
			{
				foreach (string sourcePath in configuration.SourcePaths)
				{
					SourceState source = null;

					// When two areas list the same path, the later one's source is the one kept in
					// the dictionary.
					if (_mSources.TryGetValue(sourcePath, out source))
					{
						source.RemoveSource();
					}
					// construct the source identifier.
					try
					{
						NodeId sourceId = ModelUtils.ConstructIdForSource(sourcePath, NamespaceIndex);

						// The alarm configuration is looked up by source path; if the lookup
						// throws, nothing is stored and the catch below moves on to the next path.
						source = _mSources[sourcePath] = new SourceState(this, sourceId, sourcePath, configuration.DicUnderlyingSystemAlarmConfiguration[sourcePath]);

						// Paired references: the source points back to its area and the area
						// forward to the source, making the area the notifier for that source's
						// events.
						source.AddNotifier(SystemContext, ReferenceTypeIds.HasEventSource, true, area);
						area.AddNotifier(SystemContext, ReferenceTypeIds.HasEventSource, false, source);
						source.SystemSource.OnDataValueRead = new DataValueReadEventHandler(OnDataValueRead);
						source.SystemSource.OnAlarmStateChanged = new AlarmRaisedEventHandler(OnAlarmStateRead);
					}
					catch (Exception e)
					{
						// The exception is otherwise ignored and the loop continues.
						System.Diagnostics.Debug.Assert(true, e.Message);
					}
				}
			}

			// return new area.
			return area;
		}

		/// <summary>
		/// Unknown paths are ignored; a found source stays in the dictionary after RemoveSource.
		/// </summary>
		public void RemoveAlarm(string sourcePath)
		{
			SourceState source = null;

			if (_mSources.TryGetValue(sourcePath, out source))
			{
				source.RemoveSource();
			}
		}
		#endregion

		#region Constructors
		public SystemEventManager(IServerInternal server, ApplicationConfiguration configuration) : base(server)
		{

			NamespaceUris = new List<string>() { "http://tempuri.org/UA/ProxyOPCUAServerAlarms/" };

			_server = server;
			// the configuration for the alarm condition server is used to
			// specify the values for the test data alarms.
			SystemContext.SystemHandle = _mSystem = new UnderlyingSystem();
			// Returns null when the application configuration has no such extension, handled just
			// below.
			_mConfiguration = configuration.ParseExtension<AlarmConditionServerConfiguration>();

			// use a default configuration if none provided.
			if (_mConfiguration == null)
			{
				_mConfiguration = new AlarmConditionServerConfiguration();
			}

			_mAreas = new Dictionary<string, AreaState>();
			_mSources = new Dictionary<string, SourceState>();
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the alarm system configuration.
		/// </summary>
		/// <value>The system configuration.</value>
		public AreaConfiguration RootAreaConfiguration
		{
			get { return _rootAreaConfiguration; }
			set { _rootAreaConfiguration = value; }
		}

		#endregion

		public void OnAlarmStateRead(bool isActive)
		{
			// Forwards the alarm's active flag to the subscriber, if any.
			alarmRaisedEventHandler?.Invoke(isActive);
		}

		public virtual DataValue OnDataValueRead(string sourceId)
		{
			return OnReadDataValue?.Invoke(sourceId);
		}

		/// <summary>
		/// Creates the address space.
		/// </summary>
		/// <param name="externalReferences">The external references.</param>
		public override void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
		{
			lock (Lock)
			{
				base.CreateAddressSpace(externalReferences);
				IList<IReference> references = null;

				// Guarantees a reference list for the Server object so the HasNotifier links added
				// below are handed back to the caller.
				if (!externalReferences.TryGetValue(ObjectIds.Server, out references))
				{
					externalReferences[ObjectIds.Server] = references = new List<IReference>();
				}

				AreaState area;
				//If Areas in Configuration XML are nested under Root Area 
				if (_mConfiguration.Areas != null)
				{
					foreach (AreaConfiguration aConfiguration in _mConfiguration.Areas)
					{
						area = CreateAndIndexAreas(null, aConfiguration);
						AddRootNotifier(area);

						references.Add(new NodeStateReference(ReferenceTypeIds.HasNotifier, false, area.NodeId));
					}
				}

				// create server areas.
				area = CreateAndIndexAreas(null, _rootAreaConfiguration);
				// The root area is always built, even when configured areas were found above.
				AddRootNotifier(area);

				references.Add(new NodeStateReference(ReferenceTypeIds.HasNotifier, false, area.NodeId));

				//start sys simulation
				_mSystem.StartSimulation();
			}
		}

		/// <summary>
		/// Adds an area tree after startup; unlike CreateAddressSpace it adds no HasNotifier
		/// reference from the Server object.
		/// </summary>
		public void AddAlarmConfiguration(AreaConfiguration configuration)
		{
			AreaState area = CreateAndIndexAreas(null, configuration);
			AddRootNotifier(area);
		}

		/// <summary>
		/// Does any processing after the address space has been deleted.
		/// </summary>
		public override void DeleteAddressSpace()
		{
			// Only the indexes are cleared; the nodes themselves are not touched here.
			lock (Lock)
			{
				_mAreas.Clear();
				_mSources.Clear();
			}
		}

		/// <summary>
		/// Loads a node set from a file or resource and addes them to the set of predefined nodes.
		/// </summary>
		protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
		{
			var predefinedNodes = new NodeStateCollection();
			// The model file is resolved relative to the executing assembly's directory.
			using (var stream = new FileStream(GetAbsoultePath("SOServer/Model/WELBENEX.OpcUa.Server.PredefinedNodes.xml"), FileMode.Open, FileAccess.Read))
			{
				predefinedNodes.LoadFromXml(context, stream, true);
				stream.Close();
			}
			return predefinedNodes;
		}

		/// <summary>
		/// Strips a leading slash or backslash from the relative path and appends it with a
		/// backslash, so "/SOServer/x.xml" under "C:\app" gives "C:\app\SOServer/x.xml".
		/// </summary>
		public string GetAbsoultePath(string relativePath)
		{
			string dirAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
			if (dirAssembly != null && dirAssembly.Contains("file:\\"))
			{
				dirAssembly = dirAssembly.Replace("file:\\", "");
			}
			if (relativePath.StartsWith("\\") || relativePath.StartsWith("/")) relativePath = relativePath.Remove(0, 1);
			return dirAssembly + "\\" + relativePath;
		}

		/// <summary>
		/// Tries in order: an already monitored node (validated handle), an id that parses
		/// (unvalidated handle), the base lookup, then a scan of every alarm's ShelvingState child;
		/// returns null if none matches.
		/// </summary>
		public NodeHandle OpcGetManagerHandle(ServerSystemContext context, NodeId nodeId, IDictionary<NodeId, NodeState> cache)
		{
			NodeHandle handle;
			lock (Lock)
			{
				Opc.Ua.BaseServer.MonitoredNode monitoredNode = null;

				//Already monitored?
				if (MonitoredNodes.TryGetValue(nodeId, out monitoredNode))
				{
					handle = new NodeHandle
					{
						NodeId = nodeId,
						Validated = true,
						Node = monitoredNode.Node
					};

					return handle;
				}

				ParsedNodeId parsedNodeId = ParsedNodeId.Parse(nodeId);

				// A non-null parse means the id follows this manager's parsed format, so the node
				// is resolved later during validation.
				if (parsedNodeId != null)
				{
					handle = new NodeHandle
					{
						NodeId = nodeId,
						Validated = false,
						Node = null,
						ParsedNodeId = parsedNodeId
					};

					return handle;
				}

				//Already exists?
				handle = GetManagerHandle(nodeId) as NodeHandle;

				if (handle == null)
				{
					foreach (string path in _mSources.Keys)
					{
						var sourceState = _mSources[path];

						foreach (string type in sourceState._mEvents.Keys)
						{
							var alarmState = sourceState._mEvents[type];

							if (alarmState != null)
							{
								var child = alarmState.FindChild(Server.DefaultSystemContext, "ShelvingState") as BaseObjectState;

								if (child != null)
								{
									// A ShelvingState child id resolves to its owning alarm's
									// handle.
									if (child.NodeId == nodeId)
									{
										handle = GetManagerHandle(alarmState.NodeId) as NodeHandle;
										break;
									}
								}
							}
							System.Threading.Thread.Sleep(5);
						}

						System.Threading.Thread.Sleep(5);

					}
				}
			}
			return handle;
		}

		/// <summary>
		/// Returns the handle's node if already validated, or the cached node for its id; every
		/// other path returns null and records null in the cache.
		/// </summary>
		public NodeState OpcValidateNode(ServerSystemContext context, NodeHandle handle, IDictionary<NodeId, NodeState> cache)
		{

			if (handle == null)
			{
				return null;
			}

			// check if previously validated.
			if (handle.Validated)
			{
				return handle.Node;
			}

			// look up in cache.
			NodeState node = null;

			// check if node already exists in the cache.
			if (cache != null)
			{
				// A cached null means the id was already resolved to nothing.
				if (cache.TryGetValue(handle.NodeId, out node))
				{
					if (node == null)
					{
						return null;
					}

					handle.Node = node;
					handle.Validated = true;

					return handle.Node;
				}

				node = null;
			}

			try
				{

					if (handle.ParsedNodeId == null)
					{
						node = null;
						return null;
					}
				}
				finally
				{
					// update cache.
					if (cache != null)
					{
						// Runs only after the cache lookup missed, so the key is absent and Add
						// does not collide; later calls for this id then hit the cached null.
						cache.Add(handle.NodeId, node);
					}
				}

				// all done.
				return node;
			

		}

		public void DisConnectAll()
		{
		}
	}


}
