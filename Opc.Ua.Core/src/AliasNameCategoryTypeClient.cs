using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua
{
    #region AliasNameCategoryType Class
    /// <summary>
    /// Stores an instance of the AliasNameCategoryType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class AliasNameCategoryTypeClient : FolderTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AliasNameCategoryTypeClient"/> class.
        /// </summary>
        public AliasNameCategoryTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }
        #endregion

        #region Public Members

        /// <exception cref="ServiceResultException">Thrown when a service error occurs.</exception>
        /// <exception cref="OperationCanceledException">Thrown when the cancellation token is signalled.</exception>
        public async ValueTask<ArrayOf<StatusCode>> AddAliasesToCategoryAsync(
            ArrayOf<string> aliasNames,
            ArrayOf<ExpandedNodeId> targetNodes,
            ArrayOf<string> targetServers,
            NodeId targetReferenceType,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> methodResults = await CallMethodAsync(
                MethodIds.AliasNameCategoryType_AddAliasesToCategory.ToNodeId(Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddAliasesToCategory",
                ct,
                [Variant.From(
                    aliasNames),
                    Variant.From(
                    targetNodes),
                    Variant.From(
                    targetServers),
                    Variant.From(
                    targetReferenceType)]).ConfigureAwait(false);

            if (methodResults.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddAliasesToCategory' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> errorCodes = default;
            if (!methodResults[0].IsNull)
                if (!methodResults[0].TryGetValue(out errorCodes))
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddAliasesToCategory' returned an unexpected value for output 'ErrorCodes'.");
                }

            return errorCodes;
        }

        /// <exception cref="ServiceResultException">Thrown when a service error occurs.</exception>
        /// <exception cref="OperationCanceledException">Thrown when the cancellation token is signalled.</exception>
        public async ValueTask<ArrayOf<StatusCode>> DeleteAliasesFromCategoryAsync(
            ArrayOf<string> aliasNames,
            ArrayOf<ExpandedNodeId> targetNodes,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> methodResults = await CallMethodAsync(
                MethodIds.AliasNameCategoryType_DeleteAliasesFromCategory.ToNodeId(Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "DeleteAliasesFromCategory",
                ct,
                [Variant.From(
                    aliasNames),
                    Variant.From(
                    targetNodes)]).ConfigureAwait(false);

            if (methodResults.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DeleteAliasesFromCategory' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> errorCodes = default;
            if (!methodResults[0].IsNull)
                if (!methodResults[0].TryGetValue(out errorCodes))
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DeleteAliasesFromCategory' returned an unexpected value for output 'ErrorCodes'.");
                }

            return errorCodes;
        }

        /// <exception cref="ServiceResultException">Thrown when a service error occurs.</exception>
        /// <exception cref="OperationCanceledException">Thrown when the cancellation token is signalled.</exception>
        public async ValueTask<ArrayOf<AliasNameDataType>> FindAliasAsync(
            string aliasNameSearchPattern,
            NodeId referenceTypeFilter,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> methodResults = await CallMethodAsync(
                MethodIds.AliasNameCategoryType_FindAlias.ToNodeId(Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "FindAlias",
                ct,
                [Variant.From(
                    aliasNameSearchPattern),
                    Variant.From(
                    referenceTypeFilter)]).ConfigureAwait(false);

            if (methodResults.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAlias' returned fewer output arguments than expected.");
            }

            ArrayOf<AliasNameDataType> aliasNodeList = default;
            if (!methodResults[0].IsNull)
                if (!methodResults[0].TryGetValue(out aliasNodeList, Session.MessageContext))
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAlias' returned an unexpected value for output 'AliasNodeList'.");
                }

            return aliasNodeList;
        }

        /// <exception cref="ServiceResultException">Thrown when a service error occurs.</exception>
        /// <exception cref="OperationCanceledException">Thrown when the cancellation token is signalled.</exception>
        public async ValueTask<ArrayOf<AliasNameVerboseDataType>> FindAliasVerboseAsync(
            string aliasNameSearchPattern,
            NodeId referenceTypeFilter,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> methodResults = await CallMethodAsync(
                MethodIds.AliasNameCategoryType_FindAliasVerbose.ToNodeId(Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "FindAliasVerbose",
                ct,
                [Variant.From(
                    aliasNameSearchPattern),
                    Variant.From(
                    referenceTypeFilter)]).ConfigureAwait(false);

            if (methodResults.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAliasVerbose' returned fewer output arguments than expected.");
            }

            ArrayOf<AliasNameVerboseDataType> aliasNodeList = default;
            if (!methodResults[0].IsNull)
                if (!methodResults[0].TryGetValue(out aliasNodeList, Session.MessageContext))
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAliasVerbose' returned an unexpected value for output 'AliasNodeList'.");
                }

            return aliasNodeList;
        }
        #endregion
    }
    #endregion
}
