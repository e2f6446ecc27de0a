/*
 * Matches plain electronic auctions under Закон.ФЗ_44 (ПодтипРазмещения.Нет, СлучайРазмещения.Нет)
 * with нмцк below 300000000 and a publication year from 2022, and supplies the matching Skp
 * calculation. The date is fetched from the delegate on every check.
 */
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;
using System;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public class ЭлектронныйАукционДо300МлнV2 : РасчетСкпAdapter
    {
        private readonly Func<DateTime?> датаПубликацииProvider;

        public ЭлектронныйАукционДо300МлнV2(Func<DateTime?> датаПубликацииProvider)
        {
            this.датаПубликацииProvider = датаПубликацииProvider;
        }

        public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк)
        {
            var датаПубликации = датаПубликацииProvider();
            // The bound is strict: нмцк 299999999.99 qualifies, while exactly 300000000 goes to
            // ЭлектронныйАукционОт300МлнV2, whose other conditions are identical, so the two never
            // both match one input.
            return способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Нет
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.Нет
                && способЗакупки.ВЭлектроннойФорме
                && нмцк < 300000000
                && датаПубликации != null
                && датаПубликации.Value.Year >= 2022;
        }

        /// <summary>
        /// Called by the base constructor before датаПубликацииProvider is set; it uses only the
        /// fixed ВидРасчета.
        /// </summary>
        protected override IРасчетСкп СоздатьРасчет()
        {
            return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЭлектронныйАукционДо300Млн_1202001_4433_0000);
        }
    }
}
