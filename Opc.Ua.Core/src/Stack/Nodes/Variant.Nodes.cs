using System;

namespace Opc.Ua
{
    /// <summary>
    /// Variants of the structure arrays that node states hold.
    /// </summary>
    public readonly partial struct Variant
    {
        /// <summary>A variant holding an array of structures, copied when asked.</summary>
        public static Variant FromStructure<T>(ArrayOf<T> value, bool copy) where T : IEncodeable
        {
            return value.IsNull ? Null : From(value.ConvertAll(x => new ExtensionObject(x, copy)));
        }
    }
}
