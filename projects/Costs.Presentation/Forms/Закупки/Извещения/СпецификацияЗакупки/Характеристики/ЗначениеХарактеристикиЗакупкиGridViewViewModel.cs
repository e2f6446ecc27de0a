/*
 * Wraps one quantitative or qualitative value as a grid row, with a Checked flag that the grid
 * manager reads and writes as the row's tick.
 */
using Costs.Domain;
using Costs.Domain.Характеристики;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    class ЗначениеХарактеристикиЗакупкиGridViewViewModel
    {
        public readonly ЗначениеКоличественнойХарактеристикиЗакупки КоличественноеValue;
        public readonly ЗначениеКачественнойХарактеристикиЗакупки КачественноеValue;

        /// <summary>
        /// Derived from which field is null, so a null quantitative value reports the qualitative
        /// kind.
        /// </summary>
        public ТипХарактеристикиКачественнаяКоличественная Тип =>
            КоличественноеValue == null
                ? ТипХарактеристикиКачественнаяКоличественная.Качественная
                : ТипХарактеристикиКачественнаяКоличественная.Количественная;

        public ЗначениеХарактеристикиЗакупкиGridViewViewModel(ЗначениеКоличественнойХарактеристикиЗакупки x)
        {
            КоличественноеValue = x;
        }

        public ЗначениеХарактеристикиЗакупкиGridViewViewModel(ЗначениеКачественнойХарактеристикиЗакупки x)
        {
            КачественноеValue = x;
        }

        public override string ToString()
        {
            return Описание;
        }

        /// <summary>
        /// Text of the description column and of ToString: the quantitative value's ToString or the
        /// qualitative description, null when nothing is wrapped.
        /// </summary>
        public string Описание
        {
            get
            {
                switch (Тип)
                {
                    case ТипХарактеристикиКачественнаяКоличественная.Количественная:
                        return КоличественноеValue?.ToString();
                    case ТипХарактеристикиКачественнаяКоличественная.Качественная:
                    default:
                        return КачественноеValue?.ОписаниеКачественнойХарактеристики;
                }
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification, so whoever sets it must refresh the
        /// grid.
        /// </summary>
        public bool Checked { get; set; }
    }
}
