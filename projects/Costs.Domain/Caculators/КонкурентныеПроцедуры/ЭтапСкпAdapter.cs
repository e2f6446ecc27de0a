/*
 * Presents one Skp stage (IЭтапСкп) as an IКонкурентныеПроцедурыStage, forwarding reads and the
 * date setter straight to the wrapped stage. РасчетСкпAdapter creates these wrappers and unwraps
 * them through ЭтапСкп when a changed stage is recalculated.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public class ЭтапСкпAdapter : IКонкурентныеПроцедурыStage
    {
        private IЭтапСкп этапСкп;

        /// <summary>
        /// Kept only in this wrapper, not in the stage, so it is false again on every newly made
        /// wrapper.
        /// </summary>
        private bool isBold;

        public IЭтапСкп ЭтапСкп => этапСкп;

        public ЭтапСкпAdapter(IЭтапСкп этапСкп)
        {
            this.этапСкп = этапСкп;
        }

        public string Название => этапСкп.Наименование;

        public bool IsUsedNewAlgorithm => true;

        public bool ResetStagesToDefaultDuringCalculation => этапСкп.СбрасыватьДатуПриРасчете;

        public bool Visible => этапСкп.Видимый();

        public bool IsBold { get => isBold; set => isBold = value; }

        /// <summary>
        /// Builds a new result on each read; it holds ТекстОшибки as an error only while ФактОшибки
        /// is true and is empty otherwise.
        /// </summary>
        public ValidationResult ValidationResult
        {
            get
            {
                if (этапСкп.ФактОшибки)
                {
                    var result = new ValidationResult();
                    result.AddError(этапСкп.ТекстОшибки);
                    return result;
                }
                return new ValidationResult();
            }
        }

        public string ЦитатаИзЗакона => этапСкп.ЦитатаИзЗакона;

        /// <summary>
        /// Returns ТекстОшибки whether or not ФактОшибки is set.
        /// </summary>
        public string FromDateGreaterToDateError => этапСкп.ТекстОшибки;

        public bool РазрешитьВыборДаты => этапСкп.ВыбраннаяДата.РазрешенВыборДаты;

        /// <summary>
        /// Setting writes into the stage's ВыбраннаяДата; the calculation takes it up when this
        /// stage is passed to РасчетСкпAdapter.Calculate, which calls РассчитатьИзменения.
        /// </summary>
        public DateTime? Дата { get => этапСкп.ВыбраннаяДата.Дата; set => этапСкп.ВыбраннаяДата.Дата = value; }

        public DateTime? ДатаС => этапСкп.ДатаС.Дата;

        /// <summary>
        /// ДатаПо reads the stage's ДатаДо.
        /// </summary>
        public DateTime? ДатаПо => этапСкп.ДатаДо.Дата;
    }
}
