/*
 * Matches plain electronic auctions under Закон.ФЗ_44 (ПодтипРазмещения.Нет, СлучайРазмещения.Нет)
 * with нмцк of 300000000 or more and a publication year from 2022, and supplies the matching Skp
 * calculation. The date is fetched from the delegate on every check.
 */
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;
using System;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public class ЭлектронныйАукционОт300МлнV2 : РасчетСкпAdapter
    {
        private readonly Func<DateTime?> датаПубликацииProvider;

        public ЭлектронныйАукционОт300МлнV2(Func<DateTime?> датаПубликацииProvider)
        {
            this.датаПубликацииProvider = датаПубликацииProvider;
        }

        public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк)
        {
            var датаПубликации = датаПубликацииProvider();
            // Mirrors ЭлектронныйАукционДо300МлнV2 except for нмцк >= 300000000, so exactly
            // 300000000 lands here; a null date or a year before 2022 rejects whatever the amount.
            return способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Нет
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.Нет
                && способЗакупки.ВЭлектроннойФорме
                && нмцк >= 300000000
                && датаПубликации != null
                && датаПубликации.Value.Year >= 2022;
        }

        /// <summary>
        /// Called by the base constructor before датаПубликацииProvider is set; it uses only the
        /// fixed ВидРасчета.
        /// </summary>
        protected override IРасчетСкп СоздатьРасчет()
        {
            return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЭлектронныйАукционОт300Млн_1202002_4433_0000);
        }
    }
}
