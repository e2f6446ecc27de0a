/*
 * Search parameters for ЕИС purchases of one customer: four optional date intervals and a list of
 * laws. GetNonEmptyInterval picks the first interval that is set, and GetFirstDate and GetLastDate
 * take their bounds from it.
 */
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗакупкаSearchParams
    {
        public int ЗаказчикId { get; set; }
        
        /// <summary>
        /// Граничные даты для периода размещения извещений в ЕИС
        /// </summary>
        public SimpleDateInterval ДатаЗаключенияКонтракта { get; set; }

        public SimpleDateInterval ДатаПубликацииИзвещения { get; set; }
        
        public SimpleDateInterval ДатаДокументаИсполнения { get; set; }

        public SimpleDateInterval ДатаЛюбойАктивности { get; set; }

        public IList<Закон> Законы { get; set; } = new List<Закон>();

        /// <summary>
        /// Null when no interval is set, so the caller gets no bound rather than a default date.
        /// </summary>
        public SimpleDate? GetFirstDate() => GetNonEmptyInterval()?.FirstDate;
        public SimpleDate? GetLastDate() => GetNonEmptyInterval()?.LastDate;

        /// <summary>
        /// Checks the contract date first, then publication, then the execution document, then any
        /// activity. For example, when publication and any-activity are both set, the publication
        /// interval wins. Returns null when none is set.
        /// </summary>
        public SimpleDateInterval GetNonEmptyInterval() {
            if(ЗаданаДатаЗаключенияКонтракта()) {
                return ДатаЗаключенияКонтракта;
            }
            if(ЗаданаДатаПубликации()) {
                return ДатаПубликацииИзвещения;
            }
            if(ЗаданаДатаДокументаИсполнения()) {
                return ДатаДокументаИсполнения;
            }
            if(ДатаЛюбойАктивности?.IsNotEmpty() ?? false) {
                return ДатаЛюбойАктивности;
            }
            return null;
        }

        public bool ЗаданаДатаЗаключенияКонтракта() {
            // A null interval counts as not set.
            return ДатаЗаключенияКонтракта?.IsNotEmpty() ?? false;
        }
        public bool ЗаданаДатаДокументаИсполнения() {
            return ДатаДокументаИсполнения?.IsNotEmpty() ?? false;
        }
        public bool ЗаданаДатаПубликации() {
            return ДатаПубликацииИзвещения?.IsNotEmpty() ?? false;
        }
    }
}
