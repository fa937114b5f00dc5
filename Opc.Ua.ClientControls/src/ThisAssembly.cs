#pragma warning disable CS1591

namespace Opc.Ua.Client.Controls
{
    /// <summary>
    /// All members are const, so their values are inlined wherever they are used and callers only
    /// pick up a change once they are rebuilt.
    /// </summary>
    internal static class ThisAssembly
    {
        /// <summary>
        /// The assembly file version.
        /// </summary>
        internal const string AssemblyFileVersion = "1.4.372";
        /// <summary>
        /// The assembly informational version.
        /// </summary>
        internal const string AssemblyInformationalVersion = "1.4.372.0-preview";
        /// <summary>
        /// The assembly name.
        /// </summary>
        internal const string AssemblyName = "Opc.Ua.ClientControls";
        /// <summary>
        /// The assembly version.
        /// </summary>
        internal const string AssemblyVersion = "1.4.0.0";
        /// <summary>
        /// The assembly configuration.
        /// </summary>
        internal const string AssemblyConfiguration = "Debug";
        /// <summary>
        /// The root namespace.
        /// </summary>
        internal const string RootNamespace = "Opc.Ua.Client.Controls";
        /// <summary>
        /// Whether it is pre-release.
        /// </summary>
        internal const bool IsPrerelease = true;
        /// <summary>
        /// Whether it is a public release.
        /// </summary>
        internal const bool IsPublicRelease = false;
    }
}
