/*
 * Writes the special purchase positions of a 2020 procurement schedule into the XML document held
 * by the shared constructor. Export is the entry point: it wraps all positions in one element and,
 * for each position, writes the type, the numbers, IKZ, year, IKU, the KVR parsed from the IKZ,
 * the padded purchase number and the payment sums by year. Depending on customer and parameter
 * checks, it also writes KBK and KVR breakdowns, change details and the centralized purchase
 * organization. Each year breakdown splits payments into the plan year, the next year, the year
 * after that, and all later years. Every OpenTag is paired with a CloseTag, so the nesting must
 * stay balanced when the code is edited.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Costs.Domain;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
	/// <summary>
	/// ОсобаяЗакупкаПланаГрафикаЗакупок
	/// </summary>
	public class TenderPlan2020SpecialPurchaseTypeGenerator : XmlGeneratorBase
	{
		/// <summary>
		/// Built on the same output constructor, so whatever it writes lands inside whichever
		/// element this generator has open at the time.
		/// </summary>
		private TenderPlan2020OrganizationTypeGenerator organizationGenerator;

		/// <summary>
		/// Most elements go into ns; nsBase is used only for the inner code element of KVR.
		/// </summary>
		private string ns = "http://zakupki.gov.ru/oos/TPtypes/1";
		private string nsBase = "http://zakupki.gov.ru/oos/base/1";

		public TenderPlan2020SpecialPurchaseTypeGenerator([NotNull]XmlConstructor outputConstructor)
			: base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
		{
			organizationGenerator = new TenderPlan2020OrganizationTypeGenerator(outputConstructor);
		}

		public XmlDocument Export(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			// Materialized once so that the emptiness check and the loop do not enumerate the
			// source twice.
			var позицииОсобыхЗакупок = параметры.РеальноВыгружаемыеОсобыеПозиции.ToList();

			// With no positions, the document is returned without even an empty
			// specialPurchasePositions wrapper.
			if (!позицииОсобыхЗакупок.Any())
			{
				return constructor.Document;
			}

			OpenTag("specialPurchasePositions", ns);

			foreach (var итоговаяОсобаяПозиция in позицииОсобыхЗакупок)
			{
				OpenTag("specialPurchasePosition", ns);
				// The type code comes from the AbbreviationOrCodeAttribute on the position's Тип
				// value.
				SimpleNsi("type", итоговаяОсобаяПозиция.Тип.GetAttribute<AbbreviationOrCodeAttribute>().Value, ns, ns);

				SpecialPurchaseNumbers(параметры, итоговаяОсобаяПозиция);

				NodeValue("IKZ", итоговаяОсобаяПозиция.Икз, ns);
				NodeValue("publishYear", итоговаяОсобаяПозиция.ГодРазмещенияИзвещения, ns);
				NodeValue("IKU", параметры.ПланГрафик.Заказчик.ИКУ, ns);

				KVRInfo(итоговаяОсобаяПозиция);

				// Left-padded to four digits: 7 becomes "0007", while 12345 stays "12345".
				NodeValue("purchaseNumber", итоговаяОсобаяПозиция.Номер.ToString().PadLeft(4, '0'), ns);

				FinanceInfo(итоговаяОсобаяПозиция, параметры.ПланГрафик.Год);

				KBKsInfo(итоговаяОсобаяПозиция, параметры.ПланГрафик.Год, параметры.ПланГрафик.Заказчик);

				// KVR details are written only when the customer passes the
				// БюджетноеИлиАвтономноеУчреждение check.
				if (параметры.ПланГрафик.Заказчик.БюджетноеИлиАвтономноеУчреждение())
				{
					KVRsDetailsInfo(итоговаяОсобаяПозиция, параметры.ПланГрафик.Год);
				}

				// The status follows the branch taken: "E" after the modification block is
				// written, "N" when there is none.
				if (параметры.ВыгружатьИзмененияДляОЗПГ(итоговаяОсобаяПозиция))
				{
					SpecialPurchasePositionModification(итоговаяОсобаяПозиция);

					NodeValue("specialPurchasePositionModificationStatus", "E", ns);
				}
				else
				{
					NodeValue("specialPurchasePositionModificationStatus", "N", ns);
				}

				// Two nested elements are opened here, so two CloseTag calls are needed before the
				// position itself closes.
				if (итоговаяОсобаяПозиция.ЦентрализованнаяЗакупка)
				{
					OpenTag("centralizedPurchaseInfo", ns);

					OpenTag("centralizedPurchaseOrgInfo", ns);

					organizationGenerator.Export(итоговаяОсобаяПозиция.УполномоченнаяОрганизацияЦентрализованнойЗакупки);

					CloseTag();
					CloseTag();
				}

				// Closes specialPurchasePosition.
				CloseTag();
			}

			// Closes specialPurchasePositions.
			CloseTag();

			return constructor.Document;
		}

		private void TargetArticlesInfo(ОсобаяЗакупкаПланаГрафикаЗакупок итоговаяПозиция, int годПг)
		{
			var статьиФинансирования = итоговаяПозиция.ПланыОплаты.WithEnumerable()
				.Where(x => x.Статья != null)
				.GroupBy(x => x.Статья.Код)
				.ToList();

			if (!статьиФинансирования.Any())
			{
				return;
			}

			OpenTag("targetArticlesInfo", ns);
			foreach (var статьяФинансирования in статьиФинансирования)
			{
				OpenTag("targetArticleInfo", ns);

				NodeValue("targetArticle", статьяФинансирования.Key, ns);

				OpenTag("targetArticleYearsInfo", ns);
				Decimal("currentYear", статьяФинансирования.Where(x => x.Год == годПг).Sum(x => x.ОбщаяСумма), ns);
				Decimal("firstYear", статьяФинансирования.Where(x => x.Год == годПг + 1).Sum(x => x.ОбщаяСумма), ns);
				Decimal("secondYear", статьяФинансирования.Where(x => x.Год == годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				Decimal("subsecYears", статьяФинансирования.Where(x => x.Год > годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				CloseTag();

				CloseTag();
			}

			CloseTag();
		}

        /// <summary>
        /// Unlike the other breakdowns, this one is always written, with zeros when there are no
        /// payments. With plan year 2021, payments for 2021, 2022 and 2023 go to currentYear,
        /// firstYear and secondYear, payments for 2024 and later are summed into subsecYears, and
        /// payments before 2021 are dropped.
        /// </summary>
        private void FinanceInfo(ОсобаяЗакупкаПланаГрафикаЗакупок итоговаяПозиция, int годПг)
        {
            OpenTag("financeInfo", ns)
                .Decimal("currentYear", итоговаяПозиция.ПланыОплаты.Where(x => x.Год == годПг).Sum(x => x.ОбщаяСумма), ns, true)
                .Decimal("firstYear", итоговаяПозиция.ПланыОплаты.Where(x => x.Год == (годПг + 1)).Sum(x => x.ОбщаяСумма), ns, true)
                .Decimal("secondYear", итоговаяПозиция.ПланыОплаты.Where(x => x.Год == (годПг + 2)).Sum(x => x.ОбщаяСумма), ns, true)
                .Decimal("subsecYears", итоговаяПозиция.ПланыОплаты.Where(x => x.Год > (годПг + 2)).Sum(x => x.ОбщаяСумма), ns, true)
                .CloseTag();
        }

		private void SpecialPurchaseNumbers(ПараметрыВыгрузкиПланаГрафика2020 параметры, ОсобаяЗакупкаПланаГрафикаЗакупок итоговаяПозиция)
		{
			// The registry number is written only when changes are being exported, and the
			// external number only when the schedule asks for it.
			if (параметры.ВыгружатьИзменения)
			{
				NotEmpty.NodeValue("positionNumber", итоговаяПозиция.РеестровыйНомер, ns);
			}

			if (параметры.ПланГрафик.ОтправлятьВнешниеНомераПозиций)
			{
				NotEmpty.NodeValue("extNumber", итоговаяПозиция.ВнешнийНомер, ns);
			}
		}


		private void KVRInfo(ОсобаяЗакупкаПланаГрафикаЗакупок итоговаяПозиция)
		{
			OpenTag("KVRInfo", ns);

			// The KVR is cut out of the position's IKZ. The value "000" goes under undefined
			// instead of a KVR code element.
			var кВР = ((ИКЗ)ИКЗППГ20.Parse(итоговаяПозиция.Икз)).КВР;
			if (кВР == "000")
			{
				NodeValue("undefined", кВР, ns);
			}
			else
			{
				OpenTag("KVR", ns);
				NodeValue("code", кВР, nsBase);
				CloseTag();
			}

			CloseTag();
		}

		private void KVRsDetailsInfo(ОсобаяЗакупкаПланаГрафикаЗакупок итоговаяПозиция, int годПг)
		{
			// Null payments and payments without a KBK are skipped. The rest are grouped by
			// ВидРасхода, giving one KVRInfo per expense type. If nothing remains, no KVRsInfo
			// wrapper is written.
			var оплатыСДетализацией = итоговаяПозиция.ПланыОплаты.WithEnumerable()
				.Where(x => x?.КБК != null)
				.GroupBy(x => x.КБК.ВидРасхода)
				.ToList();

			if (!оплатыСДетализацией.Any())
			{
				return;
			}

			OpenTag("KVRsInfo", ns);
			foreach (var оплатаСДетализацией in оплатыСДетализацией)
			{
				OpenTag("KVRInfo", ns);

				OpenTag("KVR", ns);
				NodeValue("code", оплатаСДетализацией.Key, nsBase);
				CloseTag();

				OpenTag("KVRYearsInfo", ns);
				Decimal("currentYear", оплатаСДетализацией.Where(x => x.Год == годПг).Sum(x => x.ОбщаяСумма), ns);
				Decimal("firstYear", оплатаСДетализацией.Where(x => x.Год == годПг + 1).Sum(x => x.ОбщаяСумма), ns);
				Decimal("secondYear", оплатаСДетализацией.Where(x => x.Год == годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				Decimal("subsecYears", оплатаСДетализацией.Where(x => x.Год > годПг + 2).Sum(x => x.ОбщаяСумма), ns);
				CloseTag();

				CloseTag();
			}

			CloseTag();
		}

		private void SpecialPurchasePositionModification(ОсобаяЗакупкаПланаГрафикаЗакупок особаяЗакупка)
		{
			OpenTag("specialPurchasePositionModification", ns);

			// The change reason is written as the integer value of the enum.
			SimpleNsi("changeReason", ((int)особаяЗакупка.ИнформацияОбИзменении.ПричинаВнесенияИзменений).ToString(), ns, ns);

			// The decision element appears only when a change type is set. Исправление sets
			// purchaseChanged, Отмена sets purchaseCanceled, and any other type leaves decision
			// empty.
			if (особаяЗакупка.ИнформацияОбИзменении.ТипИзменения != null)
			{
				OpenTag("decision", ns);
				if (особаяЗакупка.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Исправление)
				{
					Bool("purchaseChanged", true, ns);
				}
				if (особаяЗакупка.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Отмена)
				{
					Bool("purchaseCanceled", true, ns);
				}
				CloseTag(); // decision
			}

			NotEmpty.NodeValue("description", особаяЗакупка.ИнформацияОбИзменении.КомментарийКИзменению, ns);

			CloseTag(); // specialPurchasePositionModification
		}

		private void KBKsInfo(ОсобаяЗакупкаПланаГрафикаЗакупок иппг, int? годПГ, Заказчик заказчик)
		{
			// Customers that fail ОтправлятьИтоговыеПоказатели get no KBK block at all.
			if (!заказчик.ОтправлятьИтоговыеПоказатели())
			{
				return;
			}

			// Payments are grouped by KBK code and type, so each distinct KBK gets one KBKInfo
			// with its own year sums.
			var проверяемыеОбъекты = иппг.ПланыОплаты.WithEnumerable().GroupBy(x => x.КБК, new KBKEqualityComparer()).ToList();

			// A single group with ЕстьДетализация is enough to emit the block. Once emitted, every
			// group is written, including groups without detail.
			if (проверяемыеОбъекты.WithEnumerable().Any(g => g.Key.ЕстьДетализация))
			{
				OpenTag("KBKsInfo", ns);

				foreach (var g in проверяемыеОбъекты)
				{
					KBKInfo(g.Key, годПГ, g.ToList());
				}

				CloseTag();
			}
		}

		/// <summary>
		/// Writes one KBK group: the key's code, followed by the year sums of that group's
		/// payments.
		/// </summary>
		private void KBKInfo(КБК кбк, int? годПГ, IEnumerable<ПланОплатыОсобойППГ> оплаты)
		{
			OpenTag("KBKInfo", ns);
			NodeValue("KBK", кбк.Код, ns);
			KBKYearsInfo(оплаты, годПГ);

			CloseTag();
		}

		private void KBKYearsInfo(IEnumerable<ПланОплатыОсобойППГ> оплаты, int? годПГ)
		{
			OpenTag("KBKYearsInfo", ns);
			// Uses the same year split as FinanceInfo, but here the year is nullable and the sums
			// cover only this group's payments.
			Decimal("currentYear", оплаты.Where(p => p.Год == годПГ).Sum(p => p.ОбщаяСумма), ns);
			Decimal("firstYear", оплаты.Where(p => p.Год == годПГ + 1).Sum(p => p.ОбщаяСумма), ns);
			Decimal("secondYear", оплаты.Where(p => p.Год == годПГ + 2).Sum(p => p.ОбщаяСумма), ns);
			Decimal("subsecYears", оплаты.Where(p => p.Год > годПГ + 2).Sum(p => p.ОбщаяСумма), ns);
			CloseTag();
		}
	}
}
