/*
 * Validates an onboarding ticket sent as a JSON web signature in general serialization. It checks
 * the envelope shape and decodes the base64url payload once, then tries each signature entry in
 * order. The first entry to pass all its checks is returned: header checks, exact DER certificate
 * parsing, signature verification against the first x5c certificate, the trust provider, and
 * strict decoding of the payload into a UA ticket type. A signature that fails yields null so the
 * next entry is tried. Encoding failures that escape are reported as BadTicketInvalid.
 */
using System;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Validates RFC 7515 general JSON serialized onboarding ticket envelopes.
/// </summary>
public sealed class OnboardingTicketValidator : IOnboardingTicketValidator
{
    /// <summary>
    /// Asked about the x5c chain and the ticket source only after the signature over the payload
    /// has verified.
    /// </summary>
    private readonly IOnboardingTicketTrustProvider m_trustProvider;
    /// <summary>
    /// Passed to JsonDecoder when the payload is decoded into a ticket type.
    /// </summary>
    private readonly IServiceMessageContext m_messageContext;

    public OnboardingTicketValidator(IOnboardingTicketTrustProvider trustProvider,
        IServiceMessageContext messageContext)
    {
        m_trustProvider = trustProvider ?? throw new ArgumentNullException(nameof(trustProvider));
        m_messageContext = messageContext ?? throw new ArgumentNullException(nameof(messageContext));
    }

    /// <summary>
    /// Checks the arguments and the envelope size, then turns JSON, base64, UTF-8 and UA decoder
    /// failures that escape the envelope checks into BadTicketInvalid.
    /// </summary>
    public async ValueTask<ValidatedOnboardingTicket> ValidateAsync(
        string encodedTicket,
        OnboardingTicketSource source,
        CancellationToken ct = default)
    {
        if (encodedTicket == null)
        {
            throw new ArgumentNullException(nameof(encodedTicket));
        }
        // Only these two enum values pass; any other value, including an undefined cast number,
        // throws.
        if (source is not OnboardingTicketSource.OutOfBand and not OnboardingTicketSource.Device)
        {
            throw new ArgumentOutOfRangeException(nameof(source));
        }
        ct.ThrowIfCancellationRequested();

        // Counted in UTF-16 characters and checked before parsing, so a 1,048,577-character string
        // is rejected without building a JsonDocument.
        if (encodedTicket.Length > 1048576)
        {
            throw InvalidTicket("Ticket exceeds the supported envelope size.");
        }

        try
        {
            return await ValidateEnvelopeAsync(encodedTicket, source, ct).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is JsonException or FormatException or DecoderFallbackException)
        {
            // For example, a payload that is not valid base64url fails in DecodeBase64Url before
            // any signature is tried, and ends up here.
            throw new ServiceResultException(
                StatusCodes.BadTicketInvalid,
                "Ticket contains an invalid JSON or base64 encoding.",
                ex);
        }
        catch (ServiceResultException ex) when (
            ex.StatusCode == StatusCodes.BadDecodingError || ex.StatusCode == StatusCodes.BadEncodingLimitsExceeded)
        {
            // Decoder status codes that reach this point are reported as BadTicketInvalid like
            // every other malformed ticket.
            throw new ServiceResultException(
                StatusCodes.BadTicketInvalid,
                "Ticket payload is not valid reversible UA JSON.",
                ex);
        }
    }

    private async ValueTask<ValidatedOnboardingTicket> ValidateEnvelopeAsync(
        string encodedTicket,
        OnboardingTicketSource source,
        CancellationToken ct)
    {
        using var document = JsonDocument.Parse(encodedTicket);
        JsonElement root = document.RootElement;
        // Only top-level names are checked for duplicates here; each signature entry and the
        // payload get their own recursive checks later.
        if (!HasUniqueProperties(root, recursive: false) ||
            !TryGetString(root, "payload", out string payload) ||
            !root.TryGetProperty("signatures", out JsonElement signatures) ||
            signatures.ValueKind != JsonValueKind.Array)
        {
            throw InvalidTicket("Ticket must use RFC 7515 general JSON serialization.");
        }

        int signatureCount = signatures.GetArrayLength();
        // Allows 1 to 64 signature entries, and rejects flattened-serialization members at the top
        // level so only the general form is accepted.
        if (signatureCount is < 1 or > 64 ||
            root.TryGetProperty("signature", out _) ||
            root.TryGetProperty("protected", out _) ||
            root.TryGetProperty("header", out _))
        {
            throw InvalidTicket("Ticket must use RFC 7515 general JSON serialization.");
        }

        // Decoded once and shared by every signature attempt; the payload is only parsed after a
        // signature and its chain have been accepted.
        var payloadBytes = DecodeBase64Url(payload);

        // Order matters: the first entry that validates wins, even if earlier entries were
        // malformed or untrusted.
        foreach (JsonElement signature in signatures.EnumerateArray())
        {
            ct.ThrowIfCancellationRequested();
            ValidatedOnboardingTicket validated = await ValidateSignatureAsync(
                signature,
                payload,
                payloadBytes,
                source,
                ct).ConfigureAwait(false);
            if (validated != null)
            {
                return validated;
            }
        }

        // Reached only when every entry returned null.
        throw InvalidTicket("No signature from a trusted ticket authority validates the payload.");
    }

    /// <summary>
    /// Returns null when this entry cannot be accepted. The catch at the end also turns JSON,
    /// base64, certificate and UA decoding errors, and BadTicketInvalid raised inside, into null so
    /// another signature can still succeed.
    /// </summary>
    private async ValueTask<ValidatedOnboardingTicket> ValidateSignatureAsync(
        JsonElement signature,
        string payload,
        byte[] payloadBytes,
        OnboardingTicketSource source,
        CancellationToken ct)
    {
        if (!HasUniqueProperties(signature) ||
            !TryGetString(signature, "protected", out string protectedHeader) ||
            !TryGetString(signature, "signature", out string signatureBase64Url))
        {
            return default;
        }

        try
        {
            using var protectedDocument = JsonDocument.Parse(DecodeBase64Url(protectedHeader));
            JsonElement header = protectedDocument.RootElement;
            if (!HasUniqueProperties(header) ||
                !TryGetString(header, "alg", out string algorithm) ||
                !TryGetString(header, "cty", out string contentType) ||
                !header.TryGetProperty("x5c", out JsonElement x5c) ||
                x5c.ValueKind != JsonValueKind.Array)
            {
                return default;
            }

            int certificateCount = x5c.GetArrayLength();
            // Allows 1 to 16 certificates; any crit or b64 member makes the entry unusable, since
            // b64 would change how the signing input is built.
            if (certificateCount is < 1 or > 16 ||
                header.TryGetProperty("crit", out _) ||
                header.TryGetProperty("b64", out _))
            {
                return default;
            }
            if (!TryGetTicketKind(contentType, out TicketKind ticketKind))
            {
                return default;
            }
            // opc-uri is optional and stays empty when absent; if present it must be a non-empty
            // string holding an absolute URI, and it is what the result carries.
            string productInstanceUri = string.Empty;
            if (header.TryGetProperty("opc-uri", out _) &&
                (!TryGetString(header, "opc-uri", out productInstanceUri) ||
                    !IsAbsoluteUri(productInstanceUri)))
            {
                return default;
            }
            // The unprotected header may not repeat a protected name or carry any of these
            // security-relevant names, so those values can come only from the signed header.
            if (signature.TryGetProperty("header", out JsonElement unprotectedHeader))
            {
                if (!HasUniqueProperties(unprotectedHeader))
                {
                    return default;
                }
                foreach (JsonProperty member in unprotectedHeader.EnumerateObject())
                {
                    if (header.TryGetProperty(member.Name, out _) ||
                        member.Name is "alg" or "x5c" or "cty" or "opc-uri" or "crit" or "b64")
                    {
                        return default;
                    }
                }
            }

            using var certificateChain = new Security.Certificates.CertificateCollection();
            foreach (JsonElement element in x5c.EnumerateArray())
            {
                if (element.ValueKind != JsonValueKind.String)
                {
                    return default;
                }
                // x5c entries use standard base64, not base64url; the exact byte comparison below
                // rejects trailing data or encodings that the parser accepts but does not
                // reproduce.
                byte[] certificateDer = Convert.FromBase64String(element.GetString());
                using var certificate = Security.Certificates.Certificate.FromRawData(certificateDer);
                if (!certificate.RawData.AsSpan().SequenceEqual(certificateDer))
                {
                    return default;
                }
                certificateChain.Add(certificate);
            }

#pragma warning disable CA1416
            // The signing input is the transmitted header and payload strings joined by a dot;
            // DecodeBase64Url already limited both to ASCII characters, so this encoding loses
            // nothing.
            byte[] input = Encoding.ASCII.GetBytes(string.Concat(protectedHeader, ".", payload));
            // The first x5c certificate is taken as the signer.
            if (!Verify(certificateChain[0], algorithm, input, DecodeBase64Url(signatureBase64Url)))
            {
                return default;
            }
#pragma warning restore CA1416
            if (!await m_trustProvider.IsTrustedAsync(certificateChain, source, ct).ConfigureAwait(false))
            {
                return default;
            }

            // The payload must be a JSON object with no duplicate names at any depth before the UA
            // decoder reads it.
            using var document = JsonDocument.Parse(payloadBytes);
            if (!HasUniqueProperties(document.RootElement))
            {
                throw InvalidTicket("Ticket payload contains duplicate or invalid JSON members.");
            }

            // s_utf8 throws on invalid bytes instead of substituting replacement characters.
            using var decoder = new JsonDecoder(s_utf8.GetString(payloadBytes), m_messageContext);
            // The default arm cannot be reached, because TryGetTicketKind returns true only for
            // the two kinds listed.
            BaseTicketType ticket = ticketKind switch
            {
                TicketKind.DeviceIdentity => new DeviceIdentityTicketType(),
                TicketKind.CompositeIdentity => new CompositeIdentityTicketType(),
                _ => throw InvalidTicket("Ticket content type is not supported.")
            };
            ticket.Decode(decoder);
            string subjectInstanceUri = ticket is DeviceIdentityTicketType deviceTicket
                ? deviceTicket.ProductInstanceUri
                : ticket is CompositeIdentityTicketType compositeTicket
                    ? compositeTicket.CompositeInstanceUri
                    : string.Empty;
            // The subject URI must be absolute, the manufacturer name must not be blank, and at
            // least one authority is needed.
            if (!IsAbsoluteUri(subjectInstanceUri) ||
                string.IsNullOrWhiteSpace(ticket.ManufacturerName) ||
                ticket.Authorities.Count == 0)
            {
                throw InvalidTicket("Ticket must identify its subject and identity authorities.");
            }
            // Each authority certificate and each of its issuer certificates must re-encode to
            // exactly the bytes given, the same DER check used for x5c.
            for (int index = 0; index < ticket.Authorities.Count; index++)
            {
                CertificateAuthorityType authority = ticket.Authorities[index];
                if (authority == null || authority.AuthorityCertificate.IsNull)
                {
                    throw InvalidTicket("Ticket authority must contain a DER certificate.");
                }
                using var encodedAuthority = Security.Certificates.Certificate
                    .FromRawData(authority.AuthorityCertificate.ToArray());
                if (!encodedAuthority.RawData.AsSpan().SequenceEqual(authority.AuthorityCertificate.Span))
                {
                    throw InvalidTicket("Ticket authority must contain a DER certificate.");
                }
                for (int i = 0; i < authority.IssuerCertificates.Count; i++)
                {
                    using var encodedIssuer = Security.Certificates.Certificate
                        .FromRawData(authority.IssuerCertificates[i].ToArray());
                    if (!encodedIssuer.RawData.AsSpan().SequenceEqual(authority.IssuerCertificates[i].Span))
                    {
                        throw InvalidTicket("Ticket issuer must contain a DER certificate.");
                    }
                }
            }
            // Every device and composite reference must be an absolute URI; empty lists pass.
            if (ticket is CompositeIdentityTicketType composite)
            {
                for (int i = 0; i < composite.Devices.Count; i++)
                {
                    if (!IsAbsoluteUri(composite.Devices[i]))
                    {
                        throw InvalidTicket("Composite device references must be absolute URIs.");
                    }
                }
                for (int i = 0; i < composite.Composites.Count; i++)
                {
                    if (!IsAbsoluteUri(composite.Composites[i]))
                    {
                        throw InvalidTicket("Composite references must be absolute URIs.");
                    }
                }
            }
            // Carries the opc-uri from the protected header, which is empty if absent, not the
            // subject URI read from the payload.
            return new ValidatedOnboardingTicket(ticket, productInstanceUri);
        }
        catch (Exception ex) when (
            ex is JsonException or FormatException or CryptographicException ||
            (ex is ServiceResultException uaEx && (
                uaEx.StatusCode == StatusCodes.BadTicketInvalid ||
                uaEx.StatusCode == StatusCodes.BadDecodingError ||
                uaEx.StatusCode == StatusCodes.BadEncodingLimitsExceeded)))
        {
            // Cancellation is not in the filter and still propagates.
            return default;
        }
    }

    /// <summary>
    /// The cty value is prefixed with "application/"; for example, cty "opc-ticket+json;
    /// type=DeviceIdentityTicketType" parses to application/opc-ticket+json and yields
    /// DeviceIdentity. A cty that already starts with "application/" is rejected.
    /// </summary>
    private static bool TryGetTicketKind(string contentType, out TicketKind kind)
    {
        kind = TicketKind.Unspecified;
        if (!MediaTypeHeaderValue.TryParse("application/" + contentType, out MediaTypeHeaderValue mediaType) ||
            !string.Equals(mediaType.MediaType, "application/opc-ticket+json", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        bool hasType = false;
        foreach (NameValueHeaderValue parameter in mediaType.Parameters)
        {
            if (!string.Equals(parameter.Name, "type", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            // A second type parameter rejects the content type, even if it repeats the same value.
            if (hasType)
            {
                return false;
            }
            hasType = true;
            // Quotes are trimmed so type="CompositeIdentityTicketType" also matches; the value
            // match is case-sensitive.
            kind = parameter.Value?.Trim('"') switch
            {
                "DeviceIdentityTicketType" => TicketKind.DeviceIdentity,
                "CompositeIdentityTicketType" => TicketKind.CompositeIdentity,
                _ => TicketKind.Unspecified
            };
        }

        return hasType && kind != TicketKind.Unspecified;
    }

    private static bool Verify(
        Security.Certificates.Certificate certificate,
        string algorithm,
        byte[] input,
        byte[] signature)
    {
        // Any other alg, such as "none" or an HMAC name, maps to default and fails verification.
        HashAlgorithmName hashAlgorithm = algorithm switch
        {
            "RS256" or "PS256" or "ES256" =>
                HashAlgorithmName.SHA256,
            "RS384" or "PS384" or "ES384" =>
                HashAlgorithmName.SHA384,
            "RS512" or "PS512" or "ES512" =>
                HashAlgorithmName.SHA512,
            _ => default
        };
        if (hashAlgorithm == default)
        {
            return false;
        }

        if (algorithm.StartsWith("ES", StringComparison.Ordinal))
        {
            using ECDsa key = certificate.GetECDsaPublicKey();
#pragma warning disable CA1416
            // ES512 uses the P-521 curve. The signature must be r and s in fixed-size fields: for
            // example 2*32=64 bytes for ES256 and 2*((521+7)/8)=132 for ES512.
            int keySize = algorithm switch
            {
                "ES256" => 256,
                "ES384" => 384,
                _ => 521
            };
#pragma warning restore CA1416
            if (key == null || key.KeySize != keySize ||
                signature.Length != 2 * ((keySize + 7) / 8))
            {
                return false;
            }
            return key.VerifyData(
                input,
                signature,
                hashAlgorithm,
                DSASignatureFormat.IeeeP1363FixedFieldConcatenation);
        }

        using RSA rsaKey = certificate.GetRSAPublicKey();
        // RSA keys must be at least 2048 bits; PS algorithms use PSS padding and RS algorithms use
        // PKCS#1 v1.5.
        return rsaKey != null &&
            rsaKey.KeySize >= 2048 &&
            rsaKey.VerifyData(
#pragma warning disable CA1416
                input,
                signature,
#pragma warning restore CA1416
                hashAlgorithm,
                algorithm.StartsWith("PS", StringComparison.Ordinal)
                    ? RSASignaturePadding.Pss
                    : RSASignaturePadding.Pkcs1);
    }

    /// <summary>
    /// Accepts only unpadded base64url. A length with remainder 1 is impossible and throws, and
    /// "QQ" becomes "QQ==" and decodes to the single byte 0x41.
    /// </summary>
    private static byte[] DecodeBase64Url(string value)
    {
        foreach (char c in value)
        {
            if (c is not ((>= 'A' and <= 'Z') or (>= 'a' and <= 'z') or (>= '0' and <= '9') or '-' or '_'))
            {
                throw new FormatException("Invalid base64url character.");
            }
        }

        string normalized = value.Replace('-', '+').Replace('_', '/');
        string padding = (value.Length % 4) switch
        {
            0 => string.Empty,
            2 => "==",
            3 => "=",
            _ => throw new FormatException("Invalid base64url length.")
        };
        byte[] bytes = Convert.FromBase64String(normalized + padding);
        // Re-encoding must reproduce the input, so "QR", which also decodes to 0x41 but has
        // nonzero unused bits, is rejected.
        string canonical = Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return string.Equals(value, canonical, StringComparison.Ordinal)
            ? bytes
            : throw new FormatException("Noncanonical base64url encoding.");
    }

    /// <summary>
    /// JsonDocument keeps duplicate member names, so this check rejects them with ordinal
    /// comparison before any lookup. Non-objects return false, and recursion also walks objects
    /// nested in arrays.
    /// </summary>
    private static bool HasUniqueProperties(JsonElement element, bool recursive = true)
    {
        if (element.ValueKind != JsonValueKind.Object)
        {
            return false;
        }
        var names = new System.Collections.Generic.HashSet<string>(StringComparer.Ordinal);
        foreach (JsonProperty property in element.EnumerateObject())
        {
            if (!names.Add(property.Name) || (recursive && !HasUniqueChildren(property.Value)))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Scalars always pass; arrays pass when each element passes.
    /// </summary>
    private static bool HasUniqueChildren(JsonElement element)
    {
        if (element.ValueKind == JsonValueKind.Object)
        {
            return HasUniqueProperties(element);
        }
        if (element.ValueKind == JsonValueKind.Array)
        {
            foreach (JsonElement child in element.EnumerateArray())
            {
                if (!HasUniqueChildren(child))
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// An empty string counts as missing, so every required member must be non-empty.
    /// </summary>
    private static bool TryGetString(JsonElement element, string name, out string value)
    {
        value = string.Empty;
        if (element.ValueKind != JsonValueKind.Object ||
            !element.TryGetProperty(name, out JsonElement property) ||
            property.ValueKind != JsonValueKind.String)
        {
            return false;
        }
        value = property.GetString();
        return value.Length > 0;
    }

    /// <summary>
    /// Null or empty input returns false.
    /// </summary>
    private static bool IsAbsoluteUri(string value)
    {
        return Uri.TryCreate(value, UriKind.Absolute, out _);
    }

    private static ServiceResultException InvalidTicket(string message)
    {
        return new ServiceResultException(StatusCodes.BadTicketInvalid, message);
    }

    /// <summary>
    /// No byte-order mark, and throws on invalid UTF-8.
    /// </summary>
    private static readonly UTF8Encoding s_utf8 = new(false, true);
}
