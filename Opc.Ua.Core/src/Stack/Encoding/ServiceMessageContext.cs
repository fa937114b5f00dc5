using System;

namespace Opc.Ua
{
    /// <summary>
    /// The context encoders and decoders run in.
    /// </summary>
    public partial class ServiceMessageContext : IServiceMessageContext
    {
        /// <summary>
        /// Creates a context with the default limits and tables.
        /// </summary>
        public ServiceMessageContext(ITelemetryContext telemetry)
        {
            Telemetry = telemetry ?? TelemetryContext.Null;
            NamespaceUris = new NamespaceTable();
            ServerUris = new StringTable();
            Factory = EncodeableFactory.Create();
        }

        /// <summary>
        /// Creates a context with the limits and factory of another and its own copies of the
        /// tables.
        /// </summary>
        public ServiceMessageContext(IServiceMessageContext context, ITelemetryContext telemetry)
        {
            Telemetry = telemetry ?? context.Telemetry;
            NamespaceUris = new NamespaceTable(context.NamespaceUris.ToArray());
            ServerUris = new StringTable(context.ServerUris.ToArray());
            Factory = context.Factory;
            MaxStringLength = context.MaxStringLength;
            MaxByteStringLength = context.MaxByteStringLength;
            MaxArrayLength = context.MaxArrayLength;
            MaxMessageSize = context.MaxMessageSize;
            MaxEncodingNestingLevels = context.MaxEncodingNestingLevels;
            MaxDecoderRecoveries = context.MaxDecoderRecoveries;
        }

        /// <inheritdoc/>
        public NamespaceTable NamespaceUris { get; set; }

        /// <inheritdoc/>
        public StringTable ServerUris { get; set; }

        /// <inheritdoc/>
        public IEncodeableFactory Factory { get; set; }

        /// <inheritdoc/>
        public ITelemetryContext Telemetry { get; }

        /// <inheritdoc/>
        public int MaxStringLength { get; set; } = DefaultEncodingLimits.MaxStringLength;

        /// <inheritdoc/>
        public int MaxByteStringLength { get; set; } = DefaultEncodingLimits.MaxByteStringLength;

        /// <inheritdoc/>
        public int MaxArrayLength { get; set; } = DefaultEncodingLimits.MaxArrayLength;

        /// <inheritdoc/>
        public int MaxMessageSize { get; set; } = DefaultEncodingLimits.MaxMessageSize;

        /// <inheritdoc/>
        public int MaxEncodingNestingLevels { get; set; } = DefaultEncodingLimits.MaxEncodingNestingLevels;

        /// <inheritdoc/>
        public int MaxDecoderRecoveries { get; set; } = DefaultEncodingLimits.MaxDecoderRecoveries;
    }
}
