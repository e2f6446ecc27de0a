/*
 * The full planning view of a procurement, extending IПланированиеЗакупкиДляПостановлений. It adds
 * names and numbers, budget obligation, pricing, securities, advance, preferences and
 * requirements, and lookups of КБК, funding sources, expense categories and payment plans.
 * GetСпецификации returns a concrete List<Спецификация> alongside the inherited Спецификации
 * sequence.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.НпаПоСтатье14;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	public interface IПланированиеЗакупки : IПланированиеЗакупкиДляПостановлений {
		DateTime? СрокИсполненияКонтракта { get; }
		Закупка ПовторноРазмещаемаяЗакупка { get; }
		string Название { get; }
		/// <summary>
		/// Has the same name and type as the base member, so one implicit property satisfies both.
		/// </summary>
		DateTime? ДатаПубликации { get; }
		/// <summary>
		/// Validation returns a ValidationResult instead of throwing.
		/// </summary>
		ValidationResult Validate();
		bool НевозможноОпределитьКоличество { get; }
		bool УказатьФормулуЦены { get; }
		string ФормулаЦены { get; }
		List<Спецификация> GetСпецификации();
		bool РазмещаетсяВЕдинойИнформационнойСистеме { get; }
		string ОКВЭД { get; }
		bool ЗакупкаИнновационнойИВысокотехнологическойПродукции { get; }
		СовместныеТорги СовместныеТорги { get; }
		string НомерЗакупки { get; }
		string Примечание { get; }
		string НомерБюджетногоОбязательства { get; }
		DateTime? ДатаБюджетногоОбязательства { get; }
		ОрганизаторТоргов ОрганизаторТоргов { get; }
		/// <summary>
		/// Calls without an argument pass all = false.
		/// </summary>
		IEnumerable<КБК> GetКБКList(bool all = false);
		IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList();
		IEnumerable<КатегорияРасходов> GetКатегорияРасходовList();
		List<ПланОплаты> GetПланыОплатыExplicitlySpecified();
		/// <summary>
		/// НМЦК is computed by a method here, while IИнформацияОЗакупке exposes it as a property.
		/// </summary>
		decimal CalculateНМЦК();
		/// <summary>
		/// The only void member, and the one place this interface changes state, as every property
		/// is get-only.
		/// </summary>
		void ИзменитьГодНа(int год);
		/// <summary>
		/// Bid security has its own type, ОбеспечениеЗаявок, while performance and guarantee
		/// securities share ОбеспечениеЗакупки.
		/// </summary>
		ОбеспечениеЗаявок ОбеспечениеЗаявок { get; }
		ОбеспечениеЗакупки ОбеспечениеИсполненияКонтракта { get; }
		ОбеспечениеЗакупки ОбеспечениеГарантии { get; }
		/// <summary>
		/// The nullable amount is read together with ЕдиницаИзмеренияРазмераАванса, which gives its
		/// unit.
		/// </summary>
		decimal? РазмерАванса { get; }
		ЕдиницаИзмеренияРазмераАванса ЕдиницаИзмеренияРазмераАванса { get; }
		string СрокиПоставки { get; }
		ПреференцииИТребования ПреференцииИТребования { get; }
		Требования223 Требования223 { get; }
		string ПреференцииИТребованияДопИнфо { get; }
		ICollection<НпаПоСтатье14ДляИзвещения> НпаПоСтатье14 { get; }
		/// <summary>
		/// Sits beside the single ОКВЭД string above, with both available to callers.
		/// </summary>
		IEnumerable<string> ОКВЭДList { get; }
		bool ОбщественноеОбсуждениеОбязательно { get; }
		bool ГосОборонЗаказ { get; }
		bool ДляНормальногоЖизнеобеспечения { get; }
		bool ВНацПроект { get; }
		bool ВозможностьИзменитьКоличество { get; }
		bool ВозможностьОдностороннегоОтказа { get; }
		КонкурснаяДокументация КонкурснаяДокументация { get; }
	}		
}
