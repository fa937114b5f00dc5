using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding;

public sealed partial class ProvisionableDeviceSecurityInstaller
{
    /// <summary>
    /// Installs the credentials of a snapshot: the certificate (paired with a pending signing key,
    /// the active key or the retained identity key; for a pull attempt with the retained pull
    /// key), the peer trust list, then the certificate is stored, updated and activated. The
    /// previous certificate is deleted only after activation. Runs inside the gate.
    /// </summary>
    private async ValueTask InstallCoreAsync(
        ProvisionableDeviceCredentials credentials,
        Guid? attemptId,
        CancellationToken ct)
    {
        ValidateTrustList(credentials.TrustList);
        if (credentials.Certificate.IsEmpty)
        {
            throw new ServiceResultException(
                StatusCodes.BadCertificateInvalid,
                "The device certificate is required.");
        }

        using Certificate certificate = Certificate.FromRawData(credentials.Certificate);
        ValidateCertificate(certificate);
        if (m_softwareUpdates != null)
        {
            await m_softwareUpdates.RequireReadyAsync(m_applicationUri, ct).ConfigureAwait(false);
        }

        // The identity and the captured defaults must exist before anything is replaced, so a
        // reset can always return to them.
        using Certificate identity = await EnsureDeviceIdentityAsync(null, ct).ConfigureAwait(false);
        (await ReadDefaultTrustListAsync(ct).ConfigureAwait(false)).Dispose();

        using CertificateEntry current = m_certificates.AcquireApplicationCertificateByType(
            ApplicationCertificateType);
        Certificate withKey;
        Certificate pendingKey = null;
        if (attemptId.HasValue)
        {
            withKey = await CreatePullCertificateWithPrivateKeyAsync(attemptId.Value, certificate, ct)
                .ConfigureAwait(false);
        }
        else
        {
            (withKey, pendingKey) = await CreateCertificateWithPrivateKeyAsync(
                certificate, current, identity, ct).ConfigureAwait(false);
        }

        try
        {
            using (withKey)
            using (TrustListData trustList = CreateTrustList(credentials.TrustList))
            using (CertificateCollection issuerChain = DecodeCertificates(credentials.IssuerCertificates))
            using (ICertificateStore applicationStore = OpenStore(
                       ApplicationStorePath,
                       ApplicationStoreType,
                       false))
            {
                await m_certificates.WriteTrustListAsync(
                        TrustListIdentifier.Peers,
                        trustList,
                        TrustListMasks.All,
                        ct)
                    .ConfigureAwait(false);
                char[] password = PasswordFor(ApplicationCertificateIdentifier);
                try
                {
                    await EnsureCertificateStoredAsync(applicationStore, withKey, password, ct)
                        .ConfigureAwait(false);
                }
                finally
                {
                    if (password != null)
                    {
                        Array.Clear(password);
                    }
                }

                await m_certificates.UpdateApplicationCertificateAsync(
                        ApplicationCertificateType,
                        withKey,
                        issuerChain,
                        ct)
                    .ConfigureAwait(false);
                await m_activator.ActivateAsync(ApplicationCertificateType, withKey.Thumbprint, ct)
                    .ConfigureAwait(false);
                if (current != null &&
                    !string.Equals(
                        current.Certificate.Thumbprint,
                        withKey.Thumbprint,
                        StringComparison.OrdinalIgnoreCase))
                {
                    await applicationStore.DeleteAsync(current.Certificate.Thumbprint, ct)
                        .ConfigureAwait(false);
                }
            }
        }
        catch (Exception exception) when (pendingKey != null)
        {
            // A claimed pending key goes back to its store, so the push can be retried.
            await RestorePendingKeyAsync(pendingKey, exception).ConfigureAwait(false);
            throw;
        }
        finally
        {
            pendingKey?.Dispose();
        }
    }
}
