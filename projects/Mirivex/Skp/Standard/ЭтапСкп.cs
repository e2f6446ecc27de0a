/*
 * Models one stage with three dates: an editable ВыбраннаяДата and the bounds ДатаС and ДатаДо
 * that dependency rules fill in. ЗадатьАлгоритмРасчета stores an algorithm built from this stage,
 * a builder delegate and the shared calendar. Расчитать runs that algorithm and does nothing if
 * none was set. The error properties compare the selected date with the bounds and the calendar,
 * and the quote properties gather texts attached to the bound rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;

namespace Mirivex.Skp.Standard
{
    public class ЭтапСкп : IЭтапСкп
    {
        /// <summary>
        /// One calendar shared by all stages, separate from ЭтапBuilder's own static field; it
        /// serves the non-working-day check and is handed to every algorithm.
        /// </summary>
        protected static РабочийCalendarInstance рабочийКалендарь = new РабочийCalendarInstance();
        private АлгоритмРасчетаЭтапа алгоритмРасчета;
        public int Id { get; }
        public string Наименование { get; protected set; }
        public IДатаРасчетаРедактируемая ВыбраннаяДата { get; protected set; }
        public IДатаРасчетаТолькоДляЧтения ДатаС { get; set; }
        public IДатаРасчетаТолькоДляЧтения ДатаДо { get;  set; }
        public Func<bool> Видимый { get; set; }
        public bool СбрасыватьДатуПриРасчете { get; set; }
        /// <summary>
        /// Relies on ВыбраннаяДата being non-null, which the constructor guarantees unless a
        /// subclass replaces it with null.
        /// </summary>
        public bool ВыбраннаяДатаСуществует { get => ВыбраннаяДата.Дата != null; }
        public bool СкрыватьПодсказку { get; set; }
        public string СообщениеЕслиДиапазонДатПуст { get; set; } = "Начальная дата превышает конечную.";
        /// <summary>
        /// False whenever either bound is missing, so an incomplete range never counts as inverted.
        /// </summary>
        public bool ДатаСБольшеДатыДо {
            get
            {
                if (ДатаС.Дата != null && ДатаДо.Дата != null)
                {
                    return ДатаС.Дата > ДатаДо.Дата;
                }
                return false;
            }
        }
        public bool ВыбраннаяДатаМеньшеДатыС
        {
            get
            {
                if (ВыбраннаяДата.Дата != null && ДатаС.Дата != null)
                {
                    return ВыбраннаяДата.Дата < ДатаС.Дата;
                }
                return false;
            }
        }
        public bool ВыбраннаяДатаБольшеДатыДо {
            get
            {
                if (ВыбраннаяДата.Дата != null && ДатаДо.Дата != null)
                {
                    return ВыбраннаяДата.Дата > ДатаДо.Дата;
                }
                return false;
            }
        }
        public string ДатаСБольшеДатыДоТекстОшибки
        {
            get
            {
                // Names the stage whose rule produced the upper bound; if no rule or stage is
                // recorded, the null name concatenates as empty, leaving empty quotes in the
                // message.
                var имяЭтапа = ДатаДо.ЗависимостьПоКоторойСчиталиДату?.ВходнойЭтап?.Наименование;
                return "Измените дату этапа \""+ имяЭтапа + "\"";
            }
        }
        /// <summary>
        /// Checks in a fixed order and returns the first match: an empty range, the selected date
        /// before ДатаС, after ДатаДо, then a non-working day when date choice is allowed. For
        /// example, ДатаС after ДатаДо returns СообщениеЕслиДиапазонДатПуст even if the selected
        /// date is also out of range. It returns null when nothing applies.
        /// </summary>
        public string ТекстОшибки {
            get
            {
                if (ДатаС.Дата != null)
                {
                    if (ДатаДо.Дата != null)
                    {
                        if (ДатаС.Дата > ДатаДо.Дата)
                        {
                            return СообщениеЕслиДиапазонДатПуст;
                        }
                    }
                }
                if (ВыбраннаяДата.Дата != null)
                {
                    
                    if (ДатаС.Дата != null)
                    {
                        if (ВыбраннаяДата.Дата < ДатаС.Дата)
                        {
                            return GetЦитаты(ДатаС); 
                        }
                    }
                    if (ДатаДо.Дата != null)
                    {
                        if (ВыбраннаяДата.Дата > ДатаДо.Дата)
                        {
                            return GetЦитаты(ДатаДо);
                        }
                    }
                    if (!рабочийКалендарь.IsРабочийДень(ВыбраннаяДата.Дата.Value) && ВыбраннаяДата.РазрешенВыборДаты)
                    {
                        return "Указанная дата выпала на нерабочий день";
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Mirrors ТекстОшибки check by check, so the two must change together; it still reports
        /// true where the matching text is an empty string because a rule has no quote.
        /// </summary>
        public bool ФактОшибки {
            get
            {
                if (ДатаС.Дата != null)
                {
                    if (ДатаДо.Дата != null)
                    {
                        if (ДатаС.Дата > ДатаДо.Дата)
                        {
                            return true;
                        }
                    }
                }
                if (ВыбраннаяДата.Дата != null)
                {
                    
                    if (ДатаС.Дата != null)
                    {
                        if (ВыбраннаяДата.Дата < ДатаС.Дата)
                        {
                           return true;
                        }
                    }

                    if (ДатаДо.Дата != null)
                    {
                        if (ВыбраннаяДата.Дата > ДатаДо.Дата)
                        {
                            return true;
                        }
                    }
                    if (!рабочийКалендарь.IsРабочийДень(ВыбраннаяДата.Дата.Value) && ВыбраннаяДата.РазрешенВыборДаты)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// For each bound, picks the strictest rule from both the regular rules and the
        /// post-application shifts. The non-empty quotes are then joined with "; ", and a duplicate
        /// is dropped when both bounds cite the same text.
        /// </summary>
        public string ЦитатаИзЗакона
        {
            get
            {
                string цитатаДатаС = АлгоритмРасчетаЭтапа.СамоеСтрогоеУсловиеДатыС(
                    ДатаС.ЗависимостиОтДругихДат.Concat(ДатаС.СдвигиПослеПримененияЗависимостей).ToList())?.ЦитатаИзЗакона;
                string цитатаДатаДо = АлгоритмРасчетаЭтапа.СамоеСтрогоеУсловиеДатыДо(ДатаДо.ЗависимостиОтДругихДат.Concat(ДатаДо.СдвигиПослеПримененияЗависимостей).ToList())?.ЦитатаИзЗакона;
                var цитаты = new[] { цитатаДатаС, цитатаДатаДо }.Where(x => !string.IsNullOrEmpty(x)).Distinct();
                return string.Join("; ", цитаты);
            }
        }

        public ЭтапСкп(string наименование, int id)
        {
            Id = id;
            Наименование = наименование;
            Видимый = () => true;
            ВыбраннаяДата = new ДатаРасчетаРедактируемая();
            ДатаС = new ДатаРасчетаТолькоДляЧтения();
            ДатаДо = new ДатаРасчетаТолькоДляЧтения();
        }

        /// <summary>
        /// Replaces any previously stored algorithm; the builder delegate is only passed along
        /// here, not invoked.
        /// </summary>
        public void ЗадатьАлгоритмРасчета(Action<ЭтапBuilder> builder)
        {
            алгоритмРасчета = new АлгоритмРасчетаЭтапа(this, builder, рабочийКалендарь);
        }

        /// <summary>
        /// A missing list is replaced by a new empty one, so the algorithm always receives a
        /// non-null list of passed stages.
        /// </summary>
        public void Расчитать(IЭтапСкп измененныйЭтап, List<IЭтапСкп> пройденныеЭтапы=null)
        {
            if (алгоритмРасчета == null)
            {
                return;
            }

            пройденныеЭтапы = пройденныеЭтапы ?? new List<IЭтапСкп>();
           
             алгоритмРасчета.Рассчитать(измененныйЭтап, пройденныеЭтапы); 
        }

        public override string ToString()
        {
            return $"{Наименование} - {ВыбраннаяДата} с {ДатаС} до {ДатаДо}";
        }

        /// <summary>
        /// Unlike ЦитатаИзЗакона, reads only ЗависимостиОтДругихДат, so quotes attached to
        /// post-application shifts never appear in error text.
        /// </summary>
        string GetЦитаты(IДатаРасчетаТолькоДляЧтения дата)
        {
            var цитаты = дата.ЗависимостиОтДругихДат.Select(x=>x.ЦитатаИзЗакона).Distinct().Where(x=>!string.IsNullOrEmpty(x)).ToList();
            return string.Join("; ", цитаты);
        }
    }
}
