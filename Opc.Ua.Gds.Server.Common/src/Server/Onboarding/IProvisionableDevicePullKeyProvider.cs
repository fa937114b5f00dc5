/*
 * Returns a Certificate used as the signing key for one pull attempt, found by attempt id and
 * issued certificate bytes.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Security.Certificates;

public interface IProvisionableDevicePullKeyProvider
{
    ValueTask<Certificate> GetSigningKeyAsync(
        Guid attemptId,
        ByteString issuedCertificate,
        CancellationToken cancellationToken = default);
}
