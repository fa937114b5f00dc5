#nullable enable

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

namespace Opc.Ua
{
    #region Client Class
#if SERVERONLY_NAMING
    /// <summary>
    /// The ApplicationConfigurationType
    /// This type defines an application configuration for the Server.
    /// </summary>
#endif
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ApplicationConfigurationTypeClient : Opc.Ua.ServerConfigurationTypeClient
    {
        #region Fields
        private AuthorizationServicesConfigurationFolderTypeClient? m_authorizationServices;
        private KeyCredentialConfigurationFolderTypeClient? m_keyCredentials;
        #endregion
        #region Constructors
        public ApplicationConfigurationTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        #endregion
        #region Public Properties
#if SERVERONLY_NAMING
        /// <summary>
        /// The AuthorizationServices
        /// Folder containing Authorization services configurations.
        /// If no child is specified in the folder the Servers default services must be used.
        /// If a child of type AuthorizationServicesConfigurationType is specified in the folder additionally the Servers default services must be available, with the lowest priority.
        /// </summary>
#endif
        public async ValueTask<Opc.Ua.AuthorizationServicesConfigurationFolderTypeClient?> GetAuthorizationServicesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_authorizationServices != null)
            {
                return m_authorizationServices;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "AuthorizationServices",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return default;
            }

            var clientNode = new Opc.Ua.AuthorizationServicesConfigurationFolderTypeClient(Session, nodeId, telemetry);
            var existingNode = Interlocked.CompareExchange(ref m_authorizationServices, clientNode, null);
            return existingNode ?? clientNode;
        }
#if SERVERONLY_NAMING
        /// <summary>
        /// The KeyCredentials
        /// Folder containing KeyCredential configurations.
        /// If no child is specified in the folder the Servers default KeyCredential must be used.
        /// If a child of type KeyCredentialConfigurationType is specified in the folder it must be used in addition to the Servers default key credentials with the lowest priority.
        /// </summary>
#endif
        public async ValueTask<Opc.Ua.KeyCredentialConfigurationFolderTypeClient?> GetKeyCredentialsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_keyCredentials != null)
            {
                return m_keyCredentials;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "KeyCredentials",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return default;
            }

            var clientNode = new Opc.Ua.KeyCredentialConfigurationFolderTypeClient(Session, nodeId, telemetry);
            var existingNode = Interlocked.CompareExchange(ref m_keyCredentials, clientNode, null);
            return existingNode ?? clientNode;
        }
        #endregion
    }
    #endregion
}
#nullable restore
