/*
 * Keeps an in-memory catalog of devices, keyed by product instance URI, together with the initial
 * secure-channel identity candidate recorded for each one, all guarded by one lock.
 * RecordCandidateAsync creates a placeholder device and its candidate, and
 * FindCandidateByCertificateAsync later matches a channel certificate against them.
 * RegisterDeviceAsync sets a device certificate directly. RecordIssuedDcaCertificateAsync stages
 * an issued certificate as pending, and ConfirmDcaCertificateAsync promotes it once a channel
 * presents it. Extra applications can be associated with a device unless it has been restricted,
 * and CaptureState snapshots everything for serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Serializable lifecycle state for the GDS-owned DeviceRegistrar catalog and initial secure-channel
/// identities.
/// </summary>
internal sealed record DeviceRegistrarLifecycleState(
    ArrayOf<DeviceRegistrarDevice> Devices,
    ArrayOf<DeviceRegistrarIdentityCandidate> Candidates);

/// <summary>
/// Provides a coherent, in-memory implementation of DeviceRegistrar lifecycle operations.
/// </summary>
public sealed class MemoryDeviceRegistrarLifecycle :
    IDeviceRegistrarLifecycle, IDeviceRegistrarIdentityLifecycle,
    IDeviceRegistrarCertificateLifecycle, IDeviceRegistrarApplicationScopeLifecycle
{
    /// <summary>
    /// Records the identity a device presented, after checking that neither the application id nor
    /// the identity belongs to another product instance URI. It makes sure a device entry exists,
    /// then stores or replaces the candidate for that URI, so calling it again for the same device
    /// overwrites the earlier candidate.
    /// </summary>
    public ValueTask RecordCandidateAsync(
        string productInstanceUri,
        NodeId applicationId,
        ByteString selectedIdentity,
        bool requiresSoftwareUpdate,
        CancellationToken cancellationToken = default)
    {
        // Arguments are validated before the cancellation check, so a bad argument is reported
        // even when the token is already cancelled. The URI must parse as an absolute URI, not
        // just be non-blank.
        if (string.IsNullOrWhiteSpace(productInstanceUri) ||
            !Uri.TryCreate(productInstanceUri, UriKind.Absolute, out _) ||
            applicationId.IsNull ||
            selectedIdentity.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        cancellationToken.ThrowIfCancellationRequested();

        lock (m_lock)
        {
            // Entries under the same URI are skipped, which lets a device re-record its own
            // candidate; a different URI with the same application id or identity bytes is
            // refused.
            foreach (KeyValuePair<string, DeviceRegistrarIdentityCandidate> pair in m_candidates)
            {
                if (!string.Equals(pair.Key, productInstanceUri, StringComparison.Ordinal) &&
                    (pair.Value.ApplicationId == applicationId ||
                        pair.Value.SelectedIdentity == selectedIdentity))
                {
                    throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
                }
            }

            // A device counts as a conflict if it owns the application id, either as its DCA
            // application or as an associated one, or if it holds the identity as its current or
            // pending DCA certificate.
            foreach (DeviceRegistrarDevice device in m_devices.Values)
            {
                if (!string.Equals(device.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                    (OwnsApplication(device, applicationId) ||
                        device.DcaCertificate == selectedIdentity ||
                        device.PendingDcaCertificate == selectedIdentity))
                {
                    throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
                }
            }

            // A device's DCA application id is fixed once the device exists; recording a candidate
            // under another id is treated as an invalid argument rather than a conflict.
            if (m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice existing))
            {
                if (existing.DcaApplicationId != applicationId)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }
            }
            else
            {
                // Adds a placeholder device with an empty DCA certificate.
                // FindCandidateByCertificateAsync indexes m_devices by each candidate's URI, and
                // relies on this entry existing for every candidate.
                m_devices.Add(
                    productInstanceUri,
                    new DeviceRegistrarDevice(
                        productInstanceUri,
                        applicationId,
                        ByteString.Empty,
                        false,
                        string.Empty,
                        ArrayOf.Create<DeviceRegistrarApplication>(default)));
            }

            // The stored issuance flag is the inverse of requiresSoftwareUpdate, and
            // FindCandidateByCertificateAsync later combines it with the device's software state.
            m_candidates[productInstanceUri] = new DeviceRegistrarIdentityCandidate(
                productInstanceUri,
                applicationId,
                ByteString.From(selectedIdentity.Span),
                !requiresSoftwareUpdate);
        }

        return default;
    }

    /// <summary>
    /// Returns the first candidate whose selected identity, or whose device's current DCA
    /// certificate, equals the channel certificate. It returns null for an empty certificate or
    /// when nothing matches.
    /// </summary>
    public ValueTask<DeviceRegistrarIdentityCandidate> FindCandidateByCertificateAsync(
        ByteString channelCertificate,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (channelCertificate.IsEmpty)
        {
            return new ValueTask<DeviceRegistrarIdentityCandidate>((DeviceRegistrarIdentityCandidate)null);
        }
        lock (m_lock)
        {
            foreach (DeviceRegistrarIdentityCandidate candidate in m_candidates.Values)
            {
                // The indexer throws if no device is stored under the candidate's URI;
                // RecordCandidateAsync adds the device before adding the candidate, and no method
                // here removes devices.
                DeviceRegistrarDevice device = m_devices[candidate.ProductInstanceUri];
                if (candidate.SelectedIdentity != channelCertificate &&
                    device.DcaCertificate != channelCertificate)
                {
                    continue;
                }

                // Since && binds tighter than ||, issuance is allowed when the stored flag is set
                // and no revision was reported, or whenever SoftwareStatus is true. For example, a
                // candidate recorded with requiresSoftwareUpdate true stores false, and becomes
                // allowed once UpdateSoftwareStatusAsync sets status true.
                DeviceRegistrarIdentityCandidate response = candidate with
                {
                    SelectedIdentity = ByteString.From(candidate.SelectedIdentity.Span),
                    CertificateIssuanceAllowed =
                        candidate.CertificateIssuanceAllowed && string.IsNullOrEmpty(device.SoftwareRevision) ||
                        device.SoftwareStatus
                };
                return new ValueTask<DeviceRegistrarIdentityCandidate>(response);
            }
        }

        return new ValueTask<DeviceRegistrarIdentityCandidate>((DeviceRegistrarIdentityCandidate)null);
    }

    /// <summary>
    /// Registers a device certificate directly as the current DCA certificate, creating the device
    /// if it is absent. A conflict with another URI's identity, certificate or application is
    /// reported as BadEntryExists.
    /// </summary>
    public ValueTask RegisterDeviceAsync(
        string productInstanceUri,
        NodeId applicationId,
        ByteString certificate,
        CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(productInstanceUri) ||
            !Uri.TryCreate(productInstanceUri, UriKind.Absolute, out _) ||
            applicationId.IsNull ||
            certificate.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        cancellationToken.ThrowIfCancellationRequested();

        lock (m_lock)
        {
            // Only the candidates' identities are checked here. Another URI's candidate
            // application id is already covered by the device loop, because RecordCandidateAsync
            // adds a device holding that id.
            foreach (DeviceRegistrarIdentityCandidate candidate in m_candidates.Values)
            {
                if (!string.Equals(candidate.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                    candidate.SelectedIdentity == certificate)
                {
                    throw new ServiceResultException(StatusCodes.BadEntryExists);
                }
            }

            foreach (DeviceRegistrarDevice device in m_devices.Values)
            {
                if (!string.Equals(device.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                    (device.DcaCertificate == certificate ||
                     device.PendingDcaCertificate == certificate ||
                     OwnsApplication(device, applicationId)))
                {
                    throw new ServiceResultException(StatusCodes.BadEntryExists);
                }
            }

            // An existing device must keep its DCA application id. Any pending certificate is
            // dropped, because the registered certificate takes its place.
            if (m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice device2))
            {
                if (device2.DcaApplicationId != applicationId)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }

                m_devices[productInstanceUri] = device2 with
                {
                    DcaCertificate = ByteString.From(certificate.Span),
                    PendingDcaCertificate = ByteString.Empty
                };
            }
            else
            {
                m_devices.Add(
                    productInstanceUri,
                    new DeviceRegistrarDevice(
                        productInstanceUri,
                        applicationId,
                        ByteString.From(certificate.Span),
                        false,
                        string.Empty,
                        ArrayOf.Create<DeviceRegistrarApplication>(default)));
            }

        }

        return default;
    }

    /// <summary>
    /// Stages a newly issued DCA certificate as pending for a device that is already known. A
    /// missing device or a mismatched application id is answered with BadUserAccessDenied instead
    /// of BadNotFound.
    /// </summary>
    public ValueTask RecordIssuedDcaCertificateAsync(
        string productInstanceUri,
        NodeId applicationId,
        ByteString certificate,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        cancellationToken.ThrowIfCancellationRequested();
        if (applicationId.IsNull || certificate.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        using Lock.Scope scope = m_lock.EnterScope();
        // Everything from here on runs under the scoped lock taken above, so the lookups, the
        // duplicate checks and the final write form one atomic step.
        if (!m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice device) ||
            device.DcaApplicationId != applicationId)
        {
            throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
        }

        foreach (DeviceRegistrarDevice other in m_devices.Values)
        {
            if (!string.Equals(other.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                (other.DcaCertificate == certificate || other.PendingDcaCertificate == certificate))
            {
                throw new ServiceResultException(StatusCodes.BadEntryExists);
            }
        }

        foreach (DeviceRegistrarIdentityCandidate other in m_candidates.Values)
        {
            if (!string.Equals(other.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                other.SelectedIdentity == certificate)
            {
                throw new ServiceResultException(StatusCodes.BadEntryExists);
            }
        }

        // Recording a certificate the device already holds, either as current or pending, succeeds
        // without changing anything, so a repeated call is harmless.
        if (device.DcaCertificate == certificate || device.PendingDcaCertificate == certificate)
        {
            return default;
        }

        // Only one issued certificate can wait at a time. A different one is refused until
        // ConfirmDcaCertificateAsync promotes the pending one, or RegisterDeviceAsync clears it.
        if (!device.PendingDcaCertificate.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadRequestNotAllowed, "A previously issued DCA credential awaits installation.");
        }

        m_devices[productInstanceUri] = device with
        {
            PendingDcaCertificate = ByteString.From(certificate.Span)
        };

        return default;
    }

    /// <summary>
    /// Promotes a pending DCA certificate to current when a channel presents it, and returns true.
    /// It returns false when no device has that certificate pending, and an empty certificate
    /// throws BadCertificateInvalid.
    /// </summary>
    public ValueTask<bool> ConfirmDcaCertificateAsync(
        ByteString channelCertificate,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (channelCertificate.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
        }

        using Lock.Scope scope = m_lock.EnterScope();
        string productInstanceUri = default;
        // The recording methods refuse to stage a certificate that another URI already holds, so
        // the loop stops at the first device whose pending certificate matches.
        foreach (DeviceRegistrarDevice device in m_devices.Values)
        {
            if (device.PendingDcaCertificate == channelCertificate)
            {
                productInstanceUri = device.ProductInstanceUri;
                break;
            }
        }

        // The device is read again by key because the loop variable is out of scope here. Writing
        // to the dictionary is done after the loop, since changing it while enumerating would
        // throw.
        if (productInstanceUri != null)
        {
            DeviceRegistrarDevice device = m_devices[productInstanceUri];
            m_devices[productInstanceUri] = device with
            {
                DcaCertificate = ByteString.From(channelCertificate.Span),
                PendingDcaCertificate = ByteString.Empty
            };
            return new ValueTask<bool>(true);
        }

        return new ValueTask<bool>(false);
    }

    /// <summary>
    /// Returns the device with its byte strings rebuilt from their spans and a new application
    /// array, so the caller does not get the stored record's arrays. It returns null when the URI
    /// is unknown.
    /// </summary>
    public ValueTask<DeviceRegistrarDevice> FindDeviceAsync(
        string productInstanceUri,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        cancellationToken.ThrowIfCancellationRequested();

        lock (m_lock)
        {
            m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice device);
            return new ValueTask<DeviceRegistrarDevice>(device is null
                ? null
                : device with
                {
                    DcaCertificate = ByteString.From(device.DcaCertificate.Span),
                    PendingDcaCertificate = ByteString.From(device.PendingDcaCertificate.Span),
                    Applications = device.Applications.ToArray().ToArrayOf()
                });
        }
    }

    /// <summary>
    /// Matches only the current DCA certificate, so a certificate that is still pending is not
    /// found here. It returns null for an empty certificate or when nothing matches.
    /// </summary>
    public ValueTask<string> FindDeviceByCertificateAsync(
        ByteString certificate,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (!certificate.IsEmpty)
        {
            lock (m_lock)
            {
                foreach (DeviceRegistrarDevice device in m_devices.Values)
                {
                    if (device.DcaCertificate == certificate)
                    {
                        return new ValueTask<string>(device.ProductInstanceUri);
                    }
                }
            }
        }

        return new ValueTask<string>((string)null);
    }

    /// <summary>
    /// Finds which device an application id belongs to. For each device the DCA application is
    /// checked first, giving a binding flagged true with an empty protocol URI. Associated
    /// applications come next, flagged false with their protocol URI. It returns null when no
    /// device owns the id.
    /// </summary>
    public ValueTask<DeviceRegistrarApplicationBinding> FindApplicationAsync(
        NodeId applicationId,
        CancellationToken cancellationToken = default)
    {
        if (applicationId.IsNull)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        cancellationToken.ThrowIfCancellationRequested();
        using Lock.Scope scope = m_lock.EnterScope();

        foreach (DeviceRegistrarDevice device in m_devices.Values)
        {
            if (device.DcaApplicationId == applicationId)
            {
                return new ValueTask<DeviceRegistrarApplicationBinding>(new DeviceRegistrarApplicationBinding(
                    device.ProductInstanceUri,
                    applicationId,
                    true,
                    string.Empty));
            }

            foreach (DeviceRegistrarApplication application in device.Applications)
            {
                if (application.ApplicationId == applicationId)
                {
                    return new ValueTask<DeviceRegistrarApplicationBinding>(new DeviceRegistrarApplicationBinding(
                        device.ProductInstanceUri,
                        applicationId,
                        false,
                        application.ProtocolUri));
                }
            }
        }

        return new ValueTask<DeviceRegistrarApplicationBinding>((DeviceRegistrarApplicationBinding)null);
    }

    /// <summary>
    /// Sets the software status and revision together and returns false for an unknown device.
    /// These two values decide the issuance result computed in FindCandidateByCertificateAsync.
    /// </summary>
    public ValueTask<bool> UpdateSoftwareStatusAsync(
        string productInstanceUri,
        bool status,
        string softwareRevision,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        if (softwareRevision is null)
        {
            throw new ArgumentNullException(nameof(softwareRevision));
        }

        cancellationToken.ThrowIfCancellationRequested();

        lock (m_lock)
        {
            if (!m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice existing))
            {
                return new ValueTask<bool>(false);
            }

            m_devices[productInstanceUri] = existing with
            {
                SoftwareStatus = status,
                SoftwareRevision = softwareRevision
            };
        }

        return new ValueTask<bool>(true);
    }

    /// <summary>
    /// Marks the device as restricted so AssociateApplicationAsync refuses it from then on. No
    /// method here clears the flag, and applications that are already associated are kept.
    /// </summary>
    public ValueTask RestrictToDcaApplicationAsync(
        string productInstanceUri,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        cancellationToken.ThrowIfCancellationRequested();
        lock (m_lock)
        {
            if (!m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice device))
            {
                throw new ServiceResultException(StatusCodes.BadNotFound);
            }

            m_devices[productInstanceUri] = device with { IsSingletonRestricted = true };
        }

        return default;
    }

    /// <summary>
    /// A pure check: it throws BadNotFound for an unknown device or BadRequestNotAllowed for a
    /// restricted one, and otherwise completes without changing state.
    /// </summary>
    public ValueTask RequireManagedApplicationAllowedAsync(
        string productInstanceUri,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        cancellationToken.ThrowIfCancellationRequested();
        lock (m_lock)
        {
            if (!m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice device))
            {
                throw new ServiceResultException(StatusCodes.BadNotFound);
            }
            if (device.IsSingletonRestricted)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
        }

        return default;
    }

    /// <summary>
    /// Associates an extra application with a device. The device must exist, must not be
    /// restricted, and no other device may own the application id as its DCA application or as an
    /// associated one.
    /// </summary>
    public ValueTask AssociateApplicationAsync(
        string productInstanceUri,
        NodeId applicationId,
        string protocolUri,
        CancellationToken cancellationToken = default)
    {
        if (productInstanceUri is null)
        {
            throw new ArgumentNullException(nameof(productInstanceUri));
        }

        if (applicationId.IsNull)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        if (protocolUri is null)
        {
            throw new ArgumentNullException(nameof(protocolUri));
        }

        cancellationToken.ThrowIfCancellationRequested();

        using Lock.Scope scope = m_lock.EnterScope();
        if (!m_devices.TryGetValue(productInstanceUri, out DeviceRegistrarDevice existing))
        {
            throw new ServiceResultException(StatusCodes.BadNotFound);
        }
        if (existing.IsSingletonRestricted)
        {
            throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
        }

        foreach (DeviceRegistrarDevice candidate in m_devices.Values)
        {
            if (!string.Equals(candidate.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal) &&
                OwnsApplication(candidate, applicationId))
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
        }

        // The list is rebuilt without the given id and the new entry is appended. Re-associating
        // an id therefore updates its protocol URI and moves it to the end: [A, B] with A again
        // becomes [B, A].
        var applications = new List<DeviceRegistrarApplication>(existing.Applications.Count + 1);

        foreach (DeviceRegistrarApplication application in existing.Applications)
        {
            if (application.ApplicationId != applicationId)
            {
                applications.Add(application);
            }
        }

        applications.Add(new DeviceRegistrarApplication(applicationId, protocolUri));

        m_devices[productInstanceUri] = existing with
        {
            Applications = applications.ToArray().ToArrayOf()
        };
        return default;
    }

    /// <summary>
    /// Takes a consistent snapshot of both dictionaries under the lock. Each record is rebuilt with
    /// new byte strings and arrays so the result does not share arrays with the live catalog.
    /// </summary>
    internal DeviceRegistrarLifecycleState CaptureState()
    {
        using Lock.Scope scope = m_lock.EnterScope();
        DeviceRegistrarDevice[] devices = new DeviceRegistrarDevice[m_devices.Count];
        int index = 0;
        foreach (DeviceRegistrarDevice device in m_devices.Values)
        {
            devices[index++] = device with
            {
                DcaCertificate = ByteString.From(device.DcaCertificate.Span),
                PendingDcaCertificate = ByteString.From(device.PendingDcaCertificate.Span),
                Applications = device.Applications.ToArray().ToArrayOf()
            };
        }
        var candidates = new DeviceRegistrarIdentityCandidate[m_candidates.Count];
        index = 0;
        foreach (DeviceRegistrarIdentityCandidate candidate in m_candidates.Values)
        {
            candidates[index++] = candidate with
            {
                SelectedIdentity = ByteString.From(candidate.SelectedIdentity.Span)
            };
        }

        return new DeviceRegistrarLifecycleState(devices.ToArrayOf(), candidates.ToArrayOf());
    }

    /// <summary>
    /// True when the id is the device's DCA application or any of its associated applications; the
    /// conflict checks in the recording and association methods depend on this.
    /// </summary>
    private static bool OwnsApplication(DeviceRegistrarDevice device, NodeId applicationId)
    {
        if (device.DcaApplicationId == applicationId)
        {
            return true;
        }

        foreach (DeviceRegistrarApplication application in device.Applications)
        {
            if (application.ApplicationId == applicationId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The single lock guards both dictionaries, and every method that reads or writes them takes
    /// it.
    /// </summary>
    private readonly Lock m_lock = new();
    /// <summary>
    /// Devices keyed by product instance URI with ordinal comparison, matching the ordinal string
    /// checks in the conflict loops.
    /// </summary>
    private readonly Dictionary<string, DeviceRegistrarDevice> m_devices = new(StringComparer.Ordinal);
    /// <summary>
    /// At most one identity candidate per product instance URI; a later RecordCandidateAsync call
    /// for the same URI replaces the earlier one.
    /// </summary>
    private readonly Dictionary<string, DeviceRegistrarIdentityCandidate> m_candidates = new(StringComparer.Ordinal);
}
