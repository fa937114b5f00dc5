/*
 * Declares the source-generated warning, event id 90, that IsTrustedAsync writes when an identity
 * lacks revocation-location extensions and unknown revocation status is therefore allowed.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Logger messages for lease identity authentication.
    /// </summary>
    internal static partial class OnboardingIdentityTrustProviderLog
    {
        [LoggerMessage(
            EventId = 90,
            Level = LogLevel.Warning,
            Message = "Identity has no CRL distribution point or authority information " +
                "access extension; unknown revocation status is allowed for this validation.")]
        public static partial void IdentityRevocationCheckSkipped(
            this ILogger logger);
    }
}
