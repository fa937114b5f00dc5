using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Reflection;

/// <summary>
/// Provides programmatic access to assembly information specified via MSBuild properties.
/// </summary>
[ExcludeFromCodeCoverage]
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.5.119.9565")]
internal static class ThisAssembly
{
    /// <summary>Gets the name of the assembly.</summary>
    internal const string AssemblyName = "Opc.Ua.Gds.Server.Common";

    /// <summary>Gets the assembly title specified via the MSBuild AssemblyTitle property.</summary>
    internal const string AssemblyTitle = "Opc.Ua.Gds.Server.Common";

    /// <summary>Gets the assembly version.</summary>
    internal const string AssemblyVersion = "1.4.0.0";

    /// <summary>Gets the four-part .NET assembly file version.</summary>
    internal const string AssemblyFileVersion = "1.4.371.91";

    /// <summary>Gets the information version specified in the MSBuild AssemblyInformationalVersion property.</summary>
    internal const string AssemblyInformationalVersion = "1.4.371.91-preview+e89b06e57b";

    /// <summary>Gets the custom configuration specified.</summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>Gets a boolean value of true or false indicating whether the assembly is a "prerelease" version per SemVer 2.0.</summary>
    internal const bool IsPrerelease = true;

    /// <summary>Gets a boolean value of true or false indicating whether the released targets are "public" (e.g. nuget.org "listed").</summary>
    internal const bool IsPublicRelease = false;

    /// <summary>Gets the default namespace to use.</summary>
    internal const string RootNamespace = "Opc.Ua.Gds.Server";

    /// <summary>Gets the Git commit ID of the current assembly, as optionally stamped by Nerdbank.GitVersioning.</summary>
    internal const string GitCommitId = "e89b06e57b135a2182441b83f9bb6261616293ef";

    /// <summary>Gets the Git commit date in UTC of the current assembly, as optionally stamped by Nerdbank.GitVersioning.</summary>
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(638223256410000000L, System.DateTimeKind.Utc);

    /// <summary>Gets the public key of the assembly.</summary>
    internal const string PublicKey = "0024000004800000940000000602000000240000525341310004000001000100d987b12f068b3580429f3dde01397508880fc7e62621397618456ca1549aeacfbdb90c62adfe918f05ce3677b390f78357b8745cb6e1334655afce1a9527ac92fc829ff585ea79f007e52ba0f83ead627e3edda40bec5ae574128fc9342cb57cb8285aa4e5b589c0ebef3be571b5c8f2ab1067f7c880e8f8882a73c80a12a1ef";

    /// <summary>Gets the public key token of the assembly.</summary>
    internal const string PublicKeyToken = "bfa7a73c5cf4b6e8";
}
