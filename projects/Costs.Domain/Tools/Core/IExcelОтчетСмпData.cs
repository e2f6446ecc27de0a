/*
 * Declares the string slots a report profile fills when writing the report to Excel, together with
 * two helpers that format a decimal and a record list as text.
 */
using System.Collections.Generic;

namespace Costs.Tools.Core
{
    public interface IExcelОтчетСмпData
    {
        string L1 { get; set; }
        string L2_0 { get; set; }
        string L2_1 { get; set; }
        string L2_2 { get; set; }
        string L2_3 { get; set; }
        string L2_4 { get; set; }
        string L2_5 { get; set; }
        string L2_6 { get; set; }
        string L2_7 { get; set; }
        string L2_8 { get; set; }
        string L2_9 { get; set; }
        string L3 { get; set; }
        string L4 { get; set; }
        string L4Percent { get; set; }
        string L5 { get; set; }
        string L6 { get; set; }
        string L7 { get; set; }
        string L8 { get; set; }
        string L9 { get; set; }
        
        string Q3_1 { get; set; }
        string Q3_2 { get; set; }
        string Q3_3 { get; set; }
        string Q3_4 { get; set; }
        string Q3_5 { get; set; }
        string Q3_6 { get; set; }
        string Q3_7 { get; set; }
        string Q3_8 { get; set; }
        string Q3_9 { get; set; }
        string Q3_10 { get; set; }

        string L2 { get; set; }
        string Q1 { get; set; }
        string Q2 { get; set; }
        /// <summary>
        /// Used to turn calculator totals into the strings stored in the slots above.
        /// </summary>
        string DecToStr(decimal value);
        string ListToStr(IEnumerable<CustomОтчетСМПЗакупкаDto> list);
    }
}
