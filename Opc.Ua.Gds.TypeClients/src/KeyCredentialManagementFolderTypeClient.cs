#nullable enable
#pragma warning disable CS8625, CS8619, CS8524
namespace Opc.Ua.Gds
{
    using System;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Xml.Serialization;
    using Opc.Ua;

    /// <summary>
    /// A typed proxy for a KeyCredentialManagementFolderType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class KeyCredentialManagementFolderTypeClient : FolderTypeClient
    {
        #region Constructors
        public KeyCredentialManagementFolderTypeClient(Opc.Ua.ISessionClient session, Opc.Ua.NodeId objectId, Opc.Ua.ITelemetryContext telemetry) : 
                base(session, objectId, telemetry)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns a typed ServiceName_Placeholder object for optimized subsequent access.
        /// </summary>
        /// <param name="telemetry">The telemetry context used to create the typed client</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<KeyCredentialServiceTypeClient?> GetServiceName_PlaceholderAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_serviceName_Placeholder != null)
            {
                return m_serviceName_Placeholder;
            }

            Opc.Ua.NodeId instanceDeclarationId = await this.ResolveChildNodeIdAsync("http://opcfoundation.org/UA/GDS/", "ServiceName_Placeholder", ct).ConfigureAwait(false);
            if (instanceDeclarationId.IsNull)
            {
                return null;
            }

            var instanceClient = new KeyCredentialServiceTypeClient(this.Session, instanceDeclarationId, telemetry);
            Interlocked.CompareExchange(ref m_serviceName_Placeholder, instanceClient, null);
            return Volatile.Read(ref m_serviceName_Placeholder) ?? instanceClient;
        }

        private KeyCredentialServiceTypeClient? m_serviceName_Placeholder;
        #endregion
    }
}
#pragma warning restore CS8625, CS8619, CS8524
#nullable restore
