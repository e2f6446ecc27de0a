/*
 * Variant of ЭлектронныйКонкурсV2 that keeps every inherited condition but requires the Ч19Ст48
 * flag to be true rather than false, and yields the Конкурс2223ЧястиСт48 calculation instead.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    public class ЭлектронныйКонкурсЧ19Ст48V2 : ЭлектронныйКонкурсV2
    {
	    protected override bool ПодходитПоСтатье => _isКонкурсЧ19Ст48Func();
	    
		public ЭлектронныйКонкурсЧ19Ст48V2(Func<DateTime?> датаПубликацииProvider, Func<bool> isКонкурсЧ19Ст48Func) : base(датаПубликацииProvider, isКонкурсЧ19Ст48Func)
	    {
	    }

		protected override IРасчетСкп СоздатьРасчет()
        {
            return new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.Конкурс2223ЧястиСт48);
        }
    }
}
