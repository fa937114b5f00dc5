using System;
using System.Globalization;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// The outcome of an operation: a status code with its symbolic id, namespace, localized
    /// text, additional information and the result that caused it.
    /// </summary>
    public partial class ServiceResult
    {
        /// <summary>
        /// Creates a result from a status code.
        /// </summary>
        public ServiceResult(StatusCode code)
            : this(code, null, null, LocalizedText.Null, null, null)
        {
        }

        /// <summary>
        /// Creates a result with a text.
        /// </summary>
        public ServiceResult(StatusCode code, LocalizedText localizedText)
            : this(code, null, null, localizedText, null, null)
        {
        }

        /// <summary>
        /// Creates a result with a text.
        /// </summary>
        public ServiceResult(StatusCode code, string? message)
            : this(code, null, null, new LocalizedText(message), null, null)
        {
        }

        /// <summary>
        /// Creates a result with the result that caused it.
        /// </summary>
        public ServiceResult(StatusCode code, ServiceResult? innerResult)
            : this(code, null, null, LocalizedText.Null, null, innerResult)
        {
        }

        /// <summary>
        /// Creates a result from an exception, with a code used when it carries none.
        /// </summary>
        public ServiceResult(StatusCode code, Exception? exception)
            : this(exception, code.Code)
        {
        }

        /// <summary>
        /// Creates a result from an exception, with a code and text used when it carries none.
        /// </summary>
        public ServiceResult(Exception? exception, uint defaultCode, string? defaultText = null)
        {
            if (exception is ServiceResultException sre)
            {
                StatusCode = sre.StatusCode;
                NamespaceUri = sre.Result.NamespaceUri;
                SymbolicId = sre.Result.SymbolicId;
                LocalizedText = sre.Result.LocalizedText.IsNull ? new LocalizedText(sre.Message) : sre.Result.LocalizedText;
                AdditionalInfo = sre.Result.AdditionalInfo;
                InnerResult = sre.Result.InnerResult;
                return;
            }
            StatusCode = defaultCode;
            LocalizedText = new LocalizedText(defaultText ?? exception?.Message);
            AdditionalInfo = exception?.ToString();
            if (exception?.InnerException != null)
            {
                InnerResult = new ServiceResult(exception.InnerException, defaultCode);
            }
        }

        /// <summary>
        /// Creates a result from an exception.
        /// </summary>
        public ServiceResult(Exception? exception)
            : this(exception, StatusCodes.BadUnexpectedError)
        {
        }

        /// <summary>
        /// Creates a result from all its parts.
        /// </summary>
        public ServiceResult(
            StatusCode code,
            string? symbolicId,
            string? namespaceUri,
            LocalizedText localizedText,
            string? additionalInfo = null,
            ServiceResult? innerResult = null)
        {
            StatusCode = code;
            SymbolicId = symbolicId;
            NamespaceUri = namespaceUri;
            LocalizedText = localizedText;
            AdditionalInfo = additionalInfo;
            InnerResult = innerResult;
        }

        /// <summary>
        /// The good result.
        /// </summary>
        public static readonly ServiceResult Good = new(StatusCodes.Good);

        /// <summary>
        /// The status code.
        /// </summary>
        public StatusCode StatusCode { get; }

        /// <summary>
        /// The status code's numeric value.
        /// </summary>
        public uint Code => StatusCode.Code;

        /// <summary>
        /// The symbolic id, or null for the well known name of the code.
        /// </summary>
        public string? SymbolicId { get; }

        /// <summary>
        /// The namespace of the symbolic id.
        /// </summary>
        public string? NamespaceUri { get; }

        /// <summary>
        /// A text for a person.
        /// </summary>
        public LocalizedText LocalizedText { get; }

        /// <summary>
        /// More information, such as a stack trace.
        /// </summary>
        public string? AdditionalInfo { get; }

        /// <summary>
        /// The result that caused this one.
        /// </summary>
        public ServiceResult? InnerResult { get; }

        /// <summary>
        /// Creates a result with a formatted text.
        /// </summary>
        public static ServiceResult Create(StatusCode code, string format, params object?[]? args)
        {
            return new ServiceResult(code, args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Creates a result from an exception with a formatted text used when it carries none.
        /// </summary>
        public static ServiceResult Create(Exception? exception, StatusCode defaultCode, string format, params object?[]? args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            return new ServiceResult(exception, defaultCode.Code, text);
        }

        /// <summary>
        /// True when the result is null or good.
        /// </summary>
        public static bool IsGood(ServiceResult? result) => result == null || StatusCode.IsGood(result.StatusCode);

        /// <summary>
        /// True when the result is not null and bad.
        /// </summary>
        public static bool IsBad(ServiceResult? result) => result != null && StatusCode.IsBad(result.StatusCode);

        /// <summary>
        /// True when the result is null or not bad.
        /// </summary>
        public static bool IsNotBad(ServiceResult? result) => result == null || !StatusCode.IsBad(result.StatusCode);

        /// <summary>
        /// True when the result is not null and not good.
        /// </summary>
        public static bool IsNotGood(ServiceResult? result) => result != null && !StatusCode.IsGood(result.StatusCode);

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(SymbolicId ?? StatusCode.ToString());
            if (!string.IsNullOrEmpty(LocalizedText.Text))
            {
                builder.Append(" '").Append(LocalizedText.Text).Append('\'');
            }
            return builder.ToString();
        }

        public static implicit operator ServiceResult(StatusCode code) => new(code);
        public static implicit operator ServiceResult(uint code) => new(code);
    }

    /// <summary>
    /// An exception that carries a service result.
    /// </summary>
    public partial class ServiceResultException : Exception
    {
        /// <summary>
        /// Creates an exception with BadUnexpectedError.
        /// </summary>
        public ServiceResultException()
            : this(StatusCodes.BadUnexpectedError)
        {
        }

        /// <summary>
        /// Creates an exception from a status code.
        /// </summary>
        public ServiceResultException(StatusCode code)
            : this(new ServiceResult(code))
        {
        }

        /// <summary>
        /// Creates an exception with a message.
        /// </summary>
        public ServiceResultException(StatusCode code, string? message)
            : base(message ?? code.ToString())
        {
            Result = new ServiceResult(code, message);
        }

        /// <summary>
        /// Creates an exception with a message and the exception that caused it.
        /// </summary>
        public ServiceResultException(StatusCode code, string? message, Exception? innerException)
            : base(message ?? code.ToString(), innerException)
        {
            Result = new ServiceResult(code, message);
        }

        /// <summary>
        /// Creates an exception from the exception that caused it.
        /// </summary>
        public ServiceResultException(StatusCode code, Exception? innerException)
            : base(innerException?.Message ?? code.ToString(), innerException)
        {
            Result = new ServiceResult(code, innerException?.Message);
        }

        /// <summary>
        /// Creates an exception with a message.
        /// </summary>
        public ServiceResultException(string? message)
            : this(StatusCodes.BadUnexpectedError, message)
        {
        }

        /// <summary>
        /// Creates an exception carrying a result.
        /// </summary>
        public ServiceResultException(ServiceResult? result)
            : base(GetMessage(result))
        {
            Result = result ?? new ServiceResult(StatusCodes.BadUnexpectedError);
        }

        /// <summary>
        /// Creates an exception from another, with the code used when it carries none.
        /// </summary>
        public ServiceResultException(Exception? innerException, uint defaultCode)
            : base(innerException?.Message ?? new StatusCode(defaultCode).ToString(), innerException)
        {
            Result = new ServiceResult(innerException, defaultCode);
        }

        /// <summary>
        /// The result.
        /// </summary>
        public ServiceResult Result { get; }

        /// <summary>
        /// The status code.
        /// </summary>
        public StatusCode StatusCode => Result.StatusCode;

        /// <summary>
        /// The status code's numeric value.
        /// </summary>
        public uint Code => Result.StatusCode.Code;

        /// <summary>
        /// The symbolic id.
        /// </summary>
        public string? SymbolicId => Result.SymbolicId ?? Result.StatusCode.SymbolicId;

        /// <summary>
        /// The localized text.
        /// </summary>
        public LocalizedText LocalizedText => Result.LocalizedText;

        /// <summary>
        /// Creates an exception with a formatted message.
        /// </summary>
        public static ServiceResultException Create(StatusCode code, string format, params object?[]? args)
        {
            return new ServiceResultException(code, args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Creates an exception with a formatted message and the exception that caused it.
        /// </summary>
        public static ServiceResultException Create(StatusCode code, Exception? innerException, string format, params object?[]? args)
        {
            return new ServiceResultException(code, args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args), innerException);
        }

        /// <summary>
        /// An exception for an unexpected error.
        /// </summary>
        public static ServiceResultException Unexpected(string format, params object?[]? args) => Create(StatusCodes.BadUnexpectedError, format, args);

        /// <summary>
        /// An exception for a configuration error.
        /// </summary>
        public static ServiceResultException ConfigurationError(string format, params object?[]? args) => Create(StatusCodes.BadConfigurationError, format, args);

        private static string GetMessage(ServiceResult? result)
        {
            if (result == null)
            {
                return StatusCodes.GetBrowseName(StatusCodes.BadUnexpectedError);
            }
            return !string.IsNullOrEmpty(result.LocalizedText.Text) ? result.LocalizedText.Text! : result.StatusCode.ToString();
        }
    }
}
