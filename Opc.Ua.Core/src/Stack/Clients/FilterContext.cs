using System;

namespace Opc.Ua
{
    /// <summary>
    /// What a server checks an event filter against: its namespaces, its type tree and the
    /// operation the filter arrived in.
    /// </summary>
    public class FilterContext
    {
        /// <summary>
        /// Creates the context.
        /// </summary>
        public FilterContext(NamespaceTable namespaceUris, ITypeTable typeTree, IOperationContext? operationContext, ITelemetryContext telemetry)
        {
            NamespaceUris = namespaceUris ?? throw new ArgumentNullException(nameof(namespaceUris));
            TypeTree = typeTree ?? throw new ArgumentNullException(nameof(typeTree));
            OperationContext = operationContext;
            Telemetry = telemetry;
        }

        /// <summary>
        /// The namespaces of the server.
        /// </summary>
        public NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// The type tree of the server.
        /// </summary>
        public ITypeTable TypeTree { get; }

        /// <summary>
        /// The operation the filter arrived in.
        /// </summary>
        public IOperationContext? OperationContext { get; }

        /// <summary>
        /// The telemetry context.
        /// </summary>
        public ITelemetryContext Telemetry { get; }
    }
}
