/*
 * Merges several kinds of electronic procurement protocol documents into a Закупка: its holding
 * date, protocol number, outcome and list of applications. Each Merge overload returns early on a
 * null document. Most overloads read the number through НомерИДатаПротоколаЭлектронныеЗакупки and
 * take the outcome from an abandonment reason when one is present, otherwise from the built
 * applications. The EOK2, EOK3 and "Part" overloads instead match applications already stored on
 * the purchase by application number and attach participants, so they depend on an earlier merge
 * having filled Заявки.
 */
using System;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ProtocolXmlReader : УчастникXmlReader
	{
		/// <summary>
		/// An abandonment reason wins over the result computed from applications, because the ??
		/// below only fills a still-empty value. When no application is a winner, the admitted one
		/// with the lowest appRating is promoted. For example, admitted ratings 2 and 3 with no
		/// winner make the rating-2 entry the winner.
		/// </summary>
		private void Merge(Закупка закупка, protocolEF2020FinalType protocolEF2020)
		{
			if (protocolEF2020 == null) return;
			string номерПротокола = null;
			var датаПротокола = DateTime.MinValue;
			НомерИДатаПротоколаЭлектронныеЗакупки(protocolEF2020.commonInfo, ref номерПротокола, ref датаПротокола);
			// When commonInfo is missing, the null-conditional yields null, which clears any
			// earlier ДатаПроведения.
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = protocolEF2020.commonInfo?.procedureDT.Date;
			// Is null when protocolInfo is absent; entries whose price fails to parse come back
			// null and are dropped here.
			var заявки = protocolEF2020.protocolInfo?.applicationsInfo.WithEnumerable().Select(z => CreateЗаявкаEF2020(z)).Where(z => z != null).ToList();
			var результатПроведения = default(РезультатПроведения?);
			if (protocolEF2020.protocolInfo?.abandonedReason != null)
				результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEF2020.protocolInfo.abandonedReason);
			if (заявки?.Count > 0)
			{
				результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
				if (заявки.Count(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей) == 0)
				{
					var завкаНаПервоеМесто = заявки.Where(x => x.Допущена).OrderBy(x => x.ИнформацияОЕдиничнойЗаявке.appRating).FirstOrDefault();
					if (завкаНаПервоеМесто != null)
						завкаНаПервоеМесто.Статус = СтатусЗаявки.ПризнанаПобедившей;
				}
			}
			// Runs even when the outcome is null. Applications are written only when some were
			// built, so an empty protocol leaves stored ones in place.
			UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
			if (заявки?.Count > 0)
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Builds one application with a null supplier. Status stays НеДопущена and rating 0 unless
		/// the entry is admitted. An unexpected admittedInfo item type throws. If finalPrice is not
		/// an invariant-culture decimal, the method returns null and the caller drops the entry;
		/// "1234.50" parses as 1234.50.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаEF2020(protocolEF2020FinalTypeProtocolInfoApplicationInfo protocolEFApplication)
		{
			if (protocolEFApplication == null) return null;
			Поставщик поставщик = null;
			var статус = СтатусЗаявки.НеДопущена;
			var appRating = 0;
			if (protocolEFApplication.admittedInfo?.Item != null)
				switch (protocolEFApplication.admittedInfo.Item)
				{
					case protocolEF2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
						// admitted=false leaves the default НеДопущена and rating 0.
						if (!appAdmittedInfo.admitted)
							break;
						статус = PurchaseDataCalculator.CalculateСтатусЗаявки(appAdmittedInfo.admitted, appAdmittedInfo.appRating);
						appRating = appAdmittedInfo.appRating;
						break;
					case protocolEF2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo _:
						break;
					default:
						throw new NotImplementedException("тип не ожидался: " + protocolEFApplication.admittedInfo.Item.GetType().Name);
				}


			if (!decimal.TryParse(protocolEFApplication.finalPrice, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var price))
				return null;
			// commonInfo is dereferenced without a null check, so an application lacking it throws
			// here.
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(поставщик) {Сумма = price, НомерЗаявки = protocolEFApplication.commonInfo.appNumber, appRating = appRating}, статус);
		}


		/// <summary>
		/// Replaces Заявки outright, even with an empty list. The abandonment outcome is written
		/// straight to РезультатПроведения, without a protocol number or UpdateДанныеПротокола.
		/// </summary>
		private void Merge(Закупка закупка, protocolEOKSingleAppType protocolEOKSingleAppType)
		{
			if (protocolEOKSingleAppType?.protocolInfo == null) return;
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = protocolEOKSingleAppType.protocolInfo.applicationInfo
				.AsEnumerable()
				.Select(z => this.CreateЗаявка(z))
				.Where(z => z != null)
				.ToList();
			if (protocolEOKSingleAppType.protocolInfo.abandonedReason != null)
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOKSingleAppType.protocolInfo.abandonedReason);
		}

		/// <summary>
		/// Applications are replaced before the protocol data is updated. The outcome comes solely
		/// from an abandonment reason, never from the applications.
		/// </summary>
		private void Merge(Закупка закупка, protocolEOK1Type protocolEOK1)
		{
			if (protocolEOK1?.protocolInfo == null) return;
			var заявки = protocolEOK1.protocolInfo.applicationsInfo.WithEnumerable().Select(z => CreateЗаявка(z)).Where(z => z != null).ToList();
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
			string номерПротокола = null;
			var датаПротокола = DateTime.MinValue;
			var результатПроведения = default(РезультатПроведения?);
			НомерИДатаПротоколаЭлектронныеЗакупки(protocolEOK1.commonInfo, ref номерПротокола, ref датаПротокола);
			if (protocolEOK1.protocolInfo.abandonedReason != null)
				результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOK1.protocolInfo.abandonedReason);
			UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
		}

		/// <summary>
		/// Updates protocol data, then enriches stored applications instead of creating new ones.
		/// Protocol entries with no stored match are skipped. A not-admitted entry downgrades the
		/// stored status; an admitted one leaves it unchanged.
		/// </summary>
		public void Merge(Закупка закупка, protocolEOK2Type protocolEOK2)
		{
			if (protocolEOK2?.protocolInfo == null) return;
			string номерПротокола = null;
			var датаПротокола = DateTime.MinValue;
			var результатПроведения = default(РезультатПроведения?);
			НомерИДатаПротоколаЭлектронныеЗакупки(protocolEOK2.commonInfo, ref номерПротокола, ref датаПротокола);
			if (protocolEOK2.protocolInfo.abandonedReason != null)
				результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOK2.protocolInfo.abandonedReason);
			UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
			// Stops when nothing is stored yet, including when ExplicitSpecifiedПроведениеЗакупки
			// is null.
			if (!(закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.Any() ?? false))
				return;
			protocolEOK2.protocolInfo.applicationsInfo.WithEnumerable().ToList().ForEach((app) =>
			{
				// SingleOrDefault throws if two stored applications share the same number.
				var заявка = закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.SingleOrDefault(x => x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки != null && x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки == app.commonInfo.appNumber);
				if (заявка == null)
					return;
				заявка.ИнформацияОЕдиничнойЗаявке.Участник = EnsureУчастник(app.appParticipantInfo);
				if (app.admittedInfo.Item is competitionApp2TypeAdmittedInfoAppNotAdmittedInfo)
					заявка.Статус = СтатусЗаявки.НеДопущена;
			}
			);
		}

		/// <summary>
		/// Like the EOK2 overload, but reads no protocol number and never changes an application's
		/// status, only its participant.
		/// </summary>
		public void Merge(Закупка закупка, protocolEOK3Type protocolEOK3)
		{
			if (protocolEOK3?.protocolInfo == null) return;

			if (protocolEOK3.protocolInfo.abandonedReason != null)
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOK3.protocolInfo.abandonedReason);
			if (!(закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.Any() ?? false))
				return;
			protocolEOK3.protocolInfo.applicationsInfo.WithEnumerable().ToList().ForEach(app =>
			{
				var заявка = закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.SingleOrDefault(x => x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки != null && x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки == app.commonInfo.appNumber);
				if (заявка == null)
					return;
				заявка.ИнформацияОЕдиничнойЗаявке.Участник = EnsureУчастник(app.appParticipantInfo);
			});
		}

		public void Merge(Закупка закупка, protocolEOKSinglePartType protocolEOKSinglePartType)
		{

		}

		/// <summary>
		/// Runs the base final-protocol merge first, which always calls
		/// EnsureExplicitSpecifiedПроведениеЗакупки, so the loop below can dereference it. Then,
		/// for each stored application with a non-empty number, it gathers participant records with
		/// a case-insensitive number match.
		/// </summary>
		private void Merge(Закупка закупка, protocolEOK2020FinalPartType protocolEOK)
		{
			if (protocolEOK == null) return;

			Merge(закупка, (protocolEOK2020FinalType)protocolEOK);

			foreach (var rec in закупка.ExplicitSpecifiedПроведениеЗакупки.Заявки)
			{
				Поставщик поставщик = null;
				var number = rec.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки;
				if (!string.IsNullOrEmpty(number))
				{
					// Null only when appParticipantsInfo is absent; otherwise a possibly empty
					// sequence is handed to EnsureУчастник.
					var appPI = protocolEOK.appParticipantsInfo?.appParticipantInfo.WithEnumerable().Where(x => number.Equals(x.appNumber, StringComparison.OrdinalIgnoreCase));
					if (appPI != null)
						поставщик = EnsureУчастник(appPI);
					// A null result keeps whatever participant the application already had.
					if (поставщик != null)
						rec.ИнформацияОЕдиничнойЗаявке.Участник = поставщик;
				}

			}
		}

		/// <summary>
		/// Same flow as the EF2020 merge, but with no winner promotion: CreateЗаявкаEOK already
		/// marks rating 1 as the winner.
		/// </summary>
		private void Merge(Закупка закупка, protocolEOK2020FinalType protocolEOK)
		{
			if (protocolEOK == null) return;
			string номерПротокола = null;
			var датаПротокола = DateTime.MinValue;
			var результатПроведения = default(РезультатПроведения?);
			НомерИДатаПротоколаЭлектронныеЗакупки(protocolEOK.commonInfo, ref номерПротокола, ref датаПротокола);
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = protocolEOK.commonInfo?.procedureDT.Date;
			
			// Entries are dropped only when the application element itself is null, because
			// CreateЗаявкаEOK does not reject unparsed prices.
			var заявки = protocolEOK.protocolInfo?.applicationsInfo.WithEnumerable().Select(CreateЗаявкаEOK).Where(z => z != null).ToList();
			if (protocolEOK.protocolInfo?.abandonedReason != null)
				результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOK.protocolInfo.abandonedReason);
			if (заявки?.Count > 0)
				результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
			UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
			if (заявки?.Count > 0)
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Unlike the EF2020 builder, unknown item types fall through to НеДопущена instead of
		/// throwing. A missing price gives a null Сумма rather than a dropped entry.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаEOK(protocolEOK2020FinalTypeProtocolInfoApplicationInfo protocolEOKApplication)
		{
			if (protocolEOKApplication == null) return null;
			Поставщик поставщик = null;
			var статус = СтатусЗаявки.НеДопущена;
			decimal? price = null;

			if (protocolEOKApplication.admittedInfo?.Item != null)
				switch (protocolEOKApplication.admittedInfo.Item)
				{
					case protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
						// Rating 1 means winner and any other admitted rating means Допущена. The
						// price comes from the cost criterion, not from a final price field.
						статус = appAdmittedInfo.appRating == 1 ? СтатусЗаявки.ПризнанаПобедившей : СтатусЗаявки.Допущена; price = ReadPrice(appAdmittedInfo.conditionsScoringInfo);
						break;
					case protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo _:
						break;
					// A sole admitted application gets Допущена, never the winner status, and its
					// price comes from finalPrice.
					case protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoSingleAppAdmittedInfo singleAppAdmittedInfo:
						статус = СтатусЗаявки.Допущена;
						price = Fz44XmlReader.TryParseAmount(singleAppAdmittedInfo.finalPrice);	
						break;
					default:
						break;
				}
			
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(поставщик) { НомерЗаявки = protocolEOKApplication.commonInfo.appNumber, Сумма = price }, статус);
		}

		/// <summary>
		/// Uses the first scoring entry whose item is a cost criterion and parses its offer.
		/// Returns null when the array is null or holds no cost criterion.
		/// </summary>
		private decimal? ReadPrice(protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfoConditionScoringInfo[] conditionsScoringInfo)
		{
			if (conditionsScoringInfo == null) return null;
			var criterion = conditionsScoringInfo.FirstOrDefault(x => x.Item is costCriterionProtocolOKType)?.Item as costCriterionProtocolOKType;
			if (criterion == null) return null;
			return Fz44XmlReader.TryParseAmount(criterion.offer);
		}

		/// <summary>
		/// Mirrors the final-part overload. It relies on the second-sections merge leaving
		/// ExplicitSpecifiedПроведениеЗакупки non-null, since the loop dereferences it without a
		/// check.
		/// </summary>
		private void Merge(Закупка закупка, protocolEOK2020SecondSectionsPartType protocolEOK)
		{
			if (protocolEOK == null) return;

			Merge(закупка, (protocolEOK2020SecondSectionsType)protocolEOK);

			foreach (var rec in закупка.ExplicitSpecifiedПроведениеЗакупки.Заявки)
			{
				Поставщик поставщик = null;
				var number = rec.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки;
				if (!string.IsNullOrEmpty(number))
				{
					var appPI = protocolEOK.appParticipantsInfo?.appParticipantInfo.WithEnumerable().Where(x => number.Equals(x.appNumber, StringComparison.OrdinalIgnoreCase));
					if (appPI != null)
						поставщик = EnsureУчастник(appPI);
					if (поставщик != null)
						rec.ИнформацияОЕдиничнойЗаявке.Участник = поставщик;
				}

			}
		}

		private void Merge(Закупка закупка, protocolEOK2020FirstSectionsType protocolEOK)
		{
		}
	}
}
