/*
 * Pairs a specification with all its decree check results and three comment strings for the report
 * sheet. The strings split the comments into medical devices, the musical-instrument group and
 * everything else. Each string starts empty rather than null.
 */
using System.Collections.Generic;
using Costs.Decree.Models;

namespace Costs.CompatibilityOkpd2
{
    public class СпецификацияНацРежимДляЛистаОтчета
    {
        public IСпецификацияДляСовместимости Spec { get; set; }
        /// <summary>
        /// All CheckResults
        /// </summary>
        public List<CompoundDecreeCheckResult> AllDecreeCheckResults { get; set; }
        public string КомментарииДляМедИзделий { get; set; } = "";
        public string КомментарииДляГруппыМузИнструментов { get; set; } = "";
        public string КомментарииКромеМедИздИГруппыМузИнстр { get; set; } = "";
    }
}
