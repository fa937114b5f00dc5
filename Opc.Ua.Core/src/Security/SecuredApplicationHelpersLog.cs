/*
 * Declares warnings, generated from the LoggerMessage attributes as ILogger extension methods, for
 * requests of deprecated or unknown security policies, under event ids 290 to 294.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Security;

internal static partial class SecuredApplicationHelpersLog
{
    /// <summary>
    /// This method takes no parameters, so the policy name is fixed in the message text.
    /// </summary>
    [LoggerMessage(EventId = 290, Level = LogLevel.Warning,
        Message = "Deprecated Security Policy Basic128Rsa15 requested - Not recommended.")]
    public static partial void DeprecatedBasic128Rsa15(this ILogger logger);

    [LoggerMessage(EventId = 291, Level = LogLevel.Warning,
        Message = "Deprecated Security Policy Basic256 requested - Not recommended.")]
    public static partial void DeprecatedBasic256(this ILogger logger);

    /// <summary>
    /// The generator fills the {PolicyUri} placeholder from the policyUri argument by matching
    /// their names.
    /// </summary>
    [LoggerMessage(EventId = 292, Level = LogLevel.Warning,
        Message = "Deprecated Security Policy {PolicyUri} requested - Use ECC_nistP[256/384]_AES.")]
    public static partial void DeprecatedPolicyUseNistEcc(this ILogger logger, string policyUri);

    [LoggerMessage(EventId = 293, Level = LogLevel.Warning,
        Message = "Deprecated Security Policy {PolicyUri} requested - Use ECC_brainpoolP[256/384]r1_AES.")]
    public static partial void DeprecatedPolicyUseBrainpoolEcc(this ILogger logger, string policyUri);

    /// <summary>
    /// This method only logs; the security level 0 named in the message is not returned here.
    /// </summary>
    [LoggerMessage(EventId = 294, Level = LogLevel.Warning,
        Message = "Security level requested for unknown Security Policy {Policy}. Returning security level 0")]
    public static partial void UnknownSecurityPolicy(this ILogger logger, string policy);
}
