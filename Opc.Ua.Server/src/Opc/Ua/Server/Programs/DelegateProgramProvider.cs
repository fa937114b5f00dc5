using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Lightweight <see cref="IProgramProvider"/> implementation that delegates the creation
    /// of program executions to a factory function, useful for in-memory and test scenarios.
    /// </summary>
    public sealed class DelegateProgramProvider : IProgramProvider
    {
        /// <summary>
        /// Never null, because the constructor rejects a null factory. It is called on every
        /// CreateAsync with the context and token passed through unchanged, and nothing is cached,
        /// so each call returns whatever the factory produces.
        /// </summary>
        private readonly Func<ProgramInvocationContext, CancellationToken, ValueTask<IProgramExecution>> m_factory;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="factory">Delegate that returns an execution instance for each invocation.</param>
        public DelegateProgramProvider(
            Func<ProgramInvocationContext, CancellationToken, ValueTask<IProgramExecution>> factory)
            => m_factory = factory ?? throw new ArgumentNullException(nameof(factory));

        /// <inheritdoc/>
        public ValueTask<IProgramExecution> CreateAsync(
            ProgramInvocationContext context,
            CancellationToken cancellationToken = default)
            => m_factory(context, cancellationToken);
    }
}
