namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Provides typed access to ServerConfigurationType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ServerConfigurationTypeClient : BaseObjectTypeClient
    {
        private CertificateGroupFolderTypeClient m_certificateGroups;
        private ApplicationConfigurationFileTypeClient m_configurationFile;
        private TransactionDiagnosticsTypeClient m_transactionDiagnostics;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="session">The session to use.</param>
        /// <param name="objectId">The node id of the object instance.</param>
        /// <param name="telemetry">The telemetry context for logging.</param>
        public ServerConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <inheritdoc cref="ApplyChangesAsync(CancellationToken)" />
        public async ValueTask ApplyChangesAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_ApplyChanges, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "ApplyChanges",
                ct).ConfigureAwait(false);
        }

        /// <inheritdoc cref="CancelChangesAsync(CancellationToken)" />
        public async ValueTask CancelChangesAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_CancelChanges, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "CancelChanges",
                ct).ConfigureAwait(false);
        }

        /// <inheritdoc cref="CreateSelfSignedCertificateAsync(NodeId, NodeId, string, ArrayOf&lt;string&gt;, ArrayOf&lt;string&gt;, ushort, ushort, CancellationToken)" />
        public async ValueTask<ByteString> CreateSelfSignedCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, string subjectName, ArrayOf<string> dnsNames, ArrayOf<string> ipAddresses, ushort lifetimeInDays, ushort keySizeInBits, CancellationToken ct = default)
        {
            var __v = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_CreateSelfSignedCertificate, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "CreateSelfSignedCertificate",
                ct,
                Variant.From(certificateGroupId),
                Variant.From(certificateTypeId),
                Variant.From(subjectName),
                Variant.From(dnsNames),
                Variant.From(ipAddresses),
                Variant.From(lifetimeInDays),
                Variant.From(keySizeInBits)).ConfigureAwait(false);

            if (__v.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSelfSignedCertificate' returned fewer output arguments than expected.");
            }

            ByteString certificate = default;
            if (!__v[0].IsNull && !__v[0].TryGetValue(out certificate))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSelfSignedCertificate' returned an unexpected value for output 'Certificate'.");
            }

            return certificate;
        }

        /// <inheritdoc cref="CreateSigningRequestAsync(NodeId, NodeId, string, bool, ByteString, CancellationToken)" />
        public async ValueTask<ByteString> CreateSigningRequestAsync(NodeId certificateGroupId, NodeId certificateTypeId, string subjectName, bool regeneratePrivateKey, ByteString nonce, CancellationToken ct = default)
        {
            var __v = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_CreateSigningRequest, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "CreateSigningRequest",
                ct,
                Variant.From(certificateGroupId),
                Variant.From(certificateTypeId),
                Variant.From(subjectName),
                Variant.From(regeneratePrivateKey),
                Variant.From(nonce)).ConfigureAwait(false);

            if (__v.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSigningRequest' returned fewer output arguments than expected.");
            }

            ByteString certificateRequest = default;
            if (!__v[0].IsNull && !__v[0].TryGetValue(out certificateRequest))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateSigningRequest' returned an unexpected value for output 'CertificateRequest'.");
            }

            return certificateRequest;
        }

        /// <inheritdoc cref="DeleteCertificateAsync(NodeId, NodeId, CancellationToken)" />
        public async ValueTask DeleteCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_DeleteCertificate, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "DeleteCertificate",
                ct,
                Variant.From(certificateGroupId),
                Variant.From(certificateTypeId)).ConfigureAwait(false);
        }

        /// <inheritdoc cref="GetCertificatesAsync(NodeId, CancellationToken)" />
        public async ValueTask<(ArrayOf<NodeId> certificateTypeIds, ArrayOf<ByteString> certificates)> GetCertificatesAsync(NodeId certificateGroupId, CancellationToken ct = default)
        {
            var __v = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_GetCertificates, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "GetCertificates",
                ct,
                Variant.From(certificateGroupId)).ConfigureAwait(false);

            if (__v.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned fewer output arguments than expected.");
            }

            ArrayOf<NodeId> certificateTypeIds = default;
            if (!__v[0].IsNull && !__v[0].TryGetValue(out certificateTypeIds))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned an unexpected value for output 'CertificateTypeIds'.");
            }
            ArrayOf<ByteString> certificates = default;
            if (!__v[1].IsNull && !__v[1].TryGetValue(out certificates))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetCertificates' returned an unexpected value for output 'Certificates'.");
            }

            return (certificateTypeIds, certificates);
        }

        /// <inheritdoc cref="GetRejectedListAsync(CancellationToken)" />
        public async ValueTask<ArrayOf<ByteString>> GetRejectedListAsync(CancellationToken ct = default)
        {
            var __v = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_GetRejectedList, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "GetRejectedList",
                ct).ConfigureAwait(false);

            if (__v.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRejectedList' returned fewer output arguments than expected.");
            }

            ArrayOf<ByteString> certificates = default;
            if (!__v[0].IsNull && !__v[0].TryGetValue(out certificates))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetRejectedList' returned an unexpected value for output 'Certificates'.");
            }

            return certificates;
        }

        /// <inheritdoc cref="ResetToServerDefaultsAsync(CancellationToken)" />
        public async ValueTask ResetToServerDefaultsAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_ResetToServerDefaults, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "ResetToServerDefaults",
                ct).ConfigureAwait(false);
        }

        /// <inheritdoc cref="UpdateCertificateAsync(NodeId, NodeId, ByteString, ArrayOf&lt;ByteString&gt;, string, ByteString, CancellationToken)" />
        public async ValueTask<bool> UpdateCertificateAsync(NodeId certificateGroupId, NodeId certificateTypeId, ByteString certificate, ArrayOf<ByteString> issuerCertificates, string privateKeyFormat, ByteString privateKey, CancellationToken ct = default)
        {
            var __v = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.ServerConfigurationType_UpdateCertificate, Session.MessageContext.NamespaceUris),
                Opc.Ua.Namespaces.OpcUa,
                "UpdateCertificate",
                ct,
                Variant.From(certificateGroupId),
                Variant.From(certificateTypeId),
                Variant.From(certificate),
                Variant.From(issuerCertificates),
                Variant.From(privateKeyFormat),
                Variant.From(privateKey)).ConfigureAwait(false);

            if (__v.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UpdateCertificate' returned fewer output arguments than expected.");
            }

            bool applyChangesRequired = false;
            if (!__v[0].IsNull && !__v[0].TryGetValue(out applyChangesRequired))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UpdateCertificate' returned an unexpected value for output 'ApplyChangesRequired'.");
            }

            return applyChangesRequired;
        }

        /// <inheritdoc cref="GetCertificateGroupsAsync(ITelemetryContext, CancellationToken)" />
        public async ValueTask<CertificateGroupFolderTypeClient> GetCertificateGroupsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_certificateGroups != null)
            {
                return m_certificateGroups;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, Opc.Ua.BrowseNames.CertificateGroups, ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            CertificateGroupFolderTypeClient client = new CertificateGroupFolderTypeClient(this.Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_certificateGroups, client, null) ?? client;
        }

        /// <inheritdoc cref="GetConfigurationFileAsync(ITelemetryContext, CancellationToken)" />
        public async ValueTask<ApplicationConfigurationFileTypeClient> GetConfigurationFileAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_configurationFile != null)
            {
                return m_configurationFile;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, Opc.Ua.BrowseNames.ConfigurationFile, ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            ApplicationConfigurationFileTypeClient client = new ApplicationConfigurationFileTypeClient(this.Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_configurationFile, client, null) ?? client;
        }

        /// <inheritdoc cref="GetTransactionDiagnosticsAsync(ITelemetryContext, CancellationToken)" />
        public async ValueTask<TransactionDiagnosticsTypeClient> GetTransactionDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_transactionDiagnostics != null)
            {
                return m_transactionDiagnostics;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, Opc.Ua.BrowseNames.TransactionDiagnostics, ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            TransactionDiagnosticsTypeClient client = new TransactionDiagnosticsTypeClient(this.Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_transactionDiagnostics, client, null) ?? client;
        }
    }
}
