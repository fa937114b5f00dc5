/*
 * Converts a value to a requested CLR type by trying cases in a fixed order. A Variant target
 * wraps the value, and an instance of the target passes through unchanged. Nullable targets and
 * Variant values are unwrapped by recursion, and an Int32 becomes an enumeration. Extension
 * objects, DateTimeUtc, Uuid and ByteString give their body, DateTime, Guid or byte array. Any
 * other sequence is converted element by element through the same method into an array, whose
 * element type GetArrayElementType takes from an ArrayOf<T> or one-dimensional array target.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Converts the value a variant holds to the CLR type a caller asks for, where the variant
    /// form and the asked form differ only in representation: Int32 to an enumeration, an
    /// extension object to its structure, ArrayOf of one to ArrayOf of the other, DateTimeUtc to
    /// DateTime, Uuid to Guid, ByteString to byte[].
    /// </summary>
    internal static partial class VariantConverter
    {
        public static bool TryConvert(object? value, Type target, out object? result)
        {
            result = null;
            // This comes before the null test, so even a null value gives a Variant and succeeds.
            if (target == typeof(Variant))
            {
                result = Variant.FromObject(value);
                return true;
            }
            if (value == null)
            {
                return false;
            }
            if (target.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            Type? underlying = Nullable.GetUnderlyingType(target);
            if (underlying != null)
            {
                return TryConvert(value, underlying, out result);
            }
            if (target.IsEnum)
            {
                // Only a boxed int converts; a boxed uint or a value of another enumeration type
                // returns false.
                if (value is int number)
                {
                    result = Enum.ToObject(target, number);
                    return true;
                }
                return false;
            }
            switch (value)
            {
                case ExtensionObject extension when extension.Body != null && target.IsInstanceOfType(extension.Body):
                    result = extension.Body;
                    return true;
                case DateTimeUtc time when target == typeof(DateTime):
                    result = time.ToDateTime();
                    return true;
                case Uuid uuid when target == typeof(Guid):
                    result = uuid.Guid;
                    return true;
                case ByteString bytes when target == typeof(byte[]):
                    result = bytes.ToArray();
                    return true;
                case Variant variant:
                    return TryConvert(variant.Value, target, out result);
            }
            // Strings enumerate their chars, so they are kept out of the element path.
            if (value is IEnumerable items && value is not string)
            {
                Type? elementType = GetArrayElementType(target, out bool isArrayOf);
                if (elementType == null)
                {
                    return false;
                }
                var list = new List<object?>();
                foreach (object? item in items)
                {
                    // One element that fails to convert fails the whole sequence. Example:
                    // object[] {1, 2} with target ArrayOf<E>, where E is an enumeration, gives
                    // E[2] and then an ArrayOf<E> built from it.
                    if (!TryConvert(item, elementType, out object? converted))
                    {
                        return false;
                    }
                    list.Add(converted);
                }
                Array array = Array.CreateInstance(elementType, list.Count);
                for (int ii = 0; ii < list.Count; ii++)
                {
                    array.SetValue(list[ii], ii);
                }
                // ArrayOf targets are built through a constructor that takes the typed array;
                // plain array targets get the array itself.
                result = isArrayOf ? Activator.CreateInstance(target, array) : array;
                return true;
            }
            return false;
        }

        private static Type? GetArrayElementType(Type target, out bool isArrayOf)
        {
            isArrayOf = target.IsGenericType && target.GetGenericTypeDefinition() == typeof(ArrayOf<>);
            if (isArrayOf)
            {
                return target.GetGenericArguments()[0];
            }
            // byte[] is excluded, so a List<byte> aimed at byte[] fails, as do arrays of rank
            // above one.
            if (target.IsArray && target.GetArrayRank() == 1 && target != typeof(byte[]))
            {
                return target.GetElementType();
            }
            return null;
        }
    }
}
