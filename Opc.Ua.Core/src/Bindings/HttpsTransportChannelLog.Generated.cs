/*
 * Writes the HTTPS transport channel's events to an ILogger as structured entries with fixed event
 * ids 240 to 253: opening, closing, send failures, a timeout, client creation, private key access
 * and server certificate checks. Each method borrows the calling thread's LoggerMessageState and
 * fills it with a tag for the message template and tags for its parameters. It then passes the
 * state to ILogger.Log with a static formatter that builds the text from those tags, and clears
 * the state in a finally block. Parameters marked with redaction attributes become classified tags
 * bound to the two static classification fields at the end of the class. Information and Warning
 * methods test IsEnabled first, while Error methods call Log without that test.
 */
#nullable enable
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable RS0016,RS0017 // Add public types and members to the declared API
#pragma warning disable SA1601 // PartialElementsMustBeDocumented
#pragma warning disable RS0037 // annotations
#pragma warning disable SA1204 // keep generated partial extensions together

namespace Opc.Ua.Bindings
{
    internal static partial class HttpsTransportChannelLog
    {
        /// <summary>
        /// Information event 240 with two parameters. The channel type becomes a plain tag, and the
        /// URL becomes a classified tag under the network-address classification.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 240, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{ChannelType} Closing http channel with {Url}.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ClosingChannel(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType,
            [global::Opc.Ua.Redaction.NetworkAddress] global::System.Uri url)
        {
            // Returns before any state is borrowed or text is built when Information is filtered
            // out, so a disabled logger costs only this check.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            // ThreadLocalState hands back one state object per thread for reuse. Nothing may keep
            // a reference to it after this method returns, because the next call on the same
            // thread refills it.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Sizes TagArray for two plain entries: the channel type at index 0 and the
                // template at index 1.
                __state.ReserveTagSpace(2);
                // The {OriginalFormat} key carries the raw template to structured sinks. It goes
                // in the last slot so that index 0, which the formatter reads, stays the channel
                // type.
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} Closing http channel with {Url}.");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // The URL is not placed in TagArray. It gets its own classified slot, so the
                // logger can substitute a redacted value for it before the text is formatted.
                __state.ReserveClassifiedTagSpace(1);
                // Pairs the Url tag name with the shared network-address classification set from
                // the static field below, which decides how the value is redacted.
                __state.ClassifiedTagArray[0] = new global::Microsoft.Extensions.Logging.LoggerMessageState.ClassifiedTag("Url", url, _Opc_Ua_Redaction_NetworkAddressAttribute);
                // The formatter is static and captures nothing, so all values come through the
                // state. For channel type "Https" it renders "Https Closing http channel with X.",
                // where X is the redacted URL, or "(null)" if either value is null.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(240, nameof(ClosingChannel)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} Closing http channel with {s.RedactedTagArray[0].Value ?? "(null)"}."));
            }
            finally
            {
                // Clearing in finally resets the thread's shared state even when a logging
                // provider throws. Without it, leftover tags would leak into the next entry logged
                // on this thread.
                __state.Clear();
            }
        }

        /// <summary>
        /// Error event 241 with a constant message. The exception goes to Log as its own argument
        /// rather than as a tag, so providers receive it intact alongside the text.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 241, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Exception sending HTTPS request.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void HttpsChannelLog1(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception)
        {
            // There is no IsEnabled check before this, so the state is borrowed and filled on
            // every call. Whether the entry is written is left to the logger's own filtering
            // inside Log.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(1);
                // The message has no placeholders, so the template is the only tag and it fills
                // index 0.
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Exception sending HTTPS request.");
                // The formatter ignores the state and returns the constant text, because there is
                // nothing to substitute.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(241, nameof(HttpsChannelLog1)),
                    __state,
                    exception,
                    static (s, _) => "Exception sending HTTPS request.");
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Same text, level and shape as event 241. The event id 242 is the only thing in an entry
        /// that tells the two apart.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 242, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Exception sending HTTPS request.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void HttpsChannelLog2(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception)
        {
            // Borrowed without an enabled check, as in the other Error-level methods.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(1);
                // The template is the sole tag, since the message takes no arguments.
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Exception sending HTTPS request.");
                // Passes the exception through, so the stack trace is kept apart from the fixed
                // message.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(242, nameof(HttpsChannelLog2)),
                    __state,
                    exception,
                    static (s, _) => "Exception sending HTTPS request.");
            }
            finally
            {
                // Resets the borrowed state for the next entry on this thread, whether or not Log
                // threw.
                __state.Clear();
            }
        }

        /// <summary>
        /// Error event 243 that records a timeout in milliseconds together with the exception that
        /// ended the send.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 243, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Send request timed out after {OperationTimeout}ms.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void SendRequestTimedOut(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception,
            int operationTimeout)
        {
            // Borrowed unconditionally, like every Error-level method here.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Two tags: the timeout value at index 0 and the template at index 1.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Send request timed out after {OperationTimeout}ms.");
                // The int is boxed into the tag as an int, so structured sinks keep it as a number
                // rather than as text.
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("OperationTimeout", operationTimeout);
                // The timeout is formatted with the invariant culture, so 30000 renders as "Send
                // request timed out after 30000ms." There is no null fallback because an int
                // cannot be null.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(243, nameof(SendRequestTimedOut)),
                    __state,
                    exception,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"Send request timed out after {s.TagArray[0].Value}ms."));
            }
            finally
            {
                // Clearing here releases the boxed timeout and resets the tag count for reuse.
                __state.Clear();
            }
        }

        /// <summary>
        /// Third use of the "Exception sending HTTPS request." text. Only event id 244 separates it
        /// from events 241 and 242.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 244, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Exception sending HTTPS request.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void HttpsChannelLog4(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception)
        {
            // Same borrow, fill and clear pattern as the other constant-message Error methods.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(1);
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Exception sending HTTPS request.");
                // Hands the exception to the provider unchanged, with the fixed message produced
                // by the formatter below.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(244, nameof(HttpsChannelLog4)),
                    __state,
                    exception,
                    static (s, _) => "Exception sending HTTPS request.");
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Information event 245, the opening counterpart of event 240. The URL is classified with
        /// the same network-address set.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 245, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{ChannelType} Open {Url}.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void OpeningChannel(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType,
            [global::Opc.Ua.Redaction.NetworkAddress] global::System.Uri url)
        {
            // Skips borrowing and formatting entirely when Information is disabled.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Two plain slots: the channel type at index 0 for the formatter, and the template
                // at index 1.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} Open {Url}.");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // Reserves the classified slot for the URL, keeping its raw value out of TagArray.
                __state.ReserveClassifiedTagSpace(1);
                // Reuses the static network-address classification field, so this event and event
                // 240 redact URLs the same way.
                __state.ClassifiedTagArray[0] = new global::Microsoft.Extensions.Logging.LoggerMessageState.ClassifiedTag("Url", url, _Opc_Ua_Redaction_NetworkAddressAttribute);
                // For channel type "Https" this renders "Https Open X.", where X is the redacted
                // URL. A null channel type or redacted URL prints as "(null)".
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(245, nameof(OpeningChannel)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} Open {s.RedactedTagArray[0].Value ?? "(null)"}."));
            }
            finally
            {
                // Resets the thread's state even if formatting or the provider fails.
                __state.Clear();
            }
        }

        /// <summary>
        /// Warning event 246 whose only parameter is the channel type. The long explanatory text is
        /// fixed, so changes must be made both in the template and in the formatter's literal, or
        /// structured output and rendered text will differ.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 246, Level = global::Microsoft.Extensions.Logging.LogLevel.Warning, Message = "{ChannelType}: Bypassing IOpcUaHttpClientFactory because an OPC UA CertificateValidator is configured for this channel; using a direct HttpClient with OPC UA TLS server-cert validation and the OPC UA client instance certificate for mTLS. The named HttpClient pipeline is NOT applied to this OPC UA HTTPS channel.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void BypassingHttpClientFactory(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType)
        {
            // Warning entries are filtered before the state is touched, which avoids work when
            // warnings are off.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Two slots: the channel type at index 0 and the long template at index 1.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType}: Bypassing IOpcUaHttpClientFactory because an OPC UA CertificateValidator is configured for this channel; using a direct HttpClient with OPC UA TLS server-cert validation and the OPC UA client instance certificate for mTLS. The named HttpClient pipeline is NOT applied to this OPC UA HTTPS channel.");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // The formatter puts the channel type before the colon and appends the fixed text,
                // using "(null)" when the channel type is null.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Warning,
                    new global::Microsoft.Extensions.Logging.EventId(246, nameof(BypassingHttpClientFactory)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"}: Bypassing IOpcUaHttpClientFactory because an OPC UA CertificateValidator is configured for this channel; using a direct HttpClient with OPC UA TLS server-cert validation and the OPC UA client instance certificate for mTLS. The named HttpClient pipeline is NOT applied to this OPC UA HTTPS channel."));
            }
            finally
            {
                // Clears both tags so the long template string is not held by the thread's state.
                __state.Clear();
            }
        }

        /// <summary>
        /// Error event 247 with a fixed message and the exception supplied by the caller.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 247, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Exception creating HTTPS Client.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void CreateClientFailed(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception)
        {
            // Borrowed without an enabled check, leaving filtering to Log.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(1);
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Exception creating HTTPS Client.");
                // The exception argument carries all the detail, since the text itself has no
                // placeholders.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(247, nameof(CreateClientFailed)),
                    __state,
                    exception,
                    static (s, _) => "Exception creating HTTPS Client.");
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Error event 248 that records the exception raised when the private key could not be
        /// copied. The message text has no trailing period.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 248, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "Copy of the private key for https was denied")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void PrivateKeyCopyDenied(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception)
        {
            // Borrowed unconditionally, like the other Error-level methods.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(1);
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "Copy of the private key for https was denied");
                // Returns the constant text and passes the exception as a separate argument.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(248, nameof(PrivateKeyCopyDenied)),
                    __state,
                    exception,
                    static (s, _) => "Copy of the private key for https was denied");
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Information event 249 that names the channel type. The text ends with a colon and
        /// carries no certificate data itself.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 249, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{ChannelType} Validate server chain:")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ValidateServerChain(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType)
        {
            // Returns early when Information is off, so nothing is borrowed.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // The channel type takes index 0, where the formatter reads it, and the template
                // takes index 1.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} Validate server chain:");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // Renders as "Https Validate server chain:" for channel type "Https".
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(249, nameof(ValidateServerChain)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} Validate server chain:"));
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Information event 250 that logs one certificate with its position. The index is a plain
        /// tag, and the certificate string is classified as application identity so it can be
        /// redacted.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 250, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{Index}: {Certificate}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ServerChainCertificate(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            int index,
            [global::Opc.Ua.Redaction.ApplicationIdentity] string certificate)
        {
            // Skips all work when Information is disabled.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Index 0 holds the boxed int index and index 1 holds the template.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{Index}: {Certificate}");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("Index", index);
                // Reserves the single classified slot used for the certificate text.
                __state.ReserveClassifiedTagSpace(1);
                // Binds the certificate to the static application-identity classification set.
                __state.ClassifiedTagArray[0] = new global::Microsoft.Extensions.Logging.LoggerMessageState.ClassifiedTag("Certificate", certificate, _Opc_Ua_Redaction_ApplicationIdentityAttribute);
                // The index needs no "(null)" fallback because it is an int. For index 2 the
                // output is "2: " followed by the redacted certificate, or "(null)" if that is
                // null.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(250, nameof(ServerChainCertificate)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value}: {s.RedactedTagArray[0].Value ?? "(null)"}"));
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Information event 251 that combines the channel type with a redacted certificate string.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 251, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{ChannelType} Validate Server Certificate: {Certificate}")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ValidateServerCertificate(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType,
            [global::Opc.Ua.Redaction.ApplicationIdentity] string certificate)
        {
            // Returns before borrowing the state when Information is filtered out.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                // Plain tags: the channel type at index 0 and the template at index 1.
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} Validate Server Certificate: {Certificate}");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                __state.ReserveClassifiedTagSpace(1);
                // Shares the application-identity classification with event 250, so both render
                // certificates through the same redaction.
                __state.ClassifiedTagArray[0] = new global::Microsoft.Extensions.Logging.LoggerMessageState.ClassifiedTag("Certificate", certificate, _Opc_Ua_Redaction_ApplicationIdentityAttribute);
                // For channel type "Https" this renders "Https Validate Server Certificate: "
                // followed by the redacted certificate.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(251, nameof(ValidateServerCertificate)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} Validate Server Certificate: {s.RedactedTagArray[0].Value ?? "(null)"}"));
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Error event 252. The exception parameter comes first, but only the channel type becomes
        /// a tag. The exception goes to Log separately.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 252, Level = global::Microsoft.Extensions.Logging.LogLevel.Error, Message = "{ChannelType} Failed to validate certificate.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ValidateCertificateFailed(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            global::System.Exception exception,
            string channelType)
        {
            // Borrowed without an enabled check, like every Error-level method in this class.
            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} Failed to validate certificate.");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // Renders "Https Failed to validate certificate." for channel type "Https", with
                // the exception attached as its own argument.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Error,
                    new global::Microsoft.Extensions.Logging.EventId(252, nameof(ValidateCertificateFailed)),
                    __state,
                    exception,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} Failed to validate certificate."));
            }
            finally
            {
                __state.Clear();
            }
        }

        /// <summary>
        /// Information event 253 whose only parameter is the channel type.
        /// </summary>
        [global::Microsoft.Extensions.Logging.LoggerMessageAttribute(EventId = 253, Level = global::Microsoft.Extensions.Logging.LogLevel.Information, Message = "{ChannelType} ServerCertificate callback enabled.")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        public static partial void ServerCertificateCallbackEnabled(
            this global::Microsoft.Extensions.Logging.ILogger logger,
            string channelType)
        {
            // Early exit keeps a disabled Information level free of state use and formatting.
            if (!logger.IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Information))
            {
                return;
            }

            global::Microsoft.Extensions.Logging.LoggerMessageState __state = global::Microsoft.Extensions.Logging.LoggerMessageHelper.ThreadLocalState;
            try
            {
                __state.ReserveTagSpace(2);
                __state.TagArray[1] = new global::System.Collections.Generic.KeyValuePair<string, object?>("{OriginalFormat}", "{ChannelType} ServerCertificate callback enabled.");
                __state.TagArray[0] = new global::System.Collections.Generic.KeyValuePair<string, object?>("ChannelType", channelType);
                // Renders the channel type, or "(null)", before the fixed suffix.
                logger.Log(
                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                    new global::Microsoft.Extensions.Logging.EventId(253, nameof(ServerCertificateCallbackEnabled)),
                    __state,
                    null,
                    static (s, _) => string.Create(global::System.Globalization.CultureInfo.InvariantCulture, $"{s.TagArray[0].Value ?? "(null)"} ServerCertificate callback enabled."));
            }
            finally
            {
                __state.Clear();
            }
        }
        /// <summary>
        /// Built once per type by creating a NetworkAddressAttribute only to read its
        /// Classification. Events 240 and 245 share it for their Url tags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        private static readonly global::Microsoft.Extensions.Compliance.Classification.DataClassificationSet _Opc_Ua_Redaction_NetworkAddressAttribute = new global::Microsoft.Extensions.Compliance.Classification.DataClassificationSet(new global::Opc.Ua.Redaction.NetworkAddressAttribute().Classification);
        /// <summary>
        /// Built once from ApplicationIdentityAttribute's Classification. Events 250 and 251 share
        /// it for their Certificate tags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Gen.Logging", "11.0.0.0")]
        private static readonly global::Microsoft.Extensions.Compliance.Classification.DataClassificationSet _Opc_Ua_Redaction_ApplicationIdentityAttribute = new global::Microsoft.Extensions.Compliance.Classification.DataClassificationSet(new global::Opc.Ua.Redaction.ApplicationIdentityAttribute().Classification);
    }
}
