using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Handles a call of the GetManagers method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetManagersMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ref ArrayOf<ManagerDescription> managers);

    /// <summary>
    /// Handles a call of the GetManagers method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetManagersMethodStateResult> GetManagersMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the ProvideIdentities method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult ProvideIdentitiesMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<ByteString> issuedIdentityThumbprints, ArrayOf<ByteString> applicableIdentityIssuerThumbprints, ArrayOf<string> ticketRoles, ref ByteString selectedIdentity, ref BaseTicketType matchingTicket, ref NodeId applicationId, ref ManagerDescription softwareUpdateManager);

    /// <summary>
    /// Handles a call of the ProvideIdentities method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<ProvideIdentitiesMethodStateResult> ProvideIdentitiesMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<ByteString> issuedIdentityThumbprints, ArrayOf<ByteString> applicableIdentityIssuerThumbprints, ArrayOf<string> ticketRoles, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RegisterDeviceEndpoint method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RegisterDeviceEndpointMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ApplicationDescription endpoint);

    /// <summary>
    /// Handles a call of the RegisterDeviceEndpoint method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RegisterDeviceEndpointMethodStateResult> RegisterDeviceEndpointMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ApplicationDescription endpoint, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RegisterManagedApplication method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RegisterManagedApplicationMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ApplicationRecordDataType application, string pkiType, ref NodeId applicationId);

    /// <summary>
    /// Handles a call of the RegisterManagedApplication method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RegisterManagedApplicationMethodStateResult> RegisterManagedApplicationMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ApplicationRecordDataType application, string pkiType, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RegisterTickets method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RegisterTicketsMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<string> inputArgumentCertificateGroupIds, ref ArrayOf<StatusCode> outputArgumentResults);

    /// <summary>
    /// Handles a call of the RegisterTickets method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RegisterTicketsMethodStateResult> RegisterTicketsMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<string> inputArgumentCertificateGroupIds, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the UnregisterTickets method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult UnregisterTicketsMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<string> inputArgumentCertificateGroupIds, ref ArrayOf<StatusCode> outputArgumentResults);

    /// <summary>
    /// Handles a call of the UnregisterTickets method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<UnregisterTicketsMethodStateResult> UnregisterTicketsMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ArrayOf<string> inputArgumentCertificateGroupIds, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the UpdateSoftwareStatus method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult UpdateSoftwareStatusMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, string issuedIdentityThumbprint, bool latestVersionInstalled, string lastUpdateError);

    /// <summary>
    /// Handles a call of the UpdateSoftwareStatus method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<UpdateSoftwareStatusMethodStateResult> UpdateSoftwareStatusMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, string issuedIdentityThumbprint, bool latestVersionInstalled, string lastUpdateError, CancellationToken cancellationToken);
}
