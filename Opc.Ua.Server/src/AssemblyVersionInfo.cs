/// <summary>
/// Compile-time constants, so referencing assemblies embed these values when built.
/// </summary>
internal static class AssemblyVersionInfo
{
    public const string Copyright = "Copyright © 2004-2016 Example Software Group";
    public const string CurrentVersion = "1.03.342.0";
    public const string CurrentFileVersion = "1.03.342.0";
}
