/*
 * Connects a ЛекарственныйПрепарат4Закупка entity to an IЛекарственныйПрепаратMappingView. The
 * constructor makes one Bind call per field, and each call pairs an entity property, picked by a
 * lambda, with a member of the view. Every binding is in place once construction finishes, and the
 * class keeps no other state.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Presentation.Mapping;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;

namespace Costs.Presentation.UIMappings
{
	public class ЛекарственныйПрепарат4ЗакупкаUIMapper:UIMapper<ЛекарственныйПрепарат4Закупка>
	{
		public ЛекарственныйПрепарат4ЗакупкаUIMapper(IЛекарственныйПрепаратMappingView view)
			:base()
		{

			Bind(x => x.ВнешнийКодМНН, view.ВнешнийКодМНН);
			Bind(x => x.ВнешнийКодТН, view.ВнешнийКодТН);
			// The entity and view names differ here and on the Страна and ПервичнаяУпаповка lines
			// below. The pairing comes from these calls, not from matching names, so renaming
			// either side means editing the call.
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
			Bind(x => x.НазваниеУпаковки, view.ПервичнаяУпаповка);
			Bind(x => x.КолвоУпаковкиПервичное, view.КолвоВПервичнойУпаковке);
			Bind(x => x.КолвоУпаковкиВторичное, view.КолвоВоВторичнойУпаковке);
			Bind(x => x.SumaryPackagingQuantity, view.SumaryPackagingQuantity);
			Bind(x => x.ПолнаяФормаДозировки, view.ПолнаяФормаДозировки);
			Bind(x => x.КомплектностьУпаковки, view.КомплектностьУпаковки);
			Bind(x => x.ПричинаИзмененияCode, view.ПричинаИзмененияCode);
            // These two bindings are the only ones beyond the set in
            // ЛекарственныйПрепаратUIMapper, so the shared view interface must also expose
            // Количество and КоэффициентКратности.
            Bind(x => x.Количество, view.Количество);
            Bind(x => x.КоэффициентКратности, view.КоэффициентКратности);
		}
	}
}
