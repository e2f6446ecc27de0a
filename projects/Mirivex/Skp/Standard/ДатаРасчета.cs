/*
 * Date values used by stage calculation and the rules that derive them. ДатаРасчетаРедактируемая
 * is a selectable date with its own shift settings. ДатаРасчетаТолькоДляЧтения is a computed bound
 * that records which dependency produced it and holds the dependency and shift lists the stage
 * algorithm scans. ЗависимостьДатыРасчета turns one input stage's date (selected, start or end,
 * per ДатаОтКоторойРасчитываем) into a new date. It adds or subtracts a day count in calendar or
 * working days, optionally moves to a working day, and also renders the rule as Russian text.
 */
namespace Mirivex.Skp.Standard
{
    using System;
    using System.Collections.Generic;
    using Mirivex.Domain;

    public class ДатаРасчетаРедактируемая : IДатаРасчетаРедактируемая
    {
        public DateTime? Дата { get; set; }

        public bool ДатаМожетБытьСтерта { get; set; }

        public bool СдвигатьДатуВсегда { get; set; }

        public int СмещениеВДнях { get; set; }
        /// <summary>
        /// Selection is allowed by default; every other property starts at its type default.
        /// </summary>
        public bool РазрешенВыборДаты { get; set; } = true;
        public ТипДней ТипДней { get; set; }

        public IЭтапСкп ОтносительноЭтапа { get; set; }

        public СмещениеДатыВДиапазоне АвтоматическийСдвигДаты { get; set; }

        /// <summary>
        /// Returns "-" for no date, otherwise a fixed day.month.year form with two-digit day and
        /// month.
        /// </summary>
        public override string ToString()
        {
            if (Дата == null)
            {
              return "-";
            }
            return Дата.Value.ToString("dd.MM.yyyy");
        }
    }

    public class ДатаРасчетаТолькоДляЧтения : IДатаРасчетаТолькоДляЧтения
    {
        /// <summary>
        /// Both lists start empty, so the strictest-dependency scans find no items instead of a
        /// null list.
        /// </summary>
        public List<IЗависимостьДатыРасчета> ЗависимостиОтДругихДат { get; set; } = new List<IЗависимостьДатыРасчета>();

        /// <summary>
        /// Only SetДата and ClearДата write this, keeping the date and
        /// ЗависимостьПоКоторойСчиталиДату set together.
        /// </summary>
        public DateTime? Дата { get; private set; }

        public IЗависимостьДатыРасчета ЗависимостьПоКоторойСчиталиДату { get; private set; }

        public List<IЗависимостьДатыРасчета> СдвигиПослеПримененияЗависимостей { get; set; } = new List<IЗависимостьДатыРасчета>();


        /// <summary>
        /// Replaces both values; passing null, null empties the bound just as ClearДата does.
        /// </summary>
        public void SetДата(DateTime? дата, IЗависимостьДатыРасчета зависимость)
        {
            Дата = дата;
            ЗависимостьПоКоторойСчиталиДату = зависимость;
        }
        public void ClearДата()
        {
            Дата = null;
            ЗависимостьПоКоторойСчиталиДату = null;
        }

        public override string ToString()
        {
            return Дата == null ? "-" : Дата.Value.ToString("dd.MM.yyyy");
        }
    }



    public class ЗависимостьДатыРасчета : IЗависимостьДатыРасчета
    {
        public ВидыОбновленияДат ВидОбновленияДаты { get; }

        public ТипДней ТипДней { get; }

        public bool ПеренестиНаБлижайшийРабочий { get; }

        public bool СдвигатьСПятницыНаКонецНедели { get; }

        public int КоличествоДней { get; }

        public string ЦитатаИзЗакона { get; }

        public IЭтапСкп ВходнойЭтап { get; }

        /// <summary>
        /// Defaults to always true; when it returns false, Рассчитать gives null whatever the kind.
        /// </summary>
        public Func<bool> УсловиеПрименения { get; set; }
        public СмещениеДатыВДиапазоне смещение { get; set; }
        public ДатаОтКоторойРасчитываем ДатаОтКоторойРасчитываем { get; set; }

        /// <summary>
        /// Shorthand constructor: СдвигатьСПятницыНаКонецНедели is false.
        /// </summary>
        public ЗависимостьДатыРасчета(ВидыОбновленияДат видОбновленияДат, int количествоДней, ТипДней типДней, IЭтапСкп этап, bool сдвигатьНаРабочийДень = false, string цитатаИзЗакона = "") : this(видОбновленияДат, количествоДней, типДней, этап, сдвигатьНаРабочийДень, false, цитатаИзЗакона)
        {
        }

        /// <summary>
        /// Each dependency owns its own calendar instance, created before the constructor body
        /// runs.
        /// </summary>
        protected РабочийCalendarInstance рабочийКалендарь = new РабочийCalendarInstance();

        public ЗависимостьДатыРасчета(ВидыОбновленияДат видОбновленияДат, int количествоДней, ТипДней типДней, IЭтапСкп этап, bool сдвигатьНаРабочийДень, bool сдвигатьСПятницыНаКонецНедели, string цитатаИзЗакона)
        {
            ВидОбновленияДаты = видОбновленияДат;
            КоличествоДней = количествоДней;
            ТипДней = типДней;
            ВходнойЭтап = этап;
            ПеренестиНаБлижайшийРабочий = сдвигатьНаРабочийДень;
            СдвигатьСПятницыНаКонецНедели = сдвигатьСПятницыНаКонецНедели;
            ЦитатаИзЗакона = цитатаИзЗакона;
            УсловиеПрименения = () => true;
            // Dates are taken from the input stage's selected date unless a caller changes this
            // afterwards.
            ДатаОтКоторойРасчитываем = ДатаОтКоторойРасчитываем.ВыбраннаяДата;
        }

        /// <summary>
        /// Copies through the short constructor, so СдвигатьСПятницыНаКонецНедели,
        /// УсловиеПрименения, смещение and ДатаОтКоторойРасчитываем return to their defaults;
        /// ВходнойЭтап is the same stage reference.
        /// </summary>
        public ЗависимостьДатыРасчета CopyScalar()
        {
            return new ЗависимостьДатыРасчета(ВидОбновленияДаты, КоличествоДней, ТипДней, ВходнойЭтап, ПеренестиНаБлижайшийРабочий, ЦитатаИзЗакона);
        }

        public DateTime? Рассчитать()
        {
            return Рассчитать(ПеренестиНаБлижайшийРабочий);
        }

        /// <summary>
        /// Counts of zero and one get fixed phrases first; otherwise the text is prefix, count,
        /// optional working-day adjective, noun, postfix and working-day shift note.
        /// </summary>
        public string ТекстДляЗависимогоЭтапа
        {
            get
            {
                if (ВидОбновленияДаты == ВидыОбновленияДат.НачинаяС && КоличествоДней == 0)
                {
                    return "Не ранее этой даты";
                }

                if (ВидОбновленияДаты == ВидыОбновленияДат.НеРанееЧемЧерез && КоличествоДней == 0)
                {
                    return string.Concat("Не ранее чем следующий ", ТипДней == ТипДней.Рабочие ? "рабочий " : "", "день от этой даты");
                }

                if (ВидОбновленияДаты == ВидыОбновленияДат.НеРанееЧемЧерез && КоличествоДней == 1)
                {
                    return string.Concat("Не ранее чем через 1 ", ТипДней == ТипДней.Рабочие ? "рабочий " : "", "день от этой даты");
                }
                if ((ВидОбновленияДаты == ВидыОбновленияДат.ВТечение || ВидОбновленияДаты == ВидыОбновленияДат.НеПозднее) && КоличествоДней == 0)
                {
                    return "Не позднее этой даты";
                }
                if ((ВидОбновленияДаты == ВидыОбновленияДат.ВТечение || ВидОбновленияДаты == ВидыОбновленияДат.НеПозднее) && КоличествоДней == 1)
                {
                    return string.Concat("Не позднее следующего ", ТипДней == ТипДней.Рабочие ? "рабочего " : "", "дня");
                }

                // The adjective follows the count: рабочий for exactly 1, рабочих for any other
                // count.
                string s = string.Format("{0} {1} {2}", GetPrefixTextOfВидОбновленияДаты(), КоличествоДней, ТипДней == ТипДней.Рабочие ? (КоличествоДней == 1 ? "рабочий " : "рабочих ") : "");

                // ВТечение and НеПозднее always use дней; other kinds choose the noun by the last
                // digit, so 21 and 11 give день, 12 and 3 give дня, and 4 gives дней.
                if (ВидОбновленияДаты == ВидыОбновленияДат.ВТечение || ВидОбновленияДаты == ВидыОбновленияДат.НеПозднее)
                {
                    s += "дней ";
                }
                else
                {
                    if (КоличествоДней % 10 == 1)
                    {
                        s += "день ";
                    }
                    else if (КоличествоДней % 10 == 2 || КоличествоДней % 10 == 3)
                    {
                        s += "дня ";
                    }
                    else
                    {
                        s += "дней ";
                    }
                }

                s = s + " " + GetPostfixTextOfВидОбновленияДаты() + СоСдвигомНаРабочийДеньTextPart();
                return s;
            }
        }

        /// <summary>
        /// Calculates the date both with and without the working-day move and appends a note only
        /// when the two differ; for НеПозднееЧемЗа it names the previous working day, otherwise the
        /// next.
        /// </summary>
        private string СоСдвигомНаРабочийДеньTextPart()
        {
            if (ПеренестиНаБлижайшийРабочий)
            {
                var d1 = Рассчитать(true);
                var d2 = Рассчитать(false);
                if (d1 != d2)
                {
                    return (ВидОбновленияДаты == ВидыОбновленияДат.НеПозднееЧемЗа) ? " (со сдвигом на предыдущий рабочий день)" : " (со сдвигом на следующий рабочий день)";
                }
            }
            return "";
        }

        private string GetPrefixTextOfВидОбновленияДаты()
        {
            switch (ВидОбновленияДаты)
            {
                case ВидыОбновленияДат.НеРанееЧемЧерез: 
                    return "Не ранее чем через";

                case ВидыОбновленияДат.НачинаяС:
                    return "Не ранее чем";

                case ВидыОбновленияДат.НеПозднее:
                    return "Не позднее";

                case ВидыОбновленияДат.НеПозднееЧемЧерез:
                    return "Не позднее чем через";

                case ВидыОбновленияДат.НеПозднееЧемЗа:
                case ВидыОбновленияДат.НеПозднееЧемЗаСоСдвигомВперед:
                    return "Не позднее чем за";

                case ВидыОбновленияДат.ВТечение:
                    return "В течение";

                case ВидыОбновленияДат.НеМожетПревышать:
                    return "Не может превышать";

                default:
                    return "";
            }
        }

        /// <summary>
        /// The kinds listed count forward and read от этой даты; all others, including НачинаяС and
        /// both НеПозднееЧемЗа kinds, read до этой даты.
        /// </summary>
        private string GetPostfixTextOfВидОбновленияДаты()
        {
            switch (ВидОбновленияДаты)
            {
                case ВидыОбновленияДат.НеРанееЧемЧерез:
                case ВидыОбновленияДат.НеПозднее:
                case ВидыОбновленияДат.НеПозднееЧемЧерез:
                case ВидыОбновленияДат.ВТечение:
                case ВидыОбновленияДат.НеМожетПревышать:
                    return "от этой даты";
                default:
                    return "до этой даты";
            }
        }

        /// <summary>
        /// Null stays null. Calendar days add count directly; working days ask the calendar for
        /// ПоследнийРабочийДень with count + 1, so НачинаяС, which passes 0, reaches the calendar
        /// as 1.
        /// </summary>
        private DateTime? AddDays(DateTime? date, int count)
        {
            if (date == null) return null;
            return ТипДней == ТипДней.Календарные ? date.Value.AddDays(count) : рабочийКалендарь.ПоследнийРабочийДень(date.Value, count + 1);
        }

        /// <summary>
        /// Like AddDays, but for working days the start first goes through the calendar's
        /// nearest-working-day lookup; if that changed the date the count is passed as is, and only
        /// an unchanged start gets the extra + 1.
        /// </summary>
        private DateTime? AddDaysБезПропускаПервогоРабочего(DateTime? date, int count)
        {
            if (date == null) return null;
            if (ТипДней == ТипДней.Календарные)
            {
                return date.Value.AddDays(count);
            }
            var nearestWorkingDay = GetNearestWorkingDay(date);
            var workDateBeforeTransfer = nearestWorkingDay.Value;


            return workDateBeforeTransfer != date
                ? рабочийКалендарь.ПоследнийРабочийДень(workDateBeforeTransfer, count)
                : рабочийКалендарь.ПоследнийРабочийДень(workDateBeforeTransfer, count + 1);
        }

        /// <summary>
        /// Null-safe wrapper over БлижайшийРабочийДень, always passing false as its second
        /// argument.
        /// </summary>
        private DateTime? GetNearestWorkingDay(DateTime? date)
        {
            return date == null
                ? null
                : (DateTime?) рабочийКалендарь.БлижайшийРабочийДень(date.Value, false);
        }

        /// <summary>
        /// Picks the source date from the input stage; a ДатаОтКоторойРасчитываем value outside the
        /// three handled leaves it null, and a null source makes every known kind return null.
        /// Unknown ВидОбновленияДаты values throw ArgumentException.
        /// </summary>
        private DateTime? Рассчитать(bool искатьБлижайшийРабочий)
        {
            if (!УсловиеПрименения())
            {
                return null;
            }

            DateTime? temp = null;
            var dateFromWhichCalc = default(DateTime?);
            if (ДатаОтКоторойРасчитываем == ДатаОтКоторойРасчитываем.ВыбраннаяДата)
                dateFromWhichCalc = ВходнойЭтап.ВыбраннаяДата?.Дата;
            else if (ДатаОтКоторойРасчитываем == ДатаОтКоторойРасчитываем.ДатаКонца)
                dateFromWhichCalc = ВходнойЭтап.ДатаДо?.Дата;
            else if (ДатаОтКоторойРасчитываем == ДатаОтКоторойРасчитываем.ДатаНачала)
                dateFromWhichCalc = ВходнойЭтап.ДатаС?.Дата;

            switch (ВидОбновленияДаты)
            {
                // НеРанееЧемЧерез and НеПозднееЧемЧерез add КоличествоДней + 1: in calendar days
                // Monday with 2 gives Thursday, while НеПозднее and ВТечение add exactly 2 and
                // give Wednesday.
                case ВидыОбновленияДат.НеРанееЧемЧерез:
                    temp = AddDays(dateFromWhichCalc, КоличествоДней + 1);
                    if (!искатьБлижайшийРабочий) 
                        return temp;
                    // With искатьБлижайшийРабочий set, each additive kind ends by passing its
                    // result through GetNearestWorkingDay.
                    return GetNearestWorkingDay(temp);
                case ВидыОбновленияДат.НачинаяС:
                    temp = AddDays(dateFromWhichCalc, 0);
                    if (!искатьБлижайшийРабочий)
                        return temp;
                    return GetNearestWorkingDay(temp);
                case ВидыОбновленияДат.НеПозднее:
                case ВидыОбновленияДат.ВТечение:
                    temp = AddDays(dateFromWhichCalc, КоличествоДней);
                    if (!искатьБлижайшийРабочий)
                        return temp;
                    return GetNearestWorkingDay(temp);
                case ВидыОбновленияДат.НеМожетПревышать:
                    temp = AddDaysБезПропускаПервогоРабочего(dateFromWhichCalc, КоличествоДней);
                    if (!искатьБлижайшийРабочий)
                        return temp;
                    return GetNearestWorkingDay(temp);
                case ВидыОбновленияДат.НеПозднееЧемЧерез:
                    temp = AddDays(dateFromWhichCalc, КоличествоДней + 1);
                    if (!искатьБлижайшийРабочий)
                        return temp;
                    return GetNearestWorkingDay(temp);
                case ВидыОбновленияДат.НеПозднееЧемЗа:
                    return НеПозднееЧемЗаОбработатьДату(dateFromWhichCalc);
                case ВидыОбновленияДат.НеПозднееЧемЗаСоСдвигомВперед:
                    return НеПозднееЧемЗаСоСдвигомВпередОбработатьДату(dateFromWhichCalc);
                default:
                    throw new ArgumentException($"Неизвестное действие с датой: {ВидОбновленияДаты}");
            }
        }

        /// <summary>
        /// Counts backwards. Calendar days subtract КоличествоДней + 1, so Friday with 2 gives
        /// Tuesday, and with ПеренестиНаБлижайшийРабочий that goes to the calendar with -1. Working
        /// days ask the calendar with -КоличествоДней - 2; with СдвигатьСПятницыНаКонецНедели a
        /// Friday result becomes the Sunday two days later.
        /// </summary>
        private DateTime? НеПозднееЧемЗаОбработатьДату(DateTime? date)
        {
            if (date == null) return null;
            if (ТипДней == ТипДней.Рабочие)
            {
                var d = рабочийКалендарь.ПоследнийРабочийДень(date.Value, -КоличествоДней - 2);
                if (СдвигатьСПятницыНаКонецНедели)
                {
                    return d.DayOfWeek == DayOfWeek.Friday ? d.AddDays(2) : d;
                }
                return d;
            }

            if (ПеренестиНаБлижайшийРабочий)
                return рабочийКалендарь.ПоследнийРабочийДень(date.Value.AddDays(-КоличествоДней - 1), -1);
            return date.Value.AddDays(-КоличествоДней - 1);
        }

        /// <summary>
        /// Same backward counts, but calendar results always go through GetNearestWorkingDay and
        /// working-day results never get the Friday move.
        /// </summary>
        private DateTime? НеПозднееЧемЗаСоСдвигомВпередОбработатьДату(DateTime? date)
        {
            if (date == null) return null;
            if (ТипДней == ТипДней.Рабочие)
            {
                return рабочийКалендарь.ПоследнийРабочийДень(date.Value, -КоличествоДней - 2);
            }

            date = date.Value.AddDays(-КоличествоДней - 1);
            date = GetNearestWorkingDay(date);
            return date;
        }
    }
}
