using System;

using Mirivex.Domain;                 // VersionedEntityImpl

namespace Costs.Domain
{
    /// <summary> Загруженный план-график закупок ЕИС. </summary>
    public class ПланЗакупокEISData: VersionedEntityImpl
    {
        /// <summary> Реестровый номер ЕИС заказчика. </summary>
        public virtual string РеестровыйНомерЗаказчика { get; set; }

        /// <summary>Реестровый номер план-графика, хранящегося в ЕИС.</summary>
        public virtual string РеестровыйНомерПЗ { get; set; }

        /// <summary> Версия ПЗ. </summary>
        public virtual int Версия { get; set; }

        /// <summary> Дата загрузки плана. </summary>
        public virtual DateTime ДатаЗагрузки { get; set; }

        /// <summary>Год, к которому относится план-закупок.</summary>
        public virtual int Год { get; set; }

        /// <summary>XML-контент плана-закупок.</summary>
        public virtual string Content { get; set; }

        /// <summary>
        /// A parameterless constructor is kept so instances can be created empty and filled through
        /// the property setters.
        /// </summary>
        public ПланЗакупокEISData() { }
    }
}
