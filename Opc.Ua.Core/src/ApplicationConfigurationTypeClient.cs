using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua
{
    #region ApplicationConfigurationType Class
    /// <summary>
    /// Stores an instance of the ApplicationConfigurationType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ApplicationConfigurationTypeClient : ServerConfigurationTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConfigurationTypeClient"/> class.
        /// </summary>
        public ApplicationConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }
        #endregion

        #region Public Properties

        private AuthorizationServicesConfigurationFolderTypeClient m_authorizationServices;

        public async ValueTask<AuthorizationServicesConfigurationFolderTypeClient> GetAuthorizationServicesAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_authorizationServices is not null)
            {
                return m_authorizationServices;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "AuthorizationServices",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new AuthorizationServicesConfigurationFolderTypeClient(
                Session,
                nodeId,
                telemetry);

            return
                Interlocked.CompareExchange(
                    ref m_authorizationServices,
                    instance,
                    null) ?? instance;
        }

        private KeyCredentialConfigurationFolderTypeClient m_keyCredentials;

        public async ValueTask<KeyCredentialConfigurationFolderTypeClient> GetKeyCredentialsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_keyCredentials is not null)
            {
                return m_keyCredentials;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "KeyCredentials",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new KeyCredentialConfigurationFolderTypeClient(
                Session,
                nodeId,
                telemetry);

            return
                Interlocked.CompareExchange(
                    ref m_keyCredentials,
                    instance,
                    null) ?? instance;
        }
        #endregion
    }
    #endregion
}
