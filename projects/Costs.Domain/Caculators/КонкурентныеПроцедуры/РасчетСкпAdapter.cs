/*
 * Wraps an Skp IРасчетСкп behind IКонкурентныеПроцедурыCalculator. A subclass picks the
 * calculation in СоздатьРасчет and decides applicability; the base creates the calculation once in
 * its constructor, and every later call delegates to it. Stages go out as fresh ЭтапСкпAdapter
 * wrappers and come back through Calculate, which unwraps them.
 */
using Mirivex.Skp.Standard;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public abstract class РасчетСкпAdapter : IКонкурентныеПроцедурыCalculator
    {
        protected IРасчетСкп расчетСкп;

        public string Название => расчетСкп.Название;

        /// <summary>
        /// Default rejects every purchase, so a subclass that does not override it is never chosen.
        /// </summary>
        public virtual bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк) => false;

        /// <summary>
        /// This default ignores validationResult.
        /// </summary>
        public virtual bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк, Mirivex.Clr.Standard.ValidationResult validationResult) => CanApplyForСпособЗакупки(способЗакупки, нмцк);

        protected abstract IРасчетСкп СоздатьРасчет();

        public void Calculate(IКонкурентныеПроцедурыStage changedСтрока)
        {
            // Only ЭтапСкпAdapter carries an IЭтапСкп; any other stage implementation is ignored
            // without error.
            if (changedСтрока is ЭтапСкпAdapter этапAdapter)
                расчетСкп.РассчитатьИзменения(этапAdapter.ЭтапСкп);
        }

        public void Calculate()
        {
            расчетСкп.РассчитатьСБлижайшейДаты();
        }

        /// <summary>
        /// СоздатьРасчет is virtual and runs here before the derived constructor body, so overrides
        /// see derived fields still unset.
        /// </summary>
        public РасчетСкпAdapter()
        {
            расчетСкп = СоздатьРасчет();
        }

        /// <summary>
        /// Each call wraps the stages anew, so wrapper-only state such as IsBold is not kept across
        /// calls.
        /// </summary>
        public IList<IКонкурентныеПроцедурыStage> GetRowsOrder()
        {
            return
                расчетСкп.GetЭтапыПоПорядку().Select(x => new ЭтапСкпAdapter(x)).Cast<IКонкурентныеПроцедурыStage>().ToList();
        }

        public ЭтапСкпAdapter GetЭтап(string наименование)
        {
            // The first stage in order whose name matches ignoring case wins; null comes back when
            // none matches.
            var этап = расчетСкп.GetЭтапыПоПорядку().FirstOrDefault(x => string.Equals(x.Наименование, наименование, System.StringComparison.OrdinalIgnoreCase));
            if (этап != null)
                return new ЭтапСкпAdapter(этап);
            return null;
        }

        public ЭтапСкпAdapter GetЭтап(int id)
        {
            // The first stage in order with this Id wins; null when there is none.
            var этап = расчетСкп.GetЭтапыПоПорядку().FirstOrDefault(x => x.Id == id);
            if (этап != null)
                return new ЭтапСкпAdapter(этап);
            return null;
        }

        public void ResetToDefault()
        {
        }
    }
}
