/*
 * Generated line positions for one named sheet; both members start out non-null and empty.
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
