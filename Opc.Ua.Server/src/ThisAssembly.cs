[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    internal const string AssemblyVersion = "1.5.0.0";
    internal const string AssemblyFileVersion = "1.5.378";
    internal const string AssemblyInformationalVersion = "1.5.378.0";
    internal const string AssemblyName = "Opc.Ua.Server";
    internal const string AssemblyTitle = "Opc.Ua.Server";
    internal const string RootNamespace = "Opc.Ua.Server";
    internal const string PublicKey = "00240000048000009400000006020000002400005253413100040000010001004b6b218498fe12e825f6a1b494a599c63cade36a13d79c9838e6c9eada3bd63e4eb31585cb446b9f7aa1faf829f5ac9276367689d036c65e34f92d9b31598a9be8abadc13bf3e1d1f47f3d0c1b5fbc000b4a8a4dd84a92f18d7aedff285d97eaf8b894517b5d5288ee7c66f73d1624337fa75322c499b088fdca4a4601d982c3";
    internal const string PublicKeyToken = "6faddca41dacb409";
    internal const string AssemblyConfiguration = "Release";
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = false;
}
