/*
 * Value type grouping an OKPD code, a name and its NKMI codes. Nkmis is null in a default
 * instance.
 */
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public struct ОкпдНаименованиеНкми
    {
        public string Okpd { get; set; } 
        public string Name { get; set; } 
        public List<string> Nkmis { get; set; } 
    }
}
