#pragma warning disable IDE0008 // Use explicit type

using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;

using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ServerConfigurationTypeClient : BaseObjectTypeClient
    {
        private CertificateGroupFolderTypeClient m_certificateGroups;
        private ApplicationConfigurationFileTypeClient m_configurationFile;
        private TransactionDiagnosticsTypeClient m_transactionDiagnostics;
        public ServerConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
        public async ValueTask ApplyChangesAsync(CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_ApplyChanges, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "ApplyChanges", ct, new Variant[] { }).ConfigureAwait(false);
        }
        public async ValueTask CancelChangesAsync(CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_CancelChanges, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "CancelChanges", ct, new Variant[] { }).ConfigureAwait(false);
        }
        public async ValueTask<ByteString> CreateSelfSignedCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, string subjectName, ArrayOf<string> dnsNames, ArrayOf<string> ipAddresses, ushort lifetimeInDays, ushort keySizeInBits, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_CreateSelfSignedCertificate, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "CreateSelfSignedCertificate", ct, new Variant[] { Variant.From(certificateGroupId), Variant.From(certificateTypeId), Variant.From(subjectName), Variant.From(dnsNames), Variant.From(ipAddresses), Variant.From(lifetimeInDays), Variant.From(keySizeInBits) }).ConfigureAwait(false);
            if (output.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSelfSignedCertificate' returned fewer output arguments than expected.");
            }
            ByteString certificate;
            if (output[0].IsNull)
            {
                certificate = default;
            }
            else if (!output[0].TryGetValue(out certificate))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSelfSignedCertificate' returned an unexpected value for output 'Certificate'.");
            }
            return certificate;
        }
        public async ValueTask<ByteString> CreateSigningRequestAsync(NodeId certificateGroupId, NodeId certificateTypeId, string subjectName, bool regeneratePrivateKey, ByteString nonce, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_CreateSigningRequest, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "CreateSigningRequest", ct, new Variant[] { Variant.From(certificateGroupId), Variant.From(certificateTypeId), Variant.From(subjectName), Variant.From(regeneratePrivateKey), Variant.From(nonce) }).ConfigureAwait(false);
            if (output.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSigningRequest' returned fewer output arguments than expected.");
            }
            ByteString certificateRequest;
            if (output[0].IsNull)
            {
                certificateRequest = default;
            }
            else if (!output[0].TryGetValue(out certificateRequest))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSigningRequest' returned an unexpected value for output 'CertificateRequest'.");
            }
            return certificateRequest;
        }
        public async ValueTask DeleteCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_DeleteCertificate, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "DeleteCertificate", ct, new Variant[] { Variant.From(certificateGroupId), Variant.From(certificateTypeId) }).ConfigureAwait(false);
        }
        public async ValueTask<(ArrayOf<NodeId> CertificateTypeIds, ArrayOf<ByteString> Certificates)> GetCertificatesAsync(NodeId certificateGroupId, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_GetCertificates, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "GetCertificates", ct, new Variant[] { Variant.From(certificateGroupId) }).ConfigureAwait(false);
            if (output.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned fewer output arguments than expected.");
            }
            ArrayOf<NodeId> certificateTypeIds;
            if (output[0].IsNull)
            {
                certificateTypeIds = default;
            }
            else if (!output[0].TryGetValue(out certificateTypeIds))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned an unexpected value for output 'CertificateTypeIds'.");
            }
            ArrayOf<ByteString> certificates;
            if (output[1].IsNull)
            {
                certificates = default;
            }
            else if (!output[1].TryGetValue(out certificates))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned an unexpected value for output 'Certificates'.");
            }
            return (CertificateTypeIds: certificateTypeIds, Certificates: certificates);
        }
        public async ValueTask<ArrayOf<ByteString>> GetRejectedListAsync(CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_GetRejectedList, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "GetRejectedList", ct, new Variant[] { }).ConfigureAwait(false);
            if (output.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRejectedList' returned fewer output arguments than expected.");
            }
            ArrayOf<ByteString> certificates;
            if (output[0].IsNull)
            {
                certificates = default;
            }
            else if (!output[0].TryGetValue(out certificates))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRejectedList' returned an unexpected value for output 'Certificates'.");
            }
            return certificates;
        }
        public async ValueTask ResetToServerDefaultsAsync(CancellationToken ct = default)
        {
            var result = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_ResetToServerDefaults, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "ResetToServerDefaults", ct, new Variant[] { }).ConfigureAwait(false);
        }
        public async ValueTask<bool> UpdateCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, ByteString certificate, ArrayOf<ByteString> issuerCertificates, string privateKeyFormat, ByteString privateKey, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ServerConfigurationType_UpdateCertificate, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "UpdateCertificate", ct, new Variant[] { Variant.From(certificateGroupId), Variant.From(certificateTypeId), Variant.From(certificate), Variant.From(issuerCertificates), Variant.From(privateKeyFormat), Variant.From(privateKey) }).ConfigureAwait(false);
            if (output.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UpdateCertificate' returned fewer output arguments than expected.");
            }
            bool applyChangesRequired;
            if (output[0].IsNull)
            {
                applyChangesRequired = default;
            }
            else if (!output[0].TryGetValue(out applyChangesRequired))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UpdateCertificate' returned an unexpected value for output 'ApplyChangesRequired'.");
            }
            return applyChangesRequired;
        }
        public async ValueTask<CertificateGroupFolderTypeClient> GetCertificateGroupsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_certificateGroups != null)
            {
                return m_certificateGroups;
            }
            var nodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, Opc.Ua.BrowseNames.CertificateGroups, ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return default;
            }
            var instance = new CertificateGroupFolderTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_certificateGroups, instance, null) ?? instance;
        }
        public async ValueTask<ApplicationConfigurationFileTypeClient> GetConfigurationFileAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_configurationFile != null)
            {
                return m_configurationFile;
            }
            var nodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, Opc.Ua.BrowseNames.ConfigurationFile, ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return default;
            }
            var instance = new ApplicationConfigurationFileTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_configurationFile, instance, null) ?? instance;
        }
        public async ValueTask<TransactionDiagnosticsTypeClient> GetTransactionDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_transactionDiagnostics != null)
            {
                return m_transactionDiagnostics;
            }
            var nodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, Opc.Ua.BrowseNames.TransactionDiagnostics, ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return default;
            }
            var instance = new TransactionDiagnosticsTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_transactionDiagnostics, instance, null) ?? instance;
        }
    }
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ServerDiagnosticsTypeClient : BaseObjectTypeClient
    {
        private SessionsDiagnosticsSummaryTypeClient m_sessionsDiagnosticsSummary;
        public ServerDiagnosticsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
        public async ValueTask<SessionsDiagnosticsSummaryTypeClient> GetSessionsDiagnosticsSummaryAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_sessionsDiagnosticsSummary != null)
            {
                return m_sessionsDiagnosticsSummary;
            }
            var nodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, Opc.Ua.BrowseNames.SessionsDiagnosticsSummary, ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return default;
            }
            var instance = new SessionsDiagnosticsSummaryTypeClient(Session, nodeId, telemetry);
            return Interlocked.CompareExchange(ref m_sessionsDiagnosticsSummary, instance, null) ?? instance;
        }
    }
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ServerRedundancyTypeClient : BaseObjectTypeClient
    {
        public ServerRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }
    }
}
#pragma warning restore IDE0008 // Use explicit type
