using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Client interface for CertificateDirectoryType
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class CertificateDirectoryTypeClient : DirectoryTypeClient
    {
        public CertificateDirectoryTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
            /// <summary>
            /// Invokes GetCertificates
            /// </summary>
            public async ValueTask<(ArrayOf<NodeId> certificateTypeIds, ArrayOf<ByteString> certificates)> GetCertificatesAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_GetCertificates, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "GetCertificates",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificateGroupId) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 2)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificates' returned fewer output arguments than expected.");
                }

                ArrayOf<NodeId> __certificatetypeids;
                if (__outputArgs[0].IsNull)
                {
                    __certificatetypeids = default;
                }
                else if (!__outputArgs[0].TryGetValue(out __certificatetypeids))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificates' returned an unexpected value for output 'CertificateTypeIds'."
                    );
                }
                ArrayOf<ByteString> __certificates;
                if (__outputArgs[1].IsNull)
                {
                    __certificates = default;
                }
                else if (!__outputArgs[1].TryGetValue(out __certificates))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificates' returned an unexpected value for output 'Certificates'."
                    );
                }
                return (__certificatetypeids, __certificates);
            }
            public async ValueTask<ArrayOf<NodeId>> GetCertificateGroupsAsync(
                NodeId applicationId,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_GetCertificateGroups, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "GetCertificateGroups",
                    ct,
                    new Variant[] { Variant.From(applicationId) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 1)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificateGroups' returned fewer output arguments than expected.");
                }

                ArrayOf<NodeId> certificateGroupIds;
                if (__outputArgs[0].IsNull)
                {
                    certificateGroupIds = default;
                }
                else if (!__outputArgs[0].TryGetValue(out certificateGroupIds))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificateGroups' returned an unexpected value for output 'CertificateGroupIds'."
                    );
                }
                return certificateGroupIds;
            }
            /// <summary>
            /// Invokes GetTrustList
            /// </summary>
            public async ValueTask<NodeId> GetTrustListAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_GetTrustList, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "GetTrustList",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificateGroupId) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 1)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetTrustList' returned fewer output arguments than expected.");
                }

                NodeId __trustlistid;
                if (__outputArgs[0].IsNull)
                {
                    __trustlistid = default;
                }
                else if (!__outputArgs[0].TryGetValue(out __trustlistid))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetTrustList' returned an unexpected value for output 'TrustListId'."
                    );
                }
                return __trustlistid;
            }
            /// <summary>
            /// Invokes StartNewKeyPairRequest
            /// </summary>
            public async ValueTask<NodeId> StartNewKeyPairRequestAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                NodeId certificateTypeId,
                string subjectName,
                ArrayOf<string> domainNames,
                string privateKeyFormat,
                string? privateKeyPassword,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_StartNewKeyPairRequest, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "StartNewKeyPairRequest",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificateGroupId), Variant.From(certificateTypeId), Variant.From(subjectName), Variant.From(domainNames), Variant.From(privateKeyFormat), Variant.From(privateKeyPassword) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 1)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'StartNewKeyPairRequest' returned fewer output arguments than expected.");
                }

                NodeId requestId;
                if (__outputArgs[0].IsNull)
                {
                    requestId = default;
                }
                else if (!__outputArgs[0].TryGetValue(out requestId))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'StartNewKeyPairRequest' returned an unexpected value for output 'RequestId'."
                    );
                }
                return requestId;
            }
            /// <summary>
            /// Invokes StartSigningRequest
            /// </summary>
            public async ValueTask<NodeId> StartSigningRequestAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                NodeId certificateTypeId,
                ByteString certificateRequest,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_StartSigningRequest, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "StartSigningRequest",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificateGroupId), Variant.From(certificateTypeId), Variant.From(certificateRequest) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 1)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'StartSigningRequest' returned fewer output arguments than expected.");
                }

                NodeId requestId;
                if (__outputArgs[0].IsNull)
                {
                    requestId = default;
                }
                else if (!__outputArgs[0].TryGetValue(out requestId))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'StartSigningRequest' returned an unexpected value for output 'RequestId'."
                    );
                }
                return requestId;
            }
            /// <summary>
            /// Invokes FinishRequest
            /// </summary>
            public async ValueTask<(ByteString certificate, ByteString privateKey, ArrayOf<ByteString> issuerCertificates)> FinishRequestAsync(
                NodeId applicationId,
                NodeId requestId,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_FinishRequest, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "FinishRequest",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(requestId) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 3)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'FinishRequest' returned fewer output arguments than expected.");
                }

                ByteString certificate;
                if (__outputArgs[0].IsNull)
                {
                    certificate = default;
                }
                else if (!__outputArgs[0].TryGetValue(out certificate))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'FinishRequest' returned an unexpected value for output 'Certificate'."
                    );
                }
                ByteString privateKey;
                if (__outputArgs[1].IsNull)
                {
                    privateKey = default;
                }
                else if (!__outputArgs[1].TryGetValue(out privateKey))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'FinishRequest' returned an unexpected value for output 'PrivateKey'."
                    );
                }
                ArrayOf<ByteString> issuerCertificates;
                if (__outputArgs[2].IsNull)
                {
                    issuerCertificates = default;
                }
                else if (!__outputArgs[2].TryGetValue(out issuerCertificates))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'FinishRequest' returned an unexpected value for output 'IssuerCertificates'."
                    );
                }
                return (certificate, privateKey, issuerCertificates);
            }
            /// <summary>
            /// Invokes RevokeCertificate
            /// </summary>
            public async ValueTask RevokeCertificateAsync(
                NodeId applicationId,
                ByteString certificate,
                CancellationToken ct = default
            )
            {
                _ = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_RevokeCertificate, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "RevokeCertificate",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificate) })
                    .ConfigureAwait(false);
            }
            /// <summary>
            /// Invokes GetCertificateStatus
            /// </summary>
            public async ValueTask<bool> GetCertificateStatusAsync(
                NodeId applicationId,
                NodeId certificateGroupId,
                NodeId certificateTypeId,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_GetCertificateStatus, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "GetCertificateStatus",
                    ct,
                    new Variant[] { Variant.From(applicationId), Variant.From(certificateGroupId), Variant.From(certificateTypeId) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 1)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificateStatus' returned fewer output arguments than expected.");
                }

                bool updateRequired;
                if (__outputArgs[0].IsNull)
                {
                    updateRequired = default;
                }
                else if (!__outputArgs[0].TryGetValue(out updateRequired))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'GetCertificateStatus' returned an unexpected value for output 'UpdateRequired'."
                    );
                }
                return updateRequired;
            }
            /// <summary>
            /// Invokes CheckRevocationStatus
            /// </summary>
            public async ValueTask<(StatusCode certificateStatus, DateTimeUtc validityTime)> CheckRevocationStatusAsync(
                ByteString certificate,
                CancellationToken ct = default
            )
            {
                ArrayOf<Variant> __outputArgs = await CallMethodAsync(
                    ExpandedNodeId.ToNodeId(MethodIds.CertificateDirectoryType_CheckRevocationStatus, Session.MessageContext.NamespaceUris),
                    "http://opcfoundation.org/UA/GDS/",
                    "CheckRevocationStatus",
                    ct,
                    new Variant[] { Variant.From(certificate) })
                    .ConfigureAwait(false);

                if (__outputArgs.Count < 2)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'CheckRevocationStatus' returned fewer output arguments than expected.");
                }

                StatusCode certificateStatus;
                if (__outputArgs[0].IsNull)
                {
                    certificateStatus = default;
                }
                else if (!__outputArgs[0].TryGetValue(out certificateStatus))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'CheckRevocationStatus' returned an unexpected value for output 'CertificateStatus'."
                    );
                }
                DateTimeUtc validityTime;
                if (__outputArgs[1].IsNull)
                {
                    validityTime = default;
                }
                else if (!__outputArgs[1].TryGetValue(out validityTime))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "Method 'CheckRevocationStatus' returned an unexpected value for output 'ValidityTime'."
                    );
                }
                return (certificateStatus, validityTime);
            }
    }
}
