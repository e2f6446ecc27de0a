/*
 * Writes the financingSourcesInfo block of a notice into the given XmlConstructor. When
 * БюджетноеАвтономноеУнитарноеУчреждение is true it emits only a nonbudget self-funds flag.
 * Otherwise it takes the first budget source from the payment plans, finds the customer budget
 * with the same name and, if one matches, emits its code and name, an optional budget level and
 * the customer OKTMO. currentYear and the financeInfo list follow in either case.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Generic {
	/// <summary>
	/// Раздел "Источники финансирования закупки" уведомлений ЭП
	/// </summary>
	internal static class EpFinancingSources {
		public static void FinancingSourcesInfo(XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупкиInfo) {
			using (constructor.AutoTag("financingSourcesInfo")) {
				// The flag is a nullable bool, so both null and false take the budget branch.
				if (отправкаЗакупкиInfo.БюджетноеАвтономноеУнитарноеУчреждение == true) {
					using (constructor.AutoTag("nonbudgetFinancingsInfo")) {
						constructor.Bool("selfFunds", true);
					}
				} else {
					var источникФинансирования = отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты
						.Select(x => x.ИсточникФинансирования)
						.FirstOrDefault(x => x.БюджетныеСредства());
					// If no budget source was found, the name compared here is null.
					var бюджетЗаказчика = отправкаЗакупкиInfo.Закупка.Заказчик.Бюджеты.FirstOrDefault(x => x.Название == источникФинансирования?.Наименование);
					// Without a matching customer budget the whole budgetFinancingsInfo element is
					// left out, but currentYear and financeInfo are still written.
					if (бюджетЗаказчика != null) {
						using (constructor.AutoTag("budgetFinancingsInfo")) {
							using (constructor.AutoTag("budgetInfo", null, false, "http://zakupki.gov.ru/oos/base/1")) {
								constructor.NodeValue("code", бюджетЗаказчика.Код);
								constructor.NodeValue("name", бюджетЗаказчика.Название);
							}
							if (источникФинансирования?.ВидБюджета.HasValue ?? false) {
								// budgetLevel is written only when ВидБюджета is set and has an
								// entry in the mapper; any other value leaves the element out.
								if (ВидБюджетаКодMapper.Contains(источникФинансирования.ВидБюджета.Value)) {
									constructor.NodeValue("budgetLevel", ВидБюджетаКодMapper.Get(источникФинансирования.ВидБюджета.Value));
								}
							}

							constructor.CreateОКТМОInfo(отправкаЗакупкиInfo.Закупка.Заказчик);
						}
					}
				}
				// Both of these lines are outside the if/else, so they are written for either kind
				// of institution.
				constructor.NodeValue("currentYear", отправкаЗакупкиInfo.CurrentYear);
				NotificationXmlGeneratorHelper.EpFinanceResources(constructor, "financeInfo", отправкаЗакупкиInfo.CurrentYear, отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты);
			}
		}


		/// <summary>
		/// Extension used inside budgetFinancingsInfo: the wrapper goes in the EPtypes namespace
		/// and the code goes in the base namespace.
		/// </summary>
		private static void CreateОКТМОInfo(this XmlConstructor constructor, Заказчик заказчик) {
			using (constructor.AutoTag("OKTMOInfo", "http://zakupki.gov.ru/oos/EPtypes/1")) {
				constructor.NodeValue("code", заказчик.ОКТМО, "http://zakupki.gov.ru/oos/base/1");
			}
		}
	}
}
