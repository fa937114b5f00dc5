/*
 * Binds one named member of an owning object instance, given as a namespace URI and browse name,
 * to typed read, write and observe operations. Each operation other than WriteInstanceAsync first
 * resolves the member's NodeId through ClientModelAccess on the owner, then calls the owner's
 * session. Outgoing values go through the encode delegate; incoming values pass through Decode,
 * which wraps the decode delegate and returns a ClientRead that also carries the raw DataValue.
 * This class does not store the resolved node, so each of these calls resolves again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.MonitoredItems;
using Opc.Ua.Client.Subscriptions.Streaming;

namespace Opc.Ua.Client;

/// <summary>
/// A member that can be read, written, and observed on each instance.
/// </summary>
/// <typeparam name="T">The model value type.</typeparam>
public sealed class ClientVariable<T>
{
    readonly ObjectTypeClient m_owner;
    readonly string m_namespaceUri;
    readonly string m_browseName;
    /// <summary>
    /// Turns a wire Variant into T using the session's message context; a BadTypeMismatch it throws
    /// is tolerated only for values whose status is bad (see Decode).
    /// </summary>
    readonly Func<Variant, IServiceMessageContext, T> m_decode;
    readonly Func<T, Variant> m_encode;

    /// <summary>
    /// Every reference argument is null-checked here; writable is only stored, and only
    /// WriteWithStatusAsync and WriteAsync enforce it.
    /// </summary>
    public ClientVariable(
        ObjectTypeClient owner,
        string namespaceUri,
        string browseName,
        bool writable,
        Func<Variant, IServiceMessageContext, T> decode,
        Func<T, Variant> encode)
    {
        m_owner = owner ?? throw new ArgumentNullException(nameof(owner));
        m_namespaceUri = namespaceUri ?? throw new ArgumentNullException(nameof(namespaceUri));
        m_browseName = browseName ?? throw new ArgumentNullException(nameof(browseName));
        Writable = writable;
        m_decode = decode ?? throw new ArgumentNullException(nameof(decode));
        m_encode = encode ?? throw new ArgumentNullException(nameof(encode));
    }

    /// <summary>
    /// Gets a value indicating whether the model declares that the value is writable.
    /// </summary>
    public bool Writable { get; }

    /// <summary>
    /// Resolves the instance node for the owning instance using the member's BrowseName.
    /// </summary>
    public ValueTask<NodeId> ResolveAsync(CancellationToken cancellationToken = default)
        => ClientModelAccess.ResolveAsync(m_owner, m_namespaceUri, m_browseName, cancellationToken);

    /// <summary>
    /// Reads the value of the owning instance.
    /// </summary>
    public async ValueTask<ClientRead<T>> ReadAsync(CancellationToken cancellationToken = default)
    {
        // Resolving first means an absent optional member fails with BadNotFound before any read
        // request is sent.
        var node = await RequireNodeAsync(cancellationToken).ConfigureAwait(false);

        ISessionClient session = m_owner.Session;
        (ArrayOf<DataValue> results, ArrayOf<ServiceResult> _) = await session
            .ReadValuesAsync([node], cancellationToken)
            .ConfigureAwait(false);

        // Exactly one node was requested, so any other result count is treated as an unexpected
        // error; a bad per-value status is not thrown here but passed on to Decode.
        if (results.Count != 1)
        {
            throw ServiceResultException.Create(StatusCodes.BadUnexpectedError, "A variable read returned no value.");
        }

        return Decode(results[0]);
    }

    /// <summary>
    /// Writes the value of the owning instance.
    /// </summary>
    public async ValueTask WriteAsync(T value, CancellationToken cancellationToken = default)
        => await WriteWithStatusAsync(value, cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Writes the value of the owning instance and returns the write result.
    /// </summary>
    public async ValueTask<StatusCode> WriteWithStatusAsync(T value, CancellationToken cancellationToken = default)
    {
        // The read-only check runs before resolution, so a non-writable member never causes a
        // network call.
        if (!Writable)
        {
            throw ServiceResultException.Create(StatusCodes.BadNotWritable, "The model declares this value read-only.");
        }

        NodeId node = await RequireNodeAsync(cancellationToken).ConfigureAwait(false);
        // Only the Value attribute is written, wrapped in a DataValue built from the encoded value
        // alone.
        var writeValue = new WriteValue { NodeId = node, AttributeId = Attributes.Value, Value = new DataValue(m_encode(value)) };
        ArrayOf<WriteValue> nodesToWrite = [writeValue];
        var session = m_owner.Session;
        WriteResponse response = await session.WriteAsync(null, nodesToWrite, cancellationToken).ConfigureAwait(false);
        // The service-level result is checked first because the per-item results are not
        // meaningful when the whole request failed.
        if (StatusCode.IsBad(response.ResponseHeader.ServiceResult))
        {
            throw new ServiceResultException(response.ResponseHeader.ServiceResult);
        }

        // Confirms the result and diagnostic lists match the single request item, which makes
        // indexing Results[0] below valid.
        ClientBase.ValidateResponse(response.Results, nodesToWrite);
        ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, nodesToWrite);
        // Only bad codes throw, so Good and Uncertain write results are both returned to the
        // caller.
        if (StatusCode.IsBad(response.Results[0]))
        {
            throw new ServiceResultException(response.Results[0]);
        }

        return response.Results[0];
    }

    /// <summary>
    /// Reads the EngineeringUnits property of the variable.
    /// Throws when the variable has no EngineeringUnits property.
    /// </summary>
    public async ValueTask<EUInformation> ReadEngineeringUnitsAsync(CancellationToken cancellationToken = default)
    {
        NodeId node = await RequireNodeAsync(cancellationToken).ConfigureAwait(false);
        // The EngineeringUnits property is looked up as a child of the variable node, by its
        // browse name in the standard OPC UA namespace.
        ISession session = ClientModelAccess.RequireSession(m_owner);
        NodeId dataTypeDefinition = await ClientModelAccess
            .ResolveAsync(session, node, Namespaces.OpcUa, "EngineeringUnits", cancellationToken)
            .ConfigureAwait(false);
        if (dataTypeDefinition.IsNull)
        {
            throw ServiceResultException.Create(StatusCodes.BadNotFound, "The variable has no EngineeringUnits.");
        }

        DataValue value = await session.ReadValueAsync(dataTypeDefinition, cancellationToken).ConfigureAwait(false);
        if (StatusCode.IsBad(value.StatusCode))
        {
            throw new ServiceResultException(value.StatusCode);
        }

        // Decoding needs the session's message context to turn the encoded structure into
        // EUInformation; a successful but null result is reported as a type mismatch.
        if (value.WrappedValue.TryGetValue(out EUInformation info, session.MessageContext) && info != null)
        {
            return info;
        }

        throw ServiceResultException.Create(StatusCodes.BadTypeMismatch, "EngineeringUnits is not EUInformation.");
    }

    /// <summary>
    /// A null Variant yields a ClientRead with a default value and false, keeping the DataValue so
    /// callers can still see its status and timestamps.
    /// </summary>
    ClientRead<T> Decode(in DataValue value)
    {
        Variant variant = value.WrappedValue;
        if (variant.IsNull)
        {
            return new ClientRead<T>(default!, false, value);
        }

        try
        {
            return new ClientRead<T>(
                m_decode(value.WrappedValue, m_owner.Session.MessageContext), true, value);
        }
        catch (ServiceResultException e) when (StatusCode.IsBad(value.StatusCode)
            && e.StatusCode == StatusCodes.BadTypeMismatch)
        {
            // A member added after the instance was created might not be materialized yet.
            return new ClientRead<T>(default!, false, value);
        }
    }

    /// <summary>
    /// Resolution returning a null NodeId means the server does not expose this optional member.
    /// </summary>
    async ValueTask<NodeId> RequireNodeAsync(CancellationToken cancellationToken)
    {
        NodeId node = await ResolveAsync(cancellationToken).ConfigureAwait(false);
        if (node.IsNull)
        {
            throw ServiceResultException.Create(
                StatusCodes.BadNotFound,
                "The server does not expose optional member '{0}'.",
                m_browseName);
        }

        return node;
    }

    /// <summary>
    /// Writes to a node the caller already resolved, skipping resolution and the Writable check,
    /// and applies stricter checks than WriteWithStatusAsync: anything not Good, including
    /// Uncertain, throws, and no status is returned.
    /// </summary>
    public async ValueTask WriteInstanceAsync(
        NodeId resolvedNode,
        T value,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (resolvedNode.IsNull)
        {
            throw new ArgumentException("A resolved instance variable NodeId is required.", nameof(resolvedNode));
        }

        WriteValue writeValue = new()
        {
            NodeId = resolvedNode,
            AttributeId = Attributes.Value,
            Value = new DataValue(m_encode(value))
        };
        ArrayOf<WriteValue> nodesToWrite = [writeValue];
        // Cancellation is checked again after building the request so a cancelled caller sends
        // nothing.
        cancellationToken.ThrowIfCancellationRequested();
        WriteResponse response = await m_owner.Session
            .WriteAsync(null, nodesToWrite, cancellationToken)
            .ConfigureAwait(false);
        // A missing response or header is reported as a decoding error rather than a null
        // dereference.
        if (response == null || response.ResponseHeader == null)
        {
            throw new ServiceResultException(StatusCodes.BadDecodingError);
        }

        if (!StatusCode.IsGood(response.ResponseHeader.ServiceResult))
        {
            throw new ServiceResultException(response.ResponseHeader.ServiceResult);
        }

        // The result count is checked directly here instead of through ValidateResponse; any count
        // other than one is a decoding error.
        if (response.Results.Count != 1)
        {
            throw new ServiceResultException(StatusCodes.BadDecodingError);
        }

        ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, nodesToWrite);
        if (!StatusCode.IsGood(response.Results[0]))
        {
            throw new ServiceResultException(response.Results[0]);
        }
    }

    /// <summary>
    /// Observes this member of the owning instance by streaming its data changes.
    /// </summary>
    /// <param name="streaming">The streaming subscription to observe through; defaults to the
    /// ManagedSession's default streaming subscription.</param>
    /// <param name="options">Monitored item options.</param>
    /// <param name="cancellationToken">Ends the observation.</param>
    public async IAsyncEnumerable<ClientRead<T>> ObserveAsync(
        IStreamingSubscription? streaming = null,
        MonitoredItemOptions? options = null,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // The node is resolved once, before subscribing; every later change in this stream refers
        // to that node.
        NodeId node = await RequireNodeAsync(cancellationToken).ConfigureAwait(false);
        // Without an explicit subscription, only a ManagedSession can supply one; any other
        // session type makes this throw before subscribing.
        streaming ??= (m_owner.Session as ManagedSession)?.DefaultStreaming
            ?? throw new InvalidOperationException(
                "Supply a streaming subscription or use a ManagedSession.");
        await foreach (var change in streaming
            .SubscribeDataChangesAsync(node, options, cancellationToken)
            .ConfigureAwait(false))
        {
            // Each change is decoded exactly as a read is, so bad-status changes arrive as
            // ClientRead values flagged false instead of ending the stream.
            yield return Decode(change.Value);
        }
    }
}
