/*
 * Writes the positions of a 2020-format procurement schedule as XML into the shared constructor's
 * document. Export opens one positions element and hands each exported position to Position.
 * Position writes, in fixed order, common info, finance info, an optional KVR breakdown and the
 * energy-service and construction flags. Money is always split into four buckets relative to the
 * schedule year: that year, the next, the one after, and any later year. Output is written
 * sequentially, so each OpenTag must be matched by a CloseTag in reverse order.
 */
using System;
using System.Linq;
using System.Xml;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
    public class TenderPlan2020PositionTypeGenerator : XmlGeneratorBase
	{
		/// <summary>
		/// Built on the same constructor, so whatever it writes lands inside the element open at
		/// the moment its Export is called.
		/// </summary>
		private TenderPlan2020OrganizationTypeGenerator organizationGenerator;

		/// <summary>
		/// Container elements use this namespace, while code values such as KVR and OKPD codes use
		/// nsBase.
		/// </summary>
		[NotNull] readonly string ns = "http://zakupki.gov.ru/oos/TPtypes/1";

		[NotNull] readonly string nsBase = "http://zakupki.gov.ru/oos/base/1";

		public TenderPlan2020PositionTypeGenerator([NotNull] XmlConstructor outputConstructor) : 
			base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
        {
			organizationGenerator = new TenderPlan2020OrganizationTypeGenerator(outputConstructor);
		}

        public XmlDocument Export(ПараметрыВыгрузкиПланаГрафика2020 параметры)
        {
	        // The list is materialised once so the count check and the loop do not enumerate the
	        // source twice.
	        var позиции = параметры.РеальноВыгружаемыеПозиции.ToList();
	        if (позиции.Count == 0)
	        {
		        // With no positions, the document is returned without a positions element.
		        return constructor.Document;
	        }

			OpenTag("positions", ns);

            foreach(var позиция in позиции)
                Position(позиция, параметры);

			CloseTag();

            return constructor.Document;
        }

        private void Position(ПозицияПланаГрафикаЗакупок позиция, ПараметрыВыгрузкиПланаГрафика2020 параметры)
        {
			OpenTag("position", ns);

			Position_CommonInfo(позиция, параметры);
			// The schedule year is the base year for the four year buckets.
			FinanceInfo(позиция, параметры.ПланГрафик.Заказчик, параметры.ПланГрафик.Год);

			if (ТипОрганизацииЕИСHelper.БюджетноеИлиАвтономноеУчреждение(параметры.ПланГрафик.Заказчик))
			{
				KVRsDetailsInfo(позиция, параметры.ПланГрафик.Год);
			}

			Bool("isEnergyServiceContract", позиция.ЭнергосервисныйКонтракт, ns);
			// A null or false value writes neither construction element; isNotFederalFinancing
			// appears only inside this branch and only for district or city customers.
			if (позиция.СтроительныеРаботы.HasValue && позиция.СтроительныеРаботы.Value)
			{
				Bool("isConstructionWorks", true, ns);

				if (параметры.ПланГрафик.Заказчик.УровеньОрганизации == УровеньОрганизации.Районная ||
				    параметры.ПланГрафик.Заказчик.УровеньОрганизации == УровеньОрганизации.Городская)
				{
					Bool("isNotFederalFinancing", true, ns);
				}
			}

			CloseTag();
		}

		private void KVRsDetailsInfo(ПозицияПланаГрафикаЗакупок позиция, int годПг)
		{
			// Null plans and plans without a KBK are dropped before grouping by expense type; if
			// nothing remains, KVRsInfo is omitted entirely.
			var групПоКвр = позиция.ПланыОплаты.WithEnumerable().Where(x => x?.КБК != null).GroupBy(x => x.КБК.ВидРасхода);
			if (групПоКвр.Any() == false)
			{
				return;
			}

			OpenTag("KVRsInfo", ns);

			foreach (var group in групПоКвр)
			{
				OpenTag("KVRInfo", ns);

				OpenTag("KVR", ns);
				NodeValue("code", group.Key, nsBase);
				CloseTag();

				OpenTag("KVRYearsInfo", ns);
				// For base year 2021: 2021 goes to currentYear, 2022 to firstYear, 2023 to
				// secondYear and 2024 onward to subsecYears; years before 2021 are counted in no
				// bucket.
				Decimal("currentYear", group.Where(x => x.Год == годПг).Sum(x => x.ОбщаяСумма), ns);
				Decimal("firstYear", group.Where(x => x.Год == годПг + 1).Sum(x => x.ОбщаяСумма), ns);
				Decimal("secondYear", group.Where(x => x.Год == годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				Decimal("subsecYears", group.Where(x => x.Год > годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				CloseTag();

				CloseTag();
			}

			CloseTag();
		}

		private void Position_CommonInfo(ПозицияПланаГрафикаЗакупок позиция, ПараметрыВыгрузкиПланаГрафика2020 параметры)
        {
			OpenTag("commonInfo", ns);
            if (параметры.ВыгружатьИзменения)
            {
                // The registry number is sent only when changes are being exported.
                NotEmpty.NodeValue("positionNumber", позиция.РеестровыйНомер, ns);
            }
			if (параметры.ПланГрафик.ОтправлятьВнешниеНомераПозиций)
	            NotEmpty.NodeValue("extNumber", позиция.ВнешнийНомер, ns);
            NodeValue("IKZ", позиция.Икз, ns);
			NodeValue("publishYear", позиция.ГодРазмещенияИзвещения, ns);
			NodeValue("IKU", параметры.ПланГрафик.Заказчик.ИКУ, ns);
			// Example: Номер 7 becomes "0007"; numbers with four or more digits are unchanged.
			NodeValue("purchaseNumber", позиция.Номер.ToString().PadLeft(4, '0'), ns);

			// Exactly one code is written directly; zero or several are wrapped in
			// undefined/OKPD2s, so zero codes give an empty list.
			if (позиция.ОКПД2.Count == 1)
			{
				Okpd2Info(позиция.ОКПД2.First().Код);
			}
			else
			{
				OpenTag("undefined", ns);

				OpenTag("OKPD2s", ns);
				foreach (var окпд2 in позиция.ОКПД2)
				{
					Okpd2Info(окпд2.Код);
				}
				CloseTag();

				CloseTag();
			}

			OpenTag("KVRInfo", ns);
			// The KVR comes from the parsed IKZ, not from the payment plans; "000" is sent as the
			// value of undefined instead of as a code.
			var квр = ((ИКЗ) ИКЗППГ20.Parse(позиция.Икз)).КВР;
			if (квр == "000")
			{
				NodeValue("undefined", квр, ns);
			}
			else
			{
				OpenTag("KVR", ns);
				NodeValue("code", квр, nsBase);
				CloseTag();
			}

			CloseTag();

			NodeValue("purchaseObjectInfo", позиция.НаименованиеОбъектаЗакупки, ns);

			// A null value writes no discussion elements; true adds an info block in which a null
			// or false EIS flag yields publicDiscussionNotInEIS.
			if (позиция.ОбщественноеОбсуждениеОбязательно.HasValue)
			{
				Bool("publicDiscussion", позиция.ОбщественноеОбсуждениеОбязательно.Value, ns);

				if (позиция.ОбщественноеОбсуждениеОбязательно.Value)
				{
					OpenTag("publicDiscussionInfo", ns);

					var общественноеОбсуждениеВЕис = позиция.ОбщественноеОбсуждениеВЕИС;
					if (общественноеОбсуждениеВЕис.HasValue && общественноеОбсуждениеВЕис.Value)
					{
						OpenTag("publicDiscussionInEISInfo", "http://zakupki.gov.ru/oos/common/1");
						Bool("publicDiscussionInEIS", true, "http://zakupki.gov.ru/oos/common/1");
						CloseTag();
					}
					else
					{
						Bool("publicDiscussionNotInEIS", true, "http://zakupki.gov.ru/oos/common/1");
					}

					CloseTag();
				}
			}

			// The modification block is written before the status, and the status is "E" only in
			// this case, otherwise "N".
			if (параметры.ВыгружатьИзмененияДляППГ(позиция)) 
	        {
		        PositionModification(позиция);
		        NodeValue("positionModificationStatus", "E", ns);
	        }
	        else
	        {
		        NodeValue("positionModificationStatus", "N", ns);
	        }

            // A position may carry both a centralized-purchase block and a joint-bidding block;
            // each is checked independently.
            bool показатьСовместныеТорги = позиция.СовместныеТорги != СовместныеТорги.Нет;

			if (позиция.ЦентрализованнаяЗакупка)
			{
				OpenTag("centralizedPurchaseInfo", ns);
				OpenTag("centralizedPurchaseOrgInfo", ns);
				organizationGenerator.Export(позиция.УполномоченнаяОрганизацияЦентрализованнойЗакупки);
				CloseTag();
				CloseTag(); //Централизованная закупка
			}

			if (показатьСовместныеТорги)
			{
				OpenTag("jointBiddingInfo", ns);
				OpenTag("jointBiddingOrgInfo", ns);

				// For an anonymous participant the schedule's own customer is exported as the
				// organization, otherwise the position's organizer.
				if (позиция.СовместныеТорги == СовместныеТорги.АнонимныйУчастник)
				{
					organizationGenerator.Export(параметры.ПланГрафик.Заказчик);
				}
				else
				{
					organizationGenerator.Export(позиция.ОрганизаторТоргов);
				}

				CloseTag();
				CloseTag(); //Совместные торги
			}

			CloseTag(); //COMMONINFO
		}

		private void Okpd2Info(string код)
		{
			OpenTag("OKPD2Info", ns);
			NodeValue("OKPDCode", код, nsBase);
			CloseTag();
		}

		private void PositionModification(ПозицияПланаГрафикаЗакупок позиция)
        {
			OpenTag("positionModification", ns);
            // Requires a change reason to be set; the enum's integer value is sent as the code.
            SimpleNsi("changeReason", ((int)позиция.ИнформацияОбИзменении.ПричинаВнесенияИзменений.Value).ToString(), ns, ns);

			// A change type other than correction or cancellation still writes an empty decision
			// element.
			if (позиция.ИнформацияОбИзменении.ТипИзменения != null)
			{
				OpenTag("decision", ns);

				if (позиция.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Исправление)
				    Bool("purchaseChanged", true, ns);

				if (позиция.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Отмена)
				    Bool("purchaseCanceled", true, ns);

				CloseTag();
			}

			NotEmpty.NodeValue("description", позиция.ИнформацияОбИзменении.КомментарийКИзменению, ns);
			CloseTag();
		}

		private void FinanceInfo(ПозицияПланаГрафикаЗакупок позиция, Заказчик заказчик, int год)
        {
			OpenTag("financeInfo", ns);
			Decimal("currentYear", позиция.ПланыОплаты.WithEnumerable().Where(x => x.Год == год).Sum(x => x.ОбщаяСумма), ns);
            Decimal("firstYear", позиция.ПланыОплаты.WithEnumerable().Where(x => x.Год == год + 1).Sum(x => x.ОбщаяСумма), ns);
            Decimal("secondYear", позиция.ПланыОплаты.WithEnumerable().Where(x => x.Год == год + 2).Sum(x => x.ОбщаяСумма), ns);
            Decimal("subsecYears", позиция.ПланыОплаты.WithEnumerable().Where(x => x.Год > год + 2).Sum(x => x.ОбщаяСумма), ns);

			// The per-KBK breakdown is nested inside financeInfo and written only when the helper
			// allows it for this customer.
			if (ТипОрганизацииЕИСHelper.ОтправлятьИтоговыеПоказатели(заказчик))
			{
				KBKsInfo(позиция, год);
			}

			CloseTag();
		}

		private void KBKsInfo(ПозицияПланаГрафикаЗакупок позиция, int год)
		{
			// Which KBK values count as the same is decided by KBKEqualityComparer rather than by
			// reference.
			var KBKgroups = позиция.ПланыОплаты
				.WithEnumerable()
				.GroupBy(p => p.КБК, new KBKEqualityComparer());

			// The container is written only if at least one group has detail; KBKInfo then skips
			// the groups without it.
			if (KBKgroups.WithEnumerable().Any(g => g.Key.ЕстьДетализация))
			{
				OpenTag("KBKsInfo", ns);
				foreach (var group in KBKgroups)
				{
					KBKInfo(group, год);
				}

				CloseTag();
			}
		}

		private void KBKInfo(IGrouping<КБК, ПланОплатыПГ> group, int год)
		{
			if (group.Key.ЕстьДетализация)
			{
				OpenTag("KBKInfo", ns);
				NodeValue("KBK", group.Key.Код, ns);

				// Materialised so the four year sums iterate a list rather than re-reading the
				// grouping.
				KBKYearsInfo(group.ToList(), год);

				CloseTag();
			}
		}

		/// <summary>
		/// Uses the same four-bucket split as FinanceInfo, limited to one KBK's plans.
		/// </summary>
		private void KBKYearsInfo(System.Collections.Generic.List<ПланОплатыПГ> poList, int год)
		{
			OpenTag("KBKYearsInfo", ns);
			Decimal("currentYear", poList.Where(p => p.Год == год).Sum(p => p.ОбщаяСумма), ns);
			Decimal("firstYear", poList.Where(p => p.Год == год + 1).Sum(p => p.ОбщаяСумма), ns);
			Decimal("secondYear", poList.Where(p => p.Год == год + 2).Sum(p => p.ОбщаяСумма), ns);
			Decimal("subsecYears", poList.Where(p => p.Год > год + 2).Sum(p => p.ОбщаяСумма), ns);
			CloseTag();
		}
	}
}
