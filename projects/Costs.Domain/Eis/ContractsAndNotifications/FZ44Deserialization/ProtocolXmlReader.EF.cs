/*
 * Merges electronic-auction protocol objects from the 44-FZ schema into a Закупка. Each merge
 * method resolves participants through EnsureУчастник and builds ИнформацияОЗаявках entries. It
 * then writes the applications, protocol number, date and result through
 * EnsureExplicitSpecifiedПроведениеЗакупки and UpdateДанныеПротокола. The single-part merge lines
 * up first-part applications by journal number. The EF2/EF3 merge pairs second-part price offers
 * with third-part applications, adjusts statuses, and derives the result from the count of
 * admitted applications. The 2020 final-part merge delegates to another Merge overload and then
 * reassigns participants by application number.
 */
using Costs.Domain.Закупки;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ProtocolXmlReader : УчастникXmlReader
	{
		/// <summary>
		/// Does nothing when the lot is missing; otherwise it first stamps the date and protocol
		/// number with a null result. Example: EF1 journal numbers "1","2","3" and a single-part
		/// application "2" give three entries. Entry "2" is built by CreateSinglePartЗаявка, while
		/// "1" and "3" become НеДопущена carrying only their number.
		/// </summary>
		private void ЭАРассмотрениеЕдинственногоУчастникаMerge(Domain.Закупки.Закупка закупка, zfcs_protocolEFSinglePartType protocolEFSinglePart, zfcs_protocolEF1Type protocolEF1)
		{
			if (protocolEFSinglePart.protocolLot == null) return;
			string protocolNumber = protocolEFSinglePart.protocolNumber;
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = protocolEFSinglePart.protocolDate;
			UpdateДанныеПротокола(закупка, protocolNumber, null);
			var application = protocolEFSinglePart.protocolLot.application;
			// appParticipant takes precedence over appParticipantInfo. When both are absent, a
			// null supplier is passed on to CreateSinglePartЗаявка.
			var appParticipant = application.appParticipant != null ? EnsureУчастник(application.appParticipant) : (application.appParticipantInfo != null ? EnsureУчастник(application.appParticipantInfo) : null);
			var protocolLot = protocolEF1?.protocolLot;

			// A null EF1 protocol, lot or application array yields an empty list, which routes to
			// the one-entry branch below.
			var applications = protocolLot?.applications?.ToList() ?? new List<zfcs_protocolEF1TypeProtocolLotApplication>();
			if (applications.Count == 0)
			{
				var заявка = CreateSinglePartЗаявка(application, appParticipant);
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = new List<ИнформацияОЗаявках> { заявка };
				return;
			}

			var заявки = new List<ИнформацияОЗаявках>();
			foreach (var appF1 in applications)
			{
				ИнформацияОЗаявках заявка;
				// Matched with ==, without the case-insensitive comparison used when pairing EF2
				// and EF3 applications.
				if (appF1.journalNumber == application.journalNumber)
					заявка = CreateSinglePartЗаявка(application, appParticipant);
				else
				{
					заявка = new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(), СтатусЗаявки.НеДопущена) { ИнформацияОЕдиничнойЗаявке = { НомерЗаявки = appF1.journalNumber } };
				}
				заявки.Add(заявка);
			}
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		private ИнформацияОЗаявках CreateSinglePartЗаявка(zfcs_protocolEFSinglePartTypeProtocolLotApplication singlePartApplication, Domain.Справочники.Поставщик поставщик)
		{
			// Сумма comes from winnerPrice. The status falls back to Допущена when
			// CalcСтатусЗаявки returns null, i.e. when the application has no items.
			var rezult = new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(поставщик) { Сумма = singlePartApplication.winnerPrice.ToDecimalNull(), НомерЗаявки = singlePartApplication.journalNumber }, CalcСтатусЗаявки(singlePartApplication) ?? СтатусЗаявки.Допущена);
			return rezult;
		}

		/// <summary>
		/// Returns null for no items and Допущена when every parsed item is admitted. Otherwise
		/// only the reason of the first non-admitted item decides the status. Example: items
		/// [admitted, rejected "PNRD", rejected other] give НеДопущенаНегативныйРезультатНаПроекте.
		/// </summary>
		private СтатусЗаявки? CalcСтатусЗаявки(zfcs_protocolEFSinglePartTypeProtocolLotApplication application)
		{
			if (application?.Items == null || application.Items.Length == 0)
				return null;
			var item = application.Items.Select(x => ParseAdmissionResult(x)).ToList();
			if (item.All(x => x.isAdmitted))
				return СтатусЗаявки.Допущена;
			var rejected = item.First(x => !x.isAdmitted).reason;


			if (rejected == "PNRD")
				return СтатусЗаявки.НеДопущенаНегативныйРезультатНаПроекте;
			return СтатусЗаявки.НеДопущена;
		}

		/// <summary>
		/// Unlike the single-participant merge, no date is written here, and the result is set
		/// directly: single supplier when admitted, no admitted applications otherwise.
		/// </summary>
		private void ЭАРассмотрениеЕдинственнойЗаявкиMerge(Domain.Закупки.Закупка закупка, zfcs_protocolEFSingleAppType protocolEFSingleApp)
		{
			if (protocolEFSingleApp.protocolLot == null) return;
			string protocolNumber = protocolEFSingleApp.protocolNumber;
			UpdateДанныеПротокола(закупка, protocolNumber, null);
			var application = protocolEFSingleApp.protocolLot.application;
			var участник = application.appParticipant != null ? EnsureУчастник(application.appParticipant) : (application.appParticipantInfo != null ? EnsureУчастник(application.appParticipantInfo) : null);
			var isAdmited = IsAdmited(application);
			var заявка = new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(участник), isAdmited ? СтатусЗаявки.Допущена : СтатусЗаявки.НеДопущена);
			var заявки = new List<ИнформацияОЗаявках> { заявка };
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = isAdmited ? РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком : РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок;
		}

		/// <summary>
		/// Any reject-reason item gives false. Otherwise every item must be a true bool: [true,
		/// true] gives 2 == 2, so true, while [true, false] gives 1 != 2, so false. An empty Items
		/// array yields true. Items must not be null, because OfType throws on a null source.
		/// </summary>
		private static bool IsAdmited(zfcs_protocolEFSingleAppTypeProtocolLotApplication application)
		{
			var rejectReasons = application.Items.OfType<zfcs_appRejectedReasonType>();
			if (rejectReasons.Any())
				return false;
			var admited = application.Items.OfType<bool>();
			if (admited.Count(x => x) == application.Items.Length)
				return true;
			return false;
		}

		/// <summary>
		/// Leaves the purchase untouched unless both the lot and its abandonedReason are present.
		/// The result comes from PurchaseDataCalculator, keyed on that reason.
		/// </summary>
		private static void ЭАПризнаниеНесостоявшимсяMerge(Domain.Закупки.Закупка закупка, zfcs_protocolEFInvalidationType protocolEFInvalidation)
		{
			string protocolNumber = null;
			protocolNumber = protocolEFInvalidation.protocolNumber;
			var signDate = protocolEFInvalidation.signDate;
			if (protocolEFInvalidation.protocolLot == null || protocolEFInvalidation.protocolLot.abandonedReason == null)
				return;
			var результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEFInvalidation.protocolLot.abandonedReason);
			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
		}

		/// <summary>
		/// Each EF3 application is paired with the EF2 application whose journal number matches it
		/// case-insensitively. EF3 applications without any participant data are dropped. If none
		/// remain, the purchase is left unchanged.
		/// </summary>
		private void ЭАПроведениеИПодведениеИтоговMerge(Domain.Закупки.Закупка закупка, zfcs_protocolEF2Type protcolEf2, zfcs_protocolEF3Type protcolEf3)
		{
			string protocolNumber = null;
			var заявки = new List<ИнформацияОЗаявках>();
			protocolNumber = protcolEf3.protocolNumber;
			var signDate = protcolEf3.signDate;

			var applicationsMap = new Dictionary<string, ИнформацияОЗаявках>();
			foreach (var app3 in protcolEf3.protocolLot?.applications ?? Enumerable.Empty<zfcs_protocolEF3TypeProtocolLotApplication>())
			{
				var app2 = protcolEf2.With(x => x.protocolLot).With(x => x.applications).With(x => x.FirstOrDefault(xx => string.Equals(app3.journalNumber, xx.journalNumber, StringComparison.InvariantCultureIgnoreCase)));
				var заявка = CreateЗаявкаЭА(app2, app3);

				if (заявка != null)
				{
					заявки.Add(заявка);
					// The map uses the default ordinal comparer, and Dictionary.Add throws if two
					// EF3 applications share a journal number.
					applicationsMap.Add(app3.journalNumber, заявка);
				}
			}

			if (!заявки.Any())
				return;

			// Only when no application is already Отозвана and at least two are Допущена does the
			// lowest EF2 price get its status changed.
			if (!заявки.Any(x => x.Статус == СтатусЗаявки.Отозвана))
			{
				if (заявки.Count(x => x.Статус == СтатусЗаявки.Допущена) > 1)
					ПризнатьПобедившейЛучшуюПоЦене(applicationsMap, protcolEf2.With(x => x.protocolLot).With(x => x.applications));
			}

			ОднуПризнаннуюПобедившейВДопущенную(заявки);

			// The stored result is read first, but every switch branch below overwrites it.
			var результатПроведения = закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения;
			var допущенныхЗаявок = заявки.Count(z => z.Допущена);
			switch (допущенныхЗаявок)
			{
				case int n when n <= 0:
					результатПроведения = РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок;
					break;
				default:
					{
						// NoInterest forces the single-supplier result whatever the count.
						// Otherwise, 3 admitted applications give
						// КонтрактБудетЗаключенСПобедителем and 1 gives
						// КонтрактБудетЗаключенСЕдинственнымПоставщиком.
						var abandonedReasonTypeEnum = protcolEf3.protocolLot?.abandonedReason?.type;
						if (abandonedReasonTypeEnum == zfcs_abandonedReasonTypeEnum.NoInterest)
						{
							результатПроведения = РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;
						}
						else if (допущенныхЗаявок > 1)
						{
							результатПроведения = РезультатПроведения.КонтрактБудетЗаключенСПобедителем;
						}
						else if (допущенныхЗаявок == 1)
						{
							результатПроведения = РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;
						}
						else
						{
							результатПроведения = РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок;
						}
					}
					break;
			}

			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
			// The date is read from the EF3 protocol through its base protocol type.
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = ((zfcs_purchaseProtocolEFType)protcolEf3)?.protocolDate;
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Considers only EF2 applications whose last offer has a non-blank price that
		/// TryParseDecimal accepts, and picks the lowest. Example: "500.00", "480", "abc" selects
		/// "480". On a tie, OrderBy keeps source order, so the earlier application wins. The match
		/// against the map ignores case, and the chosen entry is set to Отозвана.
		/// </summary>
		private void ПризнатьПобедившейЛучшуюПоЦене(Dictionary<string, ИнформацияОЗаявках> заявкиПоНомерам, IEnumerable<zfcs_protocolEF2TypeProtocolLotApplication> ef2Apps)
		{
			if (ef2Apps == null) return;
			var tryParseDecimal = ef2Apps
				.Where(x => x.priceOffers != null && x.priceOffers.lastOffer != null && !string.IsNullOrWhiteSpace(x.priceOffers.lastOffer.price))
				.Select(x => Tuple.Create(TryParseDecimal(x.priceOffers.lastOffer.price, out var price), price, x.journalNumber))
				.Where(x => x.Item1)
				.OrderBy(x => x.Item2)
				.FirstOrDefault();
			var лучшая = tryParseDecimal == null ? null : заявкиПоНомерам.FirstOrDefault(kv => string.Equals(kv.Key, tryParseDecimal.Item3, StringComparison.InvariantCultureIgnoreCase)).Value;
			if (лучшая != null)
				лучшая.Статус = СтатусЗаявки.Отозвана;
		}

		/// <summary>
		/// Returns null when the EF3 application has neither participant form. The application
		/// counts as a winner if any ItemsElementName is appWinner. The rating is used only when
		/// appRatingSpecified is set.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаЭА([CanBeNull] zfcs_protocolEF2TypeProtocolLotApplication protocolEf2Application, zfcs_protocolEF3TypeProtocolLotApplication protocolEf3Application)
		{
			Domain.Справочники.Поставщик participant;

			if (protocolEf3Application.appParticipant != null)
				participant = EnsureУчастник(protocolEf3Application.appParticipant);
			else if (protocolEf3Application.appParticipantInfo != null)
				participant = EnsureУчастник(protocolEf3Application.appParticipantInfo);
			else
				return null;

			var ЛучшееПредложениеЦена = protocolEf2Application != null && protocolEf2Application.priceOffers != null && protocolEf2Application.priceOffers.lastOffer != null ? protocolEf2Application.priceOffers.lastOffer.price : null;

			var IzmenenieKolichestva = protocolEf3Application.ItemsElementName;
			var isWinner = false;
			for (var i = 0; i < IzmenenieKolichestva.Length; i++)
			{
				if (IzmenenieKolichestva[i] == ItemsChoiceType11.appWinner)
				{
					isWinner = true;
				}
			}
			short? appRating = protocolEf3Application.appRatingSpecified ? (short?)protocolEf3Application.appRating : null;

			decimal? price;
			// Parsed with invariant culture and NumberStyles.Any. A missing EF2 offer gives a null
			// string, which TryParse rejects, so Сумма stays null.
			if (!decimal.TryParse(ЛучшееПредложениеЦена, System.Globalization.NumberStyles.Any,System.Globalization.CultureInfo.InvariantCulture, out var dec))
				price = null;
			else price = dec;
			var status = PurchaseDataCalculator.CalculateСтатусЗаявки(isWinner, appRating);
			// НомерЗаявки comes from the EF2 application, so it is null when no EF2 application
			// matched.
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(participant) { Сумма = price, НомерЗаявки = protocolEf2Application?.journalNumber }, status);
		}

		private void Merge(Domain.Закупки.Закупка закупка, protocolEF2020SubmitOffersType protocolEF2020)
		{
		}


		/// <summary>
		/// The loop reads ExplicitSpecifiedПроведениеЗакупки.Заявки without a null check. It
		/// therefore relies on the delegated final-type merge having populated the applications.
		/// </summary>
		private void Merge(Domain.Закупки.Закупка закупка, protocolEF2020FinalPartType protocolEF2020)
		{
			if (protocolEF2020 == null) return;
			Merge(закупка, protocolEF2020 as protocolEF2020FinalType);
			foreach (var заявка in закупка.ExplicitSpecifiedПроведениеЗакупки.Заявки)
			{
				Domain.Справочники.Поставщик участник = null;
				var number = заявка.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки;
				if (!string.IsNullOrEmpty(number))
				{
					// Matches appNumber against the application number ordinally, ignoring case.
					// If appParticipantsInfo is null, info stays null and the existing participant
					// is kept. A participant is replaced only when EnsureУчастник returns one.
					var info = protocolEF2020.appParticipantsInfo
						?.appParticipantInfo.WithEnumerable().Where(x => number.Equals(x.appNumber, StringComparison.OrdinalIgnoreCase));
					if (info != null)
						участник = EnsureУчастник(info);
					if (участник != null)
						заявка.ИнформацияОЕдиничнойЗаявке.Участник = участник;
				}
			}
		}
	}
}
