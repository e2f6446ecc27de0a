/*
 * Grid row that stands for either an overpayment or a refund of one. Each domain constructor sets
 * the matching Наименование, copies Сумма and Дата, and keeps the source object. CreateCopy
 * duplicates the row, and ToString returns a fixed label.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using CostsDomain = Costs.Domain;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    public class ПереплатаGridRow : ICopyFactory<ПереплатаGridRow>, IValidable
    {
        public НаименованиеType Наименование { get; set; }

        public decimal Сумма { get; set; }

        /// <summary>
        /// A row made with the parameterless constructor starts with the current local date and
        /// time.
        /// </summary>
        public DateTime Дата { get; set; } = DateTime.Now;

        /// <summary>
        /// Typed as object because it holds either a Переплата or a ВозвратПереплаты, and stays
        /// null for rows made without one.
        /// </summary>
        public object ПереплатаИлиВозвратПереплаты { get; set; }

        public ПереплатаGridRow() { }

        public ПереплатаGridRow(CostsDomain.Контракты.Исполнение.Переплата переплата)
        {
            ПереплатаИлиВозвратПереплаты = переплата;

            Наименование = НаименованиеType.Переплата;
            Сумма = переплата.Сумма;
            Дата = переплата.Дата;
        }

        public ПереплатаGridRow(CostsDomain.Контракты.Исполнение.ВозвратПереплаты возвратПереплаты)
        {
            ПереплатаИлиВозвратПереплаты = возвратПереплаты;

            Наименование = НаименованиеType.ВозвратПереплаты;
            Сумма = возвратПереплаты.Сумма;
            Дата = возвратПереплаты.Дата;
        }

        public ПереплатаGridRow CreateCopy()
        {
            // The copy shares the same domain object reference rather than duplicating it.
            return new ПереплатаGridRow
            {
                Наименование = this.Наименование,
                Сумма = this.Сумма,
                Дата = this.Дата,
                ПереплатаИлиВозвратПереплаты = ПереплатаИлиВозвратПереплаты
            };
        }

        public ValidationResult Validate()
        {
            return new ValidationResult();
        }

        public override string ToString()
        {
            return "Переплата/Возврат";
        }
    }
}
