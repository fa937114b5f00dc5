/*
 * Serves the GDS model in this namespace. On load it binds the directory's methods to handlers
 * over the applications database, gives configured certificate groups their nodes and trust lists,
 * and adds the credential services. Certificate requests are database records: StartSigningRequest
 * and StartNewKeyPairRequest create them as New, or as Approved under AutoApprove. FinishRequest
 * issues an approved request through its group, stores the result, and on later calls returns the
 * same result again. Because the methods' role permissions are cleared, each handler decides
 * access itself from the session's roles, the client channel certificate and an optional registrar
 * gate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The node manager of the GDS: the directory of applications and the certificate manager
    /// of the OPC UA GDS model, bound to an applications database and the certificate groups.
    /// </summary>
    public partial class ApplicationsNodeManager : AsyncCustomNodeManager
    {
        /// <summary>
        /// Role ids in this manager's namespace, checked by HasRole. Discovery and registration
        /// administrators pass the directory checks; certificate authority administrators pass the
        /// certificate and trust list checks.
        /// </summary>
        private const uint kDiscoveryAdmin = 1661u;
        private const uint kCertificateAuthorityAdmin = 1680u;
        private const uint kRegistrationAuthorityAdmin = 1699u;
        /// <summary>
        /// 16 * 1024 * 1024 = 16,777,216, passed to every TrustList that BindTrustList creates.
        /// </summary>
        private const int kMaxTrustListSize = 16 * 1024 * 1024;
        private readonly IApplicationsDatabase m_database;
        private readonly GdsServerOptions m_options;
        /// <summary>
        /// Never empty. The first group is the default, used when a call gives a null group id.
        /// </summary>
        private readonly IReadOnlyList<CertificateGroup> m_groups;
        /// <summary>
        /// When set, FinishAsync routes issuance through it, keyed by application and request id;
        /// when null, IssueAsync runs directly.
        /// </summary>
        private readonly ICertificateRequestIssuanceStore? m_issuances;
        /// <summary>
        /// Optional gate for registrar devices. When it is null, IsRegistrarApplicationAsync always
        /// returns false and FinishRequest records nothing.
        /// </summary>
        private readonly IDeviceRegistrarCertificateAuthorization? m_registrar;
        private readonly ITelemetryContext m_telemetry;
        /// <summary>
        /// Owned by this manager and disposed in Dispose.
        /// </summary>
        private readonly List<TrustList> m_trustLists = [];
        /// <summary>
        /// Set at the end of LoadPredefinedNodes; GetTrustList finds group nodes through it.
        /// </summary>
        private CertificateDirectoryState? m_directory;

        /// <summary>
        /// Initializes the node manager.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="configuration">The application configuration.</param>
        /// <param name="database">The applications database.</param>
        /// <param name="options">The GDS settings.</param>
        /// <param name="groups">The initialized certificate groups; the first is the default.</param>
        /// <param name="issuances">The receipts of completed requests, when kept.</param>
        /// <param name="registrar">The issuance gate of a device registrar, when one runs.</param>
        public ApplicationsNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            IApplicationsDatabase database,
            GdsServerOptions options,
            IReadOnlyList<CertificateGroup> groups,
            ICertificateRequestIssuanceStore? issuances = null,
            IDeviceRegistrarCertificateAuthorization? registrar = null)
            : base(server, configuration, Namespaces.OpcUaGds)
        {
            m_database = database ?? throw new ArgumentNullException(nameof(database));
            m_options = options ?? throw new ArgumentNullException(nameof(options));
            m_groups = groups ?? throw new ArgumentNullException(nameof(groups));
            // RequireGroup reads m_groups[0] for a null group id, so an empty list is refused
            // here.
            if (m_groups.Count == 0)
            {
                throw new ArgumentException("The GDS needs a certificate group.", nameof(groups));
            }
            m_issuances = issuances;
            m_registrar = registrar;
            m_telemetry = server.Telemetry;
            // The database receives this manager's namespace index before any call reaches it.
            m_database.NamespaceIndex = NamespaceIndex;
            // The GDS types are registered in both the server's factory and the message context's
            // factory.
            server.Factory.Builder.AddOpcUaGds().Commit();
            server.MessageContext.Factory.Builder.AddOpcUaGds().Commit();
        }

        /// <summary>
        /// The directory object, once the address space is loaded.
        /// </summary>
        public CertificateDirectoryState? Directory => m_directory;

        /// <summary>
        /// The namespace table the push enrollment names its identifiers against.
        /// </summary>
        public NamespaceTable PushNamespaceUris => Server.NamespaceUris;

        /// <summary>
        /// Loads the GDS model and binds the directory methods.
        /// </summary>
        protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
        {
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaGds(context);
            NodeId directoryId = NodeId.Create(Objects.Directory, Namespaces.OpcUaGds, context.NamespaceUris);
            // Single throws unless the model holds exactly one directory with the GDS Directory
            // id.
            CertificateDirectoryState directory = nodes.OfType<CertificateDirectoryState>().Single(n => n.NodeId == directoryId);
            // Handlers are bound and groups are given nodes before m_directory is set, so
            // Directory stays null unless loading succeeds.
            BindDirectory(directory);
            BindCertificateGroups(context, directory);
            // The services are instances of their own: the node manager's context gives them ids.
            BindCredentialServices(SystemContext, nodes);
            m_directory = directory;
            return nodes;
        }

        private void BindDirectory(CertificateDirectoryState directory)
        {
            directory.RegisterApplication.OnCallAsync = OnRegisterApplicationAsync;
            directory.UpdateApplication.OnCallAsync = OnUpdateApplicationAsync;
            directory.UnregisterApplication.OnCallAsync = OnUnregisterApplicationAsync;
            directory.FindApplications.OnCallAsync = OnFindApplicationsAsync;
            directory.GetApplication.OnCallAsync = OnGetApplicationAsync;
            directory.QueryApplications.OnCallAsync = OnQueryApplicationsAsync;
            directory.QueryServers.OnCallAsync = OnQueryServersAsync;
            directory.StartSigningRequest.OnCallAsync = OnStartSigningRequestAsync;
            directory.StartNewKeyPairRequest.OnCallAsync = OnStartNewKeyPairRequestAsync;
            directory.FinishRequest.OnCallAsync = OnFinishRequestAsync;
            directory.RevokeCertificate.OnCallAsync = OnRevokeCertificateAsync;
            directory.GetCertificateGroups.OnCallAsync = OnGetCertificateGroupsAsync;
            directory.GetCertificates.OnCallAsync = OnGetCertificatesAsync;
            directory.GetTrustList.OnCallAsync = OnGetTrustListAsync;
            directory.GetCertificateStatus.OnCallAsync = OnGetCertificateStatusAsync;
            directory.CheckRevocationStatus.OnCallAsync = OnCheckRevocationStatusAsync;
            LeaveCallsToHandlers(directory);
        }

        /// <summary>
        /// The handlers of the object's methods decide who may call them: they admit the
        /// administrators, the application itself and a registrar device, of whom the model's
        /// role permissions name the administrators only.
        /// </summary>
        private void LeaveCallsToHandlers(NodeState node)
        {
            var children = new List<BaseInstanceState>();
            // Only the direct children of the node are visited; each method among them loses its
            // role permissions.
            node.GetChildren(SystemContext, children);
            foreach (MethodState method in children.OfType<MethodState>())
            {
                method.RolePermissions = default;
            }
        }

        /// <summary>
        /// Gives every configured group its node: the default application group of the model, or
        /// a default HTTPS or user token group created under the folder.
        /// </summary>
        private void BindCertificateGroups(ISystemContext context, CertificateDirectoryState directory)
        {
            CertificateGroupFolderState folder = directory.CertificateGroups;
            foreach (CertificateGroup group in m_groups)
            {
                // Existing nodes are searched for among the folder's three default group slots, by
                // a NodeId equal to the group id.
                CertificateGroupState node = FindGroupNode(folder, group.Id);
                if (node == null && folder != null)
                {
                    // A group without a node gets one only when its option id is the name of the
                    // HTTPS or the user token default. Any other unmatched group stays without a
                    // node, and GetTrustList reports BadNotFound for it.
                    if (group.Options.Id == nameof(CertificateGroupFolderState.DefaultHttpsGroup))
                    {
                        node = folder.CreateOrReplaceDefaultHttpsGroup(context);
                    }
                    else if (group.Options.Id == nameof(CertificateGroupFolderState.DefaultUserTokenGroup))
                    {
                        node = folder.CreateOrReplaceDefaultUserTokenGroup(context);
                    }
                    if (node != null)
                    {
                        // The created node takes the group's id, so FindGroupNode can find it
                        // later.
                        node.NodeId = group.Id;
                    }
                }
                if (node?.CertificateTypes != null)
                {
                    // The node's CertificateTypes show the types the group issues, which are the
                    // types RequireGroupAndType accepts.
                    node.CertificateTypes.Value = group.CertificateTypes;
                }
                if (node?.TrustList != null)
                {
                    BindTrustList(node.TrustList, group);
                }
            }
        }

        /// <summary>
        /// Serves the trust list of a group from its trusted and issuer stores: any session (and
        /// certificate authority administrators) read it, as GetTrustList hands it to applications;
        /// certificate authority administrators write it; a write is applied at once.
        /// </summary>
        private void BindTrustList(TrustListState node, CertificateGroup group)
        {
            var trustList = new TrustList(
                node,
                group.TrustedStore,
                group.IssuerStore,
                RequireSession,
                RequireCertificateAuthorityAdmin,
                m_telemetry,
                null,
                0,
                kMaxTrustListSize,
                null);
            trustList.SetAuditEventServer(Server);
            // Kept here so that Dispose releases it together with the manager.
            m_trustLists.Add(trustList);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each trust list created in BindTrustList is disposed and the list is emptied
                // before the base class disposes.
                foreach (TrustList trustList in m_trustLists)
                {
                    trustList.Dispose();
                }
                m_trustLists.Clear();
            }
            base.Dispose(disposing);
        }

        private void RequireSession(ISystemContext context, CertificateStoreIdentifier trustedStore)
        {
            // Only a session context whose operation has no session needs the certificate
            // authority role. A call within a session, or any other kind of context, passes.
            if (context is SessionSystemContext { OperationContext: OperationContext { Session: null } })
            {
                RequireRole(context, kCertificateAuthorityAdmin);
            }
        }

        private void RequireCertificateAuthorityAdmin(ISystemContext context, CertificateStoreIdentifier trustedStore)
        {
            // Any session context that carries an operation needs the certificate authority role;
            // other contexts pass without a check.
            if (context is SessionSystemContext { OperationContext: not null })
            {
                RequireRole(context, kCertificateAuthorityAdmin);
            }
        }

        private static CertificateGroupState? FindGroupNode(CertificateGroupFolderState? folder, NodeId groupId)
        {
            if (folder == null)
            {
                return null;
            }
            // Only the three default group slots are searched; a group node placed elsewhere under
            // the folder is not found.
            foreach (CertificateGroupState? node in new[] { folder.DefaultApplicationGroup, folder.DefaultHttpsGroup, folder.DefaultUserTokenGroup })
            {
                if (node != null && node.NodeId == groupId)
                {
                    return node;
                }
            }
            return null;
        }

        #region Directory
        private async ValueTask<RegisterApplicationMethodStateResult> OnRegisterApplicationAsync(
            ISystemContext context, MethodState method, NodeId objectId, ApplicationRecordDataType application, CancellationToken ct)
        {
            if (application == null)
            {
                // A null record is reported as a BadInvalidArgument result rather than thrown.
                return new RegisterApplicationMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
            }
            // Access is judged against the submitted record, so an application may register itself
            // under the URI in its channel certificate.
            await RequireDirectoryAccessAsync(context, application, ct).ConfigureAwait(false);
            // Invoke turns database argument errors into BadInvalidArgument.
            NodeId applicationId = Invoke(() => m_database.RegisterApplication(application));
            return new RegisterApplicationMethodStateResult { ServiceResult = ServiceResult.Good, ApplicationId = applicationId };
        }

        private async ValueTask<UpdateApplicationMethodStateResult> OnUpdateApplicationAsync(
            ISystemContext context, MethodState method, NodeId objectId, ApplicationRecordDataType application, CancellationToken ct)
        {
            if (application == null)
            {
                return new UpdateApplicationMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
            }
            // Access is checked against the stored record, not the new one, so a caller must
            // already have rights over the entry being changed.
            ApplicationRecordDataType existing = m_database.GetApplication(application.ApplicationId) ??
                throw new ServiceResultException(StatusCodes.BadNotFound);
            await RequireDirectoryAccessAsync(context, existing, ct).ConfigureAwait(false);
            Invoke(() => m_database.UpdateApplication(application));
            return new UpdateApplicationMethodStateResult { ServiceResult = ServiceResult.Good };
        }

        private async ValueTask<UnregisterApplicationMethodStateResult> OnUnregisterApplicationAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, CancellationToken ct)
        {
            ApplicationRecordDataType existing = m_database.GetApplication(applicationId) ??
                throw new ServiceResultException(StatusCodes.BadNotFound);
            await RequireDirectoryAccessAsync(context, existing, ct).ConfigureAwait(false);
            // The certificates issued to the application are revoked with it.
            foreach ((string _, string _, ByteString certificate) in m_database.GetApplicationCertificates(applicationId))
            {
                using Certificate issued = Certificate.FromRawData(certificate.ToArray());
                // A certificate whose issuer matches no configured group is left as it is, and
                // unregistering goes on.
                CertificateGroup group = FindIssuingGroup(issued);
                if (group != null)
                {
                    await group.RevokeCertificateAsync(issued, ct).ConfigureAwait(false);
                }
            }
            // The record is removed only after every revocation has completed; a failed revocation
            // throws and leaves the application registered.
            m_database.UnregisterApplication(applicationId);
            return new UnregisterApplicationMethodStateResult { ServiceResult = ServiceResult.Good };
        }

        private ValueTask<FindApplicationsMethodStateResult> OnFindApplicationsAsync(
            ISystemContext context, MethodState method, NodeId objectId, string applicationUri, CancellationToken ct)
        {
            return new ValueTask<FindApplicationsMethodStateResult>(new FindApplicationsMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                Applications = m_database.FindApplications(applicationUri)
            });
        }

        private ValueTask<GetApplicationMethodStateResult> OnGetApplicationAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, CancellationToken ct)
        {
            ApplicationRecordDataType application = m_database.GetApplication(applicationId) ??
                throw new ServiceResultException(StatusCodes.BadNotFound);
            return new ValueTask<GetApplicationMethodStateResult>(new GetApplicationMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                Application = application
            });
        }

        private ValueTask<QueryApplicationsMethodStateResult> OnQueryApplicationsAsync(
            ISystemContext context, MethodState method, NodeId objectId,
            uint startingRecordId, uint maxRecordsToReturn, string applicationName, string applicationUri,
            uint applicationType, string productUri, ArrayOf<string> serverCapabilities, CancellationToken ct)
        {
            // nextRecordId comes from the database and tells the client where the next page
            // starts.
            IList<(uint RecordId, ApplicationRecordDataType Application)> records = m_database.QueryApplications(
                startingRecordId, maxRecordsToReturn, applicationName, applicationUri, applicationType, productUri,
                serverCapabilities, out uint nextRecordId);
            // Each record becomes a description carrying its first application name, or a null
            // text when it has none.
            return new ValueTask<QueryApplicationsMethodStateResult>(new QueryApplicationsMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                LastCounterResetTime = m_database.LastCounterResetTime,
                NextRecordId = nextRecordId,
                Applications = records.Select(r => new ApplicationDescription
                {
                    ApplicationUri = r.Application.ApplicationUri,
                    ProductUri = r.Application.ProductUri,
                    ApplicationName = r.Application.ApplicationNames.IsEmpty ? LocalizedText.Null : r.Application.ApplicationNames[0],
                    ApplicationType = r.Application.ApplicationType,
                    DiscoveryUrls = r.Application.DiscoveryUrls
                }).ToArrayOf()
            });
        }

        private ValueTask<QueryServersMethodStateResult> OnQueryServersAsync(
            ISystemContext context, MethodState method, NodeId objectId,
            uint startingRecordId, uint maxRecordsToReturn, string applicationName, string applicationUri,
            string productUri, ArrayOf<string> serverCapabilities, CancellationToken ct)
        {
            // Runs the same query as QueryApplications with an application type filter; the next
            // record id is discarded here.
            IList<(uint RecordId, ApplicationRecordDataType Application)> records = m_database.QueryApplications(
                startingRecordId, maxRecordsToReturn, applicationName, applicationUri, 1, productUri,
                serverCapabilities, out _);
            var servers = new List<ServerOnNetwork>();
            foreach ((uint recordId, ApplicationRecordDataType application) in records)
            {
                // One entry per discovery URL: an application with two URLs gives two entries with
                // the same RecordId, and one with no URLs gives none.
                foreach (string url in application.DiscoveryUrls)
                {
                    servers.Add(new ServerOnNetwork
                    {
                        RecordId = recordId,
                        ServerName = application.ApplicationNames.IsEmpty ? null : application.ApplicationNames[0].Text,
                        DiscoveryUrl = url,
                        ServerCapabilities = application.ServerCapabilities
                    });
                }
            }
            return new ValueTask<QueryServersMethodStateResult>(new QueryServersMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                LastCounterResetTime = m_database.LastCounterResetTime,
                Servers = servers
            });
        }
        #endregion

        #region Certificates
        private async ValueTask<StartSigningRequestMethodStateResult> OnStartSigningRequestAsync(
            ISystemContext context, MethodState method, NodeId objectId,
            NodeId applicationId, NodeId certificateGroupId, NodeId certificateTypeId, ByteString certificateRequest,
            CancellationToken ct)
        {
            // The checks run in order: the application must exist, the caller must have
            // certificate access, then group and type are resolved, with defaults for null ids.
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            (CertificateGroup group, NodeId typeId) = RequireGroupAndType(certificateGroupId, certificateTypeId);
            // Rejects an empty CSR and stores the request in its initial state; FinishRequest
            // later takes the returned id.
            NodeId requestId = CreateSigningRequest(application, group, typeId, certificateRequest);
            return new StartSigningRequestMethodStateResult { ServiceResult = ServiceResult.Good, RequestId = requestId };
        }

        private async ValueTask<StartNewKeyPairRequestMethodStateResult> OnStartNewKeyPairRequestAsync(
            ISystemContext context, MethodState method, NodeId objectId,
            NodeId applicationId, NodeId certificateGroupId, NodeId certificateTypeId, string subjectName,
            ArrayOf<string> domainNames, string privateKeyFormat, string privateKeyPassword, CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            (CertificateGroup group, NodeId typeId) = RequireGroupAndType(certificateGroupId, certificateTypeId);
            // The format is case-insensitive and defaults to PFX: pem becomes PEM, and anything
            // other than PFX or PEM is refused.
            string format = string.IsNullOrEmpty(privateKeyFormat) ? "PFX" : privateKeyFormat.ToUpperInvariant();
            if (format is not ("PFX" or "PEM"))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The private key format must be PFX or PEM.");
            }
            // The default subject uses the first application name, else the URI, plus the
            // configured context: the name Pump with the context O=Plant gives CN=Pump, O=Plant.
            if (string.IsNullOrEmpty(subjectName))
            {
                string name = application.ApplicationNames.IsEmpty ? application.ApplicationUri : application.ApplicationNames[0].Text;
                subjectName = "CN=" + name;
                if (!string.IsNullOrEmpty(m_options.DefaultSubjectNameContext))
                {
                    subjectName += ", " + m_options.DefaultSubjectNameContext;
                }
            }
            // The record carries no CSR, and IssueAsync takes that to mean a key pair must be
            // generated. The password stays in the record until issuance clears it, and empty
            // domain names default to the hosts of the discovery URLs.
            NodeId requestId = Invoke(() => m_database.CreateRequest(new CertificateRequestRecord
            {
                ApplicationId = applicationId,
                CertificateGroupId = ToText(group.Id),
                CertificateTypeId = ToText(typeId),
                SubjectName = subjectName,
                DomainNames = domainNames.IsEmpty ? GetDomainNames(application) : domainNames,
                PrivateKeyFormat = format,
                PrivateKeyPassword = privateKeyPassword,
                State = InitialState
            }));
            return new StartNewKeyPairRequestMethodStateResult { ServiceResult = ServiceResult.Good, RequestId = requestId };
        }

        private async ValueTask<FinishRequestMethodStateResult> OnFinishRequestAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId requestId,
            CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            // True only when the registrar gate admitted the caller, which requires a registrar,
            // so m_registrar is set in the branch below.
            bool viaRegistrar = await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            CertificateRequestIssuance issuance = await FinishAsync(application, requestId, ct).ConfigureAwait(false);
            // A request awaiting approval is answered with BadNothingToDo as a result rather than
            // an exception, so the client can call again.
            if (issuance == null)
            {
                return new FinishRequestMethodStateResult { ServiceResult = StatusCodes.BadNothingToDo };
            }
            if (viaRegistrar)
            {
                // The registrar records each certificate returned to a caller it admitted,
                // including a certificate returned again for a request already issued.
                await m_registrar!.RecordCertificateIssuedAsync(context, application, issuance.Certificate, ct).ConfigureAwait(false);
            }
            return new FinishRequestMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                Certificate = issuance.Certificate,
                PrivateKey = issuance.PrivateKey,
                IssuerCertificates = issuance.IssuerCertificates
            };
        }

        private async ValueTask<RevokeCertificateMethodStateResult> OnRevokeCertificateAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, ByteString certificate,
            CancellationToken ct)
        {
            RequireApplication(applicationId);
            // Only a certificate authority administrator or a security admin may revoke, and only
            // a certificate stored for this application.
            RequireRole(context, kCertificateAuthorityAdmin);
            IList<(string CertificateGroupId, string CertificateTypeId, ByteString Certificate)> issued =
                m_database.GetApplicationCertificates(applicationId);
            // The bytes are matched against the application's stored certificates; the index gives
            // the group and type slot to clear.
            int index = issued.ToList().FindIndex(c => c.Certificate == certificate);
            if (index < 0)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The certificate was not issued to the application.");
            }
            using Certificate revoked = Certificate.FromRawData(certificate.ToArray());
            // The issuing group is the one whose CA subject names the issuer and whose key
            // verifies the signature.
            CertificateGroup group = FindIssuingGroup(revoked) ??
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            await group.RevokeCertificateAsync(revoked, ct).ConfigureAwait(false);
            // The slot is cleared only after the group has revoked, so a failed revocation leaves
            // the stored certificate in place.
            m_database.SetApplicationCertificate(applicationId, issued[index].CertificateGroupId, issued[index].CertificateTypeId, ByteString.Null);
            return new RevokeCertificateMethodStateResult { ServiceResult = ServiceResult.Good };
        }

        private async ValueTask<GetCertificateGroupsMethodStateResult> OnGetCertificateGroupsAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            // Returns all configured group ids, default first, regardless of which certificates
            // the application holds.
            return new GetCertificateGroupsMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                CertificateGroupIds = m_groups.Select(g => g.Id).ToArrayOf()
            };
        }

        private async ValueTask<GetCertificatesMethodStateResult> OnGetCertificatesAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId,
            CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            // A null group id lists the certificates of all groups; otherwise only those of the
            // resolved group are listed, compared in text form.
            string group = certificateGroupId.IsNull ? null : ToText(RequireGroup(certificateGroupId).Id);
            var types = new List<NodeId>();
            var certificates = new List<ByteString>();
            foreach ((string groupId, string typeId, ByteString certificate) in m_database.GetApplicationCertificates(applicationId))
            {
                if (group == null || group == groupId)
                {
                    // types and certificates are filled together, so entries at the same index
                    // belong to each other.
                    types.Add(FromText(typeId));
                    certificates.Add(certificate);
                }
            }
            return new GetCertificatesMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                CertificateTypeIds = types,
                Certificates = certificates
            };
        }

        private async ValueTask<GetTrustListMethodStateResult> OnGetTrustListAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId,
            CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            CertificateGroup group = RequireGroup(certificateGroupId);
            // Groups without a node (see BindCertificateGroups) have no trust list to point to.
            CertificateGroupState node = FindGroupNode(m_directory?.CertificateGroups, group.Id) ??
                throw new ServiceResultException(StatusCodes.BadNotFound, "The certificate group has no trust list node.");
            return new GetTrustListMethodStateResult { ServiceResult = ServiceResult.Good, TrustListId = node.TrustList.NodeId };
        }

        private async ValueTask<GetCertificateStatusMethodStateResult> OnGetCertificateStatusAsync(
            ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId,
            NodeId certificateTypeId, CancellationToken ct)
        {
            ApplicationRecordDataType application = RequireApplication(applicationId);
            await RequireCertificateAccessAsync(context, application, ct).ConfigureAwait(false);
            (CertificateGroup group, NodeId typeId) = RequireGroupAndType(certificateGroupId, certificateTypeId);
            string groupText = ToText(group.Id);
            string typeText = ToText(typeId);
            // The stored certificate for this group and type; when current is empty,
            // updateRequired stays true.
            ByteString current = m_database.GetApplicationCertificates(applicationId)
                .FirstOrDefault(c => c.CertificateGroupId == groupText && c.CertificateTypeId == typeText).Certificate;
            bool updateRequired = true;
            if (!current.IsEmpty)
            {
                using Certificate certificate = Certificate.FromRawData(current.ToArray());
                // An update is due once a fifth of the lifetime is left, or when it was revoked.
                TimeSpan lifetime = certificate.NotAfter - certificate.NotBefore;
                // Example: a 365-day certificate needs an update once fewer than 73 days remain,
                // that is from day 292 on. A revocation status other than Good also requires one.
                updateRequired = DateTime.UtcNow > certificate.NotAfter - lifetime / 5 ||
                    await group.CheckRevocationStatusAsync(certificate, ct).ConfigureAwait(false) != StatusCodes.Good;
            }
            return new GetCertificateStatusMethodStateResult { ServiceResult = ServiceResult.Good, UpdateRequired = updateRequired };
        }

        private async ValueTask<CheckRevocationStatusMethodStateResult> OnCheckRevocationStatusAsync(
            ISystemContext context, MethodState method, NodeId objectId, ByteString certificate, CancellationToken ct)
        {
            // Bytes that do not parse give BadCertificateInvalid as the call's result.
            Certificate checkedCertificate;
            try
            {
                checkedCertificate = Certificate.FromRawData(certificate.ToArray());
            }
            catch (CryptographicException ex)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, ex.Message, ex);
            }
            using (checkedCertificate)
            {
                CertificateGroup group = FindIssuingGroup(checkedCertificate);
                // A certificate that no configured group issued gets BadCertificateChainIncomplete
                // as its status, while the call itself returns Good. ValidityTime is its NotAfter.
                StatusCode status = group == null
                    ? StatusCodes.BadCertificateChainIncomplete
                    : await group.CheckRevocationStatusAsync(checkedCertificate, ct).ConfigureAwait(false);
                return new CheckRevocationStatusMethodStateResult
                {
                    ServiceResult = ServiceResult.Good,
                    CertificateStatus = status,
                    ValidityTime = DateTimeUtc.From(checkedCertificate.NotAfter)
                };
            }
        }
        #endregion

        #region Request processing
        /// <summary>
        /// With AutoApprove set, new requests are Approved and FinishRequest can issue at once;
        /// otherwise they stay New, and FinishAsync returns null for them.
        /// </summary>
        private CertificateRequestState InitialState =>
            m_options.AutoApprove ? CertificateRequestState.Approved : CertificateRequestState.New;

        private NodeId CreateSigningRequest(
            ApplicationRecordDataType application, CertificateGroup group, NodeId typeId, ByteString certificateRequest)
        {
            // Both the directory call and the push start pass through here, so every signing
            // request has a non-empty CSR.
            if (certificateRequest.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "A certificate request is required.");
            }
            return Invoke(() => m_database.CreateRequest(new CertificateRequestRecord
            {
                ApplicationId = application.ApplicationId,
                CertificateGroupId = ToText(group.Id),
                CertificateTypeId = ToText(typeId),
                SigningRequest = certificateRequest,
                State = InitialState
            }));
        }

        /// <summary>
        /// Issues the certificate of an approved request, or returns the one issued before; null
        /// while the request waits for approval.
        /// </summary>
        private async ValueTask<CertificateRequestIssuance> FinishAsync(
            ApplicationRecordDataType application, NodeId requestId, CancellationToken ct)
        {
            CertificateRequestRecord request = m_database.GetRequest(requestId);
            // A request id that belongs to another application is refused the same way as an
            // unknown one.
            if (request == null || request.ApplicationId != application.ApplicationId)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The request is not known for the application.");
            }
            // New waits and Rejected fails. Every other state goes on to IssueAsync, which returns
            // the stored results for Issued or Accepted.
            switch (request.State)
            {
                case CertificateRequestState.New:
                    return null;
                case CertificateRequestState.Rejected:
                    throw new ServiceResultException(StatusCodes.BadRequestNotAllowed, "The request was rejected.");
            }
            if (m_issuances == null)
            {
                return await IssueAsync(application, request, ct).ConfigureAwait(false);
            }
            // With a receipt store, the issue delegate is handed to the store, keyed by
            // application and request id.
            return await m_issuances.GetOrCreateAsync(
                application.ApplicationId, requestId, token => IssueAsync(application, request, token), ct).ConfigureAwait(false);
        }

        private async ValueTask<CertificateRequestIssuance> IssueAsync(
            ApplicationRecordDataType application, CertificateRequestRecord request, CancellationToken ct)
        {
            CertificateGroup group = RequireGroup(FromText(request.CertificateGroupId));
            // A request already issued or accepted returns what its record holds, so a repeated
            // FinishRequest gets the same certificate and key.
            if (request.State is CertificateRequestState.Issued or CertificateRequestState.Accepted)
            {
                return new CertificateRequestIssuance(
                    request.Certificate, request.PrivateKey, request.IssuerCertificates,
                    request.CertificateGroupId, request.CertificateTypeId);
            }
            ByteString certificate;
            ByteString privateKey = ByteString.Null;
            // A stored CSR means a signing request: the group signs it, given the hosts of the
            // discovery URLs as domain names.
            if (!request.SigningRequest.IsEmpty)
            {
                using Certificate signed = group.SigningRequest(application, GetDomainNames(application), request.SigningRequest);
                certificate = signed.RawData;
            }
            else
            {
                using Certificate created = group.NewKeyPairRequest(application, request.SubjectName, request.DomainNames);
                certificate = Certificate.FromRawData(created.RawData).RawData;
                // A generated key pair is exported in the requested format and returned with the
                // certificate.
                privateKey = ExportPrivateKey(created, request.PrivateKeyFormat, request.PrivateKeyPassword);
            }
            // The issuer list is the group's CA certificate alone.
            ArrayOf<ByteString> issuers = [ByteString.From(group.Certificate.RawData)];
            // The record becomes Issued, holding the results and no longer the private key
            // password. The application's slot for this group and type then holds the new
            // certificate.
            m_database.UpdateRequest(request with
            {
                State = CertificateRequestState.Issued,
                Certificate = certificate,
                PrivateKey = privateKey,
                IssuerCertificates = issuers,
                PrivateKeyPassword = null
            });
            m_database.SetApplicationCertificate(application.ApplicationId, request.CertificateGroupId, request.CertificateTypeId, certificate);
            // When a store path is set, a copy of each newly issued certificate is also added to
            // that directory store.
            if (!string.IsNullOrEmpty(m_options.ApplicationCertificatesStorePath))
            {
                using var store = new DirectoryCertificateStore(m_options.ApplicationCertificatesStorePath, true, m_telemetry);
                using Certificate copy = Certificate.FromRawData(certificate.ToArray());
                await store.AddAsync(copy, null, ct).ConfigureAwait(false);
            }
            return new CertificateRequestIssuance(certificate, privateKey, issuers, request.CertificateGroupId, request.CertificateTypeId);
        }

        private static ByteString ExportPrivateKey(Certificate certificate, string format, string password)
        {
            // format is already PFX or PEM, since OnStartNewKeyPairRequestAsync admits only these
            // two.
            if (format == "PFX")
            {
                return certificate.ExportPkcs12(password);
            }
            using AsymmetricAlgorithm key = (AsymmetricAlgorithm)certificate.GetRSAPrivateKey() ?? certificate.GetECDsaPrivateKey();
            // The key is written as PKCS#8 PEM, unencrypted when there is no password, otherwise
            // encrypted with AES-256-CBC and SHA-256 over 100,000 iterations.
            string pem = string.IsNullOrEmpty(password)
                ? key.ExportPkcs8PrivateKeyPem()
                : key.ExportEncryptedPkcs8PrivateKeyPem(
                    password.AsSpan(),
                    new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 100_000));
            return Encoding.UTF8.GetBytes(pem);
        }
        #endregion

        #region Helpers
        private ApplicationRecordDataType RequireApplication(NodeId applicationId)
        {
            return m_database.GetApplication(applicationId) ??
                throw new ServiceResultException(StatusCodes.BadNotFound, "The application is not registered.");
        }

        private CertificateGroup RequireGroup(NodeId certificateGroupId)
        {
            // A null id selects the default group, the first in m_groups; any other id must equal
            // the id of a configured group.
            if (certificateGroupId.IsNull)
            {
                return m_groups[0];
            }
            return m_groups.FirstOrDefault(g => g.Id == certificateGroupId) ??
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The certificate group is not known.");
        }

        private (CertificateGroup Group, NodeId TypeId) RequireGroupAndType(NodeId certificateGroupId, NodeId certificateTypeId)
        {
            CertificateGroup group = RequireGroup(certificateGroupId);
            // A null type selects the group's first type, or a null type when the group lists
            // none; a type that is given must be in the list.
            if (certificateTypeId.IsNull)
            {
                return (group, group.CertificateTypes.IsEmpty ? NodeId.Null : group.CertificateTypes[0]);
            }
            if (!group.CertificateTypes.Contains(certificateTypeId))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The certificate type is not issued by the group.");
            }
            return (group, certificateTypeId);
        }

        private CertificateGroup? FindIssuingGroup(Certificate certificate)
        {
            // Returns the first group whose certificate subject equals the issuer name and whose
            // key verifies the certificate's signature, or null if there is none.
            return m_groups.FirstOrDefault(g =>
                X509Utils.CompareDistinguishedName(certificate.IssuerName, g.Certificate.SubjectName) &&
                X509Utils.VerifySignature(certificate, g.Certificate));
        }

        /// <summary>
        /// The host names of the discovery URLs, which the issued certificate names.
        /// </summary>
        private static ArrayOf<string> GetDomainNames(ApplicationRecordDataType application)
        {
            var names = new List<string>();
            foreach (string url in application.DiscoveryUrls)
            {
                // IdnHost gives the ASCII form of an internationalized host. URLs that do not
                // parse or have no host are skipped, and a host repeated in any letter case is
                // kept once, in its first form.
                if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && !string.IsNullOrEmpty(uri.IdnHost) &&
                    !names.Contains(uri.IdnHost, StringComparer.OrdinalIgnoreCase))
                {
                    names.Add(uri.IdnHost);
                }
            }
            return names;
        }

        private string ToText(NodeId nodeId)
        {
            // Requests and certificate slots hold group and type ids as expanded id strings, which
            // name the namespace through the server's table; FromText converts them back.
            return NodeId.ToExpandedNodeId(nodeId, Server.NamespaceUris).ToString();
        }

        private NodeId FromText(string text)
        {
            return ExpandedNodeId.ToNodeId(ExpandedNodeId.Parse(text), Server.NamespaceUris);
        }

        /// <summary>
        /// Database validation failures are argument errors of the call.
        /// </summary>
        private static T Invoke<T>(Func<T> operation)
        {
            try
            {
                // Only ArgumentException and its subtypes become BadInvalidArgument; other
                // exceptions pass through unchanged.
                return operation();
            }
            catch (ArgumentException ex)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, ex.Message, ex);
            }
        }
        #endregion

        #region Authorization
        /// <summary>
        /// Registration is open to discovery and registration administrators, to the application
        /// itself and to a registrar device that manages it.
        /// </summary>
        private async ValueTask RequireDirectoryAccessAsync(
            ISystemContext context, ApplicationRecordDataType application, CancellationToken ct)
        {
            // The role checks come first. The registrar gate is asked last, and only for records
            // that already have an id.
            if (HasRole(context, kDiscoveryAdmin) || HasRole(context, kRegistrationAuthorityAdmin) ||
                IsApplicationItself(context, application) ||
                await IsRegistrarApplicationAsync(context, application, ct).ConfigureAwait(false))
            {
                return;
            }
            throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
        }

        /// <summary>
        /// Certificates are open to certificate authority administrators, to the application
        /// itself and to a registrar device; true when the registrar gate admitted the call. The
        /// registrar gate is asked first, so a device's DCA that is also the application itself
        /// has its issued certificate recorded by the registrar.
        /// </summary>
        private async ValueTask<bool> RequireCertificateAccessAsync(
            ISystemContext context, ApplicationRecordDataType application, CancellationToken ct)
        {
            if (await IsRegistrarApplicationAsync(context, application, ct).ConfigureAwait(false))
            {
                return true;
            }
            // Otherwise only the certificate authority role, a security admin or the application
            // itself admit the call; false is returned, so nothing is recorded.
            if (HasRole(context, kCertificateAuthorityAdmin) || IsApplicationItself(context, application))
            {
                return false;
            }
            throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
        }

        private void RequireRole(ISystemContext context, uint roleId)
        {
            if (!HasRole(context, roleId))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
        }

        private bool HasRole(ISystemContext context, uint roleId)
        {
            // Only a session user has granted roles; any other context has none and fails every
            // role check.
            ArrayOf<NodeId> granted = (context as ISessionSystemContext)?.UserIdentity?.GrantedRoleIds ?? default;
            // The security admin role passes every role check in this manager.
            return granted.Contains(new NodeId(roleId, NamespaceIndex)) ||
                granted.Contains(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin);
        }

        private static bool IsApplicationItself(ISystemContext context, ApplicationRecordDataType application)
        {
            SecureChannelContext? channel = context is SessionSystemContext { OperationContext: OperationContext operation }
                ? operation.ChannelContext
                : null;
            // Only a signed, or signed and encrypted, channel with a client certificate counts; a
            // channel without security never proves the application.
            if (channel == null || channel.ClientChannelCertificate.IsEmpty ||
                channel.EndpointDescription?.SecurityMode is not (MessageSecurityMode.Sign or MessageSecurityMode.SignAndEncrypt))
            {
                return false;
            }
            using Certificate certificate = Certificate.FromRawData(channel.ClientChannelCertificate.ToArray());
            // The application URIs in the channel certificate must include the record's URI
            // exactly.
            return X509Utils.GetApplicationUrisFromCertificate(certificate)
                .Contains(application.ApplicationUri, StringComparer.Ordinal);
        }

        private async ValueTask<bool> IsRegistrarApplicationAsync(
            ISystemContext context, ApplicationRecordDataType application, CancellationToken ct)
        {
            // Without a gate, or for a record without an id (such as one being registered), the
            // registrar path is closed.
            if (m_registrar == null || application.ApplicationId.IsNull)
            {
                return false;
            }
            try
            {
                return await m_registrar.AuthorizeApplicationAsync(context, application, ct).ConfigureAwait(false);
            }
            catch (ServiceResultException)
            {
                // A ServiceResultException from the gate counts as a refusal, so the other access
                // rules still decide; other exceptions propagate.
                return false;
            }
        }
        #endregion
    }
}
