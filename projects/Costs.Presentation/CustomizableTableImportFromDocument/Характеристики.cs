/*
 * Supports imported characteristic values. A combo-box item wraps ИнструкцияХарактеристики, with
 * implicit conversions in both directions. Holder classes carry the per-value flags ЕстьЗначение
 * and Справочное, and checks over a group of such values summarize those flags.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using Mirivex.Clr.Standard;
using Mirivex.Controls;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    #region Характеристики :  Типизация колонок после прочтения из Excel

    internal class ИнструкцияХарактеристикиComboBoxModel
    {
        public int Code { get; set; }

        public string Caption { get; set; }

        public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Equality and hashing use only Code, so items with the same code but different captions
        /// are equal; Equals on null or another type returns false.
        /// </summary>
        public override int GetHashCode()
        {
            return Code;
        }

        public override bool Equals(object obj)
        {
            return Code == (obj as ИнструкцияХарактеристикиComboBoxModel)?.Code;
        }

        public static implicit operator ИнструкцияХарактеристикиComboBoxModel(ИнструкцияХарактеристики инструкцияХарактеристики)
        {
            // Code is the enum value cast to byte, and Caption is the Value of the
            // FullDescriptionAttribute that GetAttribute returns for the member.
            return new ИнструкцияХарактеристикиComboBoxModel
            {
                Code = (byte)инструкцияХарактеристики,
                Caption = инструкцияХарактеристики.GetAttribute<FullDescriptionAttribute>().Value
            };
        }

        public static implicit operator ИнструкцияХарактеристики(ИнструкцияХарактеристикиComboBoxModel инструкцияХарактеристикиComboBoxModel)
        {
            // A null model converts to the enum value 0.
            return (ИнструкцияХарактеристики)(инструкцияХарактеристикиComboBoxModel?.Code ?? 0);
        }
    }

    internal class КоличественныеЗначенияХарактеристикиInfo
    {
        public ЗначениеХарактеристикиInfo Left { get; set; }

        public ЗначениеХарактеристикиInfo Right { get; set; }
        public ЗначениеХарактеристикиInfo ConcreteValue { get; set; }

        public ЗначениеХарактеристикиInfo ТекстовоеОписание { get; set; }

        public string СправочноеЗначение { get; set; }

        /// <summary>
        /// True when at least one value object exists and none has ЕстьЗначение without Справочное;
        /// values whose ЕстьЗначение is false do not count against it. For example, Left with no
        /// value plus Right present and Справочное gives true.
        /// </summary>
        public bool ВсеЗначенияСправочные => GetAllValues().Any() && !GetAllValues().Any(x => x.ЕстьЗначение && !x.Справочное);

        public bool ХотяБыОдноЗначениеСправочное => GetAllValues().Any() && GetAllValues().Any(x => x.ЕстьЗначение && x.Справочное);

        /// <summary>
        /// Yields the WarningText of each present value whose Справочное is false, in the order
        /// GetAllValues produces.
        /// </summary>
        public IEnumerable<string> НеСправочныеWarningTexts => GetAllValues().Where(x => x.ЕстьЗначение && !x.Справочное).Select(c => c.WarningText);

        public override string ToString()
        {
            return string.Join("\n", GetAllValues());
        }

        /// <summary>
        /// The order is Left, Right, ConcreteValue, ТекстовоеОписание, skipping nulls;
        /// СправочноеЗначение is never included.
        /// </summary>
        private IEnumerable<ЗначениеХарактеристикиInfo> GetAllValues()
        {
            if (Left != null)
            {
                yield return Left;
            }
            if (Right != null)
            {
                yield return Right;
            }
            if (ConcreteValue != null)
            {
                yield return ConcreteValue;
            }
            if (ТекстовоеОписание != null)
            {
                yield return ТекстовоеОписание;
            }
        }
    }
   
    internal class ЗначениеХарактеристикиInfo
    {
        /// <summary>
        /// Есть значение в документе
        /// </summary>
        public bool ЕстьЗначение { get; set; }

        /// <summary>
        /// Значение из ячейки найдено в справочнике
        /// Переменная используется для вывода информации для пользователя, что значение в ячейке не найдено в справочнике и поэтому мы установили значения по умолчанию
        /// </summary>
        public bool Справочное { get; set; }

        public string WarningText { get; set; }
        public override string ToString()
        {
            // A null WarningText leaves the text ending in a comma and a space.
            return "ЕстьЗначение: " + (ЕстьЗначение ? "да" : "нет") + ", Справочное: " + (Справочное ? "да" : "нет") + ", " + WarningText;
        }
    }
    #endregion
}
