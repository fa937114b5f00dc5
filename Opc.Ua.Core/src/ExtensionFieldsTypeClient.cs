using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ExtensionFieldsTypeClient : BaseObjectTypeClient
    {
        public ExtensionFieldsTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<NodeId> AddExtensionFieldAsync(
            QualifiedName fieldName,
            Variant fieldValue,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ExtensionFieldsType_AddExtensionField, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddExtensionField",
                ct,
            Variant.From(fieldName), fieldValue).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddExtensionField' returned fewer output arguments than expected.");
            }

            NodeId fieldId;
            if (outputArguments[0].IsNull)
            {
                fieldId = default;
            }
            else if (!outputArguments[0].TryGetValue(out fieldId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddExtensionField' returned an unexpected value for output 'FieldId'.");
            }

            return fieldId;
        }

        public async ValueTask RemoveExtensionFieldAsync(
            NodeId fieldId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ExtensionFieldsType_RemoveExtensionField, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RemoveExtensionField",
                ct,
            Variant.From(fieldId)).ConfigureAwait(false);
        }
    }
}
