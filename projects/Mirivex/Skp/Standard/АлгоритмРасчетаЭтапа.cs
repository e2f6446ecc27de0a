/*
 * Recalculates one stage's allowed window (ДатаС to ДатаДо) and its selected date from the stages
 * it depends on. Рассчитать runs the builder callback once. РассчитатьInner then recalculates
 * every input stage, passing a shared visited list through the recursion, and only afterwards
 * reads their dates. The window takes the latest lower bound and the earliest upper bound, the
 * selected date is moved back into it by its shift rule, and post-dependency shifts may narrow the
 * window further.
 */
namespace Mirivex.Skp.Standard
{
    using Mirivex.Domain;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mirivex.Skp.Standard.Общее.Extentions;

    public class АлгоритмРасчетаЭтапа
    {
        private readonly РабочийCalendarInstance рабочийКалендарь;
        private readonly IЭтапСкп текущийЭтап;

        /// <summary>
        /// Configuration callback applied to a builder for текущийЭтап; it runs on the first
        /// Рассчитать call only.
        /// </summary>
        private readonly Action<ЭтапBuilder> func;

        private bool inited;

        public АлгоритмРасчетаЭтапа(IЭтапСкп текущийЭтап, Action<ЭтапBuilder> func, РабочийCalendarInstance рабочийКалендарь)
        {
            this.текущийЭтап = текущийЭтап;
            this.func = func;
            this.рабочийКалендарь = рабочийКалендарь;
        }

        public void Рассчитать(IЭтапСкп измененныйЭтап, List<IЭтапСкп> пройденныеЭтапы)
        {
            var b = new ЭтапBuilder(текущийЭтап);
            // A fresh builder is made on every call, but only the first one reaches the callback;
            // later calls skip configuration.
            if (!this.inited)
            {
              inited = true;
              func.Invoke(b);
            }
            РассчитатьInner(измененныйЭтап, пройденныеЭтапы);
        }

        private void РассчитатьInner(IЭтапСкп измененныйЭтап, List<IЭтапСкп> пройденныеЭтапы)
        {
            // Adding this stage before recursing hands ResolveCycleDependency the stages visited
            // so far; the same list keeps growing across the whole recursion.
            пройденныеЭтапы.Add(текущийЭтап);

            // Input stages of both bounds, excluding this stage and repeats, so each neighbour is
            // recalculated once per visit.
            var смежныеЭтапы = (текущийЭтап.ДатаС.ЗависимостиОтДругихДат)
                    .Select(z => z.ВходнойЭтап)
                    .Concat((текущийЭтап.ДатаДо.ЗависимостиОтДругихДат)
                        .Select(z => z.ВходнойЭтап))
                    .ResolveCycleDependency(текущийЭтап, пройденныеЭтапы)
                    .Where(x => x != текущийЭтап)
                    .Distinct()
                    .ToList();

            // Inputs are recalculated before this stage reads their dates below.
            смежныеЭтапы.ForEach(этап => этап.Расчитать(измененныйЭтап, пройденныеЭтапы));

            // With no dependencies the selector returns null, so SetДата(null, null) clears the
            // bound.
            var градаС = СамоеСтрогоеУсловиеНаДатуС();
            текущийЭтап.ДатаС.SetДата(градаС?.Рассчитать(), градаС);
            var градаДо = СамоеСтрогоеУсловиеНаДатуДо();
            текущийЭтап.ДатаДо.SetДата(градаДо?.Рассчитать(), градаДо);

            // A change elsewhere whose stage has СбрасыватьДатуПриРасчете set wipes this stage's
            // selection; the null then makes the shift rules below pick a new date.
            if (измененныйЭтап != текущийЭтап && измененныйЭтап.СбрасыватьДатуПриРасчете )
            {
                текущийЭтап.ВыбраннаяДата.Дата = null;
            }

            // Если датой начала считается послезавтра, однако выбранная дата меньше, то она выбирается датой начала
            //, а так же тогда, когда дата начала этапов меняется это проверяет
            if (текущийЭтап != измененныйЭтап)
            {
                // Comparisons against a null bound are false, so an open side of the window never
                // triggers a move; СдвигатьДатуVсегда forces one even inside the window.
                if (!текущийЭтап.ВыбраннаяДата.Дата.HasValue || текущийЭтап.ВыбраннаяДата.Дата < текущийЭтап.ДатаС.Дата || текущийЭтап.ВыбраннаяДата.Дата > текущийЭтап.ДатаДо.Дата || текущийЭтап.ВыбраннаяДата.СдвигатьДатуВсегда)
                {
                    // Other values of АвтоматическийСдвигДаты leave the selected date unchanged.
                    switch (текущийЭтап.ВыбраннаяДата.АвтоматическийСдвигДаты)
                    {
                        case СмещениеДатыВДиапазоне.НачалоДиапазона:
                            {
                                if (!текущийЭтап.ДатаС.Дата.HasValue)
                                {
                                    break;
                                }
                                текущийЭтап.ВыбраннаяДата.Дата = текущийЭтап.ДатаС.Дата;
                                break;
                            }

                        case СмещениеДатыВДиапазоне.КонецДиапазона:
                            {
                                if (!текущийЭтап.ДатаДо.Дата.HasValue)
                                {
                                    break;
                                }
                                текущийЭтап.ВыбраннаяДата.Дата = текущийЭтап.ДатаДо.Дата;
                                break;
                            }

                        case СмещениеДатыВДиапазоне.НаНесколькоДнейВпередОтНачалаДиапазона:
                            {
                                // Counts from another stage's selected date; without one the date
                                // is left unchanged. In calendar days, Monday with СмещениеВДнях =
                                // 3 gives Thursday.
                                if (текущийЭтап.ВыбраннаяДата.ОтносительноЭтапа?.ВыбраннаяДата?.Дата == null)
                                    break;

                                var date = текущийЭтап.ВыбраннаяДата.ОтносительноЭтапа.ВыбраннаяДата.Дата.Value;
                                var countToAdd = текущийЭтап.ВыбраннаяДата.СмещениеВДнях;
                                текущийЭтап.ВыбраннаяДата.Дата = текущийЭтап.ВыбраннаяДата.ТипДней == ТипДней.Рабочие ? рабочийКалендарь.ЧерезNРабочихДней(date, countToAdd) : date.AddDays(countToAdd);
                                break;
                            }
                    }
                }
            }
            // Post-dependency shifts can only raise ДатаС: the winner is applied when ДатаС is
            // empty or earlier, and a selected date now before it is pulled up.
            var самыйСтрогийСдвигC = СамыйСтрогийСдвигДатыС();
            if (самыйСтрогийСдвигC != null)
            {
                var newDate = самыйСтрогийСдвигC?.Рассчитать();
                if ((newDate != null && текущийЭтап.ДатаС.Дата == null) || текущийЭтап.ДатаС.Дата < newDate)
                {

                    текущийЭтап.ДатаС.SetДата(newDate, самыйСтрогийСдвигC);
                    if (текущийЭтап.ВыбраннаяДата.Дата != null && текущийЭтап.ВыбраннаяДата.Дата < текущийЭтап.ДатаС.Дата)
                    {
                        текущийЭтап.ВыбраннаяДата.Дата = текущийЭтап.ДатаС.Дата;

                    }
                }
            }
            // Mirror of the step above: shifts can only lower ДатаДо, and a selected date after
            // the new bound is pulled down to it.
            var самыйСтрогийСдвигДо = СамыйСтрогийСдвигДатыДо();
            if (самыйСтрогийСдвигДо != null)
            {
                var newDate = самыйСтрогийСдвигДо?.Рассчитать();
                if ((newDate != null && текущийЭтап.ДатаДо.Дата == null) || текущийЭтап.ДатаДо.Дата > newDate)
                {

                    текущийЭтап.ДатаДо.SetДата(newDate, самыйСтрогийСдвигДо);
                    if (текущийЭтап.ВыбраннаяДата.Дата != null && текущийЭтап.ВыбраннаяДата.Дата > текущийЭтап.ДатаДо.Дата)
                    {
                        текущийЭтап.ВыбраннаяДата.Дата = текущийЭтап.ДатаДо.Дата;
                    }
                }
            }
        }
        private IЗависимостьДатыРасчета СамоеСтрогоеУсловиеНаДатуС()
        {
            return СамоеСтрогоеУсловиеДатыС(текущийЭтап.ДатаС.ЗависимостиОтДругихДат);
        }
        private IЗависимостьДатыРасчета СамыйСтрогийСдвигДатыС()
        {
            return СамоеСтрогоеУсловиеДатыС(текущийЭтап.ДатаС.СдвигиПослеПримененияЗависимостей);
        }

        /// <summary>
        /// Returns the dependency with the latest date, the tightest lower bound. The first item is
        /// taken even when its date is null and is replaced while the best date stays null; ties
        /// keep the earlier item. For results null, day 5, day 3, day 9 it picks the fourth. An
        /// empty list gives null.
        /// </summary>
        static public IЗависимостьДатыРасчета СамоеСтрогоеУсловиеДатыС(List<IЗависимостьДатыРасчета> зависимости)
        {
            DateTime? d = default(DateTime?);
            IЗависимостьДатыРасчета зависимость = null;
            foreach (var item in зависимости)
            {
                var rDate = item.Рассчитать();
                if (d == null)
                {
                    d = rDate;
                    зависимость = item;
                    continue;
                }
                if (rDate != null)
                {
                    if (rDate > d)
                    {
                        d = rDate;
                        зависимость = item;
                    }
                }
            }
            return зависимость;
        }


        private IЗависимостьДатыРасчета СамоеСтрогоеУсловиеНаДатуДо()
        {
            return СамоеСтрогоеУсловиеДатыДо(текущийЭтап.ДатаДо.ЗависимостиОтДругихДат);
        }
        private IЗависимостьДатыРасчета СамыйСтрогийСдвигДатыДо()
        {
            return СамоеСтрогоеУсловиеДатыДо(текущийЭтап.ДатаДо.СдвигиПослеПримененияЗависимостей);
        }

       /// <summary>
       /// Same scan keeping the earliest date, the tightest upper bound; for day 5, day 3, day 9 it
       /// picks the second.
       /// </summary>
       static public IЗависимостьДатыРасчета СамоеСтрогоеУсловиеДатыДо(List<IЗависимостьДатыРасчета> зависимости)
        {
            DateTime? d = default(DateTime?);
            IЗависимостьДатыРасчета зависимость = null;
            foreach (var item in зависимости)
            {
                var rDate = item.Рассчитать();
                if (d == null)
                {
                    d = rDate;
                    зависимость = item;
                    continue;
                }
                if (rDate != null)
                {
                    if (rDate < d)
                    {
                        d = rDate;
                        зависимость = item;
                    }
                }
            }
            return зависимость;
        }
    }
}
