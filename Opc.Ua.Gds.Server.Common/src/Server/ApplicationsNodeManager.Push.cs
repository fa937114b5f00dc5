/*
 * Supports push enrollment by a device registrar, which requests certificates for the devices it
 * manages using the same request records as the directory. RequirePushApprovalAsync checks the
 * registrar's identity candidate and the device record. ValidatePushCertificateSelection and
 * StartPushSigningRequestAsync check the group and type, and the latter creates a signing request.
 * CompletePushSigningRequestAsync repeats the approval, checks that the stored request still
 * matches, finishes it and returns the enrollment with the group's trust list.
 * ValidatePushSigningRecoveryAsync checks the evidence kept from an interrupted enrollment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The certificate requests a device registrar makes on behalf of the devices it pushes to.
    /// </summary>
    public partial class ApplicationsNodeManager
    {
        /// <summary>
        /// Throws unless the identity's candidate names the device and the DCA application and
        /// may receive certificates, and a device registered for it has this DCA application.
        /// </summary>
        public static async ValueTask RequirePushApprovalAsync(
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            IDeviceRegistrarIdentityLifecycle candidates,
            IDeviceRegistrarCertificateLifecycle devices,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(identity);
            ArgumentNullException.ThrowIfNull(candidates);
            ArgumentNullException.ThrowIfNull(devices);
            // The candidate is looked up by the selected identity certificate; if none is found,
            // the call is refused.
            DeviceRegistrarIdentityCandidate candidate = await candidates
                .FindCandidateByCertificateAsync(identity.SelectedIdentity, ct).ConfigureAwait(false);
            // All of these must hold: the product instance URIs match ordinally, the candidate's
            // application is the requested one, that id is not null, and the candidate may receive
            // certificates. Any failure gives BadRequestNotAllowed.
            if (candidate == null ||
                !string.Equals(candidate.ProductInstanceUri, identity.ProductInstanceUri, StringComparison.Ordinal) ||
                candidate.ApplicationId != applicationId ||
                applicationId.IsNull ||
                !candidate.CertificateIssuanceAllowed)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            // A device not yet registered passes. A registered device bound to another DCA
            // application gives BadInvalidState, which sets a conflict apart from a refusal.
            DeviceRegistrarDevice device = await devices.FindDeviceAsync(identity.ProductInstanceUri, ct).ConfigureAwait(false);
            if (device != null && device.DcaApplicationId != applicationId)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
        }

        /// <summary>
        /// Throws unless the application is registered and the group issues the certificate type.
        /// </summary>
        public void ValidatePushCertificateSelection(NodeId applicationId, ExpandedNodeId certificateGroupId, NodeId certificateTypeId)
        {
            // Both checks throw on failure; nothing is created or stored.
            RequireApplication(applicationId);
            RequirePushGroupAndType(certificateGroupId, certificateTypeId);
        }

        /// <summary>
        /// Starts a signing request for a device-generated CSR and returns its request id.
        /// </summary>
        public ValueTask<NodeId> StartPushSigningRequestAsync(
            NodeId applicationId,
            ExpandedNodeId certificateGroupId,
            NodeId certificateTypeId,
            ByteString certificateRequest,
            CancellationToken ct = default)
        {
            // Cancellation is checked only on entry; the rest runs synchronously.
            ct.ThrowIfCancellationRequested();
            ApplicationRecordDataType application = RequireApplication(applicationId);
            (CertificateGroup group, NodeId typeId) = RequirePushGroupAndType(certificateGroupId, certificateTypeId);
            // The request starts in the state InitialState gives, which is approved at once when
            // AutoApprove is set. CreateSigningRequest rejects an empty CSR.
            return new ValueTask<NodeId>(CreateSigningRequest(application, group, typeId, certificateRequest));
        }

        /// <summary>
        /// Throws unless the retained evidence of an interrupted enrollment is consistent: a
        /// started request must be this application's request for the same group, type and CSR.
        /// </summary>
        public ValueTask ValidatePushSigningRecoveryAsync(
            NodeId applicationId,
            ExpandedNodeId certificateGroupId,
            NodeId certificateTypeId,
            ByteString certificateRequest,
            NodeId requestId,
            CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            RequireApplication(applicationId);
            (CertificateGroup group, NodeId typeId) = RequirePushGroupAndType(certificateGroupId, certificateTypeId);
            // A CSR is required whether or not a request was started.
            if (certificateRequest.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            // A null request id means the enrollment stopped before a request was started, so only
            // the selection and the CSR are checked.
            if (!requestId.IsNull)
            {
                RequireMatchingRequest(applicationId, requestId, group, typeId, certificateRequest);
            }
            return default;
        }

        /// <summary>
        /// Completes the signing request of a push enrollment and returns what the device gets:
        /// the request, its group and type, and the trust list of the group.
        /// </summary>
        public async ValueTask<DeviceRegistrarPushEnrollment> CompletePushSigningRequestAsync(
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            NodeId requestId,
            ExpandedNodeId certificateGroupId,
            NodeId certificateTypeId,
            ByteString certificateRequest,
            IDeviceRegistrarIdentityLifecycle candidates,
            IDeviceRegistrarCertificateLifecycle devices,
            CancellationToken ct = default)
        {
            // Approval is checked again at completion, so a candidate or device that changed since
            // the start stops the issuance.
            await RequirePushApprovalAsync(identity, applicationId, candidates, devices, ct).ConfigureAwait(false);
            ApplicationRecordDataType application = RequireApplication(applicationId);
            (CertificateGroup group, NodeId typeId) = RequirePushGroupAndType(certificateGroupId, certificateTypeId);
            // The request must be the one started for this application, group, type and CSR.
            // FinishAsync then throws for a rejected request and returns the stored certificate
            // again for one already issued.
            RequireMatchingRequest(applicationId, requestId, group, typeId, certificateRequest);
            // A request still in state New, as happens without AutoApprove, yields null here, and
            // the caller gets BadNothingToDo so it can try again later.
            CertificateRequestIssuance issuance = await FinishAsync(application, requestId, ct).ConfigureAwait(false) ??
                throw new ServiceResultException(StatusCodes.BadNothingToDo, "The request waits for approval.");
            // UpdateCertificate puts the issuers of the certificate into the device's issuer list,
            // so the list the device is to hold names them too.
            TrustListDataType trustList = await ReadTrustListAsync(group, ct).ConfigureAwait(false);
            // Issuance issuers that Contains does not find in the group's issuer list are
            // appended. With issuers [A] and an issuance issued by CA, the list becomes [A, CA];
            // if CA is already listed, it stays [A, CA].
            List<ByteString> issuers = trustList.IssuerCertificates.ToList();
            issuers.AddRange(issuance.IssuerCertificates.ToList().Where(issuer => !issuers.Contains(issuer)));
            trustList.IssuerCertificates = issuers.ToArrayOf();
            // The group and type go into the enrollment in their expanded text form, the same form
            // the request record holds.
            return new DeviceRegistrarPushEnrollment(
                identity,
                applicationId,
                requestId,
                ToText(group.Id),
                ToText(typeId),
                trustList,
                certificateRequest);
        }

        /// <summary>
        /// Throws unless the DCA application registered for the device is the application an
        /// external authority decided on.
        /// </summary>
        public void ValidateExternalDcaApplication(NodeId dcaApplicationId, ApplicationRecordDataType application)
        {
            ArgumentNullException.ThrowIfNull(application);
            // The registered record is looked up by id and matched to the external decision by
            // application URI alone, compared ordinally. An unknown id is refused.
            ApplicationRecordDataType registered = m_database.GetApplication(dcaApplicationId);
            if (registered == null ||
                !string.Equals(registered.ApplicationUri, application.ApplicationUri, StringComparison.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
        }

        private (CertificateGroup Group, NodeId TypeId) RequirePushGroupAndType(ExpandedNodeId certificateGroupId, NodeId certificateTypeId)
        {
            // Converted through the server's namespace table. Unlike RequireGroupAndType, a null
            // group or type is refused here instead of being replaced by the default group or the
            // first type.
            NodeId groupId = ExpandedNodeId.ToNodeId(certificateGroupId, Server.NamespaceUris, false);
            if (groupId.IsNull || certificateTypeId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            return RequireGroupAndType(groupId, certificateTypeId);
        }

        private void RequireMatchingRequest(
            NodeId applicationId, NodeId requestId, CertificateGroup group, NodeId typeId, ByteString certificateRequest)
        {
            // Group and type are compared in the text form the record stores, and the CSR bytes
            // must equal the stored signing request.
            CertificateRequestRecord request = m_database.GetRequest(requestId);
            if (request == null ||
                request.ApplicationId != applicationId ||
                request.CertificateGroupId != ToText(group.Id) ||
                request.CertificateTypeId != ToText(typeId) ||
                request.SigningRequest != certificateRequest)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "The request does not match the enrollment.");
            }
        }

        private async ValueTask<TrustListDataType> ReadTrustListAsync(CertificateGroup group, CancellationToken ct)
        {
            // SpecifiedLists marks all four lists as present: trusted certificates and CRLs from
            // the trusted store, and issuer certificates and CRLs from the issuer store.
            var trustList = new TrustListDataType { SpecifiedLists = (uint)TrustListMasks.All };
            // The stores are opened and disposed one after the other, so at most one is open at a
            // time.
            using (ICertificateStore trusted = group.TrustedStore.OpenStore(m_telemetry))
            {
                trustList.TrustedCertificates = await ReadCertificatesAsync(trusted, ct).ConfigureAwait(false);
                trustList.TrustedCrls = await ReadCrlsAsync(trusted, ct).ConfigureAwait(false);
            }
            using (ICertificateStore issuers = group.IssuerStore.OpenStore(m_telemetry))
            {
                trustList.IssuerCertificates = await ReadCertificatesAsync(issuers, ct).ConfigureAwait(false);
                trustList.IssuerCrls = await ReadCrlsAsync(issuers, ct).ConfigureAwait(false);
            }
            return trustList;
        }

        private static async ValueTask<ArrayOf<ByteString>> ReadCertificatesAsync(ICertificateStore store, CancellationToken ct)
        {
            using CertificateCollection certificates = await store.EnumerateAsync(ct).ConfigureAwait(false);
            // Copies each certificate's DER bytes before the collection is disposed on return.
            return certificates.ConvertAll(c => ByteString.From(c.RawData)).ToArrayOf();
        }

        private static async ValueTask<ArrayOf<ByteString>> ReadCrlsAsync(ICertificateStore store, CancellationToken ct)
        {
            X509CRLCollection crls = await store.EnumerateCRLsAsync(ct).ConfigureAwait(false);
            // CRLs are likewise returned as their raw encoded bytes.
            return crls.ConvertAll(c => ByteString.From(c.RawData)).ToArrayOf();
        }
    }
}
