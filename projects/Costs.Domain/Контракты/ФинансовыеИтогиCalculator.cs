/*
 * Builds per-dimension totals for one procurement from five figure sets of
 * ФинансовыеПоказателиCalculator, with periods taken from the actual payment year. Each figure
 * goes into the first existing total whose dimension it covers; if none qualifies, a new total is
 * created with the figure's own dimension. A figure covers a total when it has the same customer
 * and budget, a subdivision equal to the total's or above it, a compatible КБК, the same funding
 * source and a period containing the total's. The order of the five calls matters, because the
 * dimensions added first become the buckets that later figures fall into.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
    public class ФинансовыеИтогиCalculator
    {
        private readonly Закупка закупка;
        private readonly ВидРасходаService _видРасходаService;

        public ФинансовыеИтогиCalculator(Закупка закупка, ВидРасходаService видРасходаService)
        {
            this.закупка = закупка;
            _видРасходаService = видРасходаService;
        }

        /// <summary>
        /// Public entry point; the figures come from the actual-payment variant, so a period is
        /// keyed by the payment's own year, not the budget year.
        /// </summary>
        public virtual List<ФинансовыйИтог> GetФинансовыеИтогиПоФактическойОплате()
        {
            var финансовыеПоказателиCalculator = ФинансовыеПоказателиCalculator.ПоФактическойОплате(закупка);
            return GetФинансовыйИтоги(финансовыеПоказателиCalculator);
        }

        private List<ФинансовыйИтог> GetФинансовыйИтоги(ФинансовыеПоказателиCalculator финансовыеПоказателиCalculator)
        {
            List<ФинансовыйИтог> разрезы = new List<ФинансовыйИтог>();

            // Payment facts go first, so their dimensions are the first totals that the plan
            // figures can fall into.
            ДобавитьПоказателиВРазрезы(разрезы, финансовыеПоказателиCalculator.GetПоказателиФактическойОплатыПоКонтрактам(), (разрез, сумма) => разрез.Оплачено += сумма);

            ДобавитьПоказателиВРазрезы(разрезы, финансовыеПоказателиCalculator.GetПоказателиПланаОплатПоКонтрактам(), (разрез, сумма) => разрез.ЗапланированоОплатитьПоЗаключеннымКонтрактам += сумма);

            ДобавитьПоказателиВРазрезы(разрезы, финансовыеПоказателиCalculator.GetПоказателиПланаОплатКонтрактаСУчетомОплат(),
                (разрез, сумма) => разрез.ЗапланированоОплатитьПоЗаключеннымКонтрактамСУчетомФакта += сумма);

            ДобавитьПоказателиВРазрезы(разрезы, финансовыеПоказателиCalculator.GetПоказателиПланаОплатЗакупок(), (разрез, сумма) => разрез.ЗапланированоОплатитьПоЗапланированнымЗакупкам += сумма);

            ДобавитьПоказателиВРазрезы(разрезы, финансовыеПоказателиCalculator.GetПоказателиПланаОплатЗакупокСУчетомПланаОплатКонтрактаИОплат(),
                (разрез, сумма) => разрез.ЗапланированоОплатитьПоЗапланированнымЗакупкамСУчетомФакта += сумма);
            return разрезы;
        }

        private ФинансовыйИтог GetOrCreateРазрезПоИзмерению(ФинансовоеИзмерение измерение, List<ФинансовыйИтог> разрезы)
        {
            // The figure's dimension is the first argument, the container side, and the existing
            // total's dimension is the second. The first match in list order wins, so a figure
            // that covers several totals adds only to the earliest one.
            var res = разрезы.FirstOrDefault(x => ContainsOrEqual(измерение, x.ФинансовоеИзмерение));
            if (res == null)
            {
                res = new ФинансовыйИтог(измерение);
                разрезы.Add(res);
            }

            return res;
        }

        private void ДобавитьПоказателиВРазрезы(List<ФинансовыйИтог> разрезы, IEnumerable<ФинансовыйПоказатель> показатели, ФинансовыйИтогСуммаHandler финансовыйПоказательВИтогHandler)
        {
            foreach (var показатель in показатели)
            {
                var разрез = GetOrCreateРазрезПоИзмерению(показатель.ФинансовоеИзмерение, разрезы);
                финансовыйПоказательВИтогHandler(разрез, показатель.Сумма);
            }
        }

        /// <summary>
        /// Returns true when the first dimension covers the second; each check rejects as soon as
        /// one dimension differs.
        /// </summary>
        bool ContainsOrEqual(ФинансовоеИзмерение финансовоеИзмерение0, ФинансовоеИзмерение финансовоеИзмерение)
        {
            if (!Equals(финансовоеИзмерение0.Заказчик, финансовоеИзмерение.Заказчик))
            {
                return false;
            }
            if (финансовоеИзмерение0.Бюджет != финансовоеИзмерение.Бюджет)
            {
                return false;
            }
            // Passes when the first subdivision equals the second or is one of its ancestors.
            if (!ЯвляетсяТекущимПодразделениемСначалаИлЛюбымВыше(финансовоеИзмерение0.Подразделение, финансовоеИзмерение.Подразделение))
            {
                return false;
            }
            if (!КбкContainsOrEqual(финансовоеИзмерение0.КБК, финансовоеИзмерение.КБК))
            {
                return false;
            }
            // A figure with no funding source matches no existing total, so every such figure
            // starts a total of its own.
            if (финансовоеИзмерение0.ИсточникФинансирования == null)
            {
                return false;
            }
            if (!Equals(финансовоеИзмерение0.ИсточникФинансирования, финансовоеИзмерение.ИсточникФинансирования))
            {
                return false;
            }
            // The period check is last, so it runs only for dimensions that already agree on
            // everything else.
            return финансовоеИзмерение0.Период.ContainsOrEqual(финансовоеИзмерение.Период);
        }

        public bool КбкContainsOrEqual(КБК x, КБК y)
        {
            if (x == null && y == null)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            // Validation errors on either code make the КБК incompatible, which also keeps the
            // part comparisons below from working on malformed codes.
            if (x.Validate().HasErrors() || y.Validate().HasErrors())
            {
                return false;
            }
            if (КБКHelper.ПерваяЧастьКБК(x) != КБКHelper.ПерваяЧастьКБК(y))
            {
                return false;
            }
            // The total's ВидРасхода is passed first and the figure's second.
            if (!_видРасходаService.ИерархияContains(y.ВидРасхода, x.ВидРасхода))
            {
                return false;
            }
            if (x.КодКОСГУ != y.КодКОСГУ)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Climbs from the second subdivision through ГлавноеПодразделение until it meets the
        /// first. Example: C under B under A; a figure at B is compared with a total at C, the walk
        /// goes C then B, and the result is true. If the first subdivision is null, the walk ends
        /// by reaching null, so it matches any chain.
        /// </summary>
        internal static bool ЯвляетсяТекущимПодразделениемСначалаИлЛюбымВыше(Подразделение текущее, Подразделение примеряемое)
        {
            while (!Equals(текущее, примеряемое))
            {
                if (примеряемое == null)
                {
                    return false;
                }

                примеряемое = примеряемое.ГлавноеПодразделение;
            }
            return true;
        }

        /// <summary>
        /// Adds one sum to one column of a total, so that one loop serves all five columns.
        /// </summary>
        private delegate void ФинансовыйИтогСуммаHandler(ФинансовыйИтог итог, decimal сумма);
    }
}
