/*
 * Versioned entity storing one loaded plan record as raw Content text, alongside customer and plan
 * numbers, version, year and load date.
 */
using System;
using Mirivex.Domain;

namespace Costs.Domain
{
    public class ПланЗакупокEISData : VersionedEntityImpl
    {
        public virtual string РеестровыйНомерЗаказчика { get; set; }
        public virtual string РеестровыйНомерПЗ { get; set; }
        public virtual int Версия { get; set; }
        public virtual DateTime ДатаЗагрузки { get; set; }
        public virtual int Год { get; set; }
        public virtual string Content { get; set; }
    }
}
