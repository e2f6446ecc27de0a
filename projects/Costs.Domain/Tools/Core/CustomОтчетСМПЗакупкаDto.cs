/*
 * Describes one purchase row of the SMP report, with its registry numbers, contract date, method,
 * several sums and its КБК list. Rows are identified by ЗакупкаId alone, so sets and dictionaries
 * treat two rows with the same id as duplicates even if their other fields differ.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМПЗакупкаDto
    {
        public int ЗакупкаId { get; set; }

        public string Описание { get; set; }

        public string РеестровыйНомерЗакупки { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }

        public decimal СуммаФактПривлечениеСмп { get; set; }
        public decimal СуммаФакт { get; set; }
        public decimal СуммаНмцк { get; set; }

        public bool ВыгружаетсяВРеестрКонтрактов { get; set; }
        
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public СпособЗакупки СпособЗакупки { get; set; }
        public decimal НМЦККонтракта { get; set; }
        public decimal НМЦКЗакупки { get; set; }
        public decimal ФактическиОплаченоВГоду { get; set; }
        public decimal ПоПлануОплатыВГоду { get; set; }
        public РезультатПроведения? РезультатПроведения { get; set; }
        public decimal? ПроцентРаботПоСубподряду { get; set; }
        public bool СМП { get; set; }
        public IList<string> СписокКБК { get; set; }

        protected bool Equals(CustomОтчетСМПЗакупкаDto other)
        {
            return ЗакупкаId == other.ЗакупкаId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type check is used, so an instance of a derived type never equals a
            // base-type instance, even when the ids match.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((CustomОтчетСМПЗакупкаDto)obj);
        }

        /// <summary>
        /// Returning the id itself keeps the hash consistent with Equals, which compares only
        /// ЗакупкаId.
        /// </summary>
        public override int GetHashCode()
        {
            return ЗакупкаId;
        }

        public override string ToString()
        {
            // The ?? operator checks only for null, so an empty Описание is returned as is. A null
            // Описание with id 5 yields "Контракт id = 5".
            return Описание ?? $"Контракт id = {ЗакупкаId}";
        }

        /// <summary>
        /// Chooses the sum that counts for an indicator. ПривлечениеСМП_6 takes the actual
        /// SMP-involvement sum, Несостоявшиеся_Совсем_9 takes the НМЦК sum, and any other value,
        /// including one added to the enum later, falls to СуммаФакт.
        /// </summary>
        public decimal GetСуммаПоПоказателю(ПоказательОтчетаСМП показатель)
        {
            switch (показатель)
            {
                case ПоказательОтчетаСМП.ПривлечениеСМП_6:
                    return СуммаФактПривлечениеСмп;
                case ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9:
                    return СуммаНмцк;
                default:
                    return СуммаФакт;
            }
        }
    }
}
