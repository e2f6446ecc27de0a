/*
 * Generic drug mapper for any T derived from ЛекарственныйПрепаратBase. The constructor binds each
 * base-class property to a member of an IЛекарственныйПрепаратMappingView, one Bind per field. The
 * type constraint is what lets every lambda reach these properties on any subtype.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Presentation.Mapping;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;


namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// Only fields declared on the base type are bound here. A subtype's own properties stay
	/// unmapped unless some other mapper binds them.
	/// </summary>
	public class ЛекарственныйПрепаратUIMapper<T>:UIMapper<T> where T:ЛекарственныйПрепаратBase
	{
		public ЛекарственныйПрепаратUIMapper(IЛекарственныйПрепаратMappingView view)
			:base()
		{

			Bind(x => x.ВнешнийКодМНН, view.ВнешнийКодМНН);
			Bind(x => x.ВнешнийКодТН, view.ВнешнийКодТН);
			Bind(x => x.НаименованиеМНН, view.МНН);
			Bind(x => x.КодМНН, view.КодМНН);
			Bind(x => x.ЯвляетсяЖНВЛП, view.IsЖНВЛП);
			Bind(x => x.ТорговоеНаименование, view.ТорговоеНаименование);
			Bind(x => x.КодТН, view.КодТН);
			Bind(x => x.ЛекарственнаяФорма, view.ЛекарственнаяФорма);
			Bind(x => x.ЕдиницаИзмеренияДозировки, view.ЕдиницаИзмеренияДозировки);
			Bind(x => x.ЗначениеДозировки, view.ЗначениеДозировки);
			Bind(x => x.НомерРегУдостоверения, view.НомерРегУдостоверения);
			Bind(x => x.ВладелецРегУдостоверения, view.ВладелецРегУдостоверения);
			Bind(x => x.Производитель, view.Производитель);
			Bind(x => x.СтранаПроизводителя, view.Страна);
			// The entity's НазваниеУпаковки is paired with the view's ПервичнаяУпаповка through
			// this call, not by name.
			Bind(x => x.НазваниеУпаковки, view.ПервичнаяУпаповка);
			Bind(x => x.КолвоУпаковкиПервичное, view.КолвоВПервичнойУпаковке);
			Bind(x => x.КолвоУпаковкиВторичное, view.КолвоВоВторичнойУпаковке);
			Bind(x => x.SumaryPackagingQuantity, view.SumaryPackagingQuantity);
			Bind(x => x.ПолнаяФормаДозировки, view.ПолнаяФормаДозировки);
			Bind(x => x.КомплектностьУпаковки, view.КомплектностьУпаковки);
			Bind(x => x.ПричинаИзмененияCode, view.ПричинаИзмененияCode);

		}
	}
}
