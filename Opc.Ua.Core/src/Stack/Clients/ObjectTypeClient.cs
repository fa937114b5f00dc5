using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// The base of the typed clients of object types: an object on a server reached through a
    /// session. It calls the methods of the object and finds its children by browse name.
    /// </summary>
    public abstract class ObjectTypeClient
    {
        /// <summary>
        /// Creates a client of an object.
        /// </summary>
        protected ObjectTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        {
            Session = session ?? throw new ArgumentNullException(nameof(session));
            ObjectId = objectId;
            Telemetry = telemetry;
        }

        /// <summary>
        /// The session the object is reached through.
        /// </summary>
        public ISessionClient Session { get; }

        /// <summary>
        /// The id of the object.
        /// </summary>
        public NodeId ObjectId { get; }

        /// <summary>
        /// The telemetry context the client was created with.
        /// </summary>
        public ITelemetryContext Telemetry { get; }

        /// <summary>
        /// Calls a method of the object and returns its output arguments. A null method id (the
        /// namespace of the method is not in the session's table) is resolved by the browse name
        /// of the method beneath the object. A bad service or method result raises.
        /// </summary>
        protected async ValueTask<ArrayOf<Variant>> CallMethodAsync(
            NodeId methodId,
            string namespaceUri,
            string methodName,
            CancellationToken ct,
            params Variant[] inputArguments)
        {
            if (methodId.IsNull)
            {
                methodId = await ResolveChildNodeIdAsync(namespaceUri, methodName, ct).ConfigureAwait(false);
                if (methodId.IsNull)
                {
                    throw ServiceResultException.Create(StatusCodes.BadMethodInvalid, "The object {0} has no method '{1}'.", ObjectId, methodName);
                }
            }
            CallMethodResult result = await CallWithResultAsync(methodId, inputArguments ?? [], ct).ConfigureAwait(false);
            if (StatusCode.IsBad(result.StatusCode))
            {
                throw new ServiceResultException(result.StatusCode, $"Method '{methodName}' failed.");
            }
            return result.OutputArguments;
        }

        /// <summary>
        /// Calls a method on the object and returns the whole result of the call: its status,
        /// the results of the input arguments and the outputs. A bad service result raises.
        /// </summary>
        public async ValueTask<CallMethodResult> CallWithResultAsync(ExpandedNodeId methodId, ArrayOf<Variant> arguments, CancellationToken ct = default)
        {
            var request = new CallMethodRequest
            {
                ObjectId = ObjectId,
                MethodId = ExpandedNodeId.ToNodeId(methodId, Session.MessageContext.NamespaceUris, false),
                InputArguments = arguments
            };
            CallResponse response = await Session.CallAsync(null, [request], ct).ConfigureAwait(false);
            CheckServiceResult(response.ResponseHeader);
            if (response.Results.Count != 1)
            {
                throw ServiceResultException.Create(StatusCodes.BadUnexpectedError, "The call of method {0} returned {1} results.", methodId, response.Results.Count);
            }
            return response.Results[0];
        }

        /// <summary>
        /// Finds the child of the object with a browse name (hierarchical references, subtypes
        /// included). Returns the null node id when the namespace is unknown to the session or
        /// the object has no such child.
        /// </summary>
        protected async ValueTask<NodeId> ResolveChildNodeIdAsync(string namespaceUri, string browseName, CancellationToken ct)
        {
            NamespaceTable namespaceUris = Session.MessageContext.NamespaceUris;
            int namespaceIndex = namespaceUris.GetIndex(namespaceUri);
            if (namespaceIndex < 0)
            {
                return NodeId.Null;
            }
            var browsePath = new BrowsePath
            {
                StartingNode = ObjectId,
                RelativePath = new RelativePath
                {
                    Elements =
                    [
                        new RelativePathElement
                        {
                            ReferenceTypeId = ReferenceTypeIds.HierarchicalReferences,
                            IsInverse = false,
                            IncludeSubtypes = true,
                            TargetName = new QualifiedName(browseName, (ushort)namespaceIndex)
                        }
                    ]
                }
            };
            TranslateBrowsePathsToNodeIdsResponse response = await Session.TranslateBrowsePathsToNodeIdsAsync(null, [browsePath], ct).ConfigureAwait(false);
            CheckServiceResult(response.ResponseHeader);
            if (response.Results.Count != 1 || StatusCode.IsBad(response.Results[0].StatusCode))
            {
                return NodeId.Null;
            }
            foreach (BrowsePathTarget target in response.Results[0].Targets)
            {
                // A target with a remaining path index stopped short of the browse name.
                if (target.RemainingPathIndex == uint.MaxValue && target.TargetId.ServerIndex == 0)
                {
                    return ExpandedNodeId.ToNodeId(target.TargetId, namespaceUris, false);
                }
            }
            return NodeId.Null;
        }

        private static void CheckServiceResult(ResponseHeader? header)
        {
            if (header != null && StatusCode.IsBad(header.ServiceResult))
            {
                throw new ServiceResultException(header.ServiceResult);
            }
        }
    }

    /// <summary>
    /// The client of an object of BaseObjectType, the base of the generated object-type clients.
    /// </summary>
    public class BaseObjectTypeClient : ObjectTypeClient
    {
        /// <summary>
        /// Creates a client of an object.
        /// </summary>
        public BaseObjectTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of BaseInterfaceType, the base of the generated interface clients.
    /// </summary>
    public class BaseInterfaceTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a client of an object that implements an interface.
        /// </summary>
        public BaseInterfaceTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
