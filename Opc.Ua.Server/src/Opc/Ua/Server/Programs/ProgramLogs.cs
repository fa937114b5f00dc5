using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Programs;

namespace Opc.Ua.Server.Programs
{
    /// <summary>
    /// Diagnostic messages of program runtimes.
    /// </summary>
    internal static partial class ProgramRuntimeLog
    {
        /// <summary>
        /// A control method of a program failed.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "Program {NodeId}: control {Control} failed.")]
        public static partial void ControlFailed(
            ILogger logger,
            NodeId nodeId,
            ProgramControlMethod control,
            Exception exception);

        /// <summary>
        /// The execution of a program failed.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Error,
            Message = "Program {NodeId}: execution failed.")]
        public static partial void ExecutionFailed(
            ILogger logger,
            NodeId nodeId,
            Exception exception);

        /// <summary>
        /// An execution update of a program was rejected.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "Program {NodeId}: update of run {RunId} rejected with {StatusCode}.")]
        public static partial void UpdateRejected(
            ILogger logger,
            NodeId nodeId,
            long runId,
            StatusCode statusCode);
    }

    /// <summary>
    /// Diagnostic messages of the program node manager.
    /// </summary>
    internal static partial class ProgramNodeManagerLog
    {
        /// <summary>
        /// A finished program instance could not be deleted.
        /// </summary>
        [LoggerMessage(
            Level = LogLevel.Warning,
            Message = "Program {NodeId}: automatic deletion failed.")]
        public static partial void AutoDeleteFailed(
            ILogger logger,
            Exception exception,
            NodeId nodeId);
    }
}
