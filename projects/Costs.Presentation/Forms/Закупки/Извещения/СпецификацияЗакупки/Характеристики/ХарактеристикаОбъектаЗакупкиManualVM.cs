/*
 * Row view model for the manual characteristics grid, holding the edited values together with the
 * parse results and error texts that ManualGridManager fills in after each edit. Through
 * IDXDataErrorInfo it reports per-property errors: a unit set on a qualitative row, an instruction
 * warning and a critical value error, while the row-level GetError reports nothing.
 * ТипКоличественнаяИлиКачественная derives the displayed kind label from ValuesCount and
 * Количественная.
 */
using System.Collections.Generic;
using Costs.Domain.Характеристики;
using Costs.Presentation.Controls.ИдизмLookupRepos;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{

    class ХарактеристикаОбъектаЗакупкиManualVM : DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo
    {
        /// <summary>
        /// Set only through the constructor. When it is null, ManualGridManager.FromVm creates a
        /// new characteristic for the row.
        /// </summary>
        public object Entity { get; private set; }
        public bool Количественная { get; set; }
        public int? Order { get; set; }
        public string Наименование { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Example: a quantitative row with ValuesCount 3 shows "Количественная (3)", a single
        /// value shows just the kind, and 0 values show an empty label.
        /// </summary>
        public string ТипКоличественнаяИлиКачественная
        {
            get
            {
                if (ValuesCount == 0)
                {
                    return "";
                }
                if (ValuesCount == 1)
                {
                    return Количественная ? "Количественная" : "Качественная";
                }
                return Количественная ? $"Количественная ({ValuesCount})" : $"Качественная ({ValuesCount})";
            }
        }
        public ЕдиницаИзмеренияVm ЕдиницаИзмерения { get; set; }
        public IReadOnlyList<Costs.Domain.Характеристики.КоличественныеЗначенияParser.Result> Parsed { get; internal set; }
        public int ValuesCount { get; internal set; }
        public ИнструкцияХарактеристикиVm Инструкция { get; set; }
        public string ИнструкцияError { get; set; }
        public string ЗначениеError { get; set; }

        public ХарактеристикаОбъектаЗакупкиManualVM()
        {

        }

        public ХарактеристикаОбъектаЗакупкиManualVM(object entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Equality and hash code use only Code, so two instances with different captions but the
        /// same code are treated as the same instruction.
        /// </summary>
        public class ИнструкцияХарактеристикиVm
        {
            public int Code;
            public string Caption;

            public override string ToString()
            {
                return Caption;
            }

            public override int GetHashCode()
            {
                return Code;
            }

            public override bool Equals(object obj)
            {
                // A null argument, or an object of another type, makes the comparison int against
                // null, which gives false.
                return Code == (obj as ИнструкцияХарактеристикиVm)?.Code;
            }
        }

        /// <summary>
        /// Checks run in order and the first match sets the error. A unit error needs a qualitative
        /// row whose unit has a non-empty OKEI code. Instruction and value errors come from texts
        /// set earlier by ManualGridManager.
        /// </summary>
        public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            if (propertyName == nameof(ЕдиницаИзмерения) && !Количественная)
            {
                if (!string.IsNullOrEmpty(ЕдиницаИзмерения?.Okei))
                {
                    info.ErrorText = "Единицы измерения не применяются к качественным характеристикам";
                    return;
                }
            }
            if (propertyName == nameof(Инструкция) && !string.IsNullOrEmpty(ИнструкцияError))
            {
                info.ErrorText = ИнструкцияError;
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                return;
            }
            if (propertyName == nameof(Text) && !string.IsNullOrEmpty(ЗначениеError))
            {
                info.ErrorText = ЗначениеError;
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                return;
            }
        }

        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
        }
    }
}
