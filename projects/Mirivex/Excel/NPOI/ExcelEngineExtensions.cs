/*
 * Sets a row's Height to -1, which NPOI treats as the default height.
 */
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

namespace Mirivex.Excel.NPOI
{
    public static class ExcelEngineExtensions
    {
        public static void SetRowAutoHeight(this IRow row)
        {
            row.Height = -1;
        }
    }
}
