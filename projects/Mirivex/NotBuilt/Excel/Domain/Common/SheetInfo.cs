/*
 * Holds a sheet name and its line placements. It starts with an empty name and an empty list.
 */
using System.Collections.Generic;

namespace Mirivex.Excel.Domain.Common
{
    public class SheetInfo
    {
        public string Name { get; set; }
        public List<LineInfo> LineInfo;

        public SheetInfo()
        {
            Name = "";
            LineInfo = new List<LineInfo>();
        }
    }
}
