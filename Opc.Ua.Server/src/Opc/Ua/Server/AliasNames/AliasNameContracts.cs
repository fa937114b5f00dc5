using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Opc.Ua.Server.AliasNames
{
    /// <summary>
    /// A store of alias names the server exposes in its alias-name categories.
    /// </summary>
    public interface IAliasNameStore
    {
        /// <summary>The name of the category the store fills.</summary>
        string CategoryName { get; }
    }

    /// <summary>
    /// The alias-name stores registered with the server.
    /// </summary>
    public interface IAliasNameStoreRegistry
    {
        /// <summary>The registered stores.</summary>
        IReadOnlyList<IAliasNameStore> Stores { get; }

        /// <summary>Registers a store.</summary>
        void Register(IAliasNameStore store);
    }

    /// <summary>
    /// A server with an alias-name store registry.
    /// </summary>
    public interface IAliasNameStoreRegistryProvider
    {
        /// <summary>The registry.</summary>
        IAliasNameStoreRegistry AliasNameStoreRegistry { get; }
    }

    /// <summary>
    /// Checks a store before it is registered.
    /// </summary>
    public interface IAliasNameStoreRegistrationValidator
    {
        /// <summary>Fails when the store cannot be registered.</summary>
        void ValidateAliasNameStoreRegistration(IAliasNameStore store, bool replacesRegisteredStore);
    }

    /// <summary>
    /// A registry of alias-name stores: one store per category name.
    /// </summary>
    public sealed class AliasNameStoreRegistry : IAliasNameStoreRegistry
    {
        private readonly Lock m_lock = new();
        private readonly List<IAliasNameStore> m_stores = [];

        /// <inheritdoc/>
        public IReadOnlyList<IAliasNameStore> Stores
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return [.. m_stores];
                }
            }
        }

        /// <inheritdoc/>
        public void Register(IAliasNameStore store)
        {
            using (m_lock.EnterScope())
            {
                AliasNameNodeManager.ValidateRegistryRegistration(this, store, false);
                m_stores.Add(store);
            }
        }
    }

    /// <summary>
    /// The rules alias-name stores follow.
    /// </summary>
    public static class AliasNameNodeManager
    {
        /// <summary>
        /// Fails when the store is null, or when another store serves its category and it does
        /// not replace that store.
        /// </summary>
        public static void ValidateRegistryRegistration(
            IAliasNameStoreRegistry registry,
            IAliasNameStore store,
            bool replacesRegisteredStore)
        {
            ArgumentNullException.ThrowIfNull(registry);
            ArgumentNullException.ThrowIfNull(store);
            if (string.IsNullOrEmpty(store.CategoryName))
            {
                throw new ArgumentException("An alias-name store needs a category name.", nameof(store));
            }

            if (!replacesRegisteredStore &&
                registry.Stores.Any(existing =>
                    !ReferenceEquals(existing, store) &&
                    string.Equals(existing.CategoryName, store.CategoryName, StringComparison.Ordinal)))
            {
                throw new InvalidOperationException(
                    $"Another alias-name store serves the category {store.CategoryName}.");
            }
        }
    }
}
