/*
 * Merges open-competition protocols (the OK and OKOU schema types) into a Закупка. Applications
 * from two related protocols are paired by journal number, and each matched pair becomes an
 * ИнформацияОЗаявках carrying a participant, a sum and a status. The procedure result is then
 * derived, and the protocol number, result and application list are written onto the purchase. The
 * multi-application paths pair OK1 with OK2 and OKOU2 with OKOU3. The single-application paths
 * pair the first protocol's applications with the one application of the single-app protocol, and
 * a lot's abandoned reason can override the computed result. The OKOU paths also fill in an
 * unspecified procurement method.
 */
using System;
using System.Globalization;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using MoreLinq;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Domain.Utilities;
using ТипРазмещения = Mirivex.Domain.Standard_1_2.ТипРазмещения;
using ПодтипРазмещения = Mirivex.Domain.Standard_1_2.ПодтипРазмещения;
using Mirivex.Domain;
using Поставщик = Costs.Domain.Справочники.Поставщик;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ProtocolXmlReader : УчастникXmlReader
	{
		/// <summary>
		/// Combines OK1, which supplies the participants and price conditions, with OK2, which
		/// supplies admission and rating. Only a pair of protocols with exactly one lot each is
		/// handled, because only index 0 is read. Any other shape leaves the purchase untouched.
		/// </summary>
		private  void OKРассотрениеИОценкаЗаявокMerge(Закупка закупка, zfcs_protocolOK1Type protcolOk1, zfcs_protocolOK2Type protcolOk2)
		{
			if (protcolOk1.protocolLots == null || protcolOk1.protocolLots.Length != 1 || protcolOk2.protocolLots == null || protcolOk2.protocolLots.Length != 1)
			{
				return;
			}

			// Stays null when OK2 carries no number, and that null is passed on to
			// UpdateДанныеПротокола.
			string protocolNumber = null;
			if (protcolOk2.protocolNumber != null)
			{
				protocolNumber = protcolOk2.protocolNumber;
			}

			var protocolDate = protcolOk2.signDate;
			// Applications are matched by journal number, case-insensitively under the invariant
			// culture, so one present in only one protocol is dropped. Pairs lacking a participant
			// or price come back null and are filtered out. For example, OK1 journals "1","2","3"
			// against OK2 "1","3" give at most two applications.
			var заявки = InnerJoin(protcolOk1.protocolLots[0].applications, protcolOk2.protocolLots[0].applications, (а, б) => string.Equals(а.journalNumber, б.journalNumber, StringComparison.InvariantCultureIgnoreCase))
												.Select(z => CreateЗаявкаОК(z.Item1, z.Item2)).Where(z => z != null).ToList();
			// With no surviving application, nothing is written, so any earlier applications and
			// result on the purchase stay as they were.
			if (заявки.Count == 0)
			{
				return;
			}

			// Adjusts statuses in the list before the result is computed, so the result reflects
			// the adjusted statuses.
			ОднуПризнаннуюПобедившейВДопущенную(заявки);
			var результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
			// Replaces the whole application list rather than appending to it.
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Создание заявки для протоколов с единственной заявкой(6 107_2013 приказ).
		/// </summary>
		private void OKРассмотрениеЕдинственнойЗаявкиMerge(Закупка закупка, zfcs_protocolOK1Type protcolOk1, zfcs_protocolOKSingleAppType protcolOKSingleApp)
		{
			if (protcolOk1.protocolLots == null || protcolOk1.protocolLots.Length != 1 || protcolOKSingleApp.protocolLots == null || protcolOKSingleApp.protocolLots.Length != 1)
			{
				return;
			}

			string protocolNumber = null;
			if (protcolOKSingleApp.protocolNumber != null)
			{
				protocolNumber = protcolOKSingleApp.protocolNumber;
			}

			var protocolDate = protcolOKSingleApp.signDate;
			// The single application is wrapped in an array so the same InnerJoin applies. Only
			// OK1 applications whose journal number matches it can produce a pair.
			var заявки = InnerJoin(protcolOk1.protocolLots[0].applications, new[] { protcolOKSingleApp.protocolLots[0].application }, (а, б) => string.Equals(а.journalNumber, б.journalNumber, StringComparison.InvariantCultureIgnoreCase))
												.Select(z => CreateЗаявкаОКЕдинственнаяЗаявка(z.Item1, z.Item2)).Where(z => z != null).ToList();
			if (заявки.Count == 0)
			{
				return;
			}

			// The lot's abandoned reason takes priority. Only when it maps to null is the result
			// computed from the applications.
			РезультатПроведения? результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protcolOKSingleApp.protocolLots[0].abandonedReason);
			результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Takes the participant and price from OK1 and admission from the single-app protocol.
		/// Rating is passed as null because this protocol has no rating.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаОКЕдинственнаяЗаявка(zfcs_protocolOK1TypeProtocolLotApplication protocolOK1Application, zfcs_protocolOKSingleAppTypeProtocolLotApplication protocolOKSingleAppApplication)
		{
			Поставщик участникФизЛицо = null;
			if (protocolOK1Application.appParticipants != null && protocolOK1Application.appParticipants.Length != 0)
			{
				// Only the first listed participant is used, even when several are present.
				участникФизЛицо = EnsureУчастник(protocolOK1Application.appParticipants.First());
			}

			decimal? sum = GetSumFromConditions(protocolOK1Application.contractConditions);

			bool admitted = IsAdmitted(protocolOKSingleAppApplication.admissionResults);

			// An application without a resolved participant or a price condition yields null and
			// is dropped by the caller.
			if (участникФизЛицо == null || !sum.HasValue)
				return null;

			var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(admitted, null);
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(участникФизЛицо) { Сумма = sum }, статусЗаявки);
		}


		/// <summary>
		/// Вытаскивает условия контракта для оценки
		/// информация лежит http://zakupki.gov.ru/epz/order/extendedsearch/updateFilterType.html?source=extendedsearch&placeOfSearch=FZ44&parentAlias=FZ44&typeFilter=classificationCode,brifInfo&classificationCode=65d1b75dbca57279efb6b02125b9f5180f389cf0d2a1e46b8cb89ec302bb69e7,a26e8ee491b36434d6fafccddb109bba9e728bdd32c2c1d4239e6401a1aaa806,f648efaaafde119c6da97e81e21fe317f244aeafb9eec4fdfdfa497899222b56,d6c9d78ff6164383e9b44d03ae9bdb34b7c27b79dd018ec4f94c1aaadfd41a42,680c6b5cf52026f1683c386f5e6b2567f86ede52a82b490a9bc7b913c4a8b1f7,426f514fc446d97c271033151fd099aa4ccd13844ccbc1bf89ef08f36fcbb281,b883fd856701cebdc54e4aff3bcd340ab831f793dce24805c9ef12ae36c2b94d&pageNum=2. В завимоисти протоколов(2015- уже в другом формате)
		/// 2014 условия могут содержать и цену и валюту(рубли)(вернее не знаем точно для каких составов 2014 можно ожидать валюту). В составе условия может быть цена
		/// </summary>
		private decimal? GetSumFromConditions(zfcs_protocolOK1TypeProtocolLotApplicationContractCondition[] conditions)
		{
			// Null or empty conditions give no sum.
			if (conditions == null || conditions.Length == 0)
				return null;

			// Only the first condition with the price criterion is read. Its Items are untyped, so
			// the first decimal among them is returned and other items are skipped. For example,
			// Items {a currency object, 1500.00m} give 1500.00.
			var condition = conditions.FirstOrDefault(z => z.criterionCode == zfcs_criterionCodeEnum.price);
			if (condition != null)
			{
				if (condition.Items == null)
					return null;
				foreach (var item in condition.Items)
				{
					if (item is decimal)
					{
						return (decimal?)item;
					}
				}
			}
			// Also null when no price condition exists, or when it holds no decimal item.
			return null;
		}

		/// <summary>
		/// Both admission and rating are read from OK2's admittedInfo, while the participant and
		/// price come from OK1.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаОК(zfcs_protocolOK1TypeProtocolLotApplication protocolOK1Application, zfcs_protocolOK2TypeProtocolLotApplication protocolOK2Application)
		{
			Поставщик участникФизЛицо = null;
			if (protocolOK1Application.appParticipants != null && protocolOK1Application.appParticipants.Length != 0)
			{
				участникФизЛицо = EnsureУчастник(protocolOK1Application.appParticipants.First());
			}

			decimal? sum = GetSumFromConditions(protocolOK1Application.contractConditions);

			bool admitted = IsAdmitted(protocolOK2Application.admittedInfo);
			int? rating =  GetAppRating(protocolOK2Application.admittedInfo);
			
			if (участникФизЛицо == null || !sum.HasValue)
				return null;

			var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(admitted, rating);
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(участникФизЛицо) { Сумма = sum }, статусЗаявки);
		}

		/// <summary>
		/// A prolongation notice updates only the registry number and the review date. It creates
		/// the integration info, procedure info and review objects when they are missing.
		/// </summary>
		private void Merge(Закупка mergeIn, zfcs_purchaseProlongationOKType notificationType)
		{
			if (notificationType == null)
			{
				return;
			}
			if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
				mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
			mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;
			var информацияОПроцедуреЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
			var рассмотрениеЗаявок = информацияОПроцедуреЗакупки.РассмотрениеЗаявок ?? (информацияОПроцедуреЗакупки.РассмотрениеЗаявок = new РассмотрениеЗаявок());
			// Only the date part of the prolongation date is kept, dropping the time, before
			// AsLocalToUtc converts it.
			рассмотрениеЗаявок.ДатаРассмотренияUtc = notificationType.scoringProlongationDate.Date.AsLocalToUtc();
		}



		#region ОКОУ_2013
		/// <summary>
		/// Оценка двух и более заявок
		/// 
		/// Пример: http://zakupki.gov.ru/epz/order/notice/otkrytyj-konkurs/view/protocols.html?regNumber=0150200001514000366
		/// </summary>
		public void Merge(Закупка закупка, zfcs_protocolOKOU2Type purchaseData)
		{ }

		/// <summary>
		/// Оценка одной заявки
		/// </summary>
		public void Merge(Закупка закупка, zfcs_protocolOKOUSingleAppType purchaseData)
		{ }

		/// <summary>
		/// Оценка двух и более заявок
		/// 
		/// Пример: http://zakupki.gov.ru/epz/order/notice/otkrytyj-konkurs/view/protocols.html?regNumber=0150200001514000366
		/// </summary>
		public void Merge(Закупка закупка, zfcs_protocolOKOU3Type protcolOKOU3)
		{
		}

		/// <summary>
		/// Оценка двух и более заявок
		/// </summary>
		public void Merge(Закупка закупка, zfcs_protocolOKOU2Type protcolOKOU2, zfcs_protocolOKOU3Type protcolOKOU3)
		{
			// Without OKOU2 the result is cleared rather than left unchanged. A missing OKOU3 is
			// checked inside the called method.
			if (protcolOKOU2 != null) //по видимому в результате конкурса и аукциона с ценовыми предложениями(без предвыбора) приходит только протокол okou2.
				OKOUРассотрениеИОценкаЗаявокMerge(закупка, protcolOKOU2, protcolOKOU3);
			else
				ОчиститьРезультатПроведения(закупка);
		}

		/// <summary>
		/// Оценка единственной заявки
		/// </summary>
		public void Merge(Закупка закупка, zfcs_protocolOKOU2Type protcolOKOU2, zfcs_protocolOKOUSingleAppType protcolOKOUSingleApp)
		{
			// As above, a missing OKOU2 clears the result. A null single-app protocol is rejected
			// inside the called method.
			if (protcolOKOU2 != null) // по видимому в результате конкурса и аукциона с ценовыми предложениями(без предвыбора) приходит только протокол okou2.
				OKOUРассмотренияЕдинственнойЗаявкиMerge(закупка, protcolOKOU2, protcolOKOUSingleApp);
			else
				ОчиститьРезультатПроведения(закупка);

		}

		/// <summary>
		/// Оценка двух и более заявок
		/// 
		/// В ОКОУ2 нет обратной ссылки на тот протокол подачи ценовых предложений, которым он был отменён, поэтому информации там нет.
		/// </summary>
		private  void OKOUРассотрениеИОценкаЗаявокMerge(Закупка закупка, zfcs_protocolOKOU2Type protcolOKOU2, zfcs_protocolOKOU3Type protcolOKOU3)
		{
			// OKOU3 is null-checked here because the public caller checks only OKOU2. Each
			// protocol must have exactly one lot.
			if (protcolOKOU3 == null || protcolOKOU2.protocolLots == null || protcolOKOU2.protocolLots.Length != 1 || protcolOKOU3.protocolLots == null || protcolOKOU3.protocolLots.Length != 1)
			{
				return;
			}

			// The template describes a 44-FZ open competition that is not electronic and is
			// permanent. It is compared ignoring the name against the provider's list.
			var способ = new СпособЗакупки {Закон = Закон.ФЗ_44, ТипРазмещения = ТипРазмещения.Конкурс, ПодтипРазмещения = ПодтипРазмещения.КонкурсОткрытый, ВЭлектроннойФорме = false, Перманентный = true };
			// A missing method is first replaced by an empty one so that its type can be read.
			// Only a method whose type is НеУказан is swapped for the matching provider entry, and
			// FirstOrDefault leaves null if none matches. This runs before the join, so it takes
			// effect even when no application survives.
			if (закупка.СпособЗакупки == null)
				закупка.СпособЗакупки = new СпособЗакупки();
			if (закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.НеУказан)
			{
				закупка.СпособЗакупки = всеСпособыЗакупкиProvider().FirstOrDefault(x => способ.EqualsБезНаименования(x));
			}

			// The protocol number is taken from OKOU3, the evaluation protocol, not from OKOU2.
			string protocolNumber = null;
			if (protcolOKOU3.protocolNumber != null)
			{
				protocolNumber = protcolOKOU3.protocolNumber;
			}

			var protocolDate = protcolOKOU3.signDate;
			// OKOU2 supplies the participant and the price string, and OKOU3 supplies admission
			// and rating.
			var заявки = InnerJoin(protcolOKOU2.protocolLots[0].applications, protcolOKOU3.protocolLots[0].applications, (а, б) => string.Equals(а.journalNumber, б.journalNumber, StringComparison.InvariantCultureIgnoreCase))
												.Select(z => CreateЗаявкаОКOU(z.Item1, z.Item2)).Where(z => z != null).ToList();
			if (заявки.Count == 0)
				return;

			ОднуПризнаннуюПобедившейВДопущенную(заявки);
			
			var результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
		}

		/// <summary>
		/// Оценка единственной заявки
		/// </summary>
		private void OKOUРассмотренияЕдинственнойЗаявкиMerge(Закупка закупка, zfcs_protocolOKOU2Type protcolOKOU2, zfcs_protocolOKOUSingleAppType protcolOKOUSingleApp)
		{
			// Rejects a null single-app protocol and any lot count other than one in either
			// protocol.
			if (protcolOKOUSingleApp == null || protcolOKOU2.protocolLots == null || protcolOKOU2.protocolLots.Length != 1 || protcolOKOUSingleApp.protocolLots == null || protcolOKOUSingleApp.protocolLots.Length != 1)
			{
				return;
			}

			string protocolNumber = null;
			if (protcolOKOUSingleApp.protocolNumber != null)
			{
				protocolNumber = protcolOKOUSingleApp.protocolNumber;
			}

			DateTime? protocolDate = (protcolOKOUSingleApp.publishDateSpecified) ? protcolOKOUSingleApp.publishDate : (DateTime?)null;

			// Unlike the multi-application path, this one has no empty check. An empty list still
			// yields a result, and it overwrites the purchase's applications with an empty list.
			var заявки = InnerJoin(protcolOKOU2.protocolLots[0].applications, new[] { protcolOKOUSingleApp.protocolLots[0].application }, (а, б) => string.Equals(а.journalNumber, б.journalNumber, StringComparison.InvariantCultureIgnoreCase))
												.Select(z => CreateЗаявкаОКOUЕдинственнаяЗаявка(z.Item1, z.Item2)).Where(z => z != null).ToList();
			// The abandoned reason overrides the result computed from applications, just as in the
			// OK single-application path.
			var результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protcolOKOUSingleApp.protocolLots[0].abandonedReason);
			результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
			UpdateДанныеПротокола(закупка, protocolNumber, результатПроведения);
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;

			// Here the method is set after the applications are written. A null method goes
			// straight to the provider lookup instead of being replaced by an empty one first.
			var способ = new СпособЗакупки { Закон = Закон.ФЗ_44, ТипРазмещения = ТипРазмещения.Конкурс, ПодтипРазмещения = ПодтипРазмещения.КонкурсОткрытый, ВЭлектроннойФорме = false, Перманентный = true };

			if (закупка.СпособЗакупки == null || закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.НеУказан)
			{
				закупка.СпособЗакупки = всеСпособыЗакупкиProvider().FirstOrDefault(x => способ.EqualsБезНаименования(x));
			}
		}

		/// <summary>
		/// The price is parsed from OKOU2's string. Admission comes from OKOU3's admissionResults
		/// and rating from its admittedInfo.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаОКOU(zfcs_protocolOKOU2TypeProtocolLotApplication protocolOKOU2Application, zfcs_protocolOKOU3TypeProtocolLotApplication protocolOKOU3Application)
		{
			Поставщик участникФизЛицо = null;
			string priceString = null;
			if (protocolOKOU2Application.appParticipants != null && protocolOKOU2Application.appParticipants.Length != 0)
			{
				участникФизЛицо = EnsureУчастник(protocolOKOU2Application.appParticipants.First());
			}

			priceString = protocolOKOU2Application.price;

			bool admitted = IsAdmitted(protocolOKOU3Application.admissionResults);
			int? rating =  GetAppRating(protocolOKOU3Application.admittedInfo);
			
			//при аукционе протокол ОКОУ3 некоторых закупок содержит вот таких участников http://zakupki.gov.ru/epz/order/notice/ea44/view/protocols.html?regNumber=0340200000815000478
			decimal price;
			// NumberStyles.Any under the invariant culture accepts, for example, "1,500.50" as
			// 1500.50. A null or non-numeric price, or a missing participant, drops the
			// application.
			if (участникФизЛицо == null || !decimal.TryParse(priceString, NumberStyles.Any, CultureInfo.InvariantCulture, out price))
				return null;

			var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(admitted, rating);
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(участникФизЛицо) { Сумма = price }, статусЗаявки);
		}

		/// <summary>
		/// The single-application variant reads admission from the single-app protocol and passes a
		/// null rating.
		/// </summary>
		private ИнформацияОЗаявках CreateЗаявкаОКOUЕдинственнаяЗаявка(zfcs_protocolOKOU2TypeProtocolLotApplication protocolOKOU2Application, zfcs_protocolOKOUSingleAppTypeProtocolLotApplication protocolOKOU3Application)
		{
			Поставщик участникФизЛицо = null;
			string priceString = null;
			if (protocolOKOU2Application.appParticipants != null && protocolOKOU2Application.appParticipants.Length != 0)
			{
				участникФизЛицо = EnsureУчастник(protocolOKOU2Application.appParticipants.First());
			}

			priceString = protocolOKOU2Application.price;

			bool admitted = IsAdmitted(protocolOKOU3Application.admissionResults);

			decimal price;
			// The same parse rule applies, and a failed parse or a missing participant returns
			// null.
			if (участникФизЛицо == null || !decimal.TryParse(priceString, NumberStyles.Any, CultureInfo.InvariantCulture, out price))
				return null;

			var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(admitted, null);
			return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(участникФизЛицо) { Сумма = price }, статусЗаявки);
		}


		#endregion
	}
}
