using Opc.Ua;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Result returned by <see cref="IProgramExecution.ControlAsync"/>.
    /// </summary>
    /// <param name="Result">
    /// <see cref="Opc.Ua.StatusCode.IsGood">Good</see> if the transition was accepted;
    /// a bad status otherwise.
    /// </param>
    /// <param name="OutputArguments">Output arguments from the Start method.  Pass
    /// <c>default</c> when not applicable.</param>
    /// <param name="IntermediateResult">
    /// Intermediate result value to be published on the IntermediateResult variable.
    /// Pass <c>Variant.Null</c> when no intermediate result is produced.
    /// </param>
    public sealed record ProgramControlResult(
        ServiceResult Result,
        ArrayOf<Variant> OutputArguments,
        Variant IntermediateResult = default)
    {
    }
}
