/*
 * Selects the Конкурс2223 calculation for an electronic Конкурс/Конкурс method under Закон.ФЗ_44
 * with no СлучайРазмещения, published in 2022 or later, when the Ч19Ст48 flag from the second
 * delegate is false. The ПодходитПоСтатье hook lets the Ч19Ст48 subclass require the flag to be
 * true instead, so for the same flag value exactly one of the two classes passes that last test.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
	public class ЭлектронныйКонкурсV2 : РасчетСкпAdapter
	{
		private readonly Func<DateTime?> датаПубликацииProvider;
		protected readonly Func<bool> _isКонкурсЧ19Ст48Func;
		
		/// <summary>
		/// This is evaluated last in the &amp;&amp; chain, so the delegate runs only when every
		/// earlier condition holds.
		/// </summary>
		protected virtual bool ПодходитПоСтатье => !_isКонкурсЧ19Ст48Func();


		public ЭлектронныйКонкурсV2(Func<DateTime?> датаПубликацииProvider, Func<bool> isКонкурсЧ19Ст48Func)
		{
			this.датаПубликацииProvider = датаПубликацииProvider;
			_isКонкурсЧ19Ст48Func = isКонкурсЧ19Ст48Func;
		}

		public override bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк, ValidationResult validationResult)
		{
			var датаПубликации = датаПубликацииProvider();
			return способЗакупки.Закон == Закон.ФЗ_44
				   && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
				   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Конкурс
				   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеУказан
				   && способЗакупки.ВЭлектроннойФорме
				   && датаПубликации.HasValue
				   && датаПубликации.Value.Year >= 2022
				   && ПодходитПоСтатье;
		}

		protected override IРасчетСкп СоздатьРасчет()
		{
			return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.Конкурс2223);
		}
	}
}
