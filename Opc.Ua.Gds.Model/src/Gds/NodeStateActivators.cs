using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A node state activator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class RefreshTokenMethodStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton instance of the state activator.
        /// </summary>
        public static readonly RefreshTokenMethodStateActivator Instance = new RefreshTokenMethodStateActivator();

        /// <inheritdoc/>
        protected override NodeState CreateInstance(
            ISystemContext context,
            NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfRefreshTokenMethodType(context, parent, default(QualifiedName));
        }
    }

    /// <summary>
    /// A node state activator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class AccessTokenRequestedAuditEventStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton instance of the state activator.
        /// </summary>
        public static readonly AccessTokenRequestedAuditEventStateActivator Instance = new AccessTokenRequestedAuditEventStateActivator();

        /// <inheritdoc/>
        protected override NodeState CreateInstance(
            ISystemContext context,
            NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfAccessTokenRequestedAuditEventType(context, parent, default(QualifiedName));
        }
    }

    /// <summary>
    /// A node state activator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class AccessTokenIssuedAuditEventStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton instance of the state activator.
        /// </summary>
        public static readonly AccessTokenIssuedAuditEventStateActivator Instance = new AccessTokenIssuedAuditEventStateActivator();

        /// <inheritdoc/>
        protected override NodeState CreateInstance(
            ISystemContext context,
            NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfAccessTokenIssuedAuditEventType(context, parent, default(QualifiedName));
        }
    }
}
