using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Client-side typed proxy for the ExtensionFieldsType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ExtensionFieldsTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new client wrapper for the node identified by
        /// <paramref name="objectId"/>.
        /// </summary>
        public ExtensionFieldsTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(
                session,
                objectId,
                telemetry)
        {
        }


        #region Method Calls
        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask<NodeId> AddExtensionFieldAsync(
            QualifiedName fieldName,
            Variant fieldValue,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.ExtensionFieldsType_AddExtensionField,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.AddExtensionField,
                ct,
                Variant.From(fieldName),
                fieldValue).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'AddExtensionField' returned fewer output arguments than expected.");
            }

            NodeId result0 = default;
            if (outputArguments[0].IsNull)
            {
                result0 = default;
            }
            else if (!outputArguments[0].TryGetValue(ref result0))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'AddExtensionField' returned an unexpected value for output 'FieldId'.");
            }
            return result0;
        }

        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask RemoveExtensionFieldAsync(
            NodeId fieldId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.ExtensionFieldsType_RemoveExtensionField,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.RemoveExtensionField,
                ct,
                Variant.From(fieldId)).ConfigureAwait(false);
        }
        #endregion
    }
}
