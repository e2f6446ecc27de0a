/*
 * Extension helpers that seed a stage list from a start date and push that change through the
 * stages. The date-based entry points set the first stage's selected date from the calendar's
 * working-day lookup. They then call CalculateChanges with that first stage as the updated one. An
 * empty list is left untouched.
 */
namespace Mirivex.Skp.Standard
{
    using System;
    using System.Collections.Generic;
    using Mirivex.Domain;
    using Mirivex.Skp.Standard.Общее.Extentions;

    public static class SkpCalcHelper
    {
        public static void CalculateChanges(this IList<IЭтапСкп> stages, IЭтапСкп updatedStage)
        {
            // A stage that is not in the list changes nothing.
            if (stages.IndexOf(updatedStage) >= 0)
            {


                foreach (var s in stages)
                {
                    s.Расчитать(updatedStage);

                }

                // A second identical pass, so stages recalculated early in the first pass are
                // redone after later stages have their new dates.
                foreach (var f in stages)
                {
                    f.Расчитать(updatedStage);
                }
            }
        }

        public static IЭтапСкп CreateFirstStage()
        {
            return new ЭтапСкп("Публикация извещения", 0);
        }

        public static void CalcFromDate(DateTime fromDate, IЭтапСкп firstStage, IList<IЭтапСкп> stages, РабочийCalendarInstance calendar)
        {
            firstStage.ВыбраннаяДата.Дата = calendar.БлижайшийРабочийДень(fromDate.Date);
            CalculateChanges(stages, firstStage);
        }

        public static void CalcFromDate(DateTime fromDate, IList<IЭтапСкп> stages, РабочийCalendarInstance calendar)
        {
            if (stages.Count == 0)
            {
                return;
            }
            CalcFromDate(fromDate, stages[0], stages, calendar);
        }

        public static void CalcFromToday(this IList<IЭтапСкп> stages, РабочийCalendarInstance calendar)
        {
            if (stages.Count == 0)
            {
                return;
            }
            // Uses the UTC date, which can differ from the local date near midnight.
            CalcFromDate(DateTime.UtcNow.Date, stages[0], stages, calendar);
        }
    }
}
