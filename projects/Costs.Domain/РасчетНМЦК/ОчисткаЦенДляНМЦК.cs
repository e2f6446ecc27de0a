/*
 * Turns one price source into a per-unit price for the НМЦК calculation. It removes VAT and the
 * wholesale markup, then divides by the number of units in a package. Either public constructor
 * fills the row, one from a contract specification and one from a bare price, after the private
 * constructor sets the defaults. Validate then decides whether the price can be used:
 * ЦенаДляРасчета, and through it Сумма, give a value only while Validate reports no errors.
 */
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.РасчетНМЦК
{
    public class ОчисткаЦенДляНМЦК : IValidable
    {
        public readonly string РеестровыйНомер;
        public readonly string Наименование;
        public readonly decimal ЦенаЗаЕдиницуИзмерения;
        private readonly decimal КоличествоУпаковок;

        public ОчисткаЦенДляНМЦК(IТочностьРасчетаНМЦК точность,
            СпецификацияКонтрактаДляНМЦК спецификация, object rowId) : this(rowId)
        {
            РеестровыйНомер = спецификация.РеестровыйНомерКонтракта;
            ЦенаЗаЕдиницуИзмерения = спецификация.ЦенаЗаЕдиницу.GetValueOrDefault();
            КоличествоУпаковок = спецификация.Количество.GetValueOrDefault();
            // Units per package come from the specification only when its unit of measure equals
            // the Упаковка reference value; any other unit keeps one unit per package.
            КоличествоЕдиницВУпаковке = Equals(ReadonlyСправочники.ЕдиницаИзмерения.Упаковка, спецификация.ЕдиницаИзмерения)
                ? спецификация.КоличествоВУпаковке
                : 1;
            // The drug name takes priority; a null or empty one falls back to the free-text
            // description.
            Наименование = string.IsNullOrEmpty(спецификация.ЛекарственныйПрепарат)
                ? спецификация.Описание
                : спецификация.ЛекарственныйПрепарат;
            ТочностьРасчета = точность;
        }

        public ОчисткаЦенДляНМЦК(IТочностьРасчетаНМЦК точность,
            decimal? ценаЗаЕдиницу,
            string описание, string реестровыйНомер, object rowId) : this(rowId)
        {
            РеестровыйНомер = реестровыйНомер;
            ЦенаЗаЕдиницуИзмерения = ценаЗаЕдиницу.GetValueOrDefault();
            // A bare price counts as one package, so with the default one unit per package
            // Количество is 1 and Сумма equals the computed price.
            КоличествоУпаковок = 1;
            Наименование = описание;
            ТочностьРасчета = точность;
        }

        /// <summary>
        /// Defaults applied before either public constructor body runs: 10 percent VAT, no markup
        /// and one unit per package. The specification constructor may then overwrite the unit
        /// count.
        /// </summary>
        private ОчисткаЦенДляНМЦК(object rowId)
        {
            Id = rowId;
            НДС = 10;
            ОптоваяНадбавка = decimal.Zero;
            КоличествоЕдиницВУпаковке = 1;
        }

        public object Id { get; set; }

        // Предустановленная ставка НДС
        public decimal НДС { get; set; }

        // ставка на оптовую надбавку
        public decimal ОптоваяНадбавка { get; set; }

        // Количество единиц в упаковке
        public decimal КоличествоЕдиницВУпаковке { get; set; }

        // итоговая сумма по строке = количество * цену (как бы она не была расчитана)
        public decimal Сумма => ЦенаДляРасчета == null ? decimal.Zero : ЦенаДляРасчета.Value * Количество;

        /// <summary>
        /// Количество единиц
        /// </summary>
        public decimal Количество => КоличествоУпаковок * КоличествоЕдиницВУпаковке;

        // Точность расчета
        public IТочностьРасчетаНМЦК ТочностьРасчета { get; set; }

        // Цена для дальнейшего расчета
        public decimal? ЦенаДляРасчета => Validate().HasErrors() ? (decimal?)null : ЦенаДляРасчетаCore;

        /// <summary>
        /// Ядро получения цены для дальнейшего расчета
        /// </summary>
        private decimal? ЦенаДляРасчетаCore
        {
            get
            {
                // A zero unit count returns null instead of dividing by zero; Validate reports the
                // same case as an error.
                if (КоличествоЕдиницВУпаковке == decimal.Zero)
                {
                    return null;
                }

                var ндс = 1 + НДС / 100;
                var наценка = 1 + ОптоваяНадбавка / 100;
                // Example: price 110, НДС 10 and no markup give 110 / 1.1 / 1 = 100; with 10 units
                // per package the result is 100 / 10 = 10 per unit.
                var цена = (ЦенаЗаЕдиницуИзмерения / ндс) / наценка;
                return цена / КоличествоЕдиницВУпаковке;
            }
        }

        /// <summary>
        /// Получение ошибок при валидации
        /// </summary>
        public ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (КоличествоЕдиницВУпаковке == decimal.Zero)
                result.AddError("Необходимо указать количество единиц в упаковке");
            if (ЦенаЗаЕдиницуИзмерения == decimal.Zero)
                result.AddError("Цена должна быть положительна, попробуйте выбрать другую позицию");
            if (КоличествоУпаковок == decimal.Zero)
                result.AddError("Позиция с нулевым количеством в поставках не будет включена в расчет. Заведите поставку в контракте");
            // A null core price makes this lifted comparison false, so no warning is added. A core
            // price such as 0.005 gets only this warning, which does not stop ЦенаДляРасчета from
            // returning it.
            if (ЦенаДляРасчетаCore < 0.01m)
                result.AddWarning("Цена может быть использована только для точного  расчета (11 знаков)");
            return result;
        }
    }
}
