/*
 * Wraps remote calls to the CloseAndUpdate and ReserveIds methods of a PubSubConfigurationType
 * object, on top of the file operations inherited from FileTypeClient. Each call wraps its
 * arguments in Variants, maps the method's NodeId to this session's namespace table and awaits
 * CallMethodAsync. It then unpacks the output Variants by position into a named tuple. Too few
 * outputs, or a non-null output of the wrong type, ends in a ServiceResultException with
 * BadUnexpectedError. A null output becomes the default value of its type.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// A concrete client-side wrapper for <see cref="ObjectTypeIds.PubSubConfigurationType"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubConfigurationTypeClient : FileTypeClient
    {
        /// <summary>
        /// Binds the wrapper to the object given by objectId on the given session. This class holds
        /// no fields of its own, so later calls rely on the Session kept by the base class.
        /// </summary>
        public PubSubConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the CloseAndUpdate method.
        /// </summary>
        public async ValueTask<(
            bool ChangesApplied,
            ArrayOf<StatusCode> ReferencesResults,
            ArrayOf<PubSubConfigurationValueDataType> ConfigurationValues,
            ArrayOf<NodeId> ConfigurationObjects)> CloseAndUpdateAsync(
            uint fileHandle,
            bool requireCompleteUpdate,
            ArrayOf<PubSubConfigurationRefDataType> configurationReferences,
            CancellationToken ct = default)
        {
            // MethodIds holds an ExpandedNodeId, which is converted through
            // Session.MessageContext.NamespaceUris into a NodeId using this session's namespace
            // index. The handle and flag are sent as scalars, and the reference list is sent as an
            // array of structures through Variant.FromStructure.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubConfigurationType_CloseAndUpdate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CloseAndUpdate",
                ct,
                Variant.From(fileHandle),
                Variant.From(requireCompleteUpdate),
                Variant.FromStructure(configurationReferences)).ConfigureAwait(false);

            // Only a shortfall is rejected. With three outputs the call throws before any output
            // is read, while a fifth or later output is never read.
            if (outputArguments.Count < 4)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'CloseAndUpdate' returned fewer output arguments than expected.");
            }

            // Positions 0 to 3 map, in order, to ChangesApplied, ReferencesResults,
            // ConfigurationValues and ConfigurationObjects. A null Variant here yields false, so a
            // caller cannot tell a missing flag from a false one.
            Variant output0 = outputArguments[0];
            bool output0Value;
            if (output0.IsNull)
            {
                output0Value = default;
            }
            else
            {
            // A value of another type, such as an integer where a Boolean is expected, fails
            // TryGetValue and raises BadUnexpectedError naming the output.
            if (!output0.TryGetValue(out output0Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'CloseAndUpdate' returned an unexpected value for output 'ChangesApplied'.");
            }
            }

            Variant output1 = outputArguments[1];
            ArrayOf<StatusCode> output1Value;
            if (output1.IsNull)
            {
                output1Value = default;
            }
            else
            {
            if (!output1.TryGetValue(out output1Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'CloseAndUpdate' returned an unexpected value for output 'ReferencesResults'.");
            }
            }

            Variant output2 = outputArguments[2];
            ArrayOf<PubSubConfigurationValueDataType> output2Value;
            if (output2.IsNull)
            {
                output2Value = default;
            }
            else
            {
            // Unlike the other outputs, this array of structures is extracted with the overload
            // that takes Session.MessageContext, which supplies the context for turning the
            // encoded elements into PubSubConfigurationValueDataType values.
            if (!output2.TryGetValue(out output2Value, Session.MessageContext))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'CloseAndUpdate' returned an unexpected value for output 'ConfigurationValues'.");
            }
            }

            Variant output3 = outputArguments[3];
            ArrayOf<NodeId> output3Value;
            if (output3.IsNull)
            {
                output3Value = default;
            }
            else
            {
            if (!output3.TryGetValue(out output3Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'CloseAndUpdate' returned an unexpected value for output 'ConfigurationObjects'.");
            }
            }

            return (output0Value,
                    output1Value,
                    output2Value,
                    output3Value);
        }

        /// <summary>
        /// Invokes the ReserveIds method.
        /// </summary>
        public async ValueTask<(Variant Response, ArrayOf<ushort> WriterGroupIds, ArrayOf<ushort> DataSetWriterIds)> ReserveIdsAsync(
            string transportProfileUri,
            ushort numReqWriterGroupIds,
            ushort numReqDataSetWriterIds,
            CancellationToken ct = default)
        {
            // All three inputs are scalars. Each ushort count can request at most 65535
            // identifiers.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubConfigurationType_ReserveIds, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "ReserveIds",
                ct,
                Variant.From(transportProfileUri),
                Variant.From(numReqWriterGroupIds),
                Variant.From(numReqDataSetWriterIds)).ConfigureAwait(false);

            if (outputArguments.Count < 3)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'ReserveIds' returned fewer output arguments than expected.");
            }

            // Response is returned as the raw Variant with no null or type check. Whatever the
            // server sends at position 0, including a null Variant, reaches the caller unchanged.
            Variant output0 = outputArguments[0];
            Variant output0Value = output0;

            // Both identifier lists are unpacked the same way: a null output gives the default
            // ArrayOf, and an array that is not ushort throws BadUnexpectedError.
            Variant output1 = outputArguments[1];
            ArrayOf<ushort> output1Value;
            if (output1.IsNull)
            {
                output1Value = default;
            }
            else
            {
            if (!output1.TryGetValue(out output1Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'ReserveIds' returned an unexpected value for output 'WriterGroupIds'.");
            }
            }

            Variant output2 = outputArguments[2];
            ArrayOf<ushort> output2Value;
            if (output2.IsNull)
            {
                output2Value = default;
            }
            else
            {
            if (!output2.TryGetValue(out output2Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'ReserveIds' returned an unexpected value for output 'DataSetWriterIds'.");
            }
            }

            return (output0Value,
                    output1Value,
                    output2Value);
        }
    }
}
