/*
 * Binds one Program state-machine node to a provider execution resource and keeps the two in step.
 * AttachAsync checks its inputs, claims the node, resets its model, asks the provider for an
 * execution, wires the control methods and can start observation. Client calls go through the
 * wired handlers to ExecuteControlAsync, and provider reports go from the observation loop to
 * ApplyUpdateAsync. Both paths are admitted by BeginOperation, serialized by m_gate, and commit
 * through CommitAsync, which moves the state, publishes diagnostics and reports events.
 * DisposeAsync sets m_stopping, waits for observation and every admitted operation to finish,
 * detaches the handlers, disposes the provider and then releases the node claim. ActivateAsync may
 * run at most once, after AttachAsync.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Programs;

namespace Opc.Ua.Server.Programs;
/// <summary>
/// Owns one Program instance and publishes provider updates through the standard model.
/// </summary>
public sealed class ProgramRuntime : IAsyncDisposable
{
    /// <summary>
    /// Single-entry gate that orders state transitions, diagnostics recording and delete
    /// preparation, so only one of them changes the node at a time.
    /// </summary>
    private readonly SemaphoreSlim m_gate = new(1, 1);
    /// <summary>
    /// Cancelled by disposal. Its token goes to the provider in both invocation and control
    /// contexts, and is linked into control-call and observation cancellation.
    /// </summary>
    private readonly CancellationTokenSource m_lifetime = new();
    private readonly SessionSystemContext m_context;
    private readonly TimeProvider m_timeProvider;
    /// <summary>
    /// Lifecycle owner's callback, invoked after a started run halts when AutoDelete is set.
    /// </summary>
    private readonly Action<ProgramRuntime> m_onTerminated;
    private readonly ILogger m_logger;
    private readonly Dictionary<ProgramControlMethod, MethodState> m_methods = [];
    /// <summary>
    /// Assigned once the provider's CreateAsync returns; stays null if creation fails.
    /// </summary>
    private IProgramExecution m_execution;
    /// <summary>
    /// Guards the stopping flag together with the operation counter, the activation flag, the lease
    /// list, the disposal task and the observation task handoff.
    /// </summary>
    private readonly Lock m_disposalLock = new();
    /// <summary>
    /// Completed once stopping is set and no admitted operation remains. Continuations run
    /// asynchronously so awaiters do not resume inside EndOperation's lock.
    /// </summary>
    private readonly TaskCompletionSource<bool> m_drained = new(
        TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// Cached disposal task, so every DisposeAsync caller awaits the same single cleanup.
    /// </summary>
    private Task m_disposal;
    /// <summary>
    /// Current observation loop. It starts as a completed task so that disposal and observation
    /// restart can await it before any activation.
    /// </summary>
    private Task m_observation = Task.CompletedTask;
    /// <summary>
    /// Holds a ProgramState as an int so it can be read and written with Volatile across threads.
    /// </summary>
    private int m_currentState;
    /// <summary>
    /// Identifier of the latest accepted run. It is advanced only inside a committed transition,
    /// through BeginRun.
    /// </summary>
    private long m_runId;
    /// <summary>
    /// Number of runs begun after the first. Compared with MaxRecycleCount and published to the
    /// RecycleCount property.
    /// </summary>
    private long m_recycleCount;
    /// <summary>
    /// Count of admitted operations not yet ended. Disposal waits for it to reach zero.
    /// </summary>
    private int m_operations;
    /// <summary>
    /// True once any run has begun. It controls recycle counting, sub-state updates and
    /// auto-delete.
    /// </summary>
    private volatile bool m_started;
    private volatile bool m_stopping;
    /// <summary>
    /// Set when the observer has got its first awaitable. Until then no control is executable and
    /// provider updates are refused.
    /// </summary>
    private volatile bool m_activated;
    private bool m_activationStarted;
    /// <summary>
    /// Set when observation fails. While set, only Reset is executable; a fresh observer clears it
    /// once it is running.
    /// </summary>
    private volatile bool m_observationFaulted;
    /// <summary>
    /// In-memory diagnostics record copied onto the ProgramDiagnostic node by PublishDiagnostics.
    /// LastMethodCall starts empty rather than null.
    /// </summary>
    private readonly ProgramDiagnostic2DataType m_diagnostics = new()
    {
        LastMethodCall = string.Empty
    };
    /// <summary>
    /// Read-authorization registrations for the diagnostic variables, disposed when the runtime
    /// stops.
    /// </summary>
    private readonly List<IDisposable> m_diagnosticReadLeases = [];
    private ProgramRuntime(
        ProgramStateMachineState node,
        ProgramDefinition definition,
        ISystemContext context,
        TimeProvider timeProvider,
        Action<ProgramRuntime> onTerminated)
    {
        Node = node;
        Definition = definition;
        // Remembers the creating session. AuthorizeDiagnosticRead later lets that same session
        // read diagnostics.
        m_diagnostics.CreateSessionId = GetSessionId(context);
        // Takes the client's application name from the session diagnostics. If the context,
        // operation, session or description is missing, the name becomes empty.
        m_diagnostics.CreateClientName = (context as ServerSystemContext)
            ?.OperationContext
            ?.Session
            ?.ReadDiagnostics(d => d.ClientDescription?.ApplicationName.Text)
            ?? string.Empty;
        // Builds a separate context for the runtime's own model changes instead of keeping the
        // caller's operation-bound one. Server contexts get a new ServerSystemContext over the
        // same server; other contexts get a SessionSystemContext that copies the tables and
        // factories.
        SessionSystemContext programContext = context is ServerSystemContext serverContext
            ? new ServerSystemContext(serverContext.Server) { NodeStateFactory = context.NodeStateFactory }
            : new SessionSystemContext(context.Telemetry)
            {
                NamespaceUris = context.NamespaceUris,
                ServerUris = context.ServerUris,
                TypeTable = context.TypeTable,
                EncodeableFactory = context.EncodeableFactory,
                NodeStateFactory = context.NodeStateFactory
            };
        // Copies the NodeIdFactory only when the caller has one, so otherwise the new context
        // keeps its own default.
        if (context.NodeIdFactory != null)
        {
            programContext.NodeIdFactory = context.NodeIdFactory;
        }
        m_context = programContext;
        m_timeProvider = timeProvider;
        m_onTerminated = onTerminated;
        m_logger = context.Telemetry.CreateLogger<ProgramRuntime>();
    }

    /// <summary>
    /// Gets the instance node owned by this runtime.
    /// </summary>
    public ProgramStateMachineState Node { get; }

    /// <summary>
    /// Gets the registered Program contract.
    /// </summary>
    public ProgramDefinition Definition { get; }

    /// <summary>
    /// Gets the state last published by this runtime.
    /// </summary>
    public ProgramState CurrentState => (ProgramState)Volatile.Read(ref m_currentState);

    /// <summary>
    /// Gets the latest accepted provider run identifier.
    /// </summary>
    public long RunId => Interlocked.Read(ref m_runId);

    /// <summary>
    /// Attaches a started provider instance to an independently created Program node.
    /// </summary>
    public static async ValueTask<ProgramRuntime> AttachAsync(
        ProgramStateMachineState node,
        ProgramDefinition definition,
        ISystemContext context,
        TimeProvider timeProvider,
        Action<ProgramRuntime> onTerminated = null,
        ArrayOf<Variant> creationArguments = default,
        bool startObserving = true,
        CancellationToken cancellationToken = default)
    {
        // Argument checks run before the node is claimed, so an invalid call never takes
        // ownership.
        if (node == null)
        {
            throw new ArgumentNullException(nameof(node));
        }

        if (definition == null)
        {
            throw new ArgumentNullException(nameof(definition));
        }

        if (context == null)
        {
            throw new ArgumentNullException(nameof(context));
        }

        if (timeProvider == null)
        {
            throw new ArgumentNullException(nameof(timeProvider));
        }

        // The node must already exist, with a NodeId and a current-state Id, because
        // InitializeNode and the transition code work on that model.
        if (node.NodeId.IsNull || node.CurrentState?.Id == null)
        {
            throw new ArgumentException(
                "Create the Program node before attaching execution.",
                nameof(node));
        }

        // AutoDelete depends on m_onTerminated being called after a run halts, so a null callback
        // is refused up front.
        if (definition.AutoDelete && onTerminated == null)
        {
            throw new ArgumentException("AutoDelete requires a lifecycle owner.", nameof(onTerminated));
        }

        // Claims the node for a single runtime. The claim is given back by ReleaseExecution,
        // either after clean disposal or in the catch below.
        if (!node.TryClaimExecution())
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "The Program invocation already has an execution owner.");
        }

        // Stays null until the constructor succeeds. The catch uses this to decide whether to
        // dispose the runtime or just release the claim.
        ProgramRuntime runtime = null;
        try
        {
            runtime = new ProgramRuntime(
                node,
                definition,
                context,
                timeProvider,
                onTerminated);
            // Puts the node into its initial state and diagnostics before the provider is called,
            // so the model is consistent while creation is pending.
            runtime.InitializeNode();
            // The provider receives the node identity, the time provider, the runtime lifetime
            // token and a clone of the creation arguments, so it does not share the caller's
            // array.
            runtime.m_execution = await definition.Provider.CreateAsync(
                new ProgramInvocationContext(
                    node.NodeId,
                    node.TypeDefinitionId,
                    timeProvider,
                    context.Telemetry,
                    runtime.m_lifetime.Token,
                    CoreUtils.Clone(creationArguments)),
                cancellationToken).ConfigureAwait(false);
            if (runtime.m_execution == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "The Program provider returned no execution resource.");
            }

            // Methods are wired only after the execution exists, because their handlers call into
            // it.
            runtime.WireMethods();
            // With startObserving false, the caller must call ActivateAsync later. Until then
            // CanExecute is false and ApplyUpdateAsync returns BadInvalidState.
            if (startObserving)
            {
                await runtime.ActivateAsync(cancellationToken).ConfigureAwait(false);
            }
            return runtime;
        }
        catch
        {
            // Disposal releases the node claim only when its cleanup reports no failure. If the
            // constructor itself threw, the claim is released directly here.
            if (runtime != null)
            {
                await runtime.DisposeAsync().ConfigureAwait(false);
            }
            else
            {
                node.ReleaseExecution();
            }
            // Rethrows the original failure after cleanup has run.
            throw;
        }
    }

    /// <summary>
    /// Starts observation only after the complete node manager is ready to publish model changes.
    /// </summary>
    public ValueTask ActivateAsync(CancellationToken cancellationToken = default)
    {
        // Checking and setting the flag under the disposal lock keeps activation from racing with
        // the start of disposal.
        cancellationToken.ThrowIfCancellationRequested();
        lock (m_disposalLock)
        {
            // A second activation, or one after stopping has begun, is rejected. A repeated call
            // therefore cannot start a second observer.
            if (m_stopping || m_activationStarted)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "A Program runtime can be activated only once before shutdown.");
            }
            m_activationStarted = true;
            // The returned task finishes when the observer has started and signalled ready, not
            // when observation ends.
            return new ValueTask(StartObservation(cancellationToken));
        }
    }

    /// <summary>
    /// Validates arguments, calls the provider once and applies its model update.
    /// </summary>
    public async ValueTask<MethodInvocationResult> ControlAsync(
        ISystemContext context,
        ProgramControlMethod control,
        ArrayOf<Variant> inputArguments = default,
        CancellationToken cancellationToken = default)
    {
        if (context == null)
        {
            throw new ArgumentNullException(nameof(context));
        }

        // Controls not listed in Definition.Controls have no wired method and report
        // BadNotSupported.
        if (!m_methods.TryGetValue(control, out MethodState method))
        {
            return new MethodInvocationResult(new ServiceResult(StatusCodes.BadNotSupported));
        }

        var validationErrors = new List<ServiceResult>();
        var validationOutputs = new List<Variant>();
        // Goes through MethodState.CallAsync, so argument validation and the wired handler run the
        // same way as for a client Call. Per-argument errors and outputs are collected in the two
        // lists.
        ServiceResult result = await method.CallAsync(
            context,
            Node.NodeId,
            inputArguments,
            validationErrors,
            validationOutputs,
            cancellationToken).ConfigureAwait(false);
        // Any bad per-argument result turns the overall result into BadInvalidArgument. The loop
        // stops at the first bad entry.
        foreach (ServiceResult validation in validationErrors)
        {
            if (ServiceResult.IsBad(validation))
            {
                result = StatusCodes.BadInvalidArgument;
                break;
            }
        }

        return new MethodInvocationResult(
            result,
            validationOutputs.ToArray(),
            validationErrors.ToArray());
    }

    /// <summary>
    /// Claims removal of the queryable node; the server removes it before completing shutdown.
    /// </summary>
    public async ValueTask<ServiceResult> PrepareDeleteAsync(
        bool byClient,
        CancellationToken cancellationToken = default)
    {
        // Admission fails once stopping has begun, so this returns BadShutdown rather than waiting
        // on a gate that disposal may already have disposed.
        if (!BeginOperation())
        {
            return StatusCodes.BadShutdown;
        }

        try
        {
            // Taking the gate orders the stopping decision after any transition already in
            // progress.
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Only the first successful preparation wins; later ones report BadInvalidState.
                if (m_stopping)
                {
                    return StatusCodes.BadInvalidState;
                }

                // Client deletions require a Deletable program that is in Halted. Server-initiated
                // deletions (byClient false) skip both checks.
                if (byClient && !Definition.Deletable)
                {
                    return StatusCodes.BadUserAccessDenied;
                }

                if (byClient && CurrentState != ProgramState.Halted)
                {
                    return StatusCodes.BadInvalidState;
                }

                // Only blocks new operations and makes every control non-executable. DisposeAsync
                // is still needed to drain the runtime and clean up.
                m_stopping = true;
                return ServiceResult.Good;
            }
            finally
            {
                m_gate.Release();
            }
        }
        finally
        {
            EndOperation();
        }
    }

    /// <summary>
    /// Stops observation, joins it and cleans up execution once.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        // Concurrent callers share one disposal task, and any cleanup failure is rethrown to each
        // of them.
        lock (m_disposalLock)
        {
            m_disposal ??= DisposeCoreAsync();
            return new ValueTask(m_disposal);
        }
    }

    private async Task DisposeCoreAsync()
    {
        // This part runs synchronously inside DisposeAsync's lock. From here on BeginOperation
        // refuses new work.
        m_stopping = true;
        ReleaseDiagnosticReadAuthorization();
        // With nothing in flight, the drain completes now. Otherwise the last EndOperation
        // completes it.
        if (m_operations == 0)
        {
            m_drained.TrySetResult(true);
        }
        var failures = new List<Exception>();
        try
        {
            // Cancelling the lifetime stops the observer, pending control calls through their
            // linked tokens, and the provider's own work.
            m_lifetime.Cancel();
        }
        catch (Exception exception)
        {
            failures.Add(exception);
        }
        try
        {
            // Failures from the observation task are collected rather than thrown, so the rest of
            // cleanup still runs.
            await m_observation.ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            failures.Add(exception);
        }
        // Waits for every admitted operation to finish before detaching the handlers and disposing
        // the provider they use.
        await m_drained.Task.ConfigureAwait(false);

        try
        {
            // Detaching the handlers and clearing Executable keeps any later Call on these methods
            // from reaching the disposed runtime.
            foreach (MethodState method in m_methods.Values)
            {
                method.OnCallMethodWithResultAsync = null;
                method.OnCallValidationFailedAsync = null;
                method.OnReadExecutable = null;
                method.OnReadUserExecutable = null;
                method.Executable = false;
                method.UserExecutable = false;
            }

            if (m_execution != null)
            {
                await m_execution.DisposeAsync().ConfigureAwait(false);
            }
        }
        catch (Exception exception)
        {
            failures.Add(exception);
        }
        finally
        {
            // The gate and lifetime source are disposed even when provider disposal throws.
            m_gate.Dispose();
            m_lifetime.Dispose();
        }

        // If any step failed, the exceptions are thrown together and ReleaseExecution is not
        // reached, so the node keeps its claim.
        if (failures.Count != 0)
        {
            throw new AggregateException("Program execution cleanup failed.", failures);
        }

        Node.ReleaseExecution();
    }

    /// <summary>
    /// Admission counts an operation under the lock so disposal can wait for it. It returns false
    /// once stopping is set.
    /// </summary>
    private bool BeginOperation()
    {
        lock (m_disposalLock)
        {
            if (m_stopping)
            {
                return false;
            }

            m_operations++;
            return true;
        }
    }

    /// <summary>
    /// The last operation to end after stopping has begun completes the drain that disposal awaits.
    /// </summary>
    private void EndOperation()
    {
        lock (m_disposalLock)
        {
            m_operations--;
            if (m_stopping && m_operations == 0)
            {
                m_drained.TrySetResult(true);
            }
        }
    }

    /// <summary>
    /// Resets the node to the definition's initial state. LastTransition is marked
    /// BadWaitingForInitialData until CommitAsync sets it Good on the first committed transition.
    /// </summary>
    private void InitializeNode()
    {
        Node.SetState(m_context, StateNodeId(Definition.InitialState));
        Node.SynchronizeInitialState(m_context, StateNodeId(Definition.InitialState));
        Volatile.Write(ref m_currentState, (int)Definition.InitialState);
        FiniteTransitionVariableState lastTransition = Node.LastTransition;
        if (lastTransition != null)
        {
            lastTransition.Value = LocalizedText.Null;
            lastTransition.Id.Value = NodeId.Null;
            lastTransition.Number.Value = 0;
            lastTransition.TransitionTime.Value = DateTime.MinValue;
            lastTransition.StatusCode = StatusCodes.BadWaitingForInitialData;
        }

        // Required throws BadConfigurationError when the model lacks these mandatory properties.
        Required(Node.Deletable).Value = Definition.Deletable;
        Required(Node.AutoDelete).Value = Definition.AutoDelete;
        Required(Node.RecycleCount).Value = 0;
        // Lets clients subscribe to the transition events that CommitAsync reports on the node.
        Node.EventNotifier = EventNotifiers.SubscribeToEvents;
        InitializeDiagnostics();
    }

    /// <summary>
    /// For each declared control, finds or creates the method child whose browse name equals the
    /// control's enum name, then routes its calls into this runtime.
    /// </summary>
    private void WireMethods()
    {
        var children = new List<BaseInstanceState>();
        Node.GetChildren(m_context, children);
        foreach (ProgramControlMethod control in Definition.Controls)
        {
            string browseName = control.ToString();
            MethodState method = null;
            foreach (BaseInstanceState child in children)
            {
                if (child is MethodState candidate &&
                    candidate.BrowseName.Name == browseName)
                {
                    // Two method children with the same browse name make the control ambiguous, so
                    // attachment fails.
                    if (method != null)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadConfigurationError,
                            $"Ambiguous Program control '{browseName}'.");
                    }
                    method = candidate;
                }
            }
            // Tries the type model first, then falls back to a bare MethodState under HasComponent
            // when CreateChild yields no method.
            method ??= Node.CreateChild(
                m_context,
                new QualifiedName(browseName, Node.BrowseName.NamespaceIndex),
                true) as MethodState;
            if (method == null)
            {
                method = new MethodState(Node)
                {
                    BrowseName = new QualifiedName(
                        browseName,
                        Node.BrowseName.NamespaceIndex),
                    DisplayName = new LocalizedText(browseName),
                    ReferenceTypeId = ReferenceTypeIds.HasComponent
                };
                Node.AddChild(method);
            }
            // Clients also call the control by its declaration in ProgramStateMachineType.
            if (method.MethodDeclarationId.IsNull)
            {
                method.MethodDeclarationId = ProgramStateMachineModel.GetMethodId(control);
            }
            // Refuses to override any application handler. An OnCallMethod whose target is the
            // node itself is allowed and is cleared on the next line.
            if (method.OnCallMethodWithResultAsync != null ||
                method.OnCallMethod2Async != null ||
                method.OnCallMethod2 != null ||
                method.OnCallMethod is { } onCallMethod &&
                !ReferenceEquals(onCallMethod.Target, Node))
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    $"Program control '{browseName}' already has an application handler.");
            }
            method.OnCallMethod = null;
            method.Executable = true;
            method.UserExecutable = true;
            // The handler captures the control value, so each method always drives its own
            // control.
            method.OnCallMethodWithResultAsync = (ctx, target, _, inputs, ct) => ExecuteControlAsync(
                ctx,
                target,
                control,
                inputs,
                ct);
            // Calls rejected by argument validation are still recorded in diagnostics and audited
            // through RecordCall.
            method.OnCallValidationFailedAsync = RecordRejectedCallAsync;
            // Executable is computed on every read, so clients see the current state rather than a
            // stored flag.
            method.OnReadExecutable = (_, _, ref value) =>
            {
                value = CanExecute(control);
                return ServiceResult.Good;
            };
            // UserExecutable also requires that the node permits this control's cause for the
            // reading caller.
            method.OnReadUserExecutable = (ctx, _, ref value) =>
            {
                value = CanExecute(control)
                    && Node.IsCausePermitted(ctx, CauseId(control), true);
                return ServiceResult.Good;
            };
            // Dictionary.Add throws if Definition.Controls lists the same control twice.
            m_methods.Add(control, method);
        }
    }

    /// <summary>
    /// A control is executable only when the runtime is active and not stopping, the state allows
    /// it, and (after an observation fault) it is Reset. Start and Reset also need restart
    /// capacity. For example, with MaxRecycleCount 2 after two recycles, both are disabled.
    /// </summary>
    private bool CanExecute(ProgramControlMethod control)
        => m_activated
            && !m_stopping
            && (!m_observationFaulted || control == ProgramControlMethod.Reset)
            && Node.CurrentState?.StatusCode != StatusCodes.BadStateNotActive
            && TryTarget(CurrentState, control, out _)
            && (control is not (ProgramControlMethod.Start or ProgramControlMethod.Reset) ||
                CanRestart(m_started, Interlocked.Read(ref m_recycleCount), Definition.MaxRecycleCount));

    private async ValueTask<MethodInvocationResult> ExecuteControlAsync(
        ISystemContext context,
        MethodState method,
        ProgramControlMethod control,
        ArrayOf<Variant> inputs,
        CancellationToken cancellationToken)
    {
        // Counting the call lets disposal wait for it. Once stopping has begun, it returns
        // BadShutdown without touching the gate.
        if (!BeginOperation())
        {
            return new MethodInvocationResult(StatusCodes.BadShutdown);
        }

        try
        {
            return await ExecuteAdmittedControlAsync(
                context,
                method,
                control,
                inputs,
                cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            EndOperation();
        }
    }

    private async ValueTask<MethodInvocationResult> ExecuteAdmittedControlAsync(
        ISystemContext context,
        MethodState method,
        ProgramControlMethod control,
        ArrayOf<Variant> inputs,
        CancellationToken cancellationToken)
    {
        // The linked token lets either the caller or disposal abandon the provider call.
        using var controlCancellation = CancellationTokenSource.CreateLinkedTokenSource(
            cancellationToken,
            m_lifetime.Token);

        // Cancellation while waiting here happens before the try block, so it propagates to the
        // caller without recording diagnostics or releasing a gate it never took.
        await m_gate.WaitAsync(controlCancellation.Token).ConfigureAwait(false);
        ServiceResult result = ServiceResult.Good;
        ArrayOf<Variant> outputs = default;
        bool stopped = false;
        try
        {
            // Re-checks under the gate, because the state may have changed between the Executable
            // read and this call.
            if (!CanExecute(control) ||
                !TryTarget(CurrentState, control, out ProgramState target))
            {
                result = StatusCodes.BadInvalidState;
            }
            else
            {
                var intermediateResult = new List<Variant>();
                // PrepareTransition checks the transition, cause and inputs without changing
                // state. If it fails, the provider is never called.
                result = Node.PrepareTransition(
                    context,
                    TransitionId(CurrentState, target),
                    CauseId(control),
                    inputs,
                    intermediateResult,
                    out PreparedStateMachineTransition prepared);
                if (ServiceResult.IsGood(result))
                {
                    // Start offers the next run id without storing it. For example, with m_runId 3
                    // the provider sees 4, and m_runId stays 3 unless the commit succeeds. checked
                    // throws at long.MaxValue, and the general catch reports that as
                    // BadUnexpectedError.
                    long runId = control == ProgramControlMethod.Start
                        ? checked(m_runId + 1)
                        : m_runId;
                    ProgramControlResult controlResult = await m_execution.ControlAsync(
                        new ProgramControlContext(
                            control,
                            CurrentState,
                            runId,
                            CoreUtils.Clone(inputs),
                            GetSessionId(context),
                            m_lifetime.Token),
                        controlCancellation.Token).ConfigureAwait(false);
                    if (controlResult == null || controlResult.Result == null)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadUnexpectedError,
                            "The Program provider returned no control result.");
                    }

                    result = controlResult.Result;
                    // Outputs are cloned before validation, so later changes by the provider
                    // cannot alter the recorded or returned values.
                    outputs = CoreUtils.Clone(controlResult.OutputArguments);
                    if (ServiceResult.IsGood(result))
                    {
                        result = ValidateOutputs(context, method, outputs);
                    }

                    if (ServiceResult.IsGood(result))
                    {
                        intermediateResult.AddRange(outputs);
                        // Captured before the commit: a Reset that succeeds while observation is
                        // faulted must start a new observer afterwards.
                        bool restartObservation = control == ProgramControlMethod.Reset
                            && m_observationFaulted;
                        // BeginRun runs inside the commit callback, so the run id and recycle
                        // count change together with the state.
                        result = await CommitAsync(
                            context,
                            Node,
                            prepared,
                            controlResult.IntermediateResult,
                            finalResults: default,
                            control,
                            method,
                            inputs,
                            committed: () =>
                            {
                                if (control == ProgramControlMethod.Start)
                                {
                                    BeginRun(runId);
                                }
                            }).ConfigureAwait(false);
                        if (ServiceResult.IsGood(result))
                        {
                            // The new observer is awaited while the gate is still held. This works
                            // because it signals ready before applying its first update, which
                            // needs the gate. A failure here goes to the general catch.
                            if (restartObservation)
                            {
                                await RestartObservationAsync(m_lifetime.Token)
                                    .ConfigureAwait(false);
                            }

                            // After a good commit, the caller gets the provider's own result,
                            // which may carry more than a plain Good.
                            result = controlResult.Result;
                        }
                    }

                    // Only a halt after a run has begun counts as stopping. Halting from Ready
                    // before any Start does not trigger auto-delete.
                    stopped = ServiceResult.IsGood(result) &&
                              target == ProgramState.Halted &&
                              m_started;
                }
            }

            // Executed and refused calls are both recorded in diagnostics and audited.
            RecordCall(context, method, inputs, outputs, result);
            return new MethodInvocationResult(result, outputs);
        }
        catch (OperationCanceledException) when (controlCancellation.IsCancellationRequested)
        {
            RecordCall(
                context,
                method,
                inputs,
                default,
                StatusCodes.BadRequestCancelledByClient);
            return new MethodInvocationResult(StatusCodes.BadRequestCancelledByClient);
        }
        catch (Exception exception)
        {
            ProgramRuntimeLog.ControlFailed(m_logger, Node.NodeId, control, exception);
            result = exception is ServiceResultException sre
                ? new ServiceResult(sre.StatusCode)
                : StatusCodes.BadUnexpectedError;
            RecordCall(context, method, inputs, default, result);
            return new MethodInvocationResult(result);
        }
        finally
        {
            // The gate is released before the termination callback, while this call still counts
            // as an in-flight operation.
            m_gate.Release();
            if (stopped && Definition.AutoDelete)
            {
                // The caller still needs its normal Call response; the server removes the
                // already-terminated node immediately afterwards.
                m_onTerminated(this);
            }
        }
    }

    /// <summary>
    /// Callers hold m_disposalLock, so the assigned task is the one disposal or a restart will
    /// await. The returned task finishes when the observer signals ready.
    /// </summary>
    private Task<bool> StartObservation(CancellationToken cancellationToken)
    {
        var ready = new TaskCompletionSource<bool>(
            TaskCreationOptions.RunContinuationsAsynchronously);
        m_observation = ObserveAsync(ready, cancellationToken);
        return ready.Task;
    }

    private async Task ObserveAsync(
        TaskCompletionSource<bool> ready,
        CancellationToken cancellationToken)
    {
        // Yields so the caller, which holds the lock, returns before any provider code runs on
        // this path.
        await Task.Yield();

        try
        {
            cancellationToken.ThrowIfCancellationRequested();
            m_lifetime.Token.ThrowIfCancellationRequested();
            // A separate linked source lets the finally block cancel a pending first move without
            // cancelling the whole lifetime.
            using var observationLifetime = CancellationTokenSource.CreateLinkedTokenSource(
                m_lifetime.Token);
            IAsyncEnumerator<ProgramExecutionUpdate> updates =
                m_execution.ObserveAsync(observationLifetime.Token)
                    .GetAsyncEnumerator(observationLifetime.Token);
            await using (updates.ConfigureAwait(false))
            {
                // Preserve the provider streaming contract: connection/setup faults reported
                // while producing the first awaitable must be caught by this observer.
                Task<bool> firstMove = updates.MoveNextAsync().AsTask();
                try
                {
                    // A first move that already completed is awaited here, so a setup fault is
                    // thrown before ready is signalled and makes activation fail.
                    if (firstMove.IsCompleted)
                    {
                        await firstMove.ConfigureAwait(false);
                    }

                    bool hasUpdate;
                    // Under the lock, cancellation is checked again, then the fault flag is
                    // cleared and ready is signalled, all in one step relative to disposal.
                    lock (m_disposalLock)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        m_lifetime.Token.ThrowIfCancellationRequested();
                        m_observationFaulted = false;
                        m_activated = true;
                        ready.SetResult(true);
                    }
                    hasUpdate = await firstMove.ConfigureAwait(false);
                    while (hasUpdate)
                    {
                        // Each update goes through the public admission and gate path. A rejected
                        // update is logged, and the loop goes on to the next one.
                        ProgramExecutionUpdate update = updates.Current;
                        ServiceResult applyResult = await ApplyUpdateAsync(
                            update,
                            m_lifetime.Token).ConfigureAwait(false);
                        if (ServiceResult.IsBad(applyResult))
                        {
                            ProgramRuntimeLog.UpdateRejected(
                                m_logger,
                                Node.NodeId,
                                update.RunId,
                                applyResult.StatusCode);
                        }
                        hasUpdate = await updates.MoveNextAsync().ConfigureAwait(false);
                    }
                }
                finally
                {
                    // If the block is left while the first move is still pending, the move is
                    // cancelled and awaited before the enumerator is disposed. Cancellation caused
                    // here is swallowed.
                    if (!firstMove.IsCompleted)
                    {
                        try
                        {
                            observationLifetime.Cancel();
                        }
                        finally
                        {
                            try
                            {
                                await firstMove.ConfigureAwait(false);
                            }
                            catch (OperationCanceledException) when
                                (observationLifetime.IsCancellationRequested)
                            {
                            }
                        }
                    }
                }
            }
        }
        catch (OperationCanceledException) when
            (m_lifetime.IsCancellationRequested ||
             (!ready.Task.IsCompleted &&
              cancellationToken.IsCancellationRequested))
        {
            ready.TrySetCanceled(
                m_lifetime.IsCancellationRequested
                    ? m_lifetime.Token
                    : cancellationToken);
        }
        catch (Exception exception)
        {
            // Marks the fault so that only Reset stays executable. If the failure arrives before
            // ready was signalled and the runtime was never activated, activation just fails and
            // nothing is halted.
            m_observationFaulted = true;
            ProgramRuntimeLog.ExecutionFailed(m_logger, Node.NodeId, exception);
            if (ready.TrySetException(exception) && !m_activated)
            {
                return;
            }

            // After activation, a fault halts the program through the normal update path, using
            // the current run id and a BadUnexpectedError intermediate result. If that update is
            // rejected, it is only logged.
            if (!m_stopping && CurrentState != ProgramState.Halted)
            {
                ServiceResult result = await ApplyUpdateAsync(
                    new ProgramExecutionUpdate(
                        RunId,
                        ProgramState.Halted,
                        new Variant(StatusCodes.BadUnexpectedError)),
                    m_lifetime.Token).ConfigureAwait(false);
                if (ServiceResult.IsBad(result))
                {
                    ProgramRuntimeLog.UpdateRejected(m_logger, Node.NodeId, RunId, result.StatusCode);
                }
            }
        }
    }

    /// <summary>
    /// Reached from a Reset after a fault. It waits for the previous loop to end, checks
    /// cancellation, and starts a new observer under the lock.
    /// </summary>
    private async ValueTask RestartObservationAsync(CancellationToken cancellationToken)
    {
        Task previous;
        lock (m_disposalLock)
        {
            previous = m_observation;
        }

        await previous.ConfigureAwait(false);
        Task observation;
        lock (m_disposalLock)
        {
            cancellationToken.ThrowIfCancellationRequested();
            m_lifetime.Token.ThrowIfCancellationRequested();
            observation = StartObservation(cancellationToken);
        }
        await observation.ConfigureAwait(false);
    }

    private static ServiceResult ValidateOutputs(
        ISystemContext context,
        MethodState method,
        ArrayOf<Variant> outputs)
    {
        // No declared OutputArguments means an empty declaration, so the provider must then return
        // zero outputs.
        ArrayOf<Argument> declared = method.OutputArguments?.Value ?? default;
        // For example, two declared outputs and one returned value give BadUnexpectedError.
        if (outputs.Count != declared.Count)
        {
            return ServiceResult.Create(
                StatusCodes.BadUnexpectedError,
                "The Program provider returned an incomplete output array.");
        }

        // Each value is checked against its declared data type and value rank, in declaration
        // order.
        for (int ii = 0; ii < outputs.Count; ii++)
        {
            Argument argument = declared[ii];
            if (TypeInfo.IsInstanceOfDataType(
                outputs[ii],
                argument.DataType,
                argument.ValueRank,
                context.NamespaceUris,
                context.TypeTable).IsUnknown)
            {
                return ServiceResult.Create(
                    StatusCodes.BadTypeMismatch,
                    "A Program output does not match its declared data type.");
            }
        }

        return ServiceResult.Good;
    }

    /// <summary>
    /// Applies a provider report without invoking a state-machine method.
    /// </summary>
    public async ValueTask<ServiceResult> ApplyUpdateAsync(
        ProgramExecutionUpdate update,
        CancellationToken cancellationToken = default)
    {
        if (update == null)
        {
            throw new ArgumentNullException(nameof(update));
        }

        // Provider reports are admitted and counted the same way as control calls.
        if (!BeginOperation())
        {
            return StatusCodes.BadShutdown;
        }

        try
        {
            return await ApplyAdmittedUpdateAsync(update, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            EndOperation();
        }
    }

    private async ValueTask<ServiceResult> ApplyAdmittedUpdateAsync(
        ProgramExecutionUpdate update,
        CancellationToken cancellationToken)
    {
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        bool stopped = false;
        try
        {
            // A top-level move from Ready to Running with no sub-machine is a provider-started new
            // run.
            bool restart = update.SubStateMachineId.IsNull &&
                           CurrentState == ProgramState.Ready &&
                           update.TargetState == ProgramState.Running;
            // Reports are refused before activation and once stopping has begun.
            if (m_stopping || !m_activated)
            {
                return StatusCodes.BadInvalidState;
            }
            // Guards the RunId + 1 below against overflow.
            if (restart && RunId == long.MaxValue)
            {
                return StatusCodes.BadOutOfRange;
            }
            // A report must carry the current run id, or the next one for a restart. For example,
            // with RunId 5 a restart needs 6 and any other report needs 5, so stale reports from
            // earlier runs are refused.
            if (update.RunId != (restart ? RunId + 1 : RunId))
            {
                return StatusCodes.BadInvalidState;
            }

            FiniteStateMachineState machine;
            uint transitionId;
            if (update.SubStateMachineId.IsNull)
            {
                // Provider restarts and returns to Ready follow the same recycle limit as Start
                // and Reset.
                if ((restart || update.TargetState == ProgramState.Ready) &&
                    !CanRestart(m_started, m_recycleCount, Definition.MaxRecycleCount))
                {
                    return StatusCodes.BadInvalidState;
                }

                machine = Node;
                try
                {
                    // An ArgumentException from the transition lookup is reported as
                    // BadInvalidState.
                    transitionId = TransitionId(CurrentState, update.TargetState);
                }
                catch (ArgumentException)
                {
                    return StatusCodes.BadInvalidState;
                }
            }
            else
            {
                // Sub-machine reports are accepted only after a run has begun, for a machine found
                // anywhere beneath the node. The transition id is used as the provider gives it.
                if (!m_started || FindDescendant(Node, update.SubStateMachineId)
                    is not FiniteStateMachineState subStateMachine)
                {
                    return StatusCodes.BadInvalidState;
                }

                machine = subStateMachine;
                transitionId = update.SubStateTransitionId;
            }

            // Final results are accepted only with a top-level transition from Running or
            // Suspended to Halted or Ready.
            if (update.FinalResults.Count != 0 &&
                !(ReferenceEquals(machine, Node) &&
                  CurrentState is ProgramState.Running or ProgramState.Suspended &&
                  update.TargetState is ProgramState.Halted or ProgramState.Ready))
            {
                return StatusCodes.BadInvalidState;
            }

            // Throws on an unknown path or a type mismatch before any state changes. The exception
            // leaves ApplyUpdateAsync, so in the observer it counts as an observation fault.
            ValidateFinalResults(update.FinalResults);
            // Cause 0 and no inputs, because no method call drives this transition.
            ServiceResult result = machine.PrepareTransition(
                m_context,
                transitionId,
                cause: 0,
                default,
                [],
                out PreparedStateMachineTransition prepared);
            if (ServiceResult.IsBad(result))
            {
                return result;
            }

            result = await CommitAsync(
                m_context,
                machine,
                prepared,
                update.IntermediateResult,
                update.FinalResults,
                control: null,
                method: null,
                inputArguments: default,
                committed: restart ? () => BeginRun(update.RunId) : null).ConfigureAwait(false);
            // Same auto-delete rule as for control calls: only a top-level halt after a run has
            // begun.
            stopped = ServiceResult.IsGood(result) &&
                      ReferenceEquals(machine, Node) &&
                      update.TargetState == ProgramState.Halted &&
                      m_started;
            return result;
        }
        finally
        {
            m_gate.Release();
            if (stopped && Definition.AutoDelete)
            {
                m_onTerminated(this);
            }
        }
    }

    /// <summary>
    /// Depth-first search for a NodeId beneath the parent. It returns the first match, or null.
    /// </summary>
    private NodeState FindDescendant(NodeState parent, NodeId id)
    {
        var children = new List<BaseInstanceState>();
        parent.GetChildren(m_context, children);
        foreach (BaseInstanceState child in children)
        {
            if (child.NodeId == id)
            {
                return child;
            }
            if (FindDescendant(child, id) is { } descendant)
            {
                return descendant;
            }
        }
        return null;
    }

    private void UpdateRecycleCount()
    {
        PublishRecycleCount(Required(Node.RecycleCount), m_recycleCount);
    }

    /// <summary>
    /// Runs inside a committed transition. It resets sub-states and clears final results; the first
    /// run is not counted as a recycle. For example, the first Start leaves the count at 0, and a
    /// Start after Reset raises it to 1.
    /// </summary>
    private void BeginRun(long runId)
    {
        Node.ResetSubStates();
        ClearFinalResults();
        if (m_started)
        {
            Interlocked.Increment(ref m_recycleCount);
        }
        m_started = true;
        Interlocked.Exchange(ref m_runId, runId);
        UpdateRecycleCount();
    }

    /// <summary>
    /// uint.MaxValue means unlimited. Before the first run, starting is always allowed. For
    /// example, a maximum of 3 with 3 recycles already done returns false, and a maximum of 0
    /// allows a single run.
    /// </summary>
    internal static bool CanRestart(bool started, long recycleCount, uint maximum)
    {
        if (recycleCount < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(recycleCount));
        }

        return !started || maximum == uint.MaxValue || recycleCount < maximum;
    }

    internal static void PublishRecycleCount(PropertyState<int> variable, long recycleCount)
    {
        if (variable == null)
        {
            throw new ArgumentNullException(nameof(variable));
        }

        if (recycleCount < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(recycleCount));
        }

        // A count above int.MaxValue keeps the previous value and marks the property BadOutOfRange
        // instead of wrapping.
        variable.StatusCode = recycleCount <= int.MaxValue
            ? StatusCodes.Good
            : StatusCodes.BadOutOfRange;
        if (recycleCount <= int.MaxValue)
        {
            variable.Value = (int)recycleCount;
        }
    }

    private static T Required<T>(T value) where T : class
        => value ?? throw new ServiceResultException(
            StatusCodes.BadConfigurationError,
            "A mandatory Program model element is missing.");

    private static NodeId GetSessionId(ISystemContext context)
        => (context as ISessionSystemContext)?.SessionId ?? NodeId.Null;

    private static bool TryTarget(
        ProgramState state,
        ProgramControlMethod control,
        out ProgramState target)
    {
        // ProgramState.Unknown serves as the marker for no allowed transition. For example, Start
        // while Suspended yields false.
        target = (state, control) switch
        {
            (ProgramState.Ready, ProgramControlMethod.Start) => ProgramState.Running,
            (ProgramState.Suspended, ProgramControlMethod.Resume) => ProgramState.Running,
            (ProgramState.Running, ProgramControlMethod.Suspend) => ProgramState.Suspended,
            (ProgramState.Halted, ProgramControlMethod.Reset) => ProgramState.Ready,
            (ProgramState.Ready or ProgramState.Running or ProgramState.Suspended,
                ProgramControlMethod.Halt) => ProgramState.Halted,
            _ => ProgramState.Unknown
        };
        return target != ProgramState.Unknown;
    }

    private static uint StateNodeId(ProgramState state)
        => NumericIdentifier(ProgramStateMachineModel.GetStateId(state));

    private static uint TransitionId(ProgramState from, ProgramState to)
        => NumericIdentifier(ProgramStateMachineModel.GetTransitionId(from, to));

    private static uint CauseId(ProgramControlMethod control)
        => NumericIdentifier(ProgramStateMachineModel.GetMethodId(control));

    /// <summary>
    /// State-machine transitions and causes are addressed by uint, so standard ids without numeric
    /// identifiers are a configuration error.
    /// </summary>
    private static uint NumericIdentifier(NodeId nodeId)
    {
        if (!nodeId.TryGetValue(out uint numericIdentifier))
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "A standard Program element must have a numeric identifier.");
        }
        return numericIdentifier;
    }

    private void InitializeDiagnostics()
    {
        // The creation time is recorded even when diagnostics are disabled and not published.
        m_diagnostics.InvocationCreationTime = m_timeProvider.GetUtcNow().UtcDateTime;
        if (!Definition.DiagnosticsEnabled)
        {
            return;
        }

        // Creates the diagnostics child when the model lacks one. If none exists afterwards,
        // attachment fails.
        if (Node.ProgramDiagnostic == null)
        {
            ProgramDiagnostic2State diagnostic = Node.CreateOrReplaceProgramDiagnostic(
                m_context,
                null,
                false);
            diagnostic.Create(
                m_context,
                diagnostic.NodeId,
                new QualifiedName("ProgramDiagnostic"),
                new LocalizedText("ProgramDiagnostic"),
                false);
        }

        if (Node.ProgramDiagnostic == null)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "The Program model does not provide ProgramDiagnostic2.");
        }

        // Every diagnostic variable becomes read-only and checks authorization on each read.
        ProtectDiagnostics(Node.ProgramDiagnostic);
        PublishDiagnostics();
    }

    private void ProtectDiagnostics(NodeState node)
    {
        if (node is BaseVariableState variable)
        {
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.OnSimpleReadValue = ReadDiagnosticValue;
        }

        var children = new List<BaseInstanceState>();
        node.GetChildren(m_context, children);
        foreach (BaseInstanceState child in children)
        {
            ProtectDiagnostics(child);
        }
    }

    /// <summary>
    /// Registers an asynchronous read check with the node manager for each diagnostic variable. If
    /// registration fails partway, or stopping has begun, the finally block disposes the
    /// registrations made so far.
    /// </summary>
    internal void RegisterDiagnosticReadAuthorization(AsyncCustomNodeManager manager)
    {
        if (manager == null)
        {
            throw new ArgumentNullException(nameof(manager));
        }

        ProgramDiagnostic2State diagnostic =
            Definition.DiagnosticsEnabled ? Node.ProgramDiagnostic : null;
        if (diagnostic == null)
        {
            return;
        }

        var variables = new List<BaseVariableState>();
        CollectDiagnosticVariables(diagnostic, variables);

        var leases = new List<IDisposable>(variables.Count);
        try
        {
            foreach (BaseVariableState variable in variables)
            {
                leases.Add(manager.RegisterValueReadAuthorization(
                    variable,
                    AuthorizeDiagnosticReadAsync));
            }

            lock (m_disposalLock)
            {
                if (m_stopping)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadShutdown);
                }

                // After the handoff the local list is cleared, so the finally block disposes
                // nothing that the runtime now owns.
                m_diagnosticReadLeases.AddRange(leases);
                leases.Clear();
            }
        }
        finally
        {
            foreach (IDisposable lease in leases)
            {
                lease.Dispose();
            }
        }
    }

    private void CollectDiagnosticVariables(
        NodeState node,
        List<BaseVariableState> variables)
    {
        if (node is BaseVariableState variable)
        {
            variables.Add(variable);
        }

        var children = new List<BaseInstanceState>();
        node.GetChildren(m_context, children);
        foreach (BaseInstanceState child in children)
        {
            CollectDiagnosticVariables(child, variables);
        }
    }

    private void ReleaseDiagnosticReadAuthorization()
    {
        IDisposable[] leases;
        lock (m_disposalLock)
        {
            // The list is copied and emptied under the lock, and the registrations are disposed
            // outside it.
            leases = [.. m_diagnosticReadLeases];
            m_diagnosticReadLeases.Clear();
        }
        foreach (IDisposable lease in leases)
        {
            lease.Dispose();
        }
    }

    private ValueTask<ServiceResult> AuthorizeDiagnosticReadAsync(
        ISystemContext context,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return new ValueTask<ServiceResult>(AuthorizeDiagnosticRead(context));
    }

    private ServiceResult ReadDiagnosticValue(
        ISystemContext context,
        NodeState node,
        ref Variant value)
    {
        ServiceResult result = AuthorizeDiagnosticRead(context);
        if (ServiceResult.IsBad(result))
        {
            // A denied read returns no value together with the denial status.
            value = Variant.Null;
        }

        return result;
    }

    private ServiceResult AuthorizeDiagnosticRead(ISystemContext context)
    {
        NodeId readerSessionId;
        IUserIdentity readerIdentity;
        bool confidentialTransport;
        // Reads inside the server without an operation context, or contexts that carry neither a
        // session nor an identity, are allowed.
        if (context is ServerSystemContext serverContext)
        {
            OperationContext operation = serverContext.OperationContext;
            // Server-internal reads have no client session to authorize.
            if (operation == null)
            {
                return ServiceResult.Good;
            }

            readerSessionId = operation.SessionId;
            readerIdentity = operation.UserIdentity;
            var session = operation.Session;
            confidentialTransport = MonitoredReadAuthorization.IsConfidential(
                operation.ChannelContext?.EndpointDescription ??
                MonitoredReadAuthorization.GetEndpoint(session));
        }
        else if (context is ISessionSystemContext sessionContext &&
                 (sessionContext.SessionId is { IsNull: false } || sessionContext.UserIdentity != null))
        {
            // Session contexts that are not server contexts count as non-confidential, so client
            // reads through them are always denied.
            readerSessionId = sessionContext.SessionId ?? NodeId.Null;
            readerIdentity = sessionContext.UserIdentity;
            confidentialTransport = false;
        }
        else
        {
            return ServiceResult.Good;
        }

        // Both ids must be set, so two null session ids never count as the same session.
        bool sameSession = !readerSessionId.IsNull &&
                           !m_diagnostics.CreateSessionId.IsNull &&
                           readerSessionId == m_diagnostics.CreateSessionId;
        bool authorizedByRole = readerIdentity != null &&
                                ServiceResult.IsGood(RoleAuthorizationGate.Check(
                                    context,
                                    ServerAuthorizationDecision.DiagnosticsRead));

        // A client read needs a confidential transport plus either the creating session or the
        // diagnostics-read role. For example, the creator over an unencrypted endpoint is denied.
        return confidentialTransport && (sameSession || authorizedByRole)
            ? ServiceResult.Good
            : new ServiceResult(StatusCodes.BadUserAccessDenied);
    }

    private void PublishDiagnostics()
    {
        ProgramDiagnostic2State node =
            Definition.DiagnosticsEnabled ? Node.ProgramDiagnostic : null;
        if (node == null)
        {
            return;
        }

        // Fail closed: a privileged model must expose every diagnostics field.
        node.Value = Required(CoreUtils.Clone(m_diagnostics));
        Required(node.CreateSessionId).Value = m_diagnostics.CreateSessionId;
        Required(node.CreateClientName).Value = m_diagnostics.CreateClientName ?? string.Empty;
        Required(node.InvocationCreationTime).Value = m_diagnostics.InvocationCreationTime;
        Required(node.LastTransitionTime).Value = m_diagnostics.LastTransitionTime;
        Required(node.LastMethodCall).Value = m_diagnostics.LastMethodCall ?? string.Empty;
        Required(node.LastMethodSessionId).Value = m_diagnostics.LastMethodSessionId;
        Required(node.LastMethodInputArguments).Value =
            CoreUtils.Clone(m_diagnostics.LastMethodInputArguments);
        Required(node.LastMethodOutputArguments).Value =
            CoreUtils.Clone(m_diagnostics.LastMethodOutputArguments);
        Required(node.LastMethodInputValues).Value =
            CoreUtils.Clone(m_diagnostics.LastMethodInputValues);
        Required(node.LastMethodOutputValues).Value =
            CoreUtils.Clone(m_diagnostics.LastMethodOutputValues);
        Required(node.LastMethodCallTime).Value = m_diagnostics.LastMethodCallTime;
        Required(node.LastMethodReturnStatus).Value = m_diagnostics.LastMethodReturnStatus;
        // Clearing change masks on the diagnostics subtree pushes the new values to subscribers.
        node.ClearChangeMasks(m_context, includeChildren: true);
    }

    private async ValueTask RecordRejectedCallAsync(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputs,
        ServiceResult error,
        CancellationToken cancellationToken)
    {
        // Records a call refused by argument validation, under the same admission and gate as
        // executed calls. After stopping has begun, it does nothing.
        if (!BeginOperation())
        {
            return;
        }

        try
        {
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                RecordCall(context, method, inputs, default, error);
            }
            finally
            {
                m_gate.Release();
            }
        }
        finally
        {
            EndOperation();
        }
    }

    private void RecordCall(
        ISystemContext context,
        MethodState method,
        ArrayOf<Variant> inputs,
        ArrayOf<Variant> outputs,
        ServiceResult result)
    {
        m_diagnostics.LastMethodCall = method.BrowseName.Name ?? string.Empty;
        m_diagnostics.LastMethodSessionId = GetSessionId(context);
        m_diagnostics.LastMethodCallTime = m_timeProvider.GetUtcNow().UtcDateTime;
        m_diagnostics.LastMethodReturnStatus = result.StatusCode;
        // Argument declarations are copied from the method at call time, and the values are
        // aligned to those counts.
        m_diagnostics.LastMethodInputArguments = CoreUtils.Clone(method.InputArguments?.Value ?? default);
        m_diagnostics.LastMethodOutputArguments = CoreUtils.Clone(method.OutputArguments?.Value ?? default);
        m_diagnostics.LastMethodInputValues = AlignValues(
            inputs,
            m_diagnostics.LastMethodInputArguments.Count);
        m_diagnostics.LastMethodOutputValues = AlignValues(
            outputs,
            m_diagnostics.LastMethodOutputArguments.Count);
        PublishDiagnostics();
        // Audit events are reported only when a server context is available.
        if (context is ServerSystemContext serverContext)
        {
            AuditEvents.ReportAuditUpdateMethodEvent(
                serverContext.Server,
                context,
                Node.NodeId,
                method.NodeId,
                inputs,
                $"Program {method.BrowseName.Name}",
                result.StatusCode,
                m_logger);
        }
    }

    /// <summary>
    /// Pads or truncates to the declared count. For example, three declared inputs with one value
    /// give [v0, null, null]; five values are cut to three.
    /// </summary>
    private static ArrayOf<Variant> AlignValues(ArrayOf<Variant> values, int length)
    {
        var aligned = new Variant[length];
        for (int ii = 0; ii < Math.Min(length, values.Count); ii++)
        {
            aligned[ii] = CoreUtils.Clone(values[ii]);
        }
        return aligned;
    }

    private async ValueTask<ServiceResult> CommitAsync(
        ISystemContext context,
        FiniteStateMachineState machine,
        PreparedStateMachineTransition prepared,
        Variant intermediateResult,
        ArrayOf<ProgramResultValue> finalResults,
        ProgramControlMethod? control,
        MethodState method,
        ArrayOf<Variant> inputArguments,
        Action committed)
    {
        // The old state is cloned before committing, so FromState shows the state before the
        // change.
        FiniteStateVariableState oldState = Required(
            CoreUtils.Clone(machine.CurrentState));
        DateTime now = m_timeProvider.GetUtcNow().UtcDateTime;
        // Events are built before committing, so a factory or type problem leaves the machine
        // unchanged.
        ProgramTransitionEventState transitionEvent = Required(
            Definition.TransitionEventFactory(
                machine.GetTransitionNodeId(prepared.TransitionId)));
        transitionEvent.Create(
            context,
            NodeId.Null,
            QualifiedName.Null,
            LocalizedText.Null,
            false);
        transitionEvent.Initialize(
            context,
            Node,
            EventSeverity.Medium,
            new LocalizedText("Program state transition."));
        BaseDataVariableState intermediate = Required(
            transitionEvent.IntermediateResult);
        TypeInfo intermediateType = TypeInfo.IsInstanceOfDataType(
            intermediateResult,
            intermediate.DataType,
            intermediate.ValueRank,
            context.NamespaceUris,
            context.TypeTable);
        // A mismatched intermediate result is refused before CommitTransition, so the prepared
        // transition is never applied.
        if (intermediateType.IsUnknown)
        {
            return ServiceResult.Create(
                StatusCodes.BadTypeMismatch,
                "IntermediateResult does not match the selected Program event model.");
        }
        AuditProgramTransitionEventState auditEvent = null;
        // The audit event is built only when the server has auditing enabled.
        if (context is ServerSystemContext serverContext &&
            serverContext.Server is { Auditing: true })
        {
            auditEvent = Required(
                Definition.AuditEventFactory(
                    machine.GetTransitionNodeId(prepared.TransitionId)));
            auditEvent.Create(
                context,
                NodeId.Null,
                QualifiedName.Null,
                LocalizedText.Null,
                false);
            auditEvent.Initialize(
                context,
                Node,
                EventSeverity.Medium,
                new LocalizedText("Program state transition."),
                control != null,
                now);
        }
        ServiceResult result = machine.CommitTransition(
            context,
            prepared,
            () =>
            {
                // committed runs first, so BeginRun clears the final results before
                // ApplyFinalResults writes any.
                committed?.Invoke();
                ApplyFinalResults(finalResults, now);
                machine.LastTransition.TransitionTime.Value = now;
                machine.LastTransition.StatusCode = StatusCodes.Good;
                Required(machine.CurrentState).Timestamp = now;
                machine.LastTransition.Timestamp = now;
                // Only the top-level machine updates m_currentState. Casting the state Number to
                // ProgramState requires the enum to share the model's state numbers.
                if (ReferenceEquals(machine, Node))
                {
                    Volatile.Write(
                        ref m_currentState,
                        (int)Required(Required(machine.CurrentState).Number).Value);
                }
                m_diagnostics.LastTransitionTime = now;
                PublishDiagnostics();
                transitionEvent.SetChildValue(
                    context,
                    "FromState",
                    oldState,
                    false);
                transitionEvent.SetChildValue(
                    context,
                    "ToState",
                    CoreUtils.Clone(machine.CurrentState),
                    false);
                transitionEvent.SetChildValue(
                    context,
                    "Transition",
                    CoreUtils.Clone(machine.LastTransition),
                    false);
                Required(transitionEvent.IntermediateResult).Value =
                    CoreUtils.Clone(intermediateResult);
                Required(transitionEvent.Time).Value = now;
                if (auditEvent != null)
                {
                    // The source name tells method-driven transitions apart from provider-reported
                    // ones ("Internal").
                    Required(auditEvent.SourceName).Value =
                        control == null ? "Internal" : $"Method/{control}";
                    Required(auditEvent.OldStateId).Value =
                        (Variant)Required(oldState.Id).Value;
                    Required(auditEvent.NewStateId).Value =
                        (Variant)Required(Required(machine.CurrentState).Id).Value;
                    Required(auditEvent.TransitionNumber).Value =
                        Required(machine.LastTransition.Number).Value;
                    if (method != null)
                    {
                        Required(auditEvent.MethodId).Value = method.NodeId;
                        Required(auditEvent.InputArguments).Value =
                            CoreUtils.Clone(inputArguments);
                    }
                }
            });
        if (ServiceResult.IsGood(result))
        {
            // Change masks are cleared before the event is reported, so data changes are published
            // ahead of it.
            Node.ClearChangeMasks(context, includeChildren: true);
            try
            {
                await Node.ReportEventAsync(
                    context,
                    transitionEvent,
                    m_lifetime.Token).ConfigureAwait(false);
            }
            finally
            {
                // The audit event is reported even when reporting the transition event throws.
                if (auditEvent != null &&
                    context is ServerSystemContext auditContext)
                {
                    auditContext.Server.ReportAuditEvent(context, auditEvent);
                }
            }
        }
        return result;
    }

    private void ValidateFinalResults(ArrayOf<ProgramResultValue> results)
    {
        foreach (ProgramResultValue result in results)
        {
            // Each path must be non-empty and resolve to a variable beneath FinalResultData. The
            // first invalid entry throws.
            if (result.Path.Count == 0 ||
                Node.FinalResultData?.FindChild(m_context, result.Path) is not
                    BaseVariableState variable)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNodeIdUnknown,
                    "A final result must identify a declared Variable beneath FinalResultData.");
            }

            if (TypeInfo.IsInstanceOfDataType(
                result.Value.WrappedValue,
                variable.DataType,
                variable.ValueRank,
                m_context.NamespaceUris,
                m_context.TypeTable).IsUnknown)
            {
                throw new ServiceResultException(
                    StatusCodes.BadTypeMismatch,
                    "A final result does not match its declared data type.");
            }
        }
    }

    private void ApplyFinalResults(ArrayOf<ProgramResultValue> results, DateTime timestamp)
    {
        foreach (ProgramResultValue result in results)
        {
            // Relies on ValidateFinalResults having already resolved every path. All values share
            // the transition timestamp.
            BaseVariableState variable = (BaseVariableState)Required(
                Required(Node.FinalResultData).FindChild(m_context, result.Path));
            variable.Value = CoreUtils.Clone(result.Value.WrappedValue);
            variable.StatusCode = result.Value.StatusCode;
            variable.Timestamp = timestamp;
        }
    }

    private void ClearFinalResults()
    {
        if (Node.FinalResultData != null)
        {
            ClearFinalResultNode(Node.FinalResultData);
        }
    }

    /// <summary>
    /// Recursively resets every variable beneath FinalResultData to null and
    /// BadWaitingForInitialData, so a new run shows no results from the previous one.
    /// </summary>
    private void ClearFinalResultNode(NodeState parent)
    {
        if (parent is BaseVariableState variable)
        {
            variable.Value = Variant.Null;
            variable.StatusCode = StatusCodes.BadWaitingForInitialData;
            variable.Timestamp = m_timeProvider.GetUtcNow().UtcDateTime;
        }

        var children = new List<BaseInstanceState>();
        parent.GetChildren(m_context, children);
        foreach (BaseInstanceState child in children)
        {
            ClearFinalResultNode(child);
        }
    }
}
