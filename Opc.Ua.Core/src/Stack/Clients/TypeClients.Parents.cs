using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// The client of an object of BaseEventType.
    /// </summary>
    public class BaseEventTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public BaseEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditEventType.
    /// </summary>
    public class AuditEventTypeClient : BaseEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditSecurityEventType.
    /// </summary>
    public class AuditSecurityEventTypeClient : AuditEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditSecurityEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditSessionEventType.
    /// </summary>
    public class AuditSessionEventTypeClient : AuditSecurityEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditSessionEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditNodeManagementEventType.
    /// </summary>
    public class AuditNodeManagementEventTypeClient : AuditEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditNodeManagementEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditUpdateMethodEventType.
    /// </summary>
    public class AuditUpdateMethodEventTypeClient : AuditEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditUpdateMethodEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditUpdateStateEventType.
    /// </summary>
    public class AuditUpdateStateEventTypeClient : AuditUpdateMethodEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditUpdateStateEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of AuditProgramTransitionEventType.
    /// </summary>
    public class AuditProgramTransitionEventTypeClient : AuditUpdateStateEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuditProgramTransitionEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of BaseModelChangeEventType.
    /// </summary>
    public class BaseModelChangeEventTypeClient : BaseEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public BaseModelChangeEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of TransitionEventType.
    /// </summary>
    public class TransitionEventTypeClient : BaseEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public TransitionEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of ConditionType.
    /// </summary>
    public class ConditionTypeClient : BaseEventTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public ConditionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of BaseConditionClassType.
    /// </summary>
    public class BaseConditionClassTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public BaseConditionClassTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of TransitionType.
    /// </summary>
    public class TransitionTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public TransitionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of UnitType.
    /// </summary>
    public class UnitTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public UnitTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of CertificateType.
    /// </summary>
    public class CertificateTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public CertificateTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of ServerCapabilitiesType.
    /// </summary>
    public class ServerCapabilitiesTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public ServerCapabilitiesTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of VendorServerInfoType.
    /// </summary>
    public class VendorServerInfoTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public VendorServerInfoTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of TransactionDiagnosticsType.
    /// </summary>
    public class TransactionDiagnosticsTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public TransactionDiagnosticsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of WriterGroupTransportType.
    /// </summary>
    public class WriterGroupTransportTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public WriterGroupTransportTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of an object of WriterGroupMessageType.
    /// </summary>
    public class WriterGroupMessageTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public WriterGroupMessageTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of a folder of CertificateGroupFolderType.
    /// </summary>
    public class CertificateGroupFolderTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public CertificateGroupFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of a folder of AuthorizationServicesConfigurationFolderType.
    /// </summary>
    public class AuthorizationServicesConfigurationFolderTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public AuthorizationServicesConfigurationFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of a folder of SecurityGroupFolderType.
    /// </summary>
    public class SecurityGroupFolderTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public SecurityGroupFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// The client of a trust list (TrustListType): a file holding certificates and CRLs.
    /// </summary>
    public class TrustListTypeClient : FileTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public TrustListTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Closes the file opened for writing and applies the new trust list. Returns true when
        /// the server needs ApplyChanges before the list takes effect.
        /// </summary>
        public async ValueTask<bool> CloseAndUpdateAsync(uint fileHandle, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TrustListType_CloseAndUpdate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CloseAndUpdate",
                ct,
                Variant.From(fileHandle)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned fewer output arguments than expected.");
            }
            if (!outputArguments[0].TryGetValue(out bool applyChangesRequired))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'ApplyChangesRequired'.");
            }
            return applyChangesRequired;
        }
    }

    /// <summary>
    /// The client of an object of TemporaryFileTransferType: it has the server create a
    /// temporary file to read or write and commits a written one.
    /// </summary>
    public class TemporaryFileTransferTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates the client.
        /// </summary>
        public TemporaryFileTransferTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Has the server create a file to read: its node, an open handle and the state machine
        /// (null when none) that reaches ReadTransfer once the file is ready.
        /// </summary>
        public async ValueTask<(NodeId FileNodeId, uint FileHandle, NodeId CompletionStateMachine)> GenerateFileForReadAsync(
            Variant generateOptions,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TemporaryFileTransferType_GenerateFileForRead, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "GenerateFileForRead",
                ct,
                generateOptions).ConfigureAwait(false);
            if (outputArguments.Count < 3)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GenerateFileForRead' returned fewer output arguments than expected.");
            }
            return (
                GetOutput<NodeId>(outputArguments[0], "GenerateFileForRead", "FileNodeId"),
                GetOutput<uint>(outputArguments[1], "GenerateFileForRead", "FileHandle"),
                GetOutput<NodeId>(outputArguments[2], "GenerateFileForRead", "CompletionStateMachine"));
        }

        /// <summary>
        /// Has the server create a file to write: its node and an open handle.
        /// </summary>
        public async ValueTask<(NodeId FileNodeId, uint FileHandle)> GenerateFileForWriteAsync(
            Variant generateOptions,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TemporaryFileTransferType_GenerateFileForWrite, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "GenerateFileForWrite",
                ct,
                generateOptions).ConfigureAwait(false);
            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GenerateFileForWrite' returned fewer output arguments than expected.");
            }
            return (
                GetOutput<NodeId>(outputArguments[0], "GenerateFileForWrite", "FileNodeId"),
                GetOutput<uint>(outputArguments[1], "GenerateFileForWrite", "FileHandle"));
        }

        /// <summary>
        /// Closes a written file and has the server commit it; returns the state machine (null
        /// when none) that tracks the commit.
        /// </summary>
        public async ValueTask<NodeId> CloseAndCommitAsync(uint fileHandle, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TemporaryFileTransferType_CloseAndCommit, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CloseAndCommit",
                ct,
                Variant.From(fileHandle)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndCommit' returned fewer output arguments than expected.");
            }
            return GetOutput<NodeId>(outputArguments[0], "CloseAndCommit", "CompletionStateMachine");
        }

        private static T GetOutput<T>(Variant value, string methodName, string outputName)
        {
            if (value.IsNull)
            {
                return default!;
            }
            if (!value.TryGetValue(out T result))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, $"Method '{methodName}' returned an unexpected value for output '{outputName}'.");
            }
            return result;
        }
    }
}
