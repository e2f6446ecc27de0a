/*
 * Merges the protocol documents imported for one Закупка into that purchase's ПроведениеЗакупки
 * data, such as protocol number, outcome, applications with their admission status, withdrawn
 * application numbers and the lowest electronic-platform price. ReadProtocols is the entry point:
 * it resets the shared validationResult, filters the documents, picks the latest protocol of each
 * paired kind and merges those pairs, then runs every remaining document through OrderProtocols
 * and MergeProtocol. The static helpers turn protocol XML fragments into ИнформацияОЗаявках
 * records and admission flags, and write protocol details only when a value is actually present.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.Scheme.Fz44;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using MoreLinq;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class ProtocolXmlReader : УчастникXmlReader
    {
        private readonly Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider;
		/// <summary>
		/// Four fixed Закон.ФЗ_44 procurement methods, all with case
		/// ОткрытыйЗапросКотировокВЭлектроннойФорме and differing only in placement type and
		/// subtype.
		/// </summary>
		private СпособЗакупки[] списокСпособовЗакупкиНетДопущенныхДатаБольше = new СпособЗакупки[]
		{
			new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.МалыйОбъем, ПодтипРазмещения.ЗапросКотировок, СлучайРазмещения.ОткрытыйЗапросКотировокВЭлектроннойФорме, false, true), 
			new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.МалыйОбъем, ПодтипРазмещения.ЗакупкаУЕдинственногоПоставщика, СлучайРазмещения.ОткрытыйЗапросКотировокВЭлектроннойФорме, false, true), 
			new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.МалыйОбъем, ПодтипРазмещения.ЗакупкаМалогоОбъема, СлучайРазмещения.ОткрытыйЗапросКотировокВЭлектроннойФорме, false, true), 
			new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросКотировок, ПодтипРазмещения.ЗапросКотировок, СлучайРазмещения.ОткрытыйЗапросКотировокВЭлектроннойФорме, false, true), 
		};

		public ProtocolXmlReader(Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, OkeiService okeiService)
			: base(оргПравоваяФормаService, okeiService)
        {
            // Kept as a delegate, so the list of methods is produced only when the delegate is
            // invoked.
            this.всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider;
        }


		public Mirivex.Clr.Standard.ValidationResult ReadProtocols( Закупка закупка, IList< ImportDocumentWrapper > docs )
        {
            // Must run first: it replaces validationResult with a new instance, so a call does not
            // return messages left over from an earlier call.
            InitNewMerge();
            // Cancelled protocols are removed before old placement results are filtered out; the
            // registry number and every protocol lookup below see only the filtered list.
            IList<ImportDocumentWrapper> docs2 = ImportDocumentFilters.RemoveOldPlacementResults(ImportDocumentFilters.RemoveCanceledProtocols(docs));
            IEnumerable<object> СParsedСontractsDoes =
                from x in docs2
                select x.Source;
			ПоставщикBaseXmlReader.ReadРеестровыйНомерЗакупки(закупка, docs2);
			// The newest document of each type is picked by publishDate; with none present
			// FirstOrDefault gives null and that merge is skipped.
			zfcs_protocolEFSinglePartType purchaseDataЭА = СParsedСontractsDoes?.OfType<zfcs_protocolEFSinglePartType>()?.OrderByDescending((zfcs_protocolEFSinglePartType x) => x.publishDate).FirstOrDefault();
            if (purchaseDataЭА != null)
            {
                // The partner protocol may be null here; MergeEFSinglePart then clears the
                // purchase's outcome and applications.
                zfcs_protocolEF1Type protocolEf1 = СParsedСontractsDoes?.OfType<zfcs_protocolEF1Type>()?.OrderByDescending((zfcs_protocolEF1Type x) => x.publishDate).FirstOrDefault();
                MergeEFSinglePart(закупка, purchaseDataЭА, protocolEf1);
            }
            zfcs_protocolEF3Type purchaseDataЭАПроведениеИПодведениеИтогов = СParsedСontractsDoes?.OfType<zfcs_protocolEF3Type>()?.OrderByDescending((zfcs_protocolEF3Type x) => x.publishDate).FirstOrDefault();
            if (purchaseDataЭАПроведениеИПодведениеИтогов != null)
            {
                zfcs_protocolEF2Type protcolEf23 = СParsedСontractsDoes?.OfType<zfcs_protocolEF2Type>()?.OrderByDescending((zfcs_protocolEF2Type x) => x.publishDate).FirstOrDefault();
                Merge(закупка, purchaseDataЭАПроведениеИПодведениеИтогов, protcolEf23);
            }

            zfcs_protocolOK2Type purchaseДataЗаключениеДоговоров = СParsedСontractsDoes?.OfType<zfcs_protocolOK2Type>()?.OrderByDescending((zfcs_protocolOK2Type x) => x.publishDate).FirstOrDefault();
            // The newest OK1 protocol is shared by both the OK2 and OKSingleApp merges below.
            zfcs_protocolOK1Type protocolOk = СParsedСontractsDoes?.OfType<zfcs_protocolOK1Type>()?.OrderByDescending((zfcs_protocolOK1Type x) => x.publishDate).FirstOrDefault();
            if (purchaseДataЗаключениеДоговоров != null)
            {
                Merge(закупка, purchaseДataЗаключениеДоговоров, protocolOk);
            }
            zfcs_protocolOKSingleAppType purchaseDataЗаключениеДоговорав = СParsedСontractsDoes?.OfType<zfcs_protocolOKSingleAppType>()?.OrderByDescending((zfcs_protocolOKSingleAppType x) => x.publishDate).FirstOrDefault();
            if (purchaseDataЗаключениеДоговорав != null)
            {
                Merge(закупка, purchaseDataЗаключениеДоговорав, protocolOk);
            }

            zfcs_protocolOKOU3Type purchaseДataЗаключениеДоговора = СParsedСontractsDoes?.OfType<zfcs_protocolOKOU3Type>()?.OrderByDescending((zfcs_protocolOKOU3Type x) => x.publishDate).FirstOrDefault();
            zfcs_protocolOKOU2Type protocolOkou = СParsedСontractsDoes?.OfType<zfcs_protocolOKOU2Type>()?.OrderByDescending((zfcs_protocolOKOU2Type x) => x.publishDate).FirstOrDefault();
            if (purchaseДataЗаключениеДоговора != null)
            {
                // The OKOU2 protocol goes first here, unlike the other pairs, and it is shared
                // with the OKOUSingleApp merge.
                Merge(закупка, protocolOkou, purchaseДataЗаключениеДоговора);
            }
            zfcs_protocolOKOUSingleAppType purchaseDataЗаключениеДоговораа = СParsedСontractsDoes?.OfType<zfcs_protocolOKOUSingleAppType>()?.OrderByDescending((zfcs_protocolOKOUSingleAppType x) => x.publishDate).FirstOrDefault();
            if (purchaseDataЗаключениеДоговораа != null)
            {
                Merge(закупка, protocolOkou, purchaseDataЗаключениеДоговораа);
            }

            // Every document, including those already merged as pairs above, passes through
            // MergeProtocol after the pairwise merges, in the order OrderProtocols returns.
            IEnumerable<object> @protocols = OrderProtocols(СParsedСontractsDoes);
            foreach (object protocol in @protocols)
            {
                MergeProtocol(закупка, protocol);
            }
            return validationResult;
        }

		private void InitNewMerge()
		{
            validationResult = new Mirivex.Clr.Standard.ValidationResult();
		}

		public ИнформацияОЗаявках CreateЗаявка(singleAppType singleApp)
		{
			// Status starts as Допущена and changes only if admittedInfo holds the not-admitted
			// variant, so a missing admittedInfo leaves the application admitted.
			ИнформацияОЗаявках result = new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке
			{
				НомерЗаявки = singleApp?.commonInfo?.appNumber,
				Сумма = singleApp.offerPrice.ToDecimalNull()
			}, СтатусЗаявки.Допущена);
			if (singleApp?.admittedInfo?.Item is singlePartTypeAdmittedInfoAppNotAdmittedInfo)
			{
				result.Статус = СтатусЗаявки.НеДопущена;
			}
			else if (singleApp?.admittedInfo?.Item is singlePartTypeAdmittedInfoAppAdmittedInfo)
			{
				result.Статус = СтатусЗаявки.Допущена;
			}
			return result;
		}

		public static void НомерИДатаПротоколаЭлектронныеЗакупки(protocolCommonInfoType1 commonInfo, ref string номерПротокола, ref DateTime датаПодписанияПротокола)
		{
			// With null commonInfo the caller's ref values stay as they were, so callers should
			// preinitialize them.
			if (commonInfo != null)
			{
				номерПротокола = commonInfo.docNumber;
				датаПодписанияПротокола = commonInfo.signDT;
			}
		}
		public static void НомерИДатаПротоколаЭлектронныеЗакупки(protocol2020CommonInfoType commonInfo, ref string номерПротокола, ref DateTime датаПодписанияПротокола)
		{
			if (commonInfo != null)
			{
				номерПротокола = commonInfo.docNumber;
				датаПодписанияПротокола = commonInfo.signDT;
			}
		}

		public static void UpdateДанныеПротокола( Закупка закупка, string номерПротокола, РезультатПроведения? результатПроведения )
        {
            // A null outcome keeps whatever РезультатПроведения is already stored instead of
            // erasing it.
            if (результатПроведения.HasValue)
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = результатПроведения;
            }
            SetНомерПротокола(закупка, номерПротокола);
        }

        public static void SetНомерПротокола( Закупка закупка, string номерПротокола )
        {
            // Blank or whitespace numbers are ignored, so a protocol without a number never
            // overwrites one stored earlier.
            if (!string.IsNullOrWhiteSpace(номерПротокола))
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().НомерПротокола = номерПротокола;
            }
        }

        private static IList<Tuple<T1, T2>> InnerJoin<T1, T2>(IList<T1> collection1, IList<T2> collection2, Func<T1, T2, bool> condition) where T1 : class where T2 : class
        {
            // Each item of collection1 is paired with the first matching item of collection2;
            // items with no match, and null items of collection1, are dropped. Output follows
            // collection1's order, and one collection2 item may pair with several collection1
            // items.
            return collection1.Select((T1 c1) => Tuple.Create(c1, collection2.FirstOrDefault((T2 c2) => condition(c1, c2)))).Where((Tuple<T1, T2> z) => z.Item1 != null && z.Item2 != null).ToList();
        }

        public static bool IsAdmitted( zfcs_applicationAdmittedInfoType admissionResults )
        {
            // Admitted unless Items contains a zfcs_appRejectedReasonType; when the chain yields
            // no value at all, the ?? makes the result true.
            return (!admissionResults.With(( zfcs_applicationAdmittedInfoType x ) => (object[])x.Items).WithStruct(( object[] x ) => x.OfType<zfcs_appRejectedReasonType>().Any())) ?? true;
        }

        /// <summary>
        /// Admitted only if every entry is admitted: null gives false, an empty array gives true,
        /// and [true, false, true] gives false.
        /// </summary>
        private static bool IsAdmitted(zfcs_admissionResultsAdmissionResult[] admissionResults)
        {
            if (admissionResults == null)
            {
                return false;
            }
            bool status = true;
            foreach (zfcs_admissionResultsAdmissionResult ar in admissionResults)
            {
                status &= ar.admitted;
            }
            return status;
        }

        private static int? GetAppRating(zfcs_applicationAdmittedInfoType admittedInfo)
        {
            if (admittedInfo == null)
            {
                return null;
            }
            // The first short among Items is taken as the rating; if Items has no short,
            // FirstOrDefault yields 0, so the result is 0 rather than null.
            return (int?)((object[])admittedInfo.Items).OfType<short>().FirstOrDefault();
        }

        public static void ОчиститьРезультатПроведения(Закупка закупка)
		{
			// Both the outcome and the application list are cleared, leaving the purchase with no
			// conducted result.
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = null;
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки.Clear();
		}

		private static ИнформацияОЗаявках CreateЗаявка(competitionApp1Type competitionApp1)
        {
            return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке
            {
                НомерЗаявки = competitionApp1?.commonInfo?.appNumber
            }, GetСтатусЗаявки(competitionApp1?.admittedInfo));
        }

        /// <summary>
        /// Both admitted variants map to Допущена, the not-admitted variant to НеДопущена; a null
        /// Item or any other type also gives Допущена.
        /// </summary>
        private static СтатусЗаявки GetСтатусЗаявки(competitionApp1TypeAdmittedInfo admittedInfo)
        {
            if (admittedInfo?.Item != null)
            {
                if (admittedInfo.Item is competitionApp1TypeAdmittedInfoAppAdmittedInfo)
                {
                    return СтатусЗаявки.Допущена;
                }
                if (admittedInfo.Item is competitionApp1TypeAdmittedInfoSingleAppAdmittedInfo)
                {
                    return СтатусЗаявки.Допущена;
                }
                if (admittedInfo.Item is competitionApp1TypeAdmittedInfoAppNotAdmittedInfo)
                {
                    return СтатусЗаявки.НеДопущена;
                }
            }
            return СтатусЗаявки.Допущена;
        }

        public static void ОднуПризнаннуюПобедившейВДопущенную(IList<ИнформацияОЗаявках> заявки)
        {
            // Only when exactly one application counts as admitted is its status set explicitly to
            // Допущена; with zero or two or more nothing changes.
            List<ИнформацияОЗаявках> допущеные = заявки.Where((ИнформацияОЗаявках z) => z.Допущена).ToList();
            if (допущеные.Count == 1)
            {
                допущеные.First().Статус = СтатусЗаявки.Допущена;
            }
        }

        private void Merge( Закупка закупка,  noticeApplicationCancelType noticeApplicationCancel )
		{
            string appNumber = noticeApplicationCancel.applicationInfo?.appNumber;
			// A cancellation notice without an application number is skipped rather than adding an
			// empty entry.
			if (string.IsNullOrEmpty(appNumber))
            {
                return;
            }
			закупка.EnsureExplicitSpecifiedПроведениеЗакупки().НомераОтозванныхЗаявок.Add(appNumber);
		}

		public void Merge (Закупка закупка, zfcs_protocolEFSinglePartType purchaseData)
		{
		}


		public void MergeEFSinglePart( Закупка закупка, zfcs_protocolEFSinglePartType purchaseData, zfcs_protocolEF1Type protocolEf1 )
		{
			// Without an EF1 protocol the earlier outcome and applications are wiped, not kept.
			if (protocolEf1 != null)
			{
				ЭАРассмотрениеЕдинственногоУчастникаMerge( закупка, purchaseData, protocolEf1);
			}
			else
            {
				ОчиститьРезультатПроведения(закупка);
			}
		}

		public void Merge( Закупка закупка, zfcs_protocolEFSingleAppType purchaseData )
		{
			ЭАРассмотрениеЕдинственнойЗаявкиMerge( закупка, purchaseData );
		}

        public void Merge( Закупка закупка, zfcs_protocolEF3Type protcolEf3 )
        {
        }

        public void Merge( Закупка закупка, zfcs_protocolEF3Type protcolEf3, zfcs_protocolEF2Type protcolEf2)
        {
            // The arguments are passed on in swapped order, EF2 before EF3.
            ЭАПроведениеИПодведениеИтоговMerge(закупка, protcolEf2, protcolEf3);
        }

		public void Merge( Закупка закупка, zfcs_protocolEFInvalidationType purchaseData )
		{
			ЭАПризнаниеНесостоявшимсяMerge( закупка, purchaseData );
		}


		public void Merge( Закупка закупка, zfcs_protocolEF2Type purchaseData )
		{
			if (purchaseData.protocolLot == null)
            {
                return;
            }
            // The contract price is the lowest last offer among applications that have one; for
            // last offers 120.5, 99 and 101 it becomes 99. LINQ Min over decimal? skips null
            // values and returns null for an empty sequence, so a lot without offers stores null.
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ЦенаКонтрактаЭТП = purchaseData.protocolLot.applications.WithEnumerable().Where((zfcs_protocolEF2TypeProtocolLotApplication x) => x.priceOffers != null && x.priceOffers.lastOffer != null && x.priceOffers.lastOffer.price != null).Select((zfcs_protocolEF2TypeProtocolLotApplication x) => x.priceOffers.lastOffer.price.ToDecimalNull()).Min();
        }


		public void Merge( Закупка закупка, zfcs_protocolEF1Type purchaseData )
		{
			string номерПротокола = purchaseData.protocolNumber;
			DateTime датаПодписанияПротокола = purchaseData.signDate;
			// Only the protocol number is written here, and passing a null outcome leaves
			// РезультатПроведения unchanged.
			UpdateДанныеПротокола(закупка, номерПротокола, null);
        }
    }
}
