/*
 * Turns an enrollment checkpoint into a size-limited binary blob and back, tied to one application
 * and one device. Encode writes the fields in a fixed order: version, application id, stage,
 * identity, CSR, request id, certificate type id, then an optional enrollment block. Decode must
 * read them in exactly that order. It rejects a wrong version, application or device, an
 * out-of-range stage, trailing bytes or an oversized blob. Node ids pass through DecodeId, which
 * resolves them against the manager's push namespace URIs. Decoder failures are rethrown as
 * InvalidDataException.
 */
using System;
using System.IO;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// The stored form of an enrollment checkpoint.
/// </summary>
public sealed partial class SecretStoreDeviceRegistrarPushEnrollmentProvider
{
    /// <summary>
    /// Written as the first field; Decode rejects any other value before reading further.
    /// </summary>
    private const uint kCheckpointVersion = 1;

    /// <summary>
    /// Encodes a checkpoint; node ids are kept with their namespace URIs.
    /// </summary>
    private byte[] Encode(Checkpoint checkpoint, NodeId applicationId)
    {
        using var encoder = new BinaryEncoder(m_context);
        encoder.WriteUInt32(null, kCheckpointVersion);
        encoder.WriteString(null, EncodeId(applicationId));
        // The stage is stored as one byte; Decode rejects any value above Completed.
        encoder.WriteByte(null, (byte)checkpoint.Stage);
        WriteIdentity(encoder, checkpoint.Identity);
        encoder.WriteByteString(null, checkpoint.Csr);
        // A null request id is stored as an empty string, and Decode maps an empty string back to
        // NodeId.Null.
        encoder.WriteString(null, checkpoint.RequestId.IsNull ? string.Empty : EncodeId(checkpoint.RequestId));
        encoder.WriteString(null, EncodeId(checkpoint.CertificateTypeId));
        DeviceRegistrarPushEnrollment? enrollment = checkpoint.Enrollment;
        // This presence flag decides whether the five enrollment fields follow.
        encoder.WriteBoolean(null, enrollment != null);
        if (enrollment != null)
        {
            // The enrollment's identity and application id are not written; Decode rebuilds them
            // from the checkpoint's identity and the caller's applicationId.
            encoder.WriteString(null, EncodeId(enrollment.RequestId));
            encoder.WriteString(null, enrollment.CertificateGroupId);
            encoder.WriteString(null, enrollment.CertificateTypeId);
            encoder.WriteEncodeable(null, enrollment.TrustList);
            encoder.WriteByteString(null, enrollment.CertificateRequest);
        }
        byte[] encoded = encoder.CloseAndReturnBuffer();
        // The size is checked after encoding, so an oversized checkpoint is never returned.
        return encoded.Length > kMaximumCheckpointSize
            ? throw new InvalidDataException("The push enrollment checkpoint exceeds its size limit.")
            : encoded;
    }

    /// <summary>
    /// Decodes a checkpoint and checks that it belongs to the device and application.
    /// </summary>
    private Checkpoint Decode(ReadOnlySpan<byte> bytes, string productInstanceUri, NodeId applicationId)
    {
        // Checked before any decoding, so an oversized input is rejected without being parsed.
        if (bytes.Length > kMaximumCheckpointSize)
        {
            throw new InvalidDataException("The push enrollment checkpoint exceeds its size limit.");
        }
        try
        {
            using var decoder = new BinaryDecoder(bytes.ToArray(), m_context);
            // A version mismatch and an application mismatch both raise the same "another
            // application" error.
            if (decoder.ReadUInt32(null) != kCheckpointVersion ||
                decoder.ReadString(null) != EncodeId(applicationId))
            {
                throw new InvalidDataException("The push enrollment checkpoint belongs to another application.");
            }
            var stage = (Stage)decoder.ReadByte(null);
            if (stage > Stage.Completed)
            {
                throw new InvalidDataException("The push enrollment checkpoint stage is invalid.");
            }
            OnboardingIdentitySelection identity = ReadIdentity(decoder);
            // Ordinal string comparison, so URIs that differ only in case count as different
            // devices.
            if (identity.ProductInstanceUri != productInstanceUri)
            {
                throw new InvalidDataException("The push enrollment checkpoint belongs to another device.");
            }
            ByteString csr = decoder.ReadByteString(null);
            string requestText = decoder.ReadString(null);
            NodeId requestId = string.IsNullOrEmpty(requestText) ? NodeId.Null : DecodeId(requestText);
            NodeId typeId = DecodeId(decoder.ReadString(null));
            DeviceRegistrarPushEnrollment? enrollment = null;
            if (decoder.ReadBoolean(null))
            {
                // The argument order mirrors Encode: request id, certificate group id, certificate
                // type id, trust list, then certificate request.
                enrollment = new DeviceRegistrarPushEnrollment(
                    identity,
                    applicationId,
                    DecodeId(decoder.ReadString(null)),
                    decoder.ReadString(null),
                    decoder.ReadString(null),
                    decoder.ReadEncodeable<TrustListDataType>(null),
                    decoder.ReadByteString(null));
            }
            // Every byte must be consumed; leftover bytes mean the layout does not match this
            // version.
            if (decoder.Position != bytes.Length)
            {
                throw new InvalidDataException("The push enrollment checkpoint contains trailing content.");
            }
            return new Checkpoint(stage, identity, csr, requestId, enrollment, typeId);
        }
        catch (Exception ex) when (ex is ServiceResultException or EndOfStreamException or ArgumentException)
        {
            // Only decoder and parsing exceptions are wrapped here. An InvalidDataException thrown
            // inside the try does not match the filter and passes through unchanged.
            throw new InvalidDataException("The push enrollment checkpoint is invalid.", ex);
        }
    }

    private NodeId DecodeId(string text)
    {
        // A null result from the conversion counts as an unknown namespace and is rejected, rather
        // than being returned as a null id.
        NodeId id = ExpandedNodeId.ToNodeId(ExpandedNodeId.Parse(text), RequireManager().PushNamespaceUris, false);
        return id.IsNull ? throw new InvalidDataException("The checkpoint names an unknown namespace.") : id;
    }

    /// <summary>
    /// For external authentication the record ends after the flag; otherwise the ticket texts and a
    /// type tag follow before the ticket itself.
    /// </summary>
    private static void WriteIdentity(BinaryEncoder encoder, OnboardingIdentitySelection identity)
    {
        encoder.WriteByteString(null, identity.SelectedIdentity);
        encoder.WriteString(null, identity.ProductInstanceUri);
        encoder.WriteBoolean(null, identity.IsExternalAuthentication);
        if (identity.IsExternalAuthentication)
        {
            return;
        }
        encoder.WriteString(null, identity.EncodedTicket);
        encoder.WriteString(null, identity.EncodedComposite);
        BaseTicketType ticket = identity.MatchingTicket;
        // Type tag: 1 is a device ticket, 2 is a composite ticket, and 0 is any other ticket type.
        // ReadIdentity decodes the matching concrete type from this tag.
        encoder.WriteByte(null, ticket switch
        {
            DeviceIdentityTicketType => 1,
            CompositeIdentityTicketType => 2,
            _ => 0
        });
        encoder.WriteEncodeable(null, ticket);
    }

    private static OnboardingIdentitySelection ReadIdentity(BinaryDecoder decoder)
    {
        ByteString selected = decoder.ReadByteString(null);
        string productInstanceUri = decoder.ReadString(null);
        if (decoder.ReadBoolean(null))
        {
            // Mirrors the early return in WriteIdentity: an external identity keeps only the
            // selected identity and the product instance URI.
            return OnboardingIdentitySelection.FromExternalAuthentication(selected, productInstanceUri);
        }
        string encodedTicket = decoder.ReadString(null);
        string encodedComposite = decoder.ReadString(null);
        BaseTicketType ticket = decoder.ReadByte(null) switch
        {
            1 => decoder.ReadEncodeable<DeviceIdentityTicketType>(null),
            2 => decoder.ReadEncodeable<CompositeIdentityTicketType>(null),
            _ => decoder.ReadEncodeable<BaseTicketType>(null)
        };
        return new OnboardingIdentitySelection(selected, ticket, productInstanceUri, encodedTicket, encodedComposite);
    }
}
