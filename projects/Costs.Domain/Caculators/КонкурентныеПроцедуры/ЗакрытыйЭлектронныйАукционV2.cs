/*
 * Selects the ЗсПо5Ч2 calculation for a purchase method that must meet all of these conditions:
 * Закон.ФЗ_44, ЗакрытыйСпособ, subtype Аукцион, no СлучайРазмещения, electronic form, and
 * published in 2022 or later. СоздатьРасчет obtains that calculation from РасчетСкпFacade.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
	public class ЗакрытыйЭлектронныйАукционV2 : РасчетСкпAdapter
	{
		private readonly Func<DateTime?> датаПубликацииProvider;

		public ЗакрытыйЭлектронныйАукционV2(Func<DateTime?> датаПубликацииProvider)
		{
			this.датаПубликацииProvider = датаПубликацииProvider;
		}

		public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк, ValidationResult validationResult)
		{
			// The provider is called on every check, so the current publication date is used each
			// time. A null date makes the method return false, and a date in year 2021 is also
			// rejected.
			var датаПубликации = датаПубликацииProvider();
			return способЗакупки.Закон == Закон.ФЗ_44
				   && способЗакупки.ТипРазмещения == ТипРазмещения.ЗакрытыйСпособ
				   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Аукцион
				   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
				   && способЗакупки.ВЭлектроннойФорме
				   && датаПубликации.HasValue
				   && датаПубликации.Value.Year >= 2022;
		}

		protected override IРасчетСкп СоздатьРасчет()
		{
			return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЗсПо5Ч2);
		}
	}
}
