namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Compiler primitive
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class EmbeddedAttribute : global::System.Attribute { }
}
