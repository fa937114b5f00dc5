using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Called when a method is called.
    /// </summary>
    public delegate ServiceResult GenericMethodCalledEventHandler(
        ISystemContext context,
        MethodState method,
        ArrayOf<Variant> inputArguments,
        List<Variant> outputArguments);

    /// <summary>
    /// Called when a method is called on an object.
    /// </summary>
    public delegate ServiceResult GenericMethodCalledEventHandler2(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputArguments,
        List<Variant> outputArguments);

    /// <summary>
    /// Called when a method is called on an object, asynchronously.
    /// </summary>
    public delegate ValueTask<ServiceResult> GenericMethodCalledEventHandler2Async(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputArguments,
        List<Variant> outputArguments,
        CancellationToken cancellationToken);

    /// <summary>
    /// Called when a method is called on an object; returns the result, the outputs and the
    /// results of the arguments together.
    /// </summary>
    public delegate ValueTask<MethodInvocationResult> MethodCallWithResultAsyncHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputArguments,
        CancellationToken cancellationToken);

    /// <summary>
    /// Called when a call is refused because its arguments do not match the declaration.
    /// </summary>
    public delegate ValueTask MethodCallValidationFailedAsyncHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<Variant> inputArguments,
        ServiceResult error,
        CancellationToken cancellationToken);

    /// <summary>
    /// The outcome of a method call: its result, output arguments and the results of the input
    /// arguments.
    /// </summary>
    public sealed class MethodInvocationResult
    {
        /// <summary>
        /// Creates an outcome.
        /// </summary>
        public MethodInvocationResult(
            ServiceResult result,
            ArrayOf<Variant> outputArguments = default,
            ArrayOf<ServiceResult> argumentResults = default)
        {
            Result = result ?? ServiceResult.Good;
            OutputArguments = outputArguments;
            ArgumentResults = argumentResults;
        }

        /// <summary>
        /// Creates an outcome from a status code.
        /// </summary>
        public MethodInvocationResult(StatusCode statusCode)
            : this(new ServiceResult(statusCode))
        {
        }

        /// <summary>
        /// The result of the call.
        /// </summary>
        public ServiceResult Result { get; }

        /// <summary>
        /// The output arguments.
        /// </summary>
        public ArrayOf<Variant> OutputArguments { get; }

        /// <summary>
        /// The results of the input arguments, or null when all were accepted.
        /// </summary>
        public ArrayOf<ServiceResult> ArgumentResults { get; }
    }

    /// <summary>
    /// A method: its declared arguments and the handlers that run when it is called. Calls
    /// are checked against the declared input arguments before any handler runs.
    /// </summary>
    public partial class MethodState : BaseInstanceState
    {
        private bool m_executable = true;
        private bool m_userExecutable = true;

        /// <summary>
        /// Creates a method below a parent.
        /// </summary>
        public MethodState(NodeState parent)
            : base(NodeClass.Method, parent)
        {
        }

        /// <summary>
        /// The method of the type that this method is an instance of.
        /// </summary>
        public NodeId MethodDeclarationId { get; set; }

        /// <summary>
        /// True when the method can be called.
        /// </summary>
        public bool Executable
        {
            get => m_executable;
            set
            {
                if (m_executable != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_executable = value;
            }
        }

        /// <summary>
        /// True when the current user can call the method.
        /// </summary>
        public bool UserExecutable
        {
            get => m_userExecutable;
            set
            {
                if (m_userExecutable != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_userExecutable = value;
            }
        }

        /// <summary>
        /// The declared input arguments.
        /// </summary>
        public PropertyState<ArrayOf<Argument>> InputArguments
        {
            get => GetChild<PropertyState<ArrayOf<Argument>>>(BrowseNames.InputArguments);
            set => SetChild(BrowseNames.InputArguments, value);
        }

        /// <summary>
        /// The declared output arguments.
        /// </summary>
        public PropertyState<ArrayOf<Argument>> OutputArguments
        {
            get => GetChild<PropertyState<ArrayOf<Argument>>>(BrowseNames.OutputArguments);
            set => SetChild(BrowseNames.OutputArguments, value);
        }

        /// <summary>
        /// Called with the input and output arguments.
        /// </summary>
        public GenericMethodCalledEventHandler OnCallMethod;

        /// <summary>
        /// Called with the object, the input and the output arguments.
        /// </summary>
        public GenericMethodCalledEventHandler2 OnCallMethod2;

        /// <summary>
        /// Called asynchronously with the object, the input and the output arguments.
        /// </summary>
        public GenericMethodCalledEventHandler2Async OnCallMethod2Async;

        /// <summary>
        /// Called asynchronously; returns result, outputs and argument results. It takes
        /// precedence over the other handlers.
        /// </summary>
        public MethodCallWithResultAsyncHandler OnCallMethodWithResultAsync;

        /// <summary>
        /// Called when a call is refused because of its arguments.
        /// </summary>
        public MethodCallValidationFailedAsyncHandler OnCallValidationFailedAsync;

        /// <summary>
        /// Called when Executable is read or checked.
        /// </summary>
        public NodeAttributeEventHandler<bool> OnReadExecutable;

        /// <summary>
        /// Called when UserExecutable is read or checked.
        /// </summary>
        public NodeAttributeEventHandler<bool> OnReadUserExecutable;

        /// <summary>
        /// Creates or replaces the InputArguments property.
        /// </summary>
        public PropertyState<ArrayOf<Argument>> CreateOrReplaceInputArguments(
            ISystemContext context,
            BaseInstanceState replacement = null,
            bool assignInstanceNodeIds = true)
        {
            return CreateOrReplaceChild(context, BrowseNames.InputArguments, replacement, assignInstanceNodeIds, NewArgumentsProperty);
        }

        /// <summary>
        /// Creates or replaces the OutputArguments property.
        /// </summary>
        public PropertyState<ArrayOf<Argument>> CreateOrReplaceOutputArguments(
            ISystemContext context,
            BaseInstanceState replacement = null,
            bool assignInstanceNodeIds = true)
        {
            return CreateOrReplaceChild(context, BrowseNames.OutputArguments, replacement, assignInstanceNodeIds, NewArgumentsProperty);
        }

        /// <summary>
        /// Declares the arguments the method's type gives it, unless it has them.
        /// </summary>
        public void DeclareArguments(ISystemContext context, ArrayOf<Argument> inputArguments, ArrayOf<Argument> outputArguments)
        {
            if (!inputArguments.IsEmpty && InputArguments == null)
            {
                CreateOrReplaceInputArguments(context, null, false).Value = inputArguments;
            }
            if (!outputArguments.IsEmpty && OutputArguments == null)
            {
                CreateOrReplaceOutputArguments(context, null, false).Value = outputArguments;
            }
        }

        /// <summary>
        /// An argument declaration.
        /// </summary>
        public static Argument NewArgument(string name, NodeId dataTypeId, int valueRank = ValueRanks.Scalar)
        {
            return new Argument
            {
                Name = name,
                DataType = dataTypeId,
                ValueRank = valueRank,
                ArrayDimensions = valueRank >= ValueRanks.OneDimension ? new ArrayOf<uint>(new uint[valueRank]) : default,
                Description = LocalizedText.Null
            };
        }

        private PropertyState<ArrayOf<Argument>> NewArgumentsProperty()
        {
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(this);
            property.TypeDefinitionId = VariableTypeIds.PropertyType;
            property.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new ArrayOf<uint>([0]);
            return property;
        }

        /// <inheritdoc/>
        public override NodeId GetDefaultReferenceTypeId()
        {
            return ReferenceTypeIds.HasComponent;
        }

        /// <summary>
        /// Checks the caller and the arguments, then calls the method: the results of the input
        /// arguments and the output arguments are added to the lists.
        /// </summary>
        public ServiceResult Call(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            IList<ServiceResult> argumentErrors,
            IList<Variant> outputArguments)
        {
            return CallAsync(context, objectId, inputArguments, argumentErrors, outputArguments, CancellationToken.None, false)
                .AsTask().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Checks the caller and the arguments, then calls the method asynchronously.
        /// </summary>
        public ValueTask<ServiceResult> CallAsync(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            IList<ServiceResult> argumentErrors,
            IList<Variant> outputArguments,
            CancellationToken cancellationToken = default)
        {
            return CallAsync(context, objectId, inputArguments, argumentErrors, outputArguments, cancellationToken, true);
        }

        private async ValueTask<ServiceResult> CallAsync(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            IList<ServiceResult> argumentErrors,
            IList<Variant> outputArguments,
            CancellationToken cancellationToken,
            bool asynchronous)
        {
            ServiceResult result = CheckExecutable(context);
            if (ServiceResult.IsBad(result))
            {
                return result;
            }
            result = ValidateInputArguments(context, inputArguments, argumentErrors);
            if (ServiceResult.IsBad(result))
            {
                if (OnCallValidationFailedAsync != null)
                {
                    await OnCallValidationFailedAsync(context, this, objectId, inputArguments, result, cancellationToken).ConfigureAwait(false);
                }
                return result;
            }

            ArrayOf<Argument> declaredOutputs = OutputArguments?.Value ?? default;
            var outputs = new List<Variant>(declaredOutputs.Count);
            for (int ii = 0; ii < declaredOutputs.Count; ii++)
            {
                outputs.Add(Variant.Null);
            }

            if (OnCallMethodWithResultAsync != null)
            {
                MethodInvocationResult invocation = await OnCallMethodWithResultAsync(context, this, objectId, inputArguments, cancellationToken).ConfigureAwait(false);
                result = invocation?.Result ?? ServiceResult.Good;
                outputs.Clear();
                outputs.AddRange(invocation?.OutputArguments ?? default);
                if (!(invocation?.ArgumentResults ?? default).IsEmpty && argumentErrors != null)
                {
                    argumentErrors.Clear();
                    foreach (ServiceResult argumentResult in invocation.ArgumentResults)
                    {
                        argumentErrors.Add(argumentResult);
                    }
                }
            }
            else if (asynchronous)
            {
                result = await CallAsync(context, objectId, inputArguments, outputs, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                result = Call(context, objectId, inputArguments, outputs);
            }

            if (outputArguments != null)
            {
                foreach (Variant output in outputs)
                {
                    outputArguments.Add(output);
                }
            }
            return result ?? ServiceResult.Good;
        }

        private ServiceResult CheckExecutable(ISystemContext context)
        {
            bool executable = m_executable;
            if (OnReadExecutable != null)
            {
                ServiceResult result = OnReadExecutable(context, this, ref executable);
                if (ServiceResult.IsBad(result))
                {
                    return result;
                }
            }
            if (!executable)
            {
                return StatusCodes.BadNotExecutable;
            }
            bool userExecutable = m_userExecutable;
            if (OnReadUserExecutable != null)
            {
                ServiceResult result = OnReadUserExecutable(context, this, ref userExecutable);
                if (ServiceResult.IsBad(result))
                {
                    return result;
                }
            }
            return userExecutable ? ServiceResult.Good : StatusCodes.BadUserAccessDenied;
        }

        /// <summary>
        /// Checks the count, data types and ranks of the inputs against the declaration; the
        /// result of each input is added to the list.
        /// </summary>
        protected virtual ServiceResult ValidateInputArguments(
            ISystemContext context,
            ArrayOf<Variant> inputArguments,
            IList<ServiceResult> argumentErrors)
        {
            ArrayOf<Argument> declared = InputArguments?.Value ?? default;
            if (inputArguments.Count < declared.Count)
            {
                return StatusCodes.BadArgumentsMissing;
            }
            if (inputArguments.Count > declared.Count)
            {
                return StatusCodes.BadTooManyArguments;
            }
            bool error = false;
            for (int ii = 0; ii < declared.Count; ii++)
            {
                Argument argument = declared[ii];
                ServiceResult argumentResult = ServiceResult.Good;
                if (argument != null && TypeInfo.IsInstanceOfDataType(
                    inputArguments[ii],
                    argument.DataType,
                    argument.ValueRank,
                    context?.NamespaceUris,
                    context?.TypeTable).IsUnknown)
                {
                    argumentResult = new ServiceResult(StatusCodes.BadTypeMismatch);
                    error = true;
                }
                argumentErrors?.Add(argumentResult);
            }
            return error ? StatusCodes.BadInvalidArgument : ServiceResult.Good;
        }

        /// <summary>
        /// Runs the method with checked inputs; the list of outputs holds one entry for each
        /// declared output. Subclasses decode the arguments for typed handlers.
        /// </summary>
        protected virtual ServiceResult Call(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments)
        {
            if (OnCallMethod2 != null)
            {
                return OnCallMethod2(context, this, objectId, inputArguments, outputArguments);
            }
            if (OnCallMethod != null)
            {
                return OnCallMethod(context, this, inputArguments, outputArguments);
            }
            if (OnCallMethod2Async != null)
            {
                return OnCallMethod2Async(context, this, objectId, inputArguments, outputArguments, CancellationToken.None)
                    .AsTask().GetAwaiter().GetResult();
            }
            return StatusCodes.BadNotImplemented;
        }

        /// <summary>
        /// Runs the method with checked inputs asynchronously.
        /// </summary>
        protected virtual async ValueTask<ServiceResult> CallAsync(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCallMethod2Async != null)
            {
                return await OnCallMethod2Async(context, this, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            return Call(context, objectId, inputArguments, outputArguments);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            if (source is MethodState method)
            {
                if (MethodDeclarationId.IsNull)
                {
                    MethodDeclarationId = method.MethodDeclarationId;
                }
                Executable = method.m_executable;
                UserExecutable = method.m_userExecutable;
            }
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            bool flag;
            NodeAttributeEventHandler<bool> handler;
            switch (attributeId)
            {
                case Attributes.Executable:
                    flag = m_executable;
                    handler = OnReadExecutable;
                    break;
                case Attributes.UserExecutable:
                    flag = m_userExecutable && m_executable;
                    handler = OnReadUserExecutable;
                    break;
                default:
                    return base.ReadNonValueAttribute(context, attributeId, ref value);
            }
            if (handler != null)
            {
                ServiceResult result = handler(context, this, ref flag);
                if (ServiceResult.IsBad(result))
                {
                    return result;
                }
            }
            value = Variant.From(flag);
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        protected override ServiceResult WriteNonValueAttribute(ISystemContext context, uint attributeId, Variant value)
        {
            if (attributeId is Attributes.Executable or Attributes.UserExecutable)
            {
                if (!value.TryGetValue(out bool flag))
                {
                    return StatusCodes.BadTypeMismatch;
                }
                if (attributeId == Attributes.Executable)
                {
                    Executable = flag;
                }
                else
                {
                    UserExecutable = flag;
                }
                return ServiceResult.Good;
            }
            return base.WriteNonValueAttribute(context, attributeId, value);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is MethodState method)
            {
                method.MethodDeclarationId = MethodDeclarationId;
                method.m_executable = m_executable;
                method.m_userExecutable = m_userExecutable;
                method.OnCallMethod = OnCallMethod;
                method.OnCallMethod2 = OnCallMethod2;
                method.OnCallMethod2Async = OnCallMethod2Async;
                method.OnCallMethodWithResultAsync = OnCallMethodWithResultAsync;
                method.OnCallValidationFailedAsync = OnCallValidationFailedAsync;
                method.OnReadExecutable = OnReadExecutable;
                method.OnReadUserExecutable = OnReadUserExecutable;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            return node is MethodState method &&
                method.m_executable == m_executable &&
                method.MethodDeclarationId == MethodDeclarationId &&
                base.DeepEquals(node);
        }
    }
}
