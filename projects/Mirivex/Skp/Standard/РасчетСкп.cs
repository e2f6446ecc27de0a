/*
 * Base for a stage calculation: the constructor creates the ПубликацияИзвещения stage, then has
 * the subclass create and wire its stages. РассчитатьИзменения makes two passes over
 * GetЭтапыПоПорядку, recalculating each stage against the changed one.
 */
namespace Mirivex.Skp.Standard
{
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;
    using System;
    using System.Collections.Generic;

    public abstract class РасчетСкп : IРасчетСкп
    {
        protected IЭтапСкп ПубликацияИзвещения;
        protected abstract void ИнициализироватьЭтапы();

        protected abstract void СконфигурироватьЭтапы();

        public abstract ВидРасчета ВидРасчета { get; }

        public string Название => ВидРасчета.GetDescription();

        public abstract IList<IЭтапСкп> GetЭтапыПоПорядку();

        public override string ToString()
        {
            return Название;
        }

        protected РабочийCalendarInstance рабочийКалендарь = new РабочийCalendarInstance();

        /// <summary>
        /// The abstract setup methods run here, before any derived constructor body, so overrides
        /// can rely only on field initializers and ПубликацияИзвещения.
        /// </summary>
        public РасчетСкп()
        {
            ПубликацияИзвещения = new ЭтапСкп("Публикация извещения", 0);

            ИнициализироватьЭтапы();
            СконфигурироватьЭтапы();
        }

        public void РассчитатьСБлижайшейДаты()
        {
            // Starts from the calendar's working-day lookup for today's UTC date.
            ПубликацияИзвещения.ВыбраннаяДата.Дата = рабочийКалендарь.БлижайшийРабочийДень(DateTime.UtcNow.Date);

            РассчитатьИзменения(ПубликацияИзвещения);
        }

        public void РассчитатьИзменения(IЭтапСкп измененныйЭтап)
        {
            var all = GetЭтапыПоПорядку();
            var rootIndex = all.IndexOf(измененныйЭтап);

            // Does nothing if the stage is not among GetЭтапыПоПорядку.
            if (rootIndex >= 0)
            {
                foreach (var s in all)
                {
                    s.Расчитать(измененныйЭтап);                    
                }

                // Second pass so stages updated early get their inputs' new dates.
                foreach (var f in all)
                {
                    f.Расчитать(измененныйЭтап);
                }
            }
        }
    }
}
