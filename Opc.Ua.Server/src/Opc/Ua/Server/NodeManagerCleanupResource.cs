using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Wraps a disposable cleanup resource in a copyable value type.
    /// </summary>
    public readonly struct NodeManagerCleanupResource : IEquatable<NodeManagerCleanupResource>
    {
        /// <summary>
        /// The factories set at most one of these fields; default(NodeManagerCleanupResource)
        /// leaves both null, which IsEmpty reports.
        /// </summary>
        private readonly IDisposable? m_disposable;
        private readonly IAsyncDisposable? m_asyncDisposable;

        /// <summary>
        /// Private so that every non-empty instance comes from a factory, and the factories reject
        /// null.
        /// </summary>
        private NodeManagerCleanupResource(
            IDisposable? disposable,
            IAsyncDisposable? asyncDisposable)
        {
            m_disposable = disposable;
            m_asyncDisposable = asyncDisposable;
        }

        /// <summary>
        /// Determines whether this instance does not contain a resource.
        /// </summary>
        internal bool IsEmpty => m_disposable == null && m_asyncDisposable == null;

        /// <summary>
        /// Creates a cleanup resource from a disposable object.
        /// </summary>
        /// <param name="resource">The disposable resource to clean up.</param>
        public static NodeManagerCleanupResource FromDisposable(IDisposable resource)
        {
            return new NodeManagerCleanupResource(resource ?? throw new ArgumentNullException(nameof(resource)), null);
        }

        /// <summary>
        /// Creates a cleanup resource from an async disposable object.
        /// </summary>
        /// <param name="resource">The async disposable resource to clean up.</param>
        public static NodeManagerCleanupResource FromAsyncDisposable(IAsyncDisposable resource)
        {
            return new NodeManagerCleanupResource(null, resource ?? throw new ArgumentNullException(nameof(resource)));
        }

        /// <summary>
        /// Tries to get the disposable resource.
        /// </summary>
        /// <param name="resource">When the method returns, contains the disposable resource
        /// if this instance contains one; otherwise contains <see langword="null"/>.
        /// This parameter is passed uninitialized.</param>
        /// <returns><see langword="true"/> if this instance contains a disposable resource;
        /// otherwise, <see langword="false"/>.</returns>
        public bool TryGetDisposable([NotNullWhen(true)] out IDisposable? resource)
        {
            // An empty instance, or one made by FromAsyncDisposable, yields null and false here.
            resource = m_disposable;
            return resource != null;
        }

        /// <summary>
        /// Tries to get the async disposable resource.
        /// </summary>
        /// <param name="resource">When the method returns, contains the async disposable resource
        /// if this instance contains one; otherwise contains <see langword="null"/>.
        /// This parameter is passed uninitialized.</param>
        /// <returns><see langword="true"/> if this instance contains an async disposable resource;
        /// otherwise, <see langword="false"/>.</returns>
        public bool TryGetAsyncDisposable([NotNullWhen(true)] out IAsyncDisposable? resource)
        {
            resource = m_asyncDisposable;
            return resource != null;
        }

        /// <summary>
        /// Determines whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare with.</param>
        public bool Equals(NodeManagerCleanupResource other)
        {
            // Compares object identity and never calls the resource's own Equals. Two wrappers
            // match only when they hold the same object in the same slot, so one object that
            // implements both interfaces, wrapped once by each factory, gives two unequal values.
            // Two empty instances are equal.
            return ReferenceEquals(m_disposable, other.m_disposable)
                && ReferenceEquals(m_asyncDisposable, other.m_asyncDisposable);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj is NodeManagerCleanupResource other && Equals(other);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // RuntimeHelpers.GetHashCode ignores any override on the resource, which keeps the
            // hash consistent with the reference comparison in Equals. A null slot contributes 0.
            return HashCode.Combine(
                m_disposable == null ? 0 : RuntimeHelpers.GetHashCode(m_disposable),
                m_asyncDisposable == null ? 0 : RuntimeHelpers.GetHashCode(m_asyncDisposable));
        }

        /// <summary>
        /// Returns <see langword="true"/> if two cleanup resources are equal.
        /// </summary>
        public static bool operator ==(NodeManagerCleanupResource left, NodeManagerCleanupResource right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Returns <see langword="true"/> if two cleanup resources are not equal.
        /// </summary>
        public static bool operator !=(NodeManagerCleanupResource left, NodeManagerCleanupResource right)
        {
            return !left.Equals(right);
        }
    }
}
