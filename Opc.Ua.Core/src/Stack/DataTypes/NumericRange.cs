using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// A range of array indexes, written as "begin:end" (or "begin" for one index).
    /// </summary>
    public readonly struct NumericRange
    {
        private readonly int m_begin;
        private readonly int m_end;

        /// <summary>
        /// Creates a range from its first to its last index, both included.
        /// </summary>
        public NumericRange(int begin, int end)
        {
            m_begin = begin;
            m_end = end;
        }

        /// <summary>
        /// Returns the text form of the range.
        /// </summary>
        public override string ToString()
        {
            return m_end > m_begin
                ? string.Format(CultureInfo.InvariantCulture, "{0}:{1}", m_begin, m_end)
                : m_begin.ToString(CultureInfo.InvariantCulture);
        }
    }
}
