#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A base class for implementations of the LDS service set used with Discovery Servers.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    [ExcludeFromCodeCoverage]
    public class DiscoveryServerBase : ServerBase, IDiscoveryServer
    {
        /// <summary>
        /// Initializes a new instance with the telemetry context.
        /// </summary>
        public DiscoveryServerBase(ITelemetryContext telemetry)
            : base(telemetry)
        {
        }

        /// <inheritdoc />
        public virtual async ValueTask<FindServersResponse>
            FindServersAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            string endpointUrl,
            ArrayOf<string> localeIds,
            ArrayOf<string> serverUris,
            RequestLifetime requestLifetime)
        {
            ValidateRequest(requestHeader);
            await Task.CompletedTask.ConfigureAwait(false);
            throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
        }

        /// <inheritdoc />
        public virtual async ValueTask<FindServersOnNetworkResponse>
            FindServersOnNetworkAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            uint startingRecordId,
            uint maxRecordsToReturn,
            ArrayOf<string> serverCapabilityFilter,
            RequestLifetime requestLifetime)
        {
            ValidateRequest(requestHeader);
            await Task.CompletedTask.ConfigureAwait(false);
            throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
        }

        /// <inheritdoc />
        public virtual async ValueTask<GetEndpointsResponse>
            GetEndpointsAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            string endpointUrl,
            ArrayOf<string> localeIds,
            ArrayOf<string> profileUris,
            RequestLifetime requestLifetime)
        {
            ValidateRequest(requestHeader);
            await Task.CompletedTask.ConfigureAwait(false);
            throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
        }

        /// <inheritdoc />
        public virtual async ValueTask<RegisterServerResponse>
            RegisterServerAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RegisteredServer server,
            RequestLifetime requestLifetime)
        {
            ValidateRequest(requestHeader);
            await Task.CompletedTask.ConfigureAwait(false);
            throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
        }

        /// <inheritdoc />
        public virtual async ValueTask<RegisterServer2Response>
            RegisterServer2Async(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RegisteredServer server,
            ArrayOf<ExtensionObject> discoveryConfiguration,
            RequestLifetime requestLifetime)
        {
            ValidateRequest(requestHeader);
            await Task.CompletedTask.ConfigureAwait(false);
            throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
        }
    }
}
