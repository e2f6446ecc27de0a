/*
 * Header row of a simplified sheet that adds a per-column autosize flag and column type to the
 * row's values. The internal constructor sizes both arrays to the column count, turns autosize on
 * for every column and leaves the types at the enum default. The parameterless constructor leaves
 * both arrays null, and a column index outside the arrays throws IndexOutOfRangeException.
 */
namespace Mirivex.Excel
{
    public class ЗаголовокУпрощенногоОтчета : СтрокаУпрощенногоОтчета
    {
        public bool[] _autoSizes;

        public ТипСтолбцаУпрощенногоОтчета[] _columnFormat;

        public ЗаголовокУпрощенногоОтчета()
        {
        }

        internal ЗаголовокУпрощенногоОтчета(int columnCount)
            : base(columnCount)
        {
            _autoSizes = new bool[columnCount];
            _columnFormat = new ТипСтолбцаУпрощенногоОтчета[columnCount];

            for (int i = 0; i < _autoSizes.Length; i++)
                _autoSizes[i] = true;
        }

        public void SetAutosize(int column, bool autoSize)
        {
            _autoSizes[column] = autoSize;
        }

        public bool GetAutosize(int column)
        {
            return _autoSizes[column];
        }

        public void SetFormat(int column, ТипСтолбцаУпрощенногоОтчета format)
        {
            _columnFormat[column] = format;
        }

        public ТипСтолбцаУпрощенногоОтчета GetFormat(int column)
        {
            return _columnFormat[column];
        }
    }
}
