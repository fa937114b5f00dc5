using System;

namespace Opc.Ua
{
    public abstract partial class BaseVariableState
    {
        /// <summary>
        /// Returns the body of an extension object as an instance of the expected type, decoding
        /// an encoded body with the factory of the context (or the default factory). Returns null
        /// when the body is not of that type; throws BadTypeMismatch for a missing required value.
        /// </summary>
        public static object? DecodeExtensionObject(
            ISystemContext? systemContext,
            Type expectedType,
            ExtensionObject extension,
            bool isOptional)
        {
            ArgumentNullException.ThrowIfNull(expectedType);
            if (extension.Body == null)
            {
                if (isOptional)
                {
                    return null;
                }
                throw new ServiceResultException(StatusCodes.BadTypeMismatch);
            }
            if (expectedType.IsInstanceOfType(extension.Body))
            {
                return extension.Body;
            }
            var messageContext = new ServiceMessageContext(
                TelemetryContext.Null,
                systemContext?.EncodeableFactory ?? EncodeableFactory.Create());
            if (systemContext?.NamespaceUris != null)
            {
                messageContext.NamespaceUris = systemContext.NamespaceUris;
            }
            try
            {
                if (extension.TryGetEncodeable(messageContext, out IEncodeable decoded) &&
                    expectedType.IsInstanceOfType(decoded))
                {
                    return decoded;
                }
            }
            catch (ServiceResultException) when (isOptional)
            {
            }
            return null;
        }
    }
}

namespace Opc.Ua
{
    public abstract partial class BaseVariableState
    {
        private long m_valueVersion;

        /// <summary>
        /// Counts the writes of the value; the server compares it to find out whether a value it
        /// cached was written since.
        /// </summary>
        public long ValueVersion => System.Threading.Interlocked.Read(ref m_valueVersion);
    }
}
