/*
 * Holds one payment detail line: an amount plus the Кбк, ИФ, Подразделение and Статья view models.
 * It can be duplicated either through the copy constructor or through Clone.
 */
using System;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация
{
    class ДетализацияОплатыVm : ICloneable
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ДетализацияОплатыVm() { }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="source">ДетализацияОплатыVm</param>
        public ДетализацияОплатыVm(ДетализацияОплатыVm source)
        {
            // The properties are copied one by one as they stand; passing a null source throws
            // NullReferenceException on this line.
            this.Сумма = source.Сумма;
            this.Кбк = source.Кбк;
            this.ИФ = source.ИФ;
            this.Подразделение = source.Подразделение;
            this.Статья = source.Статья;
        }

        /// <summary>
        /// Сумма
        /// </summary>
        public decimal Сумма { get; set; }

        /// <summary>
        /// Кбк
        /// </summary>
        public КбкVm Кбк { get; set; }

        /// <summary>
        /// Статья
        /// </summary>
        public СтатьяVm Статья { get; set; }

        /// <summary>
        /// ИФ
        /// </summary>
        public ИФVm ИФ { get; set; }

        /// <summary>
        /// Подразделение
        /// </summary>
        public ПодразделениеVm Подразделение { get; set; }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so any reference-typed property of the clone
            // points at the same object as the original.
            return this.MemberwiseClone();
        }
    }
}
