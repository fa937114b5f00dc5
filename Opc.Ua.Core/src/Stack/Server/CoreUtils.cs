using System;

namespace Opc.Ua
{
    /// <summary>
    /// Helpers shared by the server and the model code.
    /// </summary>
    public static class CoreUtils
    {
        /// <summary>
        /// A deep copy of a value: cloneable objects (structures, data values, node states) are
        /// cloned, a structure held by a variant or an extension object is cloned; immutable
        /// values are returned as they are.
        /// </summary>
        public static T Clone<T>(T value)
        {
            object? copy = value switch
            {
                ICloneable cloneable => cloneable.Clone(),
                ExtensionObject extension => Clone(extension),
                Variant variant when variant.Value is ExtensionObject extension =>
                    new Variant(Clone(extension)),
                _ => value
            };
            return (T)copy!;
        }

        /// <summary>
        /// A new array holding deep copies of the values.
        /// </summary>
        public static ArrayOf<T> Clone<T>(ArrayOf<T> values)
        {
            return values.IsNull ? values : values.ConvertAll(value => Clone(value));
        }

        private static ExtensionObject Clone(ExtensionObject extension)
        {
            return extension.Body is IEncodeable body ? new ExtensionObject(body, true) : extension;
        }
    }
}
