using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Opc.Ua
{
    /// <summary>
    /// An immutable array value as OPC UA sees it: the default is the null array, which differs
    /// from the empty one. Two arrays are equal when their elements are.
    /// </summary>
    [CollectionBuilder(typeof(ArrayOf), nameof(ArrayOf.Create))]
    public readonly partial struct ArrayOf<T> : IReadOnlyList<T>, IEquatable<ArrayOf<T>>
    {
        private readonly T[]? m_items;

        /// <summary>
        /// Wraps an array without copying it.
        /// </summary>
        public ArrayOf(T[]? items)
        {
            m_items = items;
        }

        /// <summary>
        /// The null array.
        /// </summary>
        public static readonly ArrayOf<T> Null;

        /// <summary>
        /// The null array.
        /// </summary>
        public static ArrayOf<T> None => default;

        /// <summary>
        /// The empty array.
        /// </summary>
        public static readonly ArrayOf<T> Empty = new([]);

        /// <summary>
        /// True for the null array.
        /// </summary>
        public bool IsNull => m_items == null;

        /// <summary>
        /// True for the null or the empty array.
        /// </summary>
        public bool IsEmpty => m_items == null || m_items.Length == 0;

        /// <summary>
        /// True for the null or the empty array.
        /// </summary>
        public bool IsNullOrEmpty => IsEmpty;

        /// <summary>
        /// The number of elements.
        /// </summary>
        public int Count => m_items?.Length ?? 0;

        /// <summary>
        /// The number of elements.
        /// </summary>
        public int Length => Count;

        /// <summary>
        /// The element at an index.
        /// </summary>
        public T this[int index] => m_items != null ? m_items[index] : throw new ArgumentOutOfRangeException(nameof(index));

        /// <summary>
        /// The elements.
        /// </summary>
        public ReadOnlySpan<T> Span => m_items;

        /// <summary>
        /// The elements.
        /// </summary>
        public ReadOnlyMemory<T> Memory => m_items;

        /// <summary>
        /// A copy of the elements; null for the null array.
        /// </summary>
        public T[]? ToArray() => m_items == null ? null : (T[])m_items.Clone();

        /// <summary>
        /// A list holding the elements.
        /// </summary>
        public List<T> ToList() => m_items == null ? [] : [.. m_items];

        /// <summary>
        /// True when an element equals the value.
        /// </summary>
        public bool Contains(T value) => IndexOf(value) >= 0;

        /// <summary>
        /// The index of the first element equal to the value, or -1.
        /// </summary>
        public int IndexOf(T value) => m_items == null ? -1 : Array.IndexOf(m_items, value);

        /// <summary>
        /// A new array with the value added at the end.
        /// </summary>
        public ArrayOf<T> AddItem(T value)
        {
            var items = new T[Count + 1];
            m_items?.CopyTo(items, 0);
            items[^1] = value;
            return new ArrayOf<T>(items);
        }

        /// <summary>
        /// A new array holding the elements converted.
        /// </summary>
        public ArrayOf<TOut> ConvertAll<TOut>(Func<T, TOut> converter)
        {
            return m_items == null ? default : new ArrayOf<TOut>(Array.ConvertAll(m_items, x => converter(x)));
        }

        /// <summary>
        /// A new array holding a part of the elements.
        /// </summary>
        public ArrayOf<T> Slice(int start, int length) => new(Span.Slice(start, length).ToArray());

        /// <summary>
        /// Enumerates the elements.
        /// </summary>
        public Enumerator GetEnumerator() => new(m_items ?? []);

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => ((IEnumerable<T>)(m_items ?? [])).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => (m_items ?? []).GetEnumerator();

        /// <inheritdoc/>
        public bool Equals(ArrayOf<T> other)
        {
            if (m_items == null || other.m_items == null)
            {
                return m_items == null && other.m_items == null;
            }
            if (m_items.Length != other.m_items.Length)
            {
                return false;
            }
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int ii = 0; ii < m_items.Length; ii++)
            {
                if (!comparer.Equals(m_items[ii], other.m_items[ii]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is ArrayOf<T> other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            if (m_items == null)
            {
                return 0;
            }
            var hash = new HashCode();
            foreach (T item in m_items)
            {
                hash.Add(item);
            }
            return hash.ToHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return m_items == null ? "null" : "[" + string.Join(", ", m_items.Select(x => x?.ToString())) + "]";
        }

        public static bool operator ==(ArrayOf<T> left, ArrayOf<T> right) => left.Equals(right);
        public static bool operator !=(ArrayOf<T> left, ArrayOf<T> right) => !left.Equals(right);
        public static implicit operator ArrayOf<T>(T[]? items) => new(items);
        public static implicit operator ArrayOf<T>(List<T>? items) => items == null ? default : new([.. items]);
        public static implicit operator ReadOnlySpan<T>(ArrayOf<T> value) => value.Span;

        /// <summary>
        /// Enumerates the elements without allocation.
        /// </summary>
        public struct Enumerator
        {
            private readonly T[] m_items;
            private int m_index;

            internal Enumerator(T[] items)
            {
                m_items = items;
                m_index = -1;
            }

            /// <summary>
            /// The current element.
            /// </summary>
            public readonly T Current => m_items[m_index];

            /// <summary>
            /// Moves to the next element.
            /// </summary>
            public bool MoveNext() => ++m_index < m_items.Length;
        }
    }

    /// <summary>
    /// Creates arrays.
    /// </summary>
    public static partial class ArrayOf
    {
        /// <summary>
        /// An array holding the values.
        /// </summary>
        public static ArrayOf<T> Create<T>(params ReadOnlySpan<T> values) => new(values.ToArray());

        /// <summary>
        /// Wraps an array without copying it.
        /// </summary>
        public static ArrayOf<T> Wrapped<T>(T[]? values) => new(values);

        /// <summary>
        /// The empty array.
        /// </summary>
        public static ArrayOf<T> Empty<T>() => ArrayOf<T>.Empty;

        /// <summary>
        /// An array holding the values; null stays null.
        /// </summary>
        public static ArrayOf<T> ToArrayOf<T>(this IEnumerable<T>? values)
        {
            return values switch
            {
                null => default,
                ArrayOf<T> array => array,
                T[] array => new((T[])array.Clone()),
                _ => new([.. values])
            };
        }

        /// <summary>
        /// An array holding the values.
        /// </summary>
        public static ArrayOf<T> ToArrayOf<T>(this ReadOnlySpan<T> values) => new(values.ToArray());

        /// <summary>
        /// An array holding the values.
        /// </summary>
        public static ArrayOf<T> ToArrayOf<T>(this Span<T> values) => new(values.ToArray());
    }
}
