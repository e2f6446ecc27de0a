/*
 * The header row of a simplified report sheet, which also holds per-column settings. Each column
 * has an autosize flag and a column format, stored in arrays sized to the column count. Column
 * indexes outside 0 to columnCount-1 throw.
 */
namespace Mirivex.Excel
{
    public class ЗаголовокУпрощенногоОтчета : СтрокаУпрощенногоОтчета
    {
        public bool[] _autoSizes;
        public ТипСтолбцаУпрощенногоОтчета[] _columnFormat;

        /// <summary>
        /// This constructor leaves both arrays null, so the column accessors work only on headers
        /// built with a column count.
        /// </summary>
        public ЗаголовокУпрощенногоОтчета() {}

        internal ЗаголовокУпрощенногоОтчета(int columnCount) : base(columnCount)
        {
            _autoSizes = new bool[columnCount];
            _columnFormat = new ТипСтолбцаУпрощенногоОтчета[columnCount];

            // Every column starts with autosize on. Formats keep the enum's default value until
            // SetFormat is called.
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
