using Opc.Ua;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// A StateActivator for instances of RegisterTicketsMethodType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class RegisterTicketsMethodStateActivator : NodeStateActivator
    {
        /// <summary>
        /// A singleton instance of the state activator.
        /// </summary>
        public static readonly RegisterTicketsMethodStateActivator Instance = new RegisterTicketsMethodStateActivator();

        /// <inheritdoc/>
        protected override NodeState CreateInstance(
            ISystemContext context,
            NodeState parent)
        {
            return OpcUaOnboardingExtensions.CreateInstanceOfRegisterTicketsMethodType(context, parent, default);
        }
    }
}
