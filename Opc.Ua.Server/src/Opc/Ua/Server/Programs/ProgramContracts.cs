using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Creates the execution behind each Program instance of a definition.
    /// </summary>
    public interface IProgramProvider
    {
        /// <summary>Creates the execution of a new Program instance.</summary>
        ValueTask<IProgramExecution> CreateAsync(
            ProgramInvocationContext context,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// The running side of one Program instance: it carries out the control methods (Start,
    /// Suspend, Resume, Halt, Reset) and reports its progress.
    /// </summary>
    public interface IProgramExecution : IAsyncDisposable
    {
        /// <summary>Carries out a control method and returns the state the program moves to.</summary>
        ValueTask<ProgramControlResult> ControlAsync(
            ProgramControlContext context,
            CancellationToken cancellationToken = default);

        /// <summary>The updates the execution reports (state changes, results) until it ends.</summary>
        IAsyncEnumerable<ProgramExecutionUpdate> ObserveAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Lets an application give the Create method of a Program type its own arguments.
    /// </summary>
    public interface IProgramCreationAdapter
    {
        /// <summary>Reads the Create inputs into the parent, browse name and provider arguments.</summary>
        ValueTask<ProgramCreationRequest?> ParseAsync(
            ProgramCreationContext context,
            ArrayOf<Variant> inputs,
            CancellationToken cancellationToken = default);

        /// <summary>The Create outputs for the created Program instance.</summary>
        ValueTask<ArrayOf<Variant>> CompleteAsync(
            NodeId programId,
            ArrayOf<Variant> inputs,
            CancellationToken cancellationToken = default);
    }
}
