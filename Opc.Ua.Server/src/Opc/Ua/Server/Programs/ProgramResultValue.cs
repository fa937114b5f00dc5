using Opc.Ua;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Final-result entry carried by a <see cref="ProgramExecutionUpdate"/>.
    /// </summary>
    /// <param name="Path">
    /// Relative path from the Program instance to the target child variable.
    /// </param>
    /// <param name="Value">The value and quality to write to the target child variable.</param>
    public sealed record ProgramResultValue(
        ArrayOf<QualifiedName> Path,
        DataValue Value)
    {
    }
}
