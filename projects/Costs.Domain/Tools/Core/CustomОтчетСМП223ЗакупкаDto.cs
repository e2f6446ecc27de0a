/*
 * Data row for one purchase in the report, identified solely by ЗакупкаId. Equality and hashing
 * ignore every other field, so rows with the same id collapse in sets and dictionary keys even
 * when their sums or descriptions differ.
 */
using System;
using Costs.Domain;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМП223ЗакупкаDto
    {
        public int ЗакупкаId { get; set; }
        public string Описание { get; set; }
        public string РеестровыйНомерЗакупки { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public decimal СуммаФакт { get; set; }

        public DateTime? ДатаЗаключенияКонтракта { get; set; } // для ст. 6
        public decimal ЗапланированоВыплатитьВГодуПоКонтракту { get; set; } 

        public СпособЗакупки СпособЗакупки { get; set; }
        public decimal ФактическиОплаченоВГоду { get; set; }

        protected bool Equals(CustomОтчетСМП223ЗакупкаDto other)
        {
            return ЗакупкаId == other.ЗакупкаId;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a derived instance never equals a base instance
            // with the same id.
            if (obj.GetType() != GetType()) return false;
            return Equals((CustomОтчетСМП223ЗакупкаDto)obj);
        }

        public override int GetHashCode()
        {
            return ЗакупкаId;
        }

        public override string ToString()
        {
            return Описание ?? $@"Контракт id = {ЗакупкаId}";
        }

        /// <summary>
        /// Returns СуммаФакт for every показатель; the argument does not affect the result.
        /// </summary>
        public decimal GetСуммаПоПоказателю(ПоказательОтчетаСМП223 показатель)
        {
            return СуммаФакт;
        }
    }
}
