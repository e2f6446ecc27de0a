/*
 * Decides whether a purchase qualifies for the
 * ВидРасчета.ЗапросКотировокВЭлектроннойФорме_1201001_3430_0000 calculation and supplies it; the
 * publication date comes from a delegate called on each check, so the answer follows the current
 * date value.
 */
using Mirivex.Skp.Standard;
using System;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public class ЗапросКотировокВЭлектроннойФормеV2 : РасчетСкпAdapter
    {
        private readonly Func<DateTime?> датаПубликацииProvider;

        public ЗапросКотировокВЭлектроннойФормеV2(Func<DateTime?> датаПубликацииProvider)
        {
            this.датаПубликацииProvider = датаПубликацииProvider;
        }

        public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк)
        {
            var датаПубликации = датаПубликацииProvider();
            // All conditions must hold: IsEZK2020, нмцк at most 10000000 (exactly 10000000 still
            // qualifies), and a publication year of 2022 or later; a null date rejects before
            // .Value is read.
            return способЗакупки.IsEZK2020()
                && нмцк <= 10000000
                && датаПубликации != null
                && датаПубликации.Value.Year >= 2022;
        }

        /// <summary>
        /// Runs from the base constructor, before this class's constructor body assigns the
        /// provider, so it must not use датаПубликацииProvider.
        /// </summary>
        protected override IРасчетСкп СоздатьРасчет()
        {
            return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЗапросКотировокВЭлектроннойФорме_1201001_3430_0000);
        }
    }
}
