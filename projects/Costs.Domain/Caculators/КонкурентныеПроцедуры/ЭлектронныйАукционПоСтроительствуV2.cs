/*
 * Matches electronic auctions under Закон.ФЗ_44 with ПодтипРазмещения.Строительство and no special
 * case, published in 2022 or later, and supplies the matching Skp calculation. The publication
 * date is read from the delegate on each check.
 */
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;
using System;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    //ЭА по 44 в электронной форме,
    //подтип размещения: «Строительство»
    public class ЭлектронныйАукционПоСтроительствуV2 : РасчетСкпAdapter
    {
        private readonly Func<DateTime?> датаПубликацииProvider;

        public ЭлектронныйАукционПоСтроительствуV2(Func<DateTime?> датаПубликацииProvider)
        {
            this.датаПубликацииProvider = датаПубликацииProvider;
        }

        public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк)
        {
            var датаПубликации = датаПубликацииProvider();
            // Unlike the other auction classes there is no нмцк limit; the Строительство subtype
            // alone separates it, so a purchase with ПодтипРазмещения.Нет never matches here.
            return способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Строительство
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.Нет
                && способЗакупки.ВЭлектроннойФорме
                && датаПубликации != null
                && датаПубликации.Value.Year >= 2022;
        }

        /// <summary>
        /// Runs from the base constructor before датаПубликацииProvider is assigned, so it must not
        /// rely on it.
        /// </summary>
        protected override IРасчетСкп СоздатьРасчет()
        {
            return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЭлектронныйАукционПоСтроительству_1203001_4462_0000);
        }
    }
}
