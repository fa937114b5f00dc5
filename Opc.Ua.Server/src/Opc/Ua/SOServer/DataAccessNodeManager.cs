/*
 * Builds and manages an OPC UA address space. Helper methods create object, variable and property
 * nodes; objects and variables are also registered in PredefinedNodes. Predefined objects with one
 * numeric type definition in this manager's namespaces are swapped for NetworkState instances.
 * History reads take one path for raw data and one for processed data: each first lets a virtual
 * hook (HistoryReadRawData or HistoryReadProcessedData) fill the result, and otherwise builds a
 * HistoryReadRequest from a DataTable through a virtual CreateHistoryReadRequest overload. The
 * read method drains that request's queue of DataValues up to NumValuesPerNode, and leftover
 * values are stored in the client session under a GUID continuation point so a later call can
 * resume from the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.BaseServer;
using WELBENEX.OpcUa.Server;

namespace OPC.UA.SOServer
{
    /// <summary>
    /// A node manager for a server that exposes serveral variables.
    /// </summary>
    public class DataAccessNodeManager : BaseNodeManager
    {

        #region Private Fields
        /// <summary>
        /// Context that CreatePropertyState uses for the sampling interval and the default type
        /// definition; the constructor gives it this manager as NodeIdFactory.
        /// </summary>
        public readonly ServerSystemContext _systemContext;
        private readonly NodeIdDictionary<NodeState> _mCache = new NodeIdDictionary<NodeState>();
        private readonly object _lock = new object();
        #endregion

        #region constructor definition
        /// <summary>
        /// Starts with an empty namespace list, so IsNodeIdInNamespace in
        /// AddBehaviourToPredefinedNode only matches namespaces that are added to NamespaceUris
        /// later.
        /// </summary>
        public DataAccessNodeManager(IServerInternal server) : base(server)
        {
            List<string> namespaceUris = new List<string>();
            NamespaceUris = namespaceUris;
            // The inherited SystemContext gets a fresh non-null handle, while the separate
            // _systemContext below has its handle cleared, so the two contexts carry different
            // SystemHandle values.
            SystemContext.SystemHandle = new object();

            // _systemContext is taken from the server's default context through Copy and then
            // adjusted, so the two settings below apply to the object that Copy returns.
            _systemContext = server.DefaultSystemContext.Copy();
            _systemContext.SystemHandle = null;
            _systemContext.NodeIdFactory = this;
        }/// <summary>
         /// Gets or sets the network node state.
         /// </summary>
         /// <value>The network node state.</value>
        public NodeState NetworkNodeState { get; set; }
        /// <summary>
        /// Does anything necessary before the node becomes visible to external clients.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="predefinedNode"></param>
        /// <returns></returns>
        protected override NodeState AddBehaviourToPredefinedNode(ISystemContext context, NodeState predefinedNode)
        {
            // Only named object nodes are candidates; variables, methods and nodes without a
            // BrowseName are returned unchanged at the end.
            if (predefinedNode.BrowseName != null && predefinedNode is BaseObjectState)
            {

                var node = (BaseObjectState)predefinedNode;
                NodeId typeDefinitionId = node.TypeDefinitionId;

                // The type definition must be numeric and in one of this manager's namespaces
                // before its identifier is cast to uint; a string or GUID identifier never reaches
                // the cast.
                if (IsNodeIdInNamespace(typeDefinitionId) &&
                    typeDefinitionId.IdType == IdType.Numeric)
                {
                    if ((uint)typeDefinitionId.Identifier == 4)
                    {
                        // The replacement is built with the same parent, and Create copies the
                        // predefined node's settings into it.
                        NetworkState networkType = new NetworkState(node.Parent);
                        {
                            networkType.Create(context, node);
                            if (node.Parent != null)
                            {
                                // The parent's child entry is swapped so that browsing from the
                                // parent reaches the NetworkState rather than the plain
                                // BaseObjectState; a root node without a parent is only returned.
                                node.Parent.ReplaceChild(context, networkType);
                            }
                            // The returned node is the one the base class keeps, so callers see
                            // the NetworkState in place of the predefined node.
                            return networkType;
                        }
                    }
                }
            }
            return predefinedNode;
        }
        /// <summary>
        /// Creates the absoulte path of application in which client is running.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        /// <returns></returns>
        public string GetAbsoultePath(string relativePath)
        {

            // CodeBase is a URI, so the directory taken from it can still carry a file:\ prefix,
            // which the next lines strip.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (path != null && path.Contains(@"file:\"))
            {
                path = path.Replace(@"file:\", "");
            }
            // Only one leading separator is removed, so "\data\x.db" becomes "data\x.db" and is
            // then joined with a single backslash; a null relativePath throws here.
            if (relativePath.StartsWith(@"\") || relativePath.StartsWith("/")) relativePath = relativePath.Remove(0, 1);

            // If the directory came back null, the concatenation starts with a backslash, because
            // a null string joins as empty.
            return path + @"\" + relativePath;
        }

        /// <summary>
        /// Does any initialization required before the address space can be used.
        /// </summary>
        /// <remarks>
        /// The externalReferences is an out parameter that allows the node manager to link to nodes
        /// in other node managers. For example, the 'Objects' node is managed by the CoreNodeManager and
        /// should have a reference to the root folder node(s) exposed by this node manager.  
        /// </remarks>
        public override void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            // The base builds the address space from PredefinedNodes, so nodes created through the
            // helpers below are included only if they were added before this call.
            base.CreateAddressSpace(externalReferences);
        }

        /// <summary>
        /// Sleeps one minute, forces a full garbage collection, waits for it and repeats; the loop
        /// never exits, so a caller that runs it blocks its thread for good.
        /// </summary>
        private void GcCollect()
        {
            while (true)
            {
                Thread.Sleep(60000);
                GC.Collect();
                GC.WaitForFullGCComplete();
            }
        }

        /// <summary>
        /// Create a Folder node with specified values for OPCUA Server.
        /// </summary>
        /// <param name="parentState">The NodeState Object in which the object belongs.</param>
        /// <param name="nodeIdBrowseName">The NodeId Browser name. </param>
        /// <param name="displayName">The Display Name of the object.</param>
        /// <param name="description">The Description of the object.</param>
        /// <param name="typeDefinitionId">The type definition id.</param>
        /// <param name="referenceTypeId">The reference type id.</param>
        /// <param name="eventNotifier">The event notifier.</param>
        /// <returns>The state object created.</returns>
        public BaseObjectState CreateObjectState(NodeState parentState, string nodeIdBrowseName, string displayName, string description, NodeId typeDefinitionId, NodeId referenceTypeId, byte eventNotifier, ushort namespaceIndex)
        {
            // The parent is passed only to the constructor; this method does not add the new
            // object to the parent's child list.
            BaseObjectState objectstate = new BaseObjectState(parentState);

            // The same string serves as NodeId identifier and BrowseName, both in the given
            // namespace; for example "Line1" in namespace 2 yields node id ns=2;s=Line1 and browse
            // name 2:Line1.
            objectstate.NodeId = new NodeId(nodeIdBrowseName, namespaceIndex);
            objectstate.BrowseName = new QualifiedName(nodeIdBrowseName, namespaceIndex);
            objectstate.DisplayName = displayName;
            objectstate.Description = description;

            objectstate.EventNotifier = eventNotifier;
            objectstate.ReferenceTypeId = referenceTypeId;
            objectstate.TypeDefinitionId = typeDefinitionId;

            // A second call with the same name and namespace overwrites the earlier entry in
            // PredefinedNodes rather than failing.
            PredefinedNodes[objectstate.NodeId] = objectstate;

            return objectstate;
        }
        /// <summary>
        /// Create a Variable DataItem with specified values for OPCUA Server.
        /// </summary>
        /// <param name="parentState">The NodestateObject in which Variable belongs.</param>
        /// <param name="nodeIdBrowseName">The NodeId Browser name.</param>
        /// <param name="displayName">The Display Name of Variable(Tag) item.</param>
        /// <param name="description">The Description Of Variable Name.</param>
        /// <param name="referenceTypeId">The reference type id.</param>
        /// <param name="accessLevel">The access level of variable item.</param>
        /// <param name="userAccessLevel">The user access level of variable item.</param>
        /// <param name="valueRank">The value rank of variable item.</param>
        /// <param name="minimumSamplingInterval">The minimum Sampling Rate of variable item.</param>
        /// <param name="dataType">The data type variable item.</param>
        /// <param name="defaultValue">The default value of variable item.</param>
        /// <returns>The state object created.</returns>
        public DataItemState CreateVariableState(NodeState parentState, string nodeIdBrowseName, string displayName, string description, NodeId referenceTypeId, byte accessLevel, byte userAccessLevel, int valueRank, double minimumSamplingInterval, NodeId dataType, object defaultValue, ushort namespaceIndex)
        {
            // As in CreateObjectState, the parent only goes to the constructor, and node id and
            // browse name share one string.
            var variable = new DataItemState((NodeState)parentState);
            NodeId nodeid = new NodeId(nodeIdBrowseName, namespaceIndex);
            variable.NodeId = nodeid;
            QualifiedName qualifiedName = new QualifiedName(nodeIdBrowseName, namespaceIndex);
            variable.BrowseName = qualifiedName;
            variable.DisplayName = new LocalizedText(displayName);
            variable.Description = new LocalizedText(description);
            variable.AccessLevel = accessLevel;
            variable.UserAccessLevel = userAccessLevel;
            variable.ValueRank = valueRank;
            variable.MinimumSamplingInterval = minimumSamplingInterval;
            variable.DataType = dataType;
            // The default value becomes the initial Value, and its type is not checked against
            // dataType here.
            variable.Value = defaultValue;
            variable.ReferenceTypeId = referenceTypeId;
            // The type definition comes from the variable's own default under the server's default
            // context, not from a parameter.
            variable.TypeDefinitionId = variable.GetDefaultTypeDefinitionId(Server.DefaultSystemContext);
            // Registering under NodeId replaces any earlier node with the same id.
            PredefinedNodes[variable.NodeId] = variable;
            return variable;
        }

        /// <summary>
        /// Create a Property with specified values for OPCUA Server.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="nodeIdBrowsename">The NodeId Browser name.</param>
        /// <param name="dataType">The data type of Property item.</param>
        /// <param name="objectstate">The NodestateObject in which Property belongs.</param>
        /// <param name="access">The access level parameter like read or write or both.</param>
        /// <returns>The state object created.</returns>
        public PropertyState CreatePropertyState(string propertyName, string nodeIdBrowsename, NodeId dataType, BaseObjectState objectstate, string access)
        {
            // AddProperty attaches the property to objectstate; the browse name and node id it
            // assigns are then replaced by ones built from nodeIdBrowsename in the object's
            // namespace. Unlike the two methods above, the property is not put into
            // PredefinedNodes.
            PropertyState property = objectstate.AddProperty<string>(propertyName, dataType, ValueRanks.Any);
            property.BrowseName = new QualifiedName(nodeIdBrowsename, objectstate.NodeId.NamespaceIndex);
            property.NodeId = new NodeId(nodeIdBrowsename, objectstate.NodeId.NamespaceIndex);
            // Sets a fixed minimum sampling interval of 100 ms, whatever the object's own settings
            // are.
            property.SetMinimumSamplingInterval(_systemContext, 100);
            // The match is case-insensitive, so "Read" or "READ" give read-only access and any
            // other text gives read and write; a null access string throws.
            property.AccessLevel = property.UserAccessLevel = (access.ToLower() == "read") ? AccessLevels.CurrentRead : AccessLevels.CurrentReadOrWrite;
            property.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            property.TypeDefinitionId = property.GetDefaultTypeDefinitionId(_systemContext);

            return property;
        }

        protected override ServiceResult HistoryRead(ISystemContext context, NodeState source, HistoryReadDetails details, TimestampsToReturn timestampsToReturn, bool releaseContinuationPoints, HistoryReadValueId nodesToRead, HistoryReadResult result)
        {
            // Delegates to the base unchanged; the base dispatches to the raw and processed
            // overrides below.
            return base.HistoryRead(context, source, details, timestampsToReturn, releaseContinuationPoints, nodesToRead, result);
        }

        /// <summary>
        /// Reads the raw history for a single node.
        /// </summary>
        protected override ServiceResult HistoryReadRaw(
            ISystemContext context,
            BaseVariableState source,
            ReadRawModifiedDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            HistoryReadValueId nodeToRead,
            HistoryReadResult result)
        {
            // Gives the virtual hook the first chance to answer; the default hook returns Good
            // without setting HistoryData, so execution continues below.
            ServiceResult error = HistoryReadRawData(
             context,
             source,
             details,
             timestampsToReturn,
             releaseContinuationPoints,
             nodeToRead,
             result);

            // A hook that returns Good and has filled result.HistoryData ends the call here; a
            // hook that sets data together with a bad status still falls through to the
            // table-based path.
            if (error.StatusCode.Code == 0 && result.HistoryData != null)
            {
                return error;
            }

            NodeHandle handle = new NodeHandle();

            IDictionary<NodeId, NodeState> cache = new NodeIdDictionary<NodeState>();

            // The handle is looked up with a fresh local cache; if the result is not a NodeHandle,
            // nodeHandle is null and is passed on as null.
            object targetId = GetManagerHandle(context, nodeToRead.NodeId, cache);

            NodeHandle nodeHandle = targetId as NodeHandle;

            HistoryReadRequest request = null;

            nodeToRead.Processed = true;

            try
            {
                if (source == null)
                {
                    return null;
                }

                // validate continuation point.
                if (nodeToRead.ContinuationPoint != null)
                {
                    // A saved request takes the place of building a new one, so details from a
                    // follow-up call do not change which values are returned.
                    request = LoadContinuationPoint(context as ServerSystemContext, nodeToRead.ContinuationPoint);

                    if (request == null)
                    {
                        // An unknown point, or one sent without a session, ends the read with
                        // BadContinuationPointInvalid.
                        return new ServiceResult(StatusCodes.BadContinuationPointInvalid);
                    }
                }

                // create a request.
                else
                {
                    // A new empty DataTable is passed in; because CreateHistoryReadRequest is
                    // virtual, a derived class can supply rows by overriding it.
                    request = CreateHistoryReadRequest(context as ServerSystemContext, source, details, nodeHandle, nodeToRead, new DataTable());
                }

                // For read-modified requests the result type carries ModificationInfos next to the
                // values.
                HistoryData data = (details.IsReadModified)
                    ? new HistoryModifiedData()
                    : new HistoryData();

                HistoryModifiedData modifiedData = data as HistoryModifiedData;

                // fetch data.
                while (request.NumValuesPerNode == 0 || data.DataValues.Count < request.NumValuesPerNode)
                {
                    if (request.Values.Count == 0)
                    {
                        break;
                    }

                    // Values are taken from the front and removed, so the request keeps only what
                    // was not yet returned; a stored request resumes from there.
                    var datavalue = request.Values.First.Value;

                    request.Values.RemoveFirst();
                    data.DataValues.Add(datavalue);

                    if (modifiedData != null)
                    {
                        ModificationInfo modificationInfo = null;

                        if (request.ModificationInfos != null && request.ModificationInfos.Count > 0)
                        {
                            // Each returned value is paired with the next queued ModificationInfo,
                            // or with null once that queue is empty or absent, so the two lists in
                            // the result always have the same length.
                            modificationInfo = request.ModificationInfos.First.Value;
                            request.ModificationInfos.RemoveFirst();
                        }

                        modifiedData.ModificationInfos.Add(modificationInfo);
                    }
                }

                // save continuation point.
                if (request.Values.Count > 0)
                {
                    // Remaining values are stored only when both StartTime and EndTime are set;
                    // otherwise they are dropped and no continuation point is returned.
                    if (details.StartTime != DateTime.MinValue && details.EndTime != DateTime.MinValue)

                    {
                        // SaveContinuationPoint returns null when there is no session, leaving the
                        // result without a continuation point.
                        result.ContinuationPoint = SaveContinuationPoint(context as ServerSystemContext, request);
                    }
                }

                result.HistoryData = new ExtensionObject(data);
            }
            catch (Exception e)
            {
                // Any exception, including one from a CreateHistoryReadRequest override, becomes
                // the operation's status rather than escaping.
                return new ServiceResult(e);
            }

            return ServiceResult.Good;
        }

        #region HistoryReadRawData

        /// <summary>
        /// Hook for derived classes; returning Good together with a filled result.HistoryData makes
        /// HistoryReadRaw skip the table-based path.
        /// </summary>
        public virtual ServiceResult HistoryReadRawData(
            ISystemContext context,
            BaseVariableState source,
            ReadRawModifiedDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            HistoryReadValueId nodeToRead,
            HistoryReadResult result)
        {

            return ServiceResult.Good;
        }

        /// <summary>
        /// Stores the history continuation point.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private byte[] SaveContinuationPoint(ServerSystemContext context, HistoryReadRequest request)
        {
            // Continuation points live in the session, so without one nothing can be stored and
            // null is returned.
            Session session = context.OperationContext.Session;

            if (session == null)
            {
                return null;
            }

            // A new GUID keys the stored request; its 16 bytes are the point the client sends back
            // to LoadContinuationPoint.
            Guid id = Guid.NewGuid();

            session.SaveHistoryContinuationPoint(id, request);
            request.ContinuationPoint = id.ToByteArray();

            return request.ContinuationPoint;
        }
        #endregion

        /// <summary>
        /// Reads the processed history for a single node.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="source"></param>
        /// <param name="details"></param>
        /// <param name="timestampsToReturn"></param>
        /// <param name="releaseContinuationPoints"></param>
        /// <param name="nodeToRead"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        protected override ServiceResult HistoryReadProcessed(
            ISystemContext context,
            BaseVariableState source,
            ReadProcessedDetails details,
            TimestampsToReturn timestampsToReturn,
            bool releaseContinuationPoints,
            HistoryReadValueId nodeToRead,
            HistoryReadResult result)
        {
            // Same short-circuit rule as in HistoryReadRaw: a Good status together with filled
            // HistoryData from the hook ends the call.
            ServiceResult error = HistoryReadProcessedData(context,
               source,
               details,
               timestampsToReturn,
               releaseContinuationPoints,
               nodeToRead,
               result);

            if (error.StatusCode.Code == 0 && result.HistoryData != null)
            {
                return error;
            }

            NodeHandle handle = new NodeHandle();

            HistoryReadRequest request = null;

            try
            {
                if (source == null)
                {
                    return null;
                }



                // validate continuation point.
                if (nodeToRead.ContinuationPoint != null)
                {
                    // A restored request carries the values that were left over, already
                    // aggregated.
                    request = LoadContinuationPoint(context as ServerSystemContext, nodeToRead.ContinuationPoint);

                    if (request == null)
                    {
                        return new ServiceResult(StatusCodes.BadContinuationPointInvalid);
                    }
                }

                // create a request.
                else
                {
                    // Only the first aggregate in AggregateType is used; an empty list throws and
                    // the catch below turns that into the returned status.
                    request = CreateHistoryReadRequest(context as ServerSystemContext, details, handle, nodeToRead, details.AggregateType[0], new DataTable());
                }

                // The processed request sets NumValuesPerNode to 0, so this loop drains the whole
                // queue and leaves nothing to store unless a restored request carries a limit.
                HistoryData data = new HistoryData();

                // fetch data.
                while (request.NumValuesPerNode == 0 || data.DataValues.Count < request.NumValuesPerNode)
                {
                    if (request.Values.Count == 0)
                    {
                        break;
                    }

                    var datavalue = request.Values.First.Value;

                    request.Values.RemoveFirst();
                    data.DataValues.Add(datavalue);
                }

                // save continuation point.
                if (request.Values.Count > 0)
                {
                    // Unlike the raw path, a continuation point here is saved whenever values
                    // remain, without checking the start and end times.
                    result.ContinuationPoint = SaveContinuationPoint(context as ServerSystemContext, request);
                }

                result.HistoryData = new ExtensionObject(data);
            }
            catch (Exception e)
            {
                return new ServiceResult(e);
            }

            return ServiceResult.Good;
        }

        /// <summary>
        /// Hook for derived classes, used the same way as HistoryReadRawData but for processed
        /// reads.
        /// </summary>
        public virtual ServiceResult HistoryReadProcessedData(
           ISystemContext context,
           BaseVariableState source,
           ReadProcessedDetails details,
           TimestampsToReturn timestampsToReturn,
           bool releaseContinuationPoints,
           HistoryReadValueId nodeToRead,
           HistoryReadResult result)
        {

            // The default returns Good without data, so HistoryReadProcessed continues with the
            // table-based path.
            return ServiceResult.Good;
        }
        public virtual HistoryReadRequest CreateHistoryReadRequest(ServerSystemContext context, ReadProcessedDetails details, NodeHandle handle, HistoryReadValueId nodeToRead, NodeId aggregateId, DataTable table)
        {
            // Index range or encoding work is done only when the client asked for one of them,
            // sparing every value the extra call.
            bool applyIndexRangeOrEncoding = nodeToRead.ParsedIndexRange != NumericRange.Empty || !QualifiedName.IsNull(nodeToRead.DataEncoding);
            // An EndTime earlier than StartTime means the rows are fed from the last one back to
            // the first.
            bool isReverseOrder = details.EndTime < details.StartTime;
            var values = new LinkedList<DataValue>();
            if (table == null)
            {
                // A null table is reported as BadNotSupported; an empty table yields only what the
                // calculator produces with no raw input.
                throw new ServiceResultException(StatusCodes.BadNotSupported);
            }

            DataView dv = new DataView(table);
            int i = (isReverseOrder) ? dv.Count - 1 : 0;
            // The thresholds are changed on the object returned by Clone, not on
            // details.AggregateConfiguration itself.
            AggregateConfiguration configuration = (AggregateConfiguration)details.AggregateConfiguration.Clone();

            configuration.PercentDataGood = 2;
            configuration.PercentDataBad = 2;

            // create the aggregate calculator.
            IAggregateCalculator calculator = Server.AggregateManager.CreateCalculator(
                aggregateId,
                details.StartTime,
                details.EndTime,
                details.ProcessingInterval,
                true,
                configuration);

            // The index starts at either end and moves one step per row in the finally block, so
            // the loop ends when it leaves the range 0 to dv.Count - 1.
            while (i >= 0 && i < dv.Count)
            {
                try
                {
                    // Each row is converted through RowToDataValue, so its index range and
                    // encoding are applied before the calculator sees it.
                    DataValue value = RowToDataValue(context, nodeToRead, dv[i], applyIndexRangeOrEncoding);
                    // update the calculator.
                    calculator.QueueRawValue(value);

                    // fetch the processed values that are complete.
                    QueueProcessedValues(context, calculator, nodeToRead.ParsedIndexRange, nodeToRead.DataEncoding, applyIndexRangeOrEncoding, false, values);
                }
                finally
                {
                    // Stepping in finally moves the index even when a row throws, so the exception
                    // leaves the loop without the index getting stuck.
                    if (isReverseOrder)
                    {
                        i--;
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // fetch the remaining processed values.
            QueueProcessedValues(context, calculator, nodeToRead.ParsedIndexRange, nodeToRead.DataEncoding, applyIndexRangeOrEncoding, true, values);

            HistoryReadRequest request = new HistoryReadRequest();

            request.Values = values;
            // 0 disables the per-call limit, so HistoryReadProcessed returns all aggregated values
            // in one call.
            request.NumValuesPerNode = 0;
            request.Filter = null;

            return request;
        }

        /// <summary>
        /// Queues the processed values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="calculator">The calculator.</param>
        /// <param name="indexRange">The index range.</param>
        /// <param name="dataEncoding">The data encoding.</param>
        /// <param name="applyIndexRangeOrEncoding">if set to <c>true</c> [apply index range or encoding].</param>
        /// <param name="returnPartial">if set to <c>true</c> [return partial].</param>
        /// <param name="values">The values.</param>
        private void QueueProcessedValues(
            ServerSystemContext context,
            IAggregateCalculator calculator,
            NumericRange indexRange,
            QualifiedName dataEncoding,
            bool applyIndexRangeOrEncoding,
            bool returnPartial,
            LinkedList<DataValue> values)
        {
            // GetProcessedValue is called until it returns null. With returnPartial false, only
            // completed intervals come back during the row scan; the final call with true also
            // flushes the unfinished last interval.
            for (DataValue value = calculator.GetProcessedValue(returnPartial); value != null; value = calculator.GetProcessedValue(returnPartial))
            {
                if (applyIndexRangeOrEncoding)
                {
                    object copy = value.Value;

                    ServiceResult error = BaseVariableState.ApplyIndexRangeAndDataEncoding(
                        context,
                        indexRange,
                        dataEncoding,
                        ref copy);

                    // On success the transformed value replaces the original; on a bad result the
                    // value is cleared and carries the error status, so one failing value does not
                    // stop the queue.
                    if (!ServiceResult.IsBad(error))
                    {
                        value.Value = copy;
                    }
                    else
                    {
                        value.Value = null;
                        value.StatusCode = error.StatusCode;
                    }
                }

                // Values are appended in the order the calculator yields them, which follows the
                // direction the rows were fed in.
                values.AddLast(value);
            }
        }
        /// <summary>
        /// Creates the history read request.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="source">The source.</param>
        /// <param name="details">The details.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="nodeToRead">The node to read.</param>
        /// <param name="table">The table.</param>
        /// <returns>HistoryReadRequest.</returns>
        public virtual HistoryReadRequest CreateHistoryReadRequest(
            ServerSystemContext context,
            BaseVariableState source,
            ReadRawModifiedDetails details,
            NodeHandle handle,
            HistoryReadValueId nodeToRead,
            DataTable table)
        {
            // With either time left unset, the read is bounded by NumValuesPerNode instead of a
            // time range.
            bool isNumberOfValuesPerNodeDefined = details.StartTime == DateTime.MinValue || details.EndTime == DateTime.MinValue;
            bool applyIndexRangeOrEncoding = nodeToRead.ParsedIndexRange != NumericRange.Empty || !QualifiedName.IsNull(nodeToRead.DataEncoding);
            // Bounding values are added only for plain raw reads that ask for them, never for
            // read-modified.
            bool returnBoundry = !details.IsReadModified && details.ReturnBounds;
            // && binds tighter than ||, so the order is reversed when StartTime is unset, or when
            // EndTime is set and earlier than StartTime.
            bool isReverseOrder = details.StartTime == DateTime.MinValue || details.EndTime != DateTime.MinValue && details.EndTime < details.StartTime;
            var values = new LinkedList<DataValue>();
            LinkedList<ModificationInfo> modifications = null;
            if (details.IsReadModified)
            {
                modifications = new LinkedList<ModificationInfo>();
            }

            // index number of the variable for fetch data.
            string FilterName = source.NodeId.Identifier.ToString();
            if (table == null)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported);
            }
            // Rows are visited in the DataView's order, and the scan below assumes that order runs
            // by timestamp.
            DataView dv = new DataView(table);
            // used to record the index values for lower and upper bound.
            int firstIndex = -1;
            int lastIndex = -1;

            // A reverse scan starts at the last row and a forward scan at the first; an empty
            // table skips the loop and leaves both indexes at -1.
            int i = (isReverseOrder) ? dv.Count - 1 : 0;

            while (i >= 0 && i < dv.Count)
            {
                try
                {
                    // convert the time stamps string to DateTime format.
                    DateTime sourceTimestamp = Convert.ToDateTime(dv[i].Row["servertimestamp"].ToString());
                    // The start check runs only until the first value is queued; after that every
                    // row goes straight to the count and end checks.
                    if (values.Count == 0)
                    {
                        // check for first row that is within the specified time range.
                        if (isReverseOrder)
                        {
                            if ((details.StartTime != DateTime.MinValue && sourceTimestamp >= details.StartTime) ||
                                ((details.StartTime == DateTime.MinValue && sourceTimestamp >= details.EndTime)))
                            {
                                // In reverse order, rows above StartTime are skipped, and
                                // firstIndex ends on the last one skipped, the row nearest
                                // StartTime, which the lower-bound step can reuse.
                                firstIndex = i;

                                if (sourceTimestamp > details.StartTime)
                                {
                                    // continue still runs the finally block, so the index steps
                                    // past the skipped row; without the step the loop would visit
                                    // the same row forever.
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            if (sourceTimestamp <= details.StartTime)
                            {
                                // Rows before StartTime are skipped while firstIndex tracks the
                                // latest of them. With StartTime 10:00 and rows at 09:58, 09:59
                                // and 10:01, firstIndex ends at the 09:59 row and 10:01 is the
                                // first row queued.
                                firstIndex = i;

                                // A row exactly at StartTime falls through and is queued as the
                                // first value.
                                if (sourceTimestamp < details.StartTime)
                                {
                                    continue;
                                }
                            }
                        }
                    }

                    // check if enough values processed.
                    if (isNumberOfValuesPerNodeDefined)
                    {
                        // The check passes only once the count exceeds the limit: with
                        // NumValuesPerNode 2, the scan stops on the row after the third value is
                        // queued.
                        if (details.NumValuesPerNode > 0 && details.NumValuesPerNode < values.Count)
                        {
                            break;
                        }
                    }

                    // check for first row that is outside the specified time range.
                    if (details.EndTime != DateTime.MinValue && (sourceTimestamp >= details.EndTime || (isReverseOrder && details.StartTime != DateTime.MinValue && sourceTimestamp <= details.EndTime)))
                    {
                        // In reverse order with both times given, a row at or before EndTime ends
                        // the scan and becomes the upper bound; without a StartTime only a row
                        // exactly at EndTime does.
                        if (isReverseOrder)
                        {
                            if (sourceTimestamp <= details.EndTime)
                            {
                                lastIndex = i;
                                break;
                            }
                        }
                        else
                        {
                            // In forward order, the first row at or after EndTime stops the scan
                            // without being queued and is kept as the upper bound.
                            if (sourceTimestamp >= details.EndTime)
                            {
                                lastIndex = i;
                                break;
                            }
                        }
                    }

                    // check for missing lower bound.
                    if (returnBoundry && values.Count == 0 && firstIndex != i && details.StartTime != DateTime.MinValue)
                    {
                        if (firstIndex == -1)
                        {
                            values.AddLast(new DataValue(Variant.Null, StatusCodes.BadBoundNotFound, details.StartTime, details.StartTime));
                        }
                        else
                        {
                            values.AddLast(RowToDataValue(context, nodeToRead, dv[firstIndex], applyIndexRangeOrEncoding));
                        }

                        if (isNumberOfValuesPerNodeDefined)
                        {
                            if (details.NumValuesPerNode > 0 && details.NumValuesPerNode < values.Count)
                            {
                                break;
                            }
                        }
                    }

                    // Reached only for rows inside the range, after any lower bound has been
                    // queued.
                    values.AddLast(RowToDataValue(context, nodeToRead, dv[i], applyIndexRangeOrEncoding));
                }
                finally
                {
                    // The step sits in finally so that the continue statements above still advance
                    // the index.
                    if (isReverseOrder)
                    {
                        i--;
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // check for missing upper bound.
            while (returnBoundry && details.EndTime != DateTime.MinValue)
            {
                // start added to fixed error - Failed HA_ReadRaw_046.
                if (values.Count == 0)
                {
                    // When no row was queued and no row came before the range, the missing lower
                    // bound is added here as a BadBoundNotFound value at StartTime.
                    if (firstIndex == -1)
                    {
                        values.AddLast(new DataValue(Variant.Null, StatusCodes.BadBoundNotFound, details.StartTime, details.StartTime));
                    }
                }
                // end added to fixed error - Failed HA_ReadRaw_046
                if (isNumberOfValuesPerNodeDefined)
                {
                    if (details.NumValuesPerNode > 0 && details.NumValuesPerNode < values.Count)
                    {
                        break;
                    }
                }

                // Without a row at or past EndTime, the upper bound is a null BadBoundNotFound
                // value stamped at EndTime; otherwise the row found by the scan is converted.
                if (lastIndex == -1)
                {
                    values.AddLast(new DataValue(Variant.Null, StatusCodes.BadBoundNotFound, details.EndTime, details.EndTime));
                }
                else
                {
                    values.AddLast(RowToDataValue(context, nodeToRead, dv[lastIndex], applyIndexRangeOrEncoding));
                }

                break;
            }

            // return the data.
            HistoryReadRequest request = new HistoryReadRequest();

            request.Values = values;
            request.ModificationInfos = modifications;
            // The client's limit is copied so that HistoryReadRaw can stop after that many values
            // and store the rest.
            request.NumValuesPerNode = details.NumValuesPerNode;
            request.Filter = null;

            return request;
        }

        #region RowToDataValue
        private DataValue RowToDataValue(ServerSystemContext context, HistoryReadValueId nodeToRead, DataRowView row, bool applyIndexRangeOrEncoding)
        {
            // Starts from an empty DataValue, so fields not set before a failure in the block
            // below keep their defaults.
            DataValue value = new DataValue();

            try
            {
                value.Value = row["Value"];
                value.SourceTimestamp = Convert.ToDateTime(row["sourcetimestamp"]);
                value.ServerTimestamp = Convert.ToDateTime(row["servertimestamp"]);
                // The cast only succeeds when the statuscode cell holds a boxed uint; other
                // numeric types throw and are caught below.
                value.StatusCode = (uint)row["statuscode"];
            }
            catch (Exception e)
            {
                // A failed read triggers a debug assertion and nothing more; in release builds the
                // partly filled value is still returned.
                System.Diagnostics.Debug.Assert(false, e.Message);
            }
            if (applyIndexRangeOrEncoding)
            {
                object modifyValue = value.Value;

                ServiceResult error = BaseVariableState.ApplyIndexRangeAndDataEncoding(
                    context,
                    nodeToRead.ParsedIndexRange,
                    nodeToRead.DataEncoding,
                    ref modifyValue);

                // A bad result from the index range or encoding step clears the value and takes
                // the error status.
                if (!ServiceResult.IsBad(error))
                {
                    value.Value = modifyValue;
                }
                else
                {
                    value.Value = null;
                    value.StatusCode = error.StatusCode;
                }
            }

            return value;
        }

        /// <summary>
        /// Restores the history continuation point.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="continuationPoint">The continuation point.</param>
        /// <returns></returns>
        private HistoryReadRequest LoadContinuationPoint(ServerSystemContext context, byte[] continuationPoint)
        {
            // Without a session there is nothing to restore from, and the caller reports
            // BadContinuationPointInvalid.
            Session session = context.OperationContext.Session;

            if (session == null)
            {
                return null;
            }

            // The as cast yields null for an unknown point or for a stored object of another type,
            // so both cases return null.
            HistoryReadRequest request = session.RestoreHistoryContinuationPoint(continuationPoint) as HistoryReadRequest;

            if (request == null)
            {
                return null;
            }

            return request;
        }
        #endregion

        /// <summary>
        /// Stores information about a history read operation.
        /// </summary>
        public class HistoryReadRequest
        {
            /// <summary>
            /// Holds the GUID bytes under which SaveContinuationPoint stored this request in the
            /// session.
            /// </summary>
            public byte[] ContinuationPoint;
            /// <summary>
            /// Queue of values not yet returned; the read methods take from its front.
            /// </summary>
            public LinkedList<DataValue> Values;
            /// <summary>
            /// Kept in step with Values for read-modified requests, and null otherwise.
            /// </summary>
            public LinkedList<ModificationInfo> ModificationInfos;
            /// <summary>
            /// Per-call limit on returned values; 0 means return everything left in one call.
            /// </summary>
            public uint NumValuesPerNode;
            public AggregateFilter Filter;
        }
        #endregion

    }
}
