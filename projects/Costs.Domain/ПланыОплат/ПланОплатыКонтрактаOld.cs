/*
 * Old-style contract payment plan for a year, КБК and financing source, built on ПланОплаты. It
 * can copy itself through CloneWithoutId and can append a limit element to its per-period sums.
 */
namespace Costs.Domain.ПланыОплат
{
    using System.Collections.Generic;

    using Mirivex.Domain.Standard_1_2;

    public class ПланОплатыКонтрактаOld : ПланОплаты, Mirivex.Domain.Standard_1_2.ICopyFactory<ПланОплатыКонтрактаOld>
    {
        protected ПланОплатыКонтрактаOld()
        {
        }

        /// <summary>
        /// Assigns a new list holding the existing items plus the new element, instead of adding to
        /// the current collection, and returns this so calls can be chained.
        /// </summary>
        public virtual ПланОплатыКонтрактаOld AddЭлементЛимита(ЭлементЛимита элементЛимита)
        {
            var items = new List<ЭлементЛимита>(this.СуммыПоПериодам);
            items.Add(элементЛимита);
            this.СуммыПоПериодам = items;
            return this;
        }

        public ПланОплатыКонтрактаOld(int год, КБК кбк, ИсточникФинансирования источникФинансирования) : base(год, кбк, источникФинансирования)
        {
        }

        public virtual ПланОплатыКонтрактаOld CreateCopy()
        {
            return (ПланОплатыКонтрактаOld)this.CloneWithoutId();
        }
    }
}
