#nullable enable

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The AliasNameCategoryType
    /// Declares the category type for alias names.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AliasNameCategoryTypeClient : Opc.Ua.FolderTypeClient
    {
        #region Constructors
        public AliasNameCategoryTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Calls the AddAliasesToCategory on the object.
        /// Method to add alias names to the category.
        /// </summary>
        /// <param name="aliasNames">The name or names of the alias which are to be added.</param>
        /// <param name="targetNodes">The NodeId or NodeIds to which the alias names are to be attached with the HasAlias reference.</param>
        /// <param name="targetServers">The name or names of the servers on which the targetNodes are defined. If the server name is an empty string the node is considered local. Clients should not alter the TargetServers values but write them as received.</param>
        /// <param name="targetReferenceType">The ReferenceType is used for the references to the targetNodes to be created with.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>
        /// <returns name="errorCodes">List of results for every provided name. Return diagnostic info is not supported for this method.</returns>
        /// </returns>
        public async ValueTask<ArrayOf<StatusCode>> AddAliasesToCategoryAsync(
            ArrayOf<string> aliasNames,
            ArrayOf<ExpandedNodeId> targetNodes,
            ArrayOf<string> targetServers,
            Opc.Ua.NodeId targetReferenceType,
            CancellationToken ct = default)
        {
            var inputArguments = new Variant[]
            {
                Variant.From(aliasNames), 
                Variant.From(targetNodes), 
                Variant.From(targetServers), 
                Variant.From(targetReferenceType), 
            };

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.AliasNameCategoryType_AddAliasesToCategory, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/",
                "AddAliasesToCategory",
                ct,
                inputArguments).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddAliasesToCategory' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> result = default;
            if (outputArguments[0].IsNull)
            {
                result = default;
            }
            else if (!outputArguments[0].TryGetValue(out result))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddAliasesToCategory' returned an unexpected value for output 'ErrorCodes'.");
            }
            return result;
        }

        /// <summary>
        /// Calls the DeleteAliasesFromCategory on the object.
        /// Method to add Delete names from the category.
        /// </summary>
        /// <param name="aliasNames">The names of the aliases which shall be deleted.</param>
        /// <param name="targetNodes">The NodeIds of the Nodes which shall be deleted.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>
        /// <returns name="errorCodes">List of results for every provided name or NodeId. Return diagnostic info is not supported for this method.</returns>
        /// </returns>
        public async ValueTask<ArrayOf<StatusCode>> DeleteAliasesFromCategoryAsync(
            ArrayOf<string> aliasNames,
            ArrayOf<ExpandedNodeId> targetNodes,
            CancellationToken ct = default)
        {
            var inputArguments = new Variant[]
            {
                Variant.From(aliasNames), 
                Variant.From(targetNodes), 
            };

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.AliasNameCategoryType_DeleteAliasesFromCategory, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/",
                "DeleteAliasesFromCategory",
                ct,
                inputArguments).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DeleteAliasesFromCategory' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> result = default;
            if (outputArguments[0].IsNull)
            {
                result = default;
            }
            else if (!outputArguments[0].TryGetValue(out result))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'DeleteAliasesFromCategory' returned an unexpected value for output 'ErrorCodes'.");
            }
            return result;
        }

        /// <summary>
        /// Calls the FindAlias on the object.
        /// Method to find alias names in the category.
        /// </summary>
        /// <param name="aliasNameSearchPattern">The search pattern using the ABNF defined in 5.2.2.3.</param>
        /// <param name="referenceTypeFilter">Optional parameter to filter the references (e.g. hierarchical references).</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>
        /// <returns name="aliasNameList">List of alias names matching the search pattern (and filtered by referenceTypeFilter)</returns>
        /// </returns>
        public async ValueTask<ArrayOf<AliasNameDataType>> FindAliasAsync(
            string aliasNameSearchPattern,
            NodeId referenceTypeFilter,
            CancellationToken ct = default)
        {
            var inputArguments = new Variant[]
            {
                Variant.From(aliasNameSearchPattern), 
                Variant.From(referenceTypeFilter), 
            };

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.AliasNameCategoryType_FindAlias, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/",
                "FindAlias",
                ct,
                inputArguments).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAlias' returned fewer output arguments than expected.");
            }

            ArrayOf<AliasNameDataType> result = default;
            if (outputArguments[0].IsNull)
            {
                result = default;
            }
            else if (!outputArguments[0].TryGetValue(out result, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAlias' returned an unexpected value for output 'AliasNodeList'.");
            }
            return result;
        }

        /// <summary>
        /// Calls the FindAliasVerbose on the object.
        /// Method to find alias names in the category.
        /// </summary>
        /// <param name="aliasNameSearchPattern">The search pattern using the ABNF defined in 5.2.2.3.</param>
        /// <param name="referenceTypeFilter">Optional parameter to filter the references (e.g. hierarchical references).</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>
        /// <returns name="aliasNameList">List of alias names matching the search pattern (and filtered by referenceTypeFilter)</returns>
        /// </returns>
        public async ValueTask<ArrayOf<AliasNameVerboseDataType>> FindAliasVerboseAsync(
            string aliasNameSearchPattern,
            NodeId referenceTypeFilter,
            CancellationToken ct = default)
        {
            var inputArguments = new Variant[]
            {
                Variant.From(aliasNameSearchPattern), 
                Variant.From(referenceTypeFilter), 
            };

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.MethodIds.AliasNameCategoryType_FindAliasVerbose, Session.MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/",
                "FindAliasVerbose",
                ct,
                inputArguments).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAliasVerbose' returned fewer output arguments than expected.");
            }

            ArrayOf<AliasNameVerboseDataType> result = default;
            if (outputArguments[0].IsNull)
            {
                result = default;
            }
            else if (!outputArguments[0].TryGetValue(out result, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'FindAliasVerbose' returned an unexpected value for output 'AliasNodeList'.");
            }
            return result;
        }
        #endregion
    }
    #endregion
}
#nullable restore
