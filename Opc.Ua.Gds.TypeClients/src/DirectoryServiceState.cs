#pragma warning disable 1591
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace Opc.Ua.Gds
{
#region FindApplicationsMethodState Class
#if (!OPCUA_EXCLUDE_FindApplicationsMethodState)
    /// <summary>
    /// Stores an instance of the FindApplicationsMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class FindApplicationsMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public FindApplicationsMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A factory method for node creation.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new FindApplicationsMethodState(parent);
        }
        #endregion
    
        #region Public Properties
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the FindApplications method is called.
        /// </summary>
        public FindApplicationsMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the FindApplications method is called asynchronously
        /// </summary>
        public FindApplicationsMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            FindApplicationsMethodState? value = node as FindApplicationsMethodState;
            
            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the state of this instance to the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not FindApplicationsMethodState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates an empty copy of this instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new FindApplicationsMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// Initializes any optional children with default values.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfFindApplicationsMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Initializes any optional children with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Invokes the FindApplications method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult? _result = null;
            _inputArguments[0].TryGetValue(out string applicationName);
            ArrayOf<ApplicationRecordDataType> applications = default;
            _outputArguments[0].TryGetValue(ref applications, SystemContextExtensions.AsMessageContext(_context));
            
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationName,
                    ref applications);
            }

            _outputArguments[0] = Variant.FromStructure(applications, false);

            return _result;
        }

        /// <summary>
        /// Invokes the FindApplications method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            FindApplicationsMethodStateResult? methodResult = null;
            _inputArguments[0].TryGetValue(out string applicationName);
            
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationName,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.FromStructure(methodResult.Applications, false);
            return methodResult?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// Result for the Method <see cref="FindApplicationsMethodState.OnCallAsync"/> event/>.
    /// </summary>
    public class FindApplicationsMethodStateResult
    {
        /// <summary>
        /// The serviceResult defines wether a result is available or not
        /// </summary>
        public ServiceResult? ServiceResult { get; set; }
        /// <summary />
        public ArrayOf<ApplicationRecordDataType> Applications{ get; set; }
    }
#endif
#endregion

#region RegisterApplicationMethodState Class
#if (!OPCUA_EXCLUDE_RegisterApplicationMethodState)
    /// <summary>
    /// Stores an instance of the RegisterApplicationMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RegisterApplicationMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public RegisterApplicationMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A factory method for node creation.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new RegisterApplicationMethodState(parent);
        }
        #endregion
    
        #region Public Properties
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the RegisterApplication method is called.
        /// </summary>
        public RegisterApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the RegisterApplication method is called asynchronously
        /// </summary>
        public RegisterApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            RegisterApplicationMethodState? value = node as RegisterApplicationMethodState;
            
            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the state of this instance to the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not RegisterApplicationMethodState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates an empty copy of this instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new RegisterApplicationMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// Initializes any optional children with default values.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfRegisterApplicationMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Initializes any optional children with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Invokes the RegisterApplication method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }
            ServiceResult? _result = null;
            _inputArguments[0].TryGetValue(out ApplicationRecordDataType application, SystemContextExtensions.AsMessageContext(_context));
            NodeId applicationId = default;
            _outputArguments[0].TryGetValue(ref applicationId);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    application,
                    ref applicationId);
            }
            _outputArguments[0] = Variant.From(applicationId);

            return _result;
        }

        /// <summary>
        /// Invokes the RegisterApplication method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }
            RegisterApplicationMethodStateResult? methodResult = null;
            _inputArguments[0].TryGetValue(out ApplicationRecordDataType application, SystemContextExtensions.AsMessageContext(_context));
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    application,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(methodResult.ApplicationId);
            return methodResult?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// Result for the Method <see cref="RegisterApplicationMethodState.OnCallAsync"/> event/>.
    /// </summary>
    public class RegisterApplicationMethodStateResult
    {
        /// <summary>
        /// The serviceResult defines wether a result is available or not.
        /// </summary>
        public ServiceResult? ServiceResult { get; set; }
        /// <summary />
        public NodeId ApplicationId{ get; set; }
    }
#endif
#endregion

#region UpdateApplicationMethodState Class
#if (!OPCUA_EXCLUDE_UpdateApplicationMethodState)
    /// <summary>
    /// Stores an instance of the UpdateApplicationMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class UpdateApplicationMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public UpdateApplicationMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A factory method for node creation.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new UpdateApplicationMethodState(parent);
        }
        #endregion
    
        #region Public Properties
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the UpdateApplication method is called.
        /// </summary>
        public UpdateApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the UpdateApplication method is called asynchronously
        /// </summary>
        public UpdateApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            UpdateApplicationMethodState? value = node as UpdateApplicationMethodState;
            
            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the state of this instance to the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not UpdateApplicationMethodState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates an empty copy of this instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new UpdateApplicationMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// Initializes any optional children with default values.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfUpdateApplicationMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Initializes any optional children with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Invokes the UpdateApplication method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult? _result = null;
            _inputArguments[0].TryGetValue(out ApplicationRecordDataType application, SystemContextExtensions.AsMessageContext(_context));
            
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    application);
            }

            return _result;
        }

        /// <summary>
        /// Invokes the UpdateApplication method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            UpdateApplicationMethodStateResult? methodResult = null;
            _inputArguments[0].TryGetValue(out ApplicationRecordDataType application, SystemContextExtensions.AsMessageContext(_context));
            
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    application,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }
            
            return methodResult?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// Result for the Method <see cref="UpdateApplicationMethodState.OnCallAsync"/> event/>.
    /// </summary>
    public class UpdateApplicationMethodStateResult
    {
        /// <summary>
        /// The serviceResult defines wether a result is available or not.
        /// </summary>
        public ServiceResult? ServiceResult { get; set; }
        
    }
#endif
#endregion

#region UnregisterApplicationMethodState Class
#if (!OPCUA_EXCLUDE_UnregisterApplicationMethodState)
    /// <summary>
    /// Stores an instance of the UnregisterApplicationMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class UnregisterApplicationMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public UnregisterApplicationMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A factory method for node creation.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new UnregisterApplicationMethodState(parent);
        }
        #endregion
    
        #region Public Properties
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the UnregisterApplication method is called.
        /// </summary>
        public UnregisterApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the UnregisterApplication method is called asynchronously
        /// </summary>
        public UnregisterApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            UnregisterApplicationMethodState? value = node as UnregisterApplicationMethodState;
            
            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the state of this instance to the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not UnregisterApplicationMethodState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates an empty copy of this instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new UnregisterApplicationMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// Initializes any optional children with default values.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfUnregisterApplicationMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Initializes any optional children with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Invokes the UnregisterApplication method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult? _result = null;
            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);
            
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId);
            }

            return _result;
        }

        /// <summary>
        /// Invokes the UnregisterApplication method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            UnregisterApplicationMethodStateResult? methodResult = null;

            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);

            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }
            
            return methodResult?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// Result for the Method <see cref="UnregisterApplicationMethodState.OnCallAsync"/> event/>.
    /// </summary>
    public class UnregisterApplicationMethodStateResult
    {
        /// <summary>
        /// The serviceResult defines wether a result is available or not.
        /// </summary>
        public ServiceResult? ServiceResult { get; set; }
        
    }
#endif
#endregion

#region GetApplicationMethodState Class
#if (!OPCUA_EXCLUDE_GetApplicationMethodState)
    /// <summary>
    /// Stores an instance of the GetApplicationMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GetApplicationMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public GetApplicationMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A factory method for node creation.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new GetApplicationMethodState(parent);
        }
        #endregion
    
        #region Public Properties
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the GetApplication method is called.
        /// </summary>
        public GetApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the GetApplication method is called asynchronously
        /// </summary>
        public GetApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            GetApplicationMethodState? value = node as GetApplicationMethodState;
            
            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the state of this instance to the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not GetApplicationMethodState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates an empty copy of this instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new GetApplicationMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// Initializes any optional children with default values.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetApplicationMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }
        
        /// <summary>
        /// Initializes any optional children with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Invokes the GetApplication method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult? _result = null;
            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);
            _outputArguments[0].TryGetValue(out ApplicationRecordDataType application, SystemContextExtensions.AsMessageContext(_context));
            
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    ref application);
            }

            _outputArguments[0] = Variant.FromStructure(application, false);

            return _result;
        }

        /// <summary>
        /// Invokes the GetApplication method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            GetApplicationMethodStateResult? methodResult = null;
            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);
            
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.FromStructure(methodResult.Application, false);
            return methodResult?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// Result for the Method <see cref="GetApplicationMethodState.OnCallAsync"/> event/>.
    /// </summary>
    public class GetApplicationMethodStateResult
    {
        /// <summary>
        /// The serviceResult defines wether a result is available or not
        /// </summary>
        public ServiceResult? ServiceResult { get; set; }
        /// <summary />
        public ApplicationRecordDataType? Application{ get; set; }
    }
#endif
#endregion
}
