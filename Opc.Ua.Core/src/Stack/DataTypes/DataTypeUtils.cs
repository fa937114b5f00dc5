using System;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// The field comparisons and copies the generated data types use.
    /// </summary>
    internal static class DataTypeUtils
    {
        /// <summary>
        /// True when both structures are null or hold the same field values.
        /// </summary>
        public static bool IsEqual<T>(T? value1, T? value2) where T : class, IEncodeable
        {
            if (value1 == null || value2 == null)
            {
                return value1 == null && value2 == null;
            }
            return value1.IsEqual(value2);
        }

        /// <summary>
        /// True when both arrays are null or hold equal structures in the same order.
        /// </summary>
        public static bool IsEqual<T>(ArrayOf<T> value1, ArrayOf<T> value2) where T : class, IEncodeable
        {
            if (value1.IsNull || value2.IsNull)
            {
                return value1.IsNull && value2.IsNull;
            }
            if (value1.Count != value2.Count)
            {
                return false;
            }
            for (int ii = 0; ii < value1.Count; ii++)
            {
                if (!IsEqual(value1[ii], value2[ii]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when both data values are null or equal.
        /// </summary>
        public static bool IsEqual(DataValue? value1, DataValue? value2) => Equals(value1, value2);

        /// <summary>
        /// True when both diagnostic infos are null or equal.
        /// </summary>
        public static bool IsEqual(DiagnosticInfo? value1, DiagnosticInfo? value2) => Equals(value1, value2);

        /// <summary>
        /// True when both elements are null or have the same XML text.
        /// </summary>
        public static bool IsEqual(XmlElement? value1, XmlElement? value2)
        {
            return string.Equals(value1?.OuterXml, value2?.OuterXml, StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns a deep copy of a structure.
        /// </summary>
        public static T? Clone<T>(T? value) where T : class, IEncodeable
        {
            return value is ICloneable cloneable ? (T)cloneable.Clone() : value;
        }

        /// <summary>
        /// Returns a new array holding deep copies of the structures.
        /// </summary>
        public static ArrayOf<T> Clone<T>(ArrayOf<T> values) where T : class, IEncodeable
        {
            return values.IsNull ? values : values.ConvertAll(value => Clone(value)!);
        }

        /// <summary>
        /// Returns a copy of a data value.
        /// </summary>
        public static DataValue? Clone(DataValue? value) => (DataValue?)value?.Clone();

        /// <summary>
        /// Returns a new array holding copies of the data values.
        /// </summary>
        public static ArrayOf<DataValue> Clone(ArrayOf<DataValue> values)
        {
            return values.IsNull ? values : values.ConvertAll(value => Clone(value)!);
        }

        /// <summary>
        /// Returns a deep copy of an element.
        /// </summary>
        public static XmlElement? Clone(XmlElement? value) => (XmlElement?)value?.CloneNode(true);
    }
}
