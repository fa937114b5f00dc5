/*
 * Chooses which supplied certificate identifies an onboarding device by matching certificate
 * subject-alternative-name URIs against validated device and composite tickets. SelectAsync first
 * keeps only parseable, canonically encoded certificates that carry at least one absolute SAN URI,
 * and collects canonical issuer certificates. It then gathers tickets from the ticket store and
 * from the caller through the validator, and walks composite tickets upward to find each device's
 * outermost composites. The first candidate whose URIs satisfy the device and composite rules and
 * that the trust provider accepts is returned; otherwise a status code is chosen from how far
 * matching got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Selects the server certificate for an onboarding request using tickets.
    /// </summary>
    public sealed class OnboardingIdentitySelector : IOnboardingIdentitySelector
    {
        private readonly ITicketStore m_tickets;
        private readonly IOnboardingTicketValidator m_validator;
        private readonly IOnboardingIdentityTrustProvider m_trustProvider;

        /// <summary>
        /// Each dependency is mandatory; a null argument throws ArgumentNullException.
        /// </summary>
        public OnboardingIdentitySelector(
            ITicketStore tickets,
            IOnboardingTicketValidator validator,
            IOnboardingIdentityTrustProvider trustProvider)
        {
            m_tickets = tickets ?? throw new ArgumentNullException(nameof(tickets));
            m_validator = validator ?? throw new ArgumentNullException(nameof(validator));
            m_trustProvider = trustProvider
                ?? throw new ArgumentNullException(nameof(trustProvider));
        }

        /// <summary>
        /// Returns the first device ticket and candidate pair that passes every check, in
        /// accepted-ticket order and then identity order, so earlier tickets take precedence over
        /// earlier certificates.
        /// </summary>
        public async ValueTask<OnboardingIdentitySelection> SelectAsync(
            ArrayOf<ByteString> identities,
            ArrayOf<ByteString> issuers,
            ArrayOf<string> tickets,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            using var suppliedIdentities = new CertificateCollection();
            var identityCandidates = new List<IdentityCandidate>();
            for (int i = 0; i < identities.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Empty entries are skipped rather than treated as parse errors.
                if (identities[i].IsEmpty)
                {
                    continue;
                }

                try
                {
                    // A CryptographicException from parsing or inspecting the certificate is
                    // swallowed below, so malformed identities are dropped silently instead of
                    // failing the request.
                    using var candidate = Certificate.FromRawData(identities[i].ToArray());
                    // Only canonical DER is a certificate identity; any
                    // re-encoding would break raw-byte comparison.
                    if (!candidate.RawData.AsSpan().SequenceEqual(identities[i].Span))
                    {
                        continue;
                    }
                    // Certificates without a subject-alternative-name extension cannot match a
                    // ticket URI and are skipped.
                    if (candidate.FindExtension<X509SubjectAltNameExtension>() is not { } san)
                    {
                        continue;
                    }
                    // URIs are compared ordinally, so case differences mean a mismatch; values
                    // that are not absolute URIs are removed before deciding whether the
                    // certificate qualifies.
                    var uris = new HashSet<string>(
                        san.Uris,
                        StringComparer.Ordinal);
                    uris.RemoveWhere(
                        value => !Uri.TryCreate(value, UriKind.Absolute, out _));
                    if (uris.Count > 0)
                    {
                        suppliedIdentities.Add(candidate);
                        identityCandidates.Add(new IdentityCandidate(
                            suppliedIdentities[^1],
                            uris));
                    }
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    // Ignore invalid supplied identities for selector logic.
                }
            }

            // Reached when no supplied identity survived parsing, canonical-encoding and URI
            // checks, including when none were supplied.
            if (identityCandidates.Count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }

            // Issuers are only passed through to the trust provider; unlike identities they need
            // no SAN URIs.
            using var candidateIssuers = new CertificateCollection();
            for (int i = 0; i < issuers.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                if (issuers[i].IsEmpty)
                {
                    continue;
                }
                try
                {
                    using var issuer = Certificate.FromRawData(issuers[i].ToArray());
                    // Non-canonical issuer encodings are dropped, matching the identity rule
                    // above.
                    if (issuer.RawData.AsSpan().SequenceEqual(issuers[i].Span))
                    {
                        candidateIssuers.Add(issuer);
                    }
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    // Ignore invalid supplied identity-issuer material.
                }
            }

            // Stored tickets come first in the list, followed by caller-supplied ones, which sets
            // the order tickets are tried in.
            var accepted = await LoadTicketsAsync(tickets, cancellationToken)
                .ConfigureAwait(false);
            // Caches the outermost-composite search per product URI, because the result depends
            // only on that URI and the accepted ticket list.
            var compositeCache =
                new Dictionary<string, (HashSet<string> Roots, bool Reachable)>(
                    StringComparer.Ordinal);
            // Set once any candidate carries a device ticket's product URI; it decides between a
            // certificate error and a ticket error at the end.
            bool sawTrustedCertificate = false;

            foreach (var ticket in accepted)
            {
                // Only device tickets start a match; composite tickets are used solely as parents.
                if (ticket.Payload is not DeviceIdentityTicketType device)
                {
                    continue;
                }

                foreach (var candidate in identityCandidates)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // A device ticket without a product instance URI aborts the whole selection
                    // with BadTicketInvalid instead of being skipped.
                    string productUri = device.ProductInstanceUri
                        ?? throw new ServiceResultException(StatusCodes.BadTicketInvalid);
                    if (!candidate.Uris.Contains(productUri))
                    {
                        continue;
                    }
                    sawTrustedCertificate = true;
                    if (!compositeCache.TryGetValue(productUri, out var root))
                    {
                        root = (FindOutermostComposites(
                            productUri,
                            accepted,
                            cancellationToken,
                            out bool memberOfComposite), memberOfComposite);
                        compositeCache.Add(productUri, root);
                    }
                    AcceptedTicket? outerComposite = null;
                    // When the device belongs to any composite, the candidate must also carry the
                    // URI of an outermost composite. If membership only forms a cycle, no roots
                    // exist and this candidate is rejected.
                    if (root.Reachable)
                    {
                        // Inside this lambda, ticket names the composite ticket, so its own
                        // validated composite URI must also be empty or present in the candidate's
                        // URIs.
                        outerComposite = accepted.FirstOrDefault(ticket =>
                            ticket.Payload is CompositeIdentityTicketType composite &&
                            root.Roots.Contains(
                                composite.CompositeInstanceUri ??
                                    throw new ServiceResultException(
                                        StatusCodes.BadTicketInvalid)) &&
                            candidate.Uris.Contains(composite.CompositeInstanceUri) &&
                            (ticket.CompositeInstanceUri.Length == 0 ||
                                candidate.Uris.Contains(ticket.CompositeInstanceUri)));
                        if (outerComposite is null)
                        {
                            continue;
                        }
                    }
                    // The device ticket's validated composite URI, when present, must likewise
                    // appear among the candidate's URIs.
                    if (ticket.CompositeInstanceUri.Length > 0 &&
                        !candidate.Uris.Contains(ticket.CompositeInstanceUri))
                    {
                        continue;
                    }
                    // Trust is checked last, only after the URI rules pass, and receives the
                    // parsed issuers as possible chain material.
                    if (await m_trustProvider.IsTrustedAsync(
                            candidate.Certificate,
                            candidateIssuers,
                            device,
                            cancellationToken).ConfigureAwait(false))
                    {
                        // Returns the candidate's raw bytes, the device payload, its product URI,
                        // the original device ticket text and the outer composite's text, or an
                        // empty string when none was required.
                        return new OnboardingIdentitySelection(
                            ByteString.From(candidate.Certificate.RawData.AsSpan()),
                            device,
                            productUri,
                            ticket.Encoded,
                            outerComposite?.Encoded ?? string.Empty);
                    }
                }
            }

            // The choice of BadTicketRequired looks only at caller-supplied tickets, so it applies
            // even when stored tickets exist.
            throw new ServiceResultException(sawTrustedCertificate
                ? StatusCodes.BadCertificateInvalid
                : tickets.IsEmpty
                    ? StatusCodes.BadTicketRequired
                    : StatusCodes.BadNotFound);
        }

        /// <summary>
        /// Builds the accepted list from the store's out-of-band tickets followed by the
        /// device-sourced tickets passed by the caller.
        /// </summary>
        private async ValueTask<List<AcceptedTicket>> LoadTicketsAsync(
            ArrayOf<string> tickets,
            CancellationToken cancellationToken)
        {
            var accepted = new List<AcceptedTicket>();
            await foreach (var stored in m_tickets.ListAsync(cancellationToken)
                .ConfigureAwait(false))
            {
                string encoded;
                try
                {
                    // The strict decoder throws on invalid UTF-8, so undecodable stored tickets
                    // are skipped.
                    encoded = s_utf8.GetString(stored.EncodedTicket);
                }
                catch (DecoderFallbackException)
                {
                    continue;
                }
                await AddTicketAsync(
                        encoded,
                        OnboardingTicketSource.OutOfBand,
                        accepted,
                        cancellationToken)
                    .ConfigureAwait(false);
            }
            for (int i = 0; i < tickets.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Null entries are ignored; empty strings still go to the validator.
                if (tickets[i] is not null)
                {
                    await AddTicketAsync(
                            tickets[i],
                            OnboardingTicketSource.Device,
                            accepted,
                            cancellationToken)
                        .ConfigureAwait(false);
                }
            }
            return accepted;
        }

        /// <summary>
        /// Validates one encoded ticket with its source and appends it with the original text. Only
        /// BadTicketInvalid is swallowed; any other failure propagates and ends the selection.
        /// </summary>
        private async ValueTask AddTicketAsync(
            string encoded,
            OnboardingTicketSource source,
            List<AcceptedTicket> accepted,
            CancellationToken cancellationToken)
        {
            try
            {
                var validated = await m_validator.ValidateAsync(
                    encoded,
                    source,
                    cancellationToken).ConfigureAwait(false);
                accepted.Add(new AcceptedTicket(
                    validated.Ticket,
                    validated.CompositeInstanceUri,
                    encoded));
            }
            catch (ServiceResultException ex)
                when (ex.StatusCode == StatusCodes.BadTicketInvalid)
            {
                // Invalid tickets are ignored when at least one other
                // ticket is sufficient to satisfy the request.
            }
        }

        /// <summary>
        /// Performs a depth-first walk upward from productUri through composites that list the
        /// current URI as a device or composite member, returning composites with no parent of
        /// their own. For example, if device D is in composite A and A is in B, the walk visits D,
        /// then A, then B; B has no parent, so roots is {B} and belongsToComposite is true. A
        /// device in no composite yields an empty set and false.
        /// </summary>
        private static HashSet<string> FindOutermostComposites(
            string productUri,
            List<AcceptedTicket> tickets,
            CancellationToken cancellationToken,
            out bool belongsToComposite)
        {
            belongsToComposite = false;
            var roots = new HashSet<string>(StringComparer.Ordinal);
            var visited = new HashSet<string>(StringComparer.Ordinal);
            var stack = new Stack<string>();
            stack.Push(productUri);

            while (stack.Count > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();
                string current = stack.Pop();
                // The visited set stops cycles among composite tickets from looping forever.
                if (!visited.Add(current))
                {
                    continue;
                }

                bool foundParent = false;
                foreach (var ticket in tickets)
                {
                    if (ticket.Payload is not CompositeIdentityTicketType composite)
                    {
                        continue;
                    }
                    // Both member lists are checked at every level, so a URI listed under either
                    // one counts as a child.
                    if (Contains(composite.Devices, current) ||
                        Contains(composite.Composites, current))
                    {
                        belongsToComposite = true;
                        foundParent = true;
                        // A composite ticket without its own instance URI aborts the search with
                        // BadTicketInvalid.
                        stack.Push(
                            composite.CompositeInstanceUri
                                ?? throw new ServiceResultException(
                                    StatusCodes.BadTicketInvalid));
                    }
                }

                // The starting product URI is never a root, even when it has no parent.
                if (!foundParent && !string.Equals(current, productUri, StringComparison.Ordinal))
                {
                    roots.Add(current);
                }
            }

            return roots;
        }

        /// <summary>
        /// Performs an ordinal, case-sensitive linear scan and returns false for an empty array.
        /// </summary>
        private static bool Contains(ArrayOf<string> values, string value)
        {
            foreach (var candidate in values)
            {
                if (string.Equals(candidate, value, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Configured to throw on invalid bytes instead of substituting replacement characters.
        /// </summary>
        private static readonly System.Text.UTF8Encoding s_utf8 =
            new(false, throwOnInvalidBytes: true);

        /// <summary>
        /// Holds a parsed identity certificate with its set of absolute SAN URIs.
        /// </summary>
        private sealed record IdentityCandidate(
            Certificate Certificate,
            HashSet<string> Uris);

        /// <summary>
        /// Holds a validated ticket payload, the composite URI reported by the validator, and the
        /// exact encoded text that was validated.
        /// </summary>
        private sealed record AcceptedTicket(
            BaseTicketType Payload,
            string CompositeInstanceUri,
            string Encoded);
    }
}
