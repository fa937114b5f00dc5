/*
 * Equality comparer that treats monitored items as equal only when they are the same object,
 * ignoring any overridden `Equals` or `GetHashCode`.
 */
using System.Runtime.CompilerServices;

namespace Opc.Ua.Server;
/// <summary>
/// Compares monitored items by identity.
/// </summary>
internal sealed class MonitoredItemReferenceComparer : IEqualityComparer<IMonitoredItem>
{
    internal static MonitoredItemReferenceComparer Instance { get; } = new();
    public bool Equals(IMonitoredItem? x, IMonitoredItem? y)
    {
        return ReferenceEquals(x, y);
    }
    public int GetHashCode(IMonitoredItem obj)
    {
        return RuntimeHelpers.GetHashCode(obj);
    }
}
