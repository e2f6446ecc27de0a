/*
 * Extension methods that read an NPOI cell as a plain value by calling the getter that matches the
 * cell's type. The string form builds on the object form, and a null cell yields an empty string.
 */
using NPOI.SS.UserModel;

namespace Mirivex.Excel.NPOI
{
    public static class CellExtension
    {
        /// <summary>
        /// Formula cells return the formula text, not its computed result, and error cells return
        /// the raw error code.
        /// </summary>
        public static object CellValue(this ICell cell)
        {
            if (cell == null)
                return "";

            switch (cell.CellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;

                case CellType.String:
                    return cell.StringCellValue;

                case CellType.Boolean:
                    return cell.BooleanCellValue;

                case CellType.Formula:
                    return cell.CellFormula;

                case CellType.Error:
                    return cell.ErrorCellValue;

                default:
                    // Blank cells fall through to the string value.
                    return cell.StringCellValue;
            }
        }

        public static string CellValueAsString(this ICell cell)
        {
            return cell.CellValue()?.ToString() ?? "";
        }
    }
}
