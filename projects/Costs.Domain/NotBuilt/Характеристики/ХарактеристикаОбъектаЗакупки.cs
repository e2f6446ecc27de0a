/*
 * A purchase item characteristic. It is either catalogue-based (it has a Code) or added by hand,
 * and holds quantitative or qualitative values together with optional selection and instruction
 * settings. Validate collects errors for wrong or missing values and warnings for catalogue rules,
 * relying on the extension helpers. The copy methods clone the entity without its id and copy each
 * value, with CreateCopy also dropping the catalogue link.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Helpers;
using Mirivex.Domain.Standard_1_2;
using MoreLinq;

namespace Costs.Domain.Характеристики
{
    [Description("Характеристика")]
    public class ХарактеристикаОбъектаЗакупки : VersionedEntityImpl, IValidable, ICopyFactory<ХарактеристикаОбъектаЗакупки>
    {
        /// <summary>
        /// Derived rather than stored: a characteristic counts as coming from the catalogue exactly
        /// when Code is non-empty.
        /// </summary>
        public virtual bool ИзСправочника { get { return !Code.IsNullOrEmpty(); } }
        public virtual int? Order { get; set; }
        public virtual string Code { get; set; }
        public virtual string Наименование { get; set; }
        public virtual string НаименованиеКакНаFtp { get; set; }
        public virtual ICollection<ЗначениеКоличественнойХарактеристикиЗакупки> КоличественныеЗначения { get; set; }
        public virtual ICollection<ЗначениеКачественнойХарактеристикиЗакупки> КачественныеЗначения { get; set; }
        public virtual ТипХарактеристикиКачественнаяКоличественная Тип { get; set; }

        public virtual ВидИзмененияХарактеристики? Вид { get; set; }
        public virtual ТипВыбораЗначенийХарактеристики? ТипВыбора { get; set; }
        public virtual bool? ОбязательнаКПрименению { get; set; }
        public virtual ИнструкцияХарактеристики? Инструкция { get; set; }

        /// <summary>
        /// Both value collections start as empty lists, so a new instance can be validated and
        /// formatted without null checks.
        /// </summary>
        public ХарактеристикаОбъектаЗакупки()
        {
            КачественныеЗначения = new List<ЗначениеКачественнойХарактеристикиЗакупки>();
            КоличественныеЗначения = new List<ЗначениеКоличественнойХарактеристикиЗакупки>();
        }
        /// <summary>
        /// Returns one result combining errors and warnings. Hard errors cover values in the
        /// collection that does not match Тип, and a hand-added characteristic with no values.
        /// Warnings cover catalogue rules that the user should correct.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная && КачественныеЗначения.Maybe().Any())
            {
                result.AddError("Качественных значений характристик быть не должно, если указан количественный тип");
            }
            if (Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная && КоличественныеЗначения.Maybe().Any())
            {
                result.AddError("Количественных значений характристик быть не должно, если указан качественный тип");
            }
            // Catalogue characteristics may be left empty; hand-added ones must have at least one
            // value of their type.
            if (!ИзСправочника && !this.ЕстьЗначенияХарактеристик())
            {
                result.AddError("Не заполнены значения дополнительной характеристики '{0}'", Наименование);
            }

            if (this.ЕстьЗначенияХарактеристик())
            {
                // A characteristic the customer may change but only with a single value gets a
                // warning when either collection holds more than one value.
                if (Вид == ВидИзмененияХарактеристики.ИзменяемаяСОднимЗначением)
                {
                    if (КачественныеЗначения.Several() || КоличественныеЗначения.Several())
                    {
                        result.AddWarning("Характеристика '" + Наименование + "' согласно справочнику ЕИС является изменяемой заказчиком с выбором одного значения. Необходимо оставить только одно значение для указанной характеристики");
                    }
                }

            }

            // An unset instruction, or one with no values to check against, is not reported. In
            // the message the name is trimmed to 100 characters, and the instruction is shown by
            // its FullDescriptionAttribute text, or blank if it has none.
            if (Инструкция != null && this.ЕстьЗначенияХарактеристик() && !this.ИнструкцияIsValid())
            {
                result.AddWarning($"Для характеристики '{Наименование.TrimLength(100)}' задана неверная инструкция заполнения '{Инструкция.GetEnumElementAttributeValue<FullDescriptionAttribute>()?.Value}'");
            }
            return result;
        }

        /// <summary>
        /// Full copy with Code cleared, so the copy no longer counts as ИзСправочника and is
        /// validated as a hand-added characteristic.
        /// </summary>
        public virtual ХарактеристикаОбъектаЗакупки CreateCopy()
        {
            var result = CreateFullCopy();
            result.Code = null;
            return result;
        }

        /// <summary>
        /// Clones the entity without its id, then replaces both collections with lists of copied
        /// values, so the copy gets its own value lists.
        /// </summary>
        public virtual ХарактеристикаОбъектаЗакупки CreateFullCopy()
        {
            var copy = (ХарактеристикаОбъектаЗакупки) CloneWithoutId();

            copy.КачественныеЗначения = КачественныеЗначения.Maybe().Select(x => x.CreateCopy()).ToList();
            copy.КоличественныеЗначения = КоличественныеЗначения.Maybe().Select(x => x.CreateCopy()).ToList();

            return copy;
        }

        /// <summary>
        /// Example: no name and one value "5" gives "(без названия): 5".
        /// </summary>
        public override string ToString()
        {
            var характеристикаЗначенияText = this.GetЗначенияText();
            return (Наименование ?? "(без названия)") + ": " + характеристикаЗначенияText;
        }
    }
}
