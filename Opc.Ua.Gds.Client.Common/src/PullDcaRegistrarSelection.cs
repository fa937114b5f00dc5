/*
 * Checks that a chosen registrar endpoint appears exactly once among the discovery URLs of
 * application descriptions with an expected application URI, then builds a PullDcaRegistrar from
 * it. SelectConfigured first rejects null registrar or directory identifiers, then calls
 * RequireConfiguredEndpoint, which throws on any mismatch. The registrar object is built only
 * after that call returns. No state is kept between calls.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds.Client
{
    public static class PullDcaRegistrarSelection
    {
        public static PullDcaRegistrar SelectConfigured(
            ArrayOf<ApplicationDescription> candidates,
            string expectedApplicationUri,
            Uri selectedEndpointUrl,
            NodeId registrarId,
            NodeId certificateDirectoryId)
        {
            // Identifier checks run before any candidate is scanned, so a null identifier fails
            // with ArgumentException even when the candidate list is also invalid.
            if (registrarId.IsNull || certificateDirectoryId.IsNull)
            {
                throw new ArgumentException(
                    "Resolved registrar and certificate-directory identifiers are required.");
            }

            // Throws instead of returning a result, so reaching the next statement means exactly
            // one discovery URL matched.
            RequireConfiguredEndpoint(
                candidates,
                expectedApplicationUri,
                selectedEndpointUrl);

            return new PullDcaRegistrar(
                selectedEndpointUrl,
                registrarId,
                certificateDirectoryId);
        }

        public static void RequireConfiguredEndpoint(
            ArrayOf<ApplicationDescription> candidates,
            string expectedApplicationUri,
            Uri selectedEndpointUrl)
        {
            if (expectedApplicationUri == null)
            {
                throw new ArgumentNullException(nameof(expectedApplicationUri));
            }

            if (selectedEndpointUrl == null)
            {
                throw new ArgumentNullException(nameof(selectedEndpointUrl));
            }

            // The application URI is parsed only to prove it is absolute. Matching below still
            // compares the raw string ordinally, so differences in case or a trailing slash count
            // as different applications.
            if (!Uri.TryCreate(
                    expectedApplicationUri,
                    UriKind.Absolute,
                    out _) ||
                !selectedEndpointUrl.IsAbsoluteUri)
            {
                throw new ArgumentException(
                    "An absolute registrar application URI and endpoint are required.");
            }

            // Counts matching discovery URLs across all candidates with the URI, not matching
            // candidates, so one description that lists the endpoint twice also gives 2.
            var matches = 0;

            for (int ii = 0; ii < candidates.Count; ii++)
            {
                // A null entry fails the whole selection, wherever it sits relative to a valid
                // match.
                var candidate = candidates[ii] ??
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError);

                if (!string.Equals(
                        candidate.ApplicationUri,
                        expectedApplicationUri,
                        StringComparison.Ordinal))
                {
                    continue;
                }

                // Type is checked only for candidates whose URI matches. A matching Client
                // description aborts the scan even if another matching description is a server.
                if (candidate.ApplicationType != ApplicationType.Server &&
                    candidate.ApplicationType != ApplicationType.ClientAndServer)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "A configured pull registrar must expose a server.");
                }

                for (int jj = 0; jj < candidate.DiscoveryUrls.Count; jj++)
                {
                    // Discovery URLs that are unparsable or relative are skipped without error.
                    // Uri.Equals compares normalized URIs, so a difference in host-name case still
                    // matches, unlike the ordinal application-URI check.
                    if (Uri.TryCreate(
                            candidate.DiscoveryUrls[jj],
                            UriKind.Absolute,
                            out var endpointUrl) &&
                        endpointUrl.Equals(selectedEndpointUrl))
                    {
                        matches++;
                    }
                }
            }

            // Zero matches, including an empty candidate list, gives BadNotFound. Two matches,
            // such as the same endpoint under two descriptions, gives BadInvalidArgument.
            if (matches != 1)
            {
                throw new ServiceResultException(
                    matches == 0
                        ? StatusCodes.BadNotFound
                        : StatusCodes.BadInvalidArgument,
                    matches == 0
                        ? "The selected endpoint is not a configured candidate for this registrar."
                        : "The selected registrar endpoint is ambiguous in the configured candidates.");
            }
        }
    }
}
