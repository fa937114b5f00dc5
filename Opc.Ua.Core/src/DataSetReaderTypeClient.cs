/*
 * Wraps one DataSetReader object on the server, reached through an ISessionClient, and offers two
 * server-method calls plus lazily built wrappers for five child objects. Both method calls send
 * their inputs as variants, require at least one output argument and convert only the first one: a
 * null value becomes a default result, and any other mismatch throws ServiceResultException. Each
 * child getter checks its cache field first and asks the server to resolve the child only when the
 * field is empty. It then publishes the new wrapper with a compare-exchange, so concurrent callers
 * share one instance.
 */
#pragma warning disable CS1591
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DataSetReaderTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Cache for the child wrappers. Each field stays null until its getter resolves the child,
        /// and is written at most once, by Interlocked.CompareExchange with a null comparand.
        /// </summary>
        private PubSubDiagnosticsDataSetReaderTypeClient? m_diagnostics;
        private DataSetReaderMessageTypeClient? m_messageSettings;
        private PubSubStatusTypeClient? m_status;
        private SubscribedDataSetTypeClient? m_subscribedDataSet;
        private DataSetReaderTransportTypeClient? m_transportSettings;

        /// <summary>
        /// Only forwards to the base constructor; the children are resolved later, on first request
        /// through the getters.
        /// </summary>
        public DataSetReaderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
        /// <summary>
        /// Invokes CreateDataSetMirror and returns its ParentNodeId output. A null first output
        /// yields a default NodeId rather than an exception, so callers must handle that case, and
        /// any outputs after the first are ignored.
        /// </summary>
        public async ValueTask<NodeId> CreateDataSetMirrorAsync(string? parentNodeName, ArrayOf<RolePermissionType> rolePermissions, CancellationToken ct = default)
        {
            // The ExpandedNodeId method id is mapped through the session's namespace table before
            // the call, and the inputs follow the token positionally, so their order matters.
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetReaderType_CreateDataSetMirror, Session.MessageContext.NamespaceUris),
            "http://opcfoundation.org/UA/",
            "CreateDataSetMirror",
                ct,
                Variant.From(parentNodeName),
                Variant.FromStructure(rolePermissions)).ConfigureAwait(false);
            // Checked before indexing, so an empty result is reported as BadUnexpectedError.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateDataSetMirror' returned fewer output arguments than expected.");
            }
            NodeId parentNodeId;
            // A null variant is accepted; only a non-null value of another type fails the
            // conversion.
            if (outputArguments[0].IsNull)
            {
                parentNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out parentNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateDataSetMirror' returned an unexpected value for output 'ParentNodeId'.");
            }
            return parentNodeId;
        }
        /// <summary>
        /// Invokes CreateTargetVariables and returns the AddResults status array, or a default
        /// array when the first output is null.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> CreateTargetVariablesAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<FieldTargetDataType> targetVariablesToAdd, CancellationToken ct = default)
        {
            // Only configurationVersion is checked, and before anything is sent;
            // targetVariablesToAdd is passed through as given.
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetReaderType_CreateTargetVariables, Session.MessageContext.NamespaceUris),
            "http://opcfoundation.org/UA/",
            "CreateTargetVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.FromStructure(targetVariablesToAdd)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateTargetVariables' returned fewer output arguments than expected.");
            }
            ArrayOf<StatusCode> addResults;
            if (outputArguments[0].IsNull)
            {
                addResults = default;
            }
            else if (!outputArguments[0].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateTargetVariables' returned an unexpected value for output 'AddResults'.");
            }
            return addResults;
        }

        public async ValueTask<PubSubDiagnosticsDataSetReaderTypeClient?> GetDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            // Fast path: a cached wrapper is returned with no server round trip, and the telemetry
            // argument is then ignored.
            var current = m_diagnostics;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Diagnostics", ct).ConfigureAwait(false);
            // An unresolved child yields null and nothing is cached, so a later call tries again.
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new PubSubDiagnosticsDataSetReaderTypeClient(Session, childNodeId, telemetry);
            // Stores the wrapper only if the field is still null. CompareExchange returns the
            // prior value, so the result is this client when the field was null, or the earlier
            // winner otherwise. Example: two callers race and build A and B; A is stored first, so
            // both receive A.
            return Interlocked.CompareExchange(ref m_diagnostics, client, null) ?? client;
        }

        /// <summary>
        /// Same lazy, race-tolerant pattern for the MessageSettings child.
        /// </summary>
        public async ValueTask<DataSetReaderMessageTypeClient?> GetMessageSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_messageSettings;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "MessageSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new DataSetReaderMessageTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_messageSettings, client, null) ?? client;
        }

        /// <summary>
        /// Same pattern for the Status child.
        /// </summary>
        public async ValueTask<PubSubStatusTypeClient?> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_status;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Status", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new PubSubStatusTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_status, client, null) ?? client;
        }

        /// <summary>
        /// Same pattern for the SubscribedDataSet child.
        /// </summary>
        public async ValueTask<SubscribedDataSetTypeClient?> GetSubscribedDataSetAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_subscribedDataSet;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SubscribedDataSet", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new SubscribedDataSetTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_subscribedDataSet, client, null) ?? client;
        }

        /// <summary>
        /// Same pattern for the TransportSettings child.
        /// </summary>
        public async ValueTask<DataSetReaderTransportTypeClient?> GetTransportSettingsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var current = m_transportSettings;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "TransportSettings", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new DataSetReaderTransportTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transportSettings, client, null) ?? client;
        }
    }
}
