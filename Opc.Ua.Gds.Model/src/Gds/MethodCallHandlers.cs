using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Handles a call of the CheckRevocationStatus method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult CheckRevocationStatusMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ByteString thumbprint, out StatusCode certificateStatus, out DateTimeUtc validityTime);

    /// <summary>
    /// Handles a call of the CheckRevocationStatus method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<CheckRevocationStatusMethodStateResult> CheckRevocationStatusMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, ByteString thumbprint, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the FinishRequest method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult FinishRequestMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId requestId, ref ByteString certificate, ref ByteString privateKey, ref ArrayOf<ByteString> issuerCertificates);

    /// <summary>
    /// Handles a call of the FinishRequest method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<FinishRequestMethodStateResult> FinishRequestMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId requestId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the GetCertificateStatus method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetCertificateStatusMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequestId, ref bool updateRequired);

    /// <summary>
    /// Handles a call of the GetCertificateStatus method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetCertificateStatusMethodStateResult> GetCertificateStatusMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequestId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the FinishRequestToken method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult FinishRequestTokenMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, Uuid requestId, ArrayOf<string> acceptedCertificateTypes, UserIdentityToken userIdentityToken, SignatureData proofOfPossession, ref string accessToken, ref DateTimeUtc accessTokenExpiryTime, ref string refreshToken, ref DateTimeUtc refreshTokenExpiryTime);

    /// <summary>
    /// Handles a call of the FinishRequestToken method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<FinishRequestTokenMethodStateResult> FinishRequestTokenMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, Uuid requestId, ArrayOf<string> acceptedCertificateTypes, UserIdentityToken userIdentityToken, SignatureData proofOfPossession, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the GetCertificateGroups method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetCertificateGroupsMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, ref ArrayOf<NodeId> certificateGroupIds);

    /// <summary>
    /// Handles a call of the GetCertificateGroups method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetCertificateGroupsMethodStateResult> GetCertificateGroupsMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the GetCertificates method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetCertificatesMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId, out ArrayOf<NodeId> certificateTypeIds, out ArrayOf<ByteString> certificates);

    /// <summary>
    /// Handles a call of the GetCertificates method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetCertificatesMethodStateResult> GetCertificatesMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the GetServiceDescription method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetServiceDescriptionMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, ref string serviceUri, ref ByteString serviceCertificate, ref ArrayOf<UserTokenPolicy> userTokenPolicies);

    /// <summary>
    /// Handles a call of the GetServiceDescription method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetServiceDescriptionMethodStateResult> GetServiceDescriptionMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the GetTrustList method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult GetTrustListMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId, ref NodeId trustListId);

    /// <summary>
    /// Handles a call of the GetTrustList method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<GetTrustListMethodStateResult> GetTrustListMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId applicationId, NodeId certificateGroupId, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the QueryApplications method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult QueryApplicationsMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, uint input0, uint input1, string input2, string input3, uint input4, string input5, ArrayOf<string> input6, out DateTimeUtc output0, out uint output1, out ArrayOf<ApplicationDescription> output2);

    /// <summary>
    /// Handles a call of the QueryApplications method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<QueryApplicationsMethodStateResult> QueryApplicationsMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, uint input0, uint input1, string input2, string input3, uint input4, string input5, ArrayOf<string> input6, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the QueryServers method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult QueryServersMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, uint input0, uint input1, string input2, string input3, string input4, ArrayOf<string> input5, out DateTimeUtc output0, out ArrayOf<ServerOnNetwork> output1);

    /// <summary>
    /// Handles a call of the QueryServers method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<QueryServersMethodStateResult> QueryServersMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, uint input0, uint input1, string input2, string input3, string input4, ArrayOf<string> input5, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RefreshToken method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RefreshTokenMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, string accessToken, string refreshToken, ref string newAccessToken, ref DateTimeUtc accessTokenExpiryTime, ref string newRefreshToken, ref DateTimeUtc refreshTokenExpiryTime);

    /// <summary>
    /// Handles a call of the RefreshToken method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RefreshTokenMethodStateResult> RefreshTokenMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, string accessToken, string refreshToken, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RequestAccessToken method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RequestAccessTokenMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, UserIdentityToken userIdentityToken, string issuedTokenType, ref string accessToken);

    /// <summary>
    /// Handles a call of the RequestAccessToken method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RequestAccessTokenMethodStateResult> RequestAccessTokenMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, UserIdentityToken userIdentityToken, string issuedTokenType, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the RevokeCertificate method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult RevokeCertificateMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId trustListId, ByteString certificate);

    /// <summary>
    /// Handles a call of the RevokeCertificate method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<RevokeCertificateMethodStateResult> RevokeCertificateMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId trustListId, ByteString certificate, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the StartNewKeyPairRequest method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult StartNewKeyPairRequestMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequest, string subjectName, ArrayOf<string> domainNames, string privateKeyFormat, string privateKeyPassword, ref NodeId requestId);

    /// <summary>
    /// Handles a call of the StartNewKeyPairRequest method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<StartNewKeyPairRequestMethodStateResult> StartNewKeyPairRequestMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequest, string subjectName, ArrayOf<string> domainNames, string privateKeyFormat, string privateKeyPassword, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the StartRequestToken method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult StartRequestTokenMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, string serviceUri, string applicationUri, ByteString serviceData, ref ByteString signedServiceData, ref Uuid requestId);

    /// <summary>
    /// Handles a call of the StartRequestToken method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<StartRequestTokenMethodStateResult> StartRequestTokenMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, string serviceUri, string applicationUri, ByteString serviceData, CancellationToken cancellationToken);

    /// <summary>
    /// Handles a call of the StartSigningRequest method; output arguments are passed by reference.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ServiceResult StartSigningRequestMethodStateMethodCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequest, ByteString signingRequest, ref NodeId requestId);

    /// <summary>
    /// Handles a call of the StartSigningRequest method asynchronously and returns its output arguments.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public delegate ValueTask<StartSigningRequestMethodStateResult> StartSigningRequestMethodStateMethodAsyncCallHandler(ISystemContext context, MethodState method, NodeId objectId, NodeId certificateGroupId, NodeId certificateTypeId, NodeId certificateRequest, ByteString signingRequest, CancellationToken cancellationToken);
}
