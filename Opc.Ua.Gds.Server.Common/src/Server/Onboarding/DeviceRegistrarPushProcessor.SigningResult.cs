/*
 * Checks the certificate a push enrollment got back from signing before it is accepted: its
 * certificate type must be the one recorded for the device slot, it must name the application URI,
 * and it must carry the public key from the device's own CSR. Each failed check throws a
 * ServiceResultException, so returning normally means all checks passed.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    public sealed partial class DeviceRegistrarPushProcessor
    {
        /// <summary>
        /// The issued certificate must be of the type the device slot takes, name the application
        /// URI and carry the public key of the device's own CSR.
        /// </summary>
        private static void RequireSigningResult(
            DeviceRegistrarPushEnrollment enrollment,
            CertificateRequestIssuance issuance,
            string applicationUri,
            NodeId certificateTypeId)
        {
            // The type must be in namespace 0, and its expanded form as a string must match the
            // enrollment's stored type text exactly (ordinal string equality). A type from any
            // other namespace fails even when its text would match.
            if (issuance.Certificate.IsEmpty ||
                certificateTypeId.IsNull ||
                certificateTypeId.NamespaceIndex != 0 ||
                new ExpandedNodeId(certificateTypeId).ToString() != enrollment.CertificateTypeId)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            using Certificate issued = Certificate.FromRawData(issuance.Certificate.ToArray());
            // Only an exact, case-sensitive match among the certificate's application URIs counts.
            if (!X509Utils.GetApplicationUrisFromCertificate(issued).Contains(applicationUri, StringComparer.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid);
            }
            CertificateRequest request;
            try
            {
                // The CSR's signature is not checked here, because only its public key is read. A
                // malformed request still throws CryptographicException, which is reported as a
                // failed security check.
                request = CertificateRequest.LoadSigningRequest(
                    enrollment.CertificateRequest.ToArray(),
                    HashAlgorithmName.SHA256,
                    CertificateRequestLoadOptions.SkipSignatureValidation);
            }
            catch (CryptographicException ex)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, ex.Message, ex);
            }
            // Compares the encoded public keys byte for byte, so a certificate issued for any
            // other key is refused.
            if (!request.PublicKey.EncodedKeyValue.RawData.AsSpan().SequenceEqual(issued.PublicKey.EncodedKeyValue.RawData))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed,
                    "The issued certificate does not carry the key of the device's request.");
            }
        }
    }
}
