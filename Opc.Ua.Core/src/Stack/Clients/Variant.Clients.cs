namespace Opc.Ua
{
    /// <summary>
    /// The forms in which the typed clients read method outputs and pass structures.
    /// </summary>
    public readonly partial struct Variant
    {
        /// <summary>
        /// Returns the value as the type; structures held in their encoded form (one or an
        /// array of them) are decoded with the factory of the context first.
        /// </summary>
        public bool TryGetValue<T>(out T value, IServiceMessageContext context)
        {
            if (TryGetValue(out value))
            {
                return true;
            }
            object? decoded = DecodeStructures(m_value, context);
            if (decoded != null && VariantConverter.TryConvert(decoded, typeof(T), out object? converted))
            {
                value = (T)converted!;
                return true;
            }
            value = default!;
            return false;
        }

        /// <summary>
        /// A variant holding a structure, or a copy of it.
        /// </summary>
        public static Variant FromStructure<T>(T? value, bool copy) where T : IEncodeable
        {
            return value == null ? Null : From(new ExtensionObject(value, copy));
        }

        private static object? DecodeStructures(object? value, IServiceMessageContext? context)
        {
            if (context == null)
            {
                return null;
            }
            if (value is ExtensionObject extension)
            {
                return extension.TryGetEncodeable(context, out IEncodeable structure) ? structure : null;
            }
            if (value is ArrayOf<ExtensionObject> extensions)
            {
                var structures = new IEncodeable[extensions.Count];
                for (int ii = 0; ii < structures.Length; ii++)
                {
                    if (!extensions[ii].TryGetEncodeable(context, out structures[ii]))
                    {
                        return null;
                    }
                }
                return structures;
            }
            return null;
        }
    }

    /// <summary>
    /// The forms of <see cref="Variant.TryGetValue{T}(out T)"/> that update a variable the
    /// caller initialized: it keeps its value when the variant does not convert.
    /// </summary>
    public static class VariantClientExtensions
    {
        /// <summary>
        /// Sets the variable to the value when it is, or converts to, the type.
        /// </summary>
        public static bool TryGetValue<T>(this Variant variant, ref T value)
        {
            if (variant.TryGetValue(out T result))
            {
                value = result;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the variable to the value when it is, or decodes with the context to, the type.
        /// </summary>
        public static bool TryGetValue<T>(this Variant variant, ref T value, IServiceMessageContext context)
        {
            if (variant.TryGetValue(out T result, context))
            {
                value = result;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the variable to the array when the value is, or decodes with the context to, an
        /// array of the element type.
        /// </summary>
        public static bool TryGetValue<T>(this Variant variant, ref ArrayOf<T> values, IServiceMessageContext context)
        {
            if (variant.TryGetValue(out ArrayOf<T> result, context))
            {
                values = result;
                return true;
            }
            return false;
        }
    }
}
