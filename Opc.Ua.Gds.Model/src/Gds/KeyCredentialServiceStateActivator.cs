using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A node state activator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class KeyCredentialServiceStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton instance of the state activator.
        /// </summary>
        public static readonly KeyCredentialServiceStateActivator Instance = new KeyCredentialServiceStateActivator();

        /// <inheritdoc/>
        protected override NodeState CreateInstance(
            ISystemContext context,
            NodeState parent)
        {
            return OpcUaGdsExtensions.CreateInstanceOfKeyCredentialServiceType(context, parent, default(QualifiedName));
        }
    }
}
