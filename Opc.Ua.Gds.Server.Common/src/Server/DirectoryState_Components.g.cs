#nullable enable
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Generated component builders for <see cref="DirectoryState"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    [ExcludeFromCodeCoverage]
    public static class DirectoryStateComponents
    {
        /// <summary>
        /// Access the Applications child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Folder builder for the child.</returns>
        public static INodeBuilder<FolderState> Applications(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<FolderState>(new QualifiedName("Applications"));
        /// <summary>
        /// Access the FindApplications child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> FindApplications(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("FindApplications"));
        /// <summary>
        /// Access the GetApplication child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> GetApplication(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("GetApplication"));
        /// <summary>
        /// Access the QueryApplications child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> QueryApplications(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("QueryApplications"));
        /// <summary>
        /// Access the QueryServers child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> QueryServers(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("QueryServers"));
        /// <summary>
        /// Access the RegisterApplication child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> RegisterApplication(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("RegisterApplication"));
        /// <summary>
        /// Access the UnregisterApplication child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> UnregisterApplication(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("UnregisterApplication"));
        /// <summary>
        /// Access the UpdateApplication child.
        /// </summary>
        /// <param name="accessor">The accessor.</param>
        /// <returns>Method builder for the child.</returns>
        public static INodeBuilder<MethodState> UpdateApplication(this IComponentAccessor<DirectoryState> accessor)
            => ((INodeBuilder)accessor.Builder).Child<MethodState>(new QualifiedName("UpdateApplication"));
    }
}
