/*
 * Merges a purchase built from an import (the source) into an existing purchase (the destination),
 * covering the notice, the procurement conduct, the contract, execution records and integration
 * identifiers. PerformMerge leads to MergeИзЗакупки. That method updates execution info and fills
 * in registry numbers and SIDs. Then, if the destination has an Id or creation is allowed, it runs
 * ЗагрузитьТушку, which chooses which parts to load and merges each part in a fixed order. Scalar
 * fields are mostly overwritten from the source, though some are kept when the source value is
 * blank. Collections are either replaced wholesale, matched item by item, or left alone when a
 * comparison finds no difference. A logger, a criteria merger and a digest serializer are held as
 * fields and reused on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.НпаПоСтатье14;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Costs.Server.ЗагрузкаЗакупокИзЕис.Digests;
using Mirivex;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
	/// <summary>
	/// Copies data from a source purchase into a destination purchase in place, changing the
	/// destination graph and sometimes linking source objects and collections into it by reference.
	/// </summary>
	public class PurchaseDataMerger
	{
		#region Поля
		private ValidationResult validationResult;
		/// <summary>
		/// Receives the merge's debug and info messages, such as which registry numbers were filled
		/// in and why a contract number could not be written.
		/// </summary>
		private readonly ILog log;
		/// <summary>
		/// Merges cost and non-cost evaluation criteria. It is used both during the identifier-only
		/// pass and during the full notice merge.
		/// </summary>
		private readonly КритерииMerger критерииMerger;
		#endregion

		/// <summary>
		/// Takes the logger from the caller and creates its own criteria merger, so one instance
		/// can run any number of merges.
		/// </summary>
		public PurchaseDataMerger(ILog log)
		{
			this.log = log;
			критерииMerger = new КритерииMerger();

		}

		/// <summary>
		/// Entry point. Note that толькоРеестровыеНомера is inverted into canCreateЗакупка. A
		/// destination with Id 0 then gets only registry numbers and SIDs, while a destination with
		/// a non-zero Id still gets the full merge regardless of that flag.
		/// </summary>
		public void PerformMerge(
			Закупка dst, 
			Закупка src, 
			PurchasePart partsToOverwrite, 
			bool толькоРеестровыеНомера = false, 
			bool withLKInfo = false)
		{
			log.Debug("Слияние закупки #{0} pn: {1} cn: {2}; перезаписывать: {3}; только sid: {4}; с логином223: {5}; закон: {6}", 
				dst.Id, src.GetРеестровыйНомерЗакупки(), src.GetРеестровыйНомерКонтракта(), partsToOverwrite, толькоРеестровыеНомера, withLKInfo, src.СпособЗакупки?.Закон);

			// The inverted flag also controls whether the procurement method may be taken from the
			// source later in MergeСведенияЗакупки.
			MergeИзЗакупки(dst, src, partsToOverwrite, !толькоРеестровыеНомера, withLKInfo);
		}

		/// <summary>
		/// Public wrapper that merges only the suppliers of two contracts, matching them by ИНН
		/// through the private overload.
		/// </summary>
		public void MergeПоставщикиВКонтракте(Контракт dst, Контракт src)
		{
			MergeПоставщикиВКонтракте(dst, src.Поставщики);
		}

		#region Иснп
		/// <summary>
		/// Sorts the source purchase before the parts are merged, and serializes bid collections to
		/// strings so that MergeЗаявки can decide whether they changed.
		/// </summary>
		private readonly ЗакупкаImportDigestSerializer digester = new ЗакупкаImportDigestSerializer();
		#endregion

		#region Извещение и контракт

		#region Общий слияние

		/// <summary>
		/// Runs in this order: execution info, then identifiers, then the full part-by-part load
		/// when allowed, then denormalization. Denormalize runs on every path, including when only
		/// identifiers were copied.
		/// </summary>
		private void MergeИзЗакупки(Закупка закупкаДляМодификации,
			Закупка закупкаИсточник,
			PurchasePart partsToOverwrite, 
			bool canCreateЗакупка,
			bool withLKInfo)
		{
			// For a 223-FZ source the notice bit is cleared from the requested parts. The notice
			// is then reloaded only when the destination notice is empty.
			if (закупкаИсточник.СпособЗакупки.Закон == Закон.ФЗ_223)
			{
				partsToOverwrite &= ~PurchasePart.Извещение;
			}
			// This update of execution records happens even when the full load below is skipped,
			// but only when both purchases already have a contract.
			if (закупкаДляМодификации.Контракт != null && закупкаИсточник.Контракт != null)
			{
				ИсполнениеMerger.UpdateИсполнения(закупкаДляМодификации.Контракт.ИнформацияОбИсполнении, закупкаИсточник.Контракт.ИнформацияОбИсполнении);
			}
			ЗагрузитьТолькоРеестровыеНомера(закупкаДляМодификации, закупкаИсточник);

			// A destination with Id 0 gets the full load only when creation is permitted.
			// Otherwise the purchase keeps just what ЗагрузитьТолькоРеестровыеНомера set.
			if (закупкаДляМодификации.Id != 0 || canCreateЗакупка)
			{
				ЗагрузитьТушку(закупкаДляМодификации, закупкаИсточник, partsToOverwrite, withLKInfo, canCreateЗакупка);
			}

			закупкаДляМодификации.Denormalize();
		}

		/// <summary>
		/// Fills in identifiers and SIDs that the destination lacks, never overwriting a non-blank
		/// registry number. It also merges specifications, criteria, payment-detail SIDs and stage
		/// SIDs whenever both sides carry the relevant parts.
		/// </summary>
		private void ЗагрузитьТолькоРеестровыеНомера(Закупка dst, Закупка src)
		{
			log.Debug("Merger: PurchaseDataMerger, метод: ЗагрузитьТолькоРеестровыеНомера, реестровый номер контракта: {0}, реестровый номер закупки: {1}, закупка id: {2}",
				src?.Контракт?.РеестровыйНомерКонтракта, src?.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки, src?.Id);

			// The purchase registry number is written only when the destination value is blank and
			// the source value is not. The integration-info holder is created on demand so that
			// the number has somewhere to go.
			if (string.IsNullOrWhiteSpace(dst.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки))
			{
				if (!string.IsNullOrWhiteSpace(src.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки))
				{
					if (dst.ИнформацияОбИнтеграцииСООС == null)
					{
						dst.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
					}
					string pn = src.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки;
					log.Info("обновляется реестровый номер закупки #{0} {1}", dst.Id, pn);
					dst.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = pn;
				}
			}
			// Unlike the purchase number, the contract number is never used to create a contract.
			// When the destination has no contract, the number is only logged as impossible to
			// store.
			if (string.IsNullOrWhiteSpace(dst.Контракт?.РеестровыйНомерКонтракта))
			{
				if (!string.IsNullOrWhiteSpace(src.Контракт?.РеестровыйНомерКонтракта))
				{

					string cn = src.Контракт.РеестровыйНомерКонтракта;
					if (dst.Контракт != null)
					{
						log.Info("обновляется реестровый номер контракта {1} для закупки #{0}", dst.Id, cn);
						dst.Контракт.РеестровыйНомерКонтракта = cn;
					}
					else
					{
						log.Info("невозможно обновить реестровый номер контракта {1} для закупки #{0} т.к. в БД нет контракта", dst.Id, cn);
					}
				}
			}

			// The contract publication date is filled only when the destination has none and the
			// source has one. An existing date is never replaced here.
			if (dst.Контракт != null && (!dst.Контракт.ДатаПубликации.HasValue 
				&& src.Контракт != null && src.Контракт.ДатаПубликации.HasValue))
			{
				dst.Контракт.ДатаПубликации = src.Контракт.ДатаПубликации;
				log.Info("обновляется дата публикации контракта {1} для закупки #{0}", dst.Id, src.Контракт.РеестровыйНомерКонтракта);
			}

			// The law is read from the destination. For 223-FZ a non-blank source link always
			// replaces the stored one, unlike the registry numbers above.
			if (dst.СпособЗакупки?.Закон == Закон.ФЗ_223)
			{
				if (!string.IsNullOrWhiteSpace(src.Контракт?.UrlEis223))
				{
					if (dst.Контракт != null)
					{
						dst.Контракт.UrlEis223 = src.Контракт.UrlEis223;
						log.Info("обновляется ссылка на контракт по 223ФЗ в ЕИС для закупки #{0}", dst.Id);
					}
				}
			}

			// Runs only when both purchases carry an explicit planning part. Specifications and
			// criteria are merged with the trailing flag set to true, whereas the full notice
			// merge later passes false.
			if (dst.ExplicitSpecifiedПланированиеЗакупки != null && src.ExplicitSpecifiedПланированиеЗакупки != null)
			{
				СпецификацииMerger.MergeСпецификацииЗакупки(dst, src.ExplicitSpecifiedПланированиеЗакупки.Спецификации, true);
				критерииMerger.MergeКритерии(
					dst.ExplicitSpecifiedПланированиеЗакупки,
					src.ExplicitSpecifiedПланированиеЗакупки.СтоимостныеКритерииОценки,
					src.ExplicitSpecifiedПланированиеЗакупки.НестоимостныеКритерииОценки,
					true);
			}
			// Contract specifications, payment-detail SIDs and stage SIDs are aligned here so that
			// later full merges and comparisons see matching identifiers.
			if (dst.Контракт != null && src.Контракт != null)
			{
				СпецификацииMerger.MergeСпецификацииКонтракта(dst.Контракт, src.Контракт.Спецификации, true);
				MergeПлатежныеРеквизитыSids(dst.Контракт.УниверсальныеПлатежныеРеквизитыВКонтракте, src.Контракт.УниверсальныеПлатежныеРеквизитыВКонтракте);
                MergeЭтапыКонтрактаSids(dst.Контракт.ЭтапыИсполнения, src.Контракт.ЭтапыИсполнения);
            }
		}

        /// <summary>
        /// Copies SID from a source stage onto each destination stage. A match on ExternalSid wins
        /// over a match on the (EndDate, StartDate) pair. For example, a destination stage with
        /// ExternalSid "A" takes the SID of the first source stage with "A", even if its dates
        /// differ. A stage without ExternalSid takes the SID of the first source stage with an
        /// identical date pair. Destination stages with no match keep their SID.
        /// </summary>
        private void MergeЭтапыКонтрактаSids(ICollection<ЭтапИсполненияВКонтракте> этапыИсполненияDst, ICollection<ЭтапИсполненияВКонтракте> этапыИсполненияSrc)
        {
            var externalSidEtapLookup = этапыИсполненияSrc.Where(x => !string.IsNullOrEmpty(x.ExternalSid)).ToLookup(x => x.ExternalSid);
			// The date lookup holds every source stage, including undated ones. When several
			// stages share a pair, FirstOrDefault picks the first in source order.
			var dateRangeEtapLookup = этапыИсполненияSrc.ToLookup(x => (x.EndDate, x.StartDate));
			foreach (var dst in этапыИсполненияDst)
			{
                ЭтапИсполненияВКонтракте matchBySid = null;
				ЭтапИсполненияВКонтракте matchByDate = null;
				if (!string.IsNullOrEmpty(dst.ExternalSid))
					matchBySid = externalSidEtapLookup[dst.ExternalSid].FirstOrDefault();
				// A destination stage with both dates null is never matched by date, so two
				// undated stages cannot pair up through the (null, null) key.
				if (dst.EndDate.HasValue || dst.StartDate.HasValue)
					matchByDate = dateRangeEtapLookup[(dst.EndDate, dst.StartDate)].FirstOrDefault();

				var match = matchBySid ?? matchByDate;

				if (match != null)
				{
					dst.SID = match.SID;
				}
			}
		}

		/// <summary>
		/// Handles only entries whose purpose is ДругиеПлатежныеРеквизиты. A destination entry gets
		/// the source Sid only when exactly one destination entry has the same purpose and account
		/// number. With zero or several candidates nothing changes, which avoids giving one Sid to
		/// two entries.
		/// </summary>
		private void MergeПлатежныеРеквизитыSids(ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> dsts, ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> srcs)
		{
			foreach (var src in srcs.Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ДругиеПлатежныеРеквизиты))
			{
				var matches = dsts.Where(x => x.НазначениеПлатежныхРеквизитов == src.НазначениеПлатежныхРеквизитов 
					&& x.НомерБанковскогоСчета == src.НомерБанковскогоСчета)
					.ToList();
				if (matches.Count == 1)
				{
					matches[0].Sid = src.Sid;
				}
			}
		}

		//ВОСПРОИЗВЕСТИ ИЗВЕЩЕНИЕ И КОНТРАКТ
		private void ЗагрузитьТушку(
			Закупка закупкаДляМодификации,
			Закупка закупкаИсточник,
			PurchasePart partsToMerge,
			bool withLKInfo,
			bool загружатьСпособЗакупки)
		{
			//обновляем извещение и проведение. сначала обновляем извещение, потом проведение, т.к. в извещении хранится ссылка на проведение
			bool загружатьИзвещение = закупкаДляМодификации.ИзвещениеIsEmpty() || partsToMerge.ВыбраноИзвещение();
			// Each part is loaded when it is empty in the destination or explicitly selected in
			// partsToMerge. An empty part is therefore always filled, while a filled part is
			// overwritten only on request.
			bool загружатьКонтракт = закупкаДляМодификации.КонтрактIsEmpty() || partsToMerge.ВыбранКонтракт();
			//можем обновить только если пустое проведение или явно выбран такой вариант импорта
			bool загружатьПроведение = закупкаДляМодификации.ПроведениеIsEmpty() || partsToMerge.ВыбраноПроведение();
			bool загружатьИсполнение = закупкаДляМодификации.ИсполнениеIsEmpty() || partsToMerge.ВыбраноИсполнение();

			// MergeЗаявки serializes the source bids without sorting them itself. It therefore
			// relies on the source as left by this call, and this call must run before the conduct
			// merge.
			digester.SortForCompare(закупкаИсточник);

			MergeПроведениеИИзвещение(закупкаДляМодификации, закупкаИсточник, загружатьИзвещение, загружатьПроведение);

			// The source law is preferred, with the destination's law as fallback. The result
			// decides contract-specification, supplier, execution and post-processing rules below.
			var src_закон = закупкаИсточник.СпособЗакупки?.Закон ?? закупкаДляМодификации.СпособЗакупки.Закон;

			// The contract runs after the conduct and notice. MergeКонтрактИИсполнение also copies
			// the cancellation flag before the contract fields are written.
			MergeКонтрактИИсполнение(закупкаДляМодификации, закупкаИсточник, загружатьКонтракт, загружатьИсполнение, withLKInfo, src_закон);

			MergeИнформациюОбИнтеграции(закупкаДляМодификации, закупкаИсточник);

			// Purchase-level fields such as the multi-lot flag and the procurement method are
			// handled after the parts. That is why the notice merge above saw the destination's
			// previous procurement method.
			MergeСведенияЗакупки(закупкаДляМодификации, закупкаИсточник, src_закон, загружатьИзвещение, загружатьКонтракт, загружатьСпособЗакупки);

			// Post-processing runs last, so it works on the fully merged contract.
			ВыполнитьPostProcessing(закупкаДляМодификации, src_закон);

		}

		/// <summary>
		/// The conduct part is merged only when the source has one and conduct loading was chosen.
		/// The notice part is merged only when the source has a planning part and notice loading
		/// was chosen.
		/// </summary>
		private void MergeПроведениеИИзвещение(Закупка dst, Закупка src, bool загружатьИзвещение, bool загружатьПроведение)
		{
			if (src.ExplicitSpecifiedПроведениеЗакупки != null && (загружатьИзвещение || загружатьПроведение))
			{
				if (загружатьПроведение)
				{
					// The Ensure call creates the destination conduct part when it is missing, so
					// a blank destination can receive a full conduct section.
					MergeПроведениеИзПроведения(dst.EnsureExplicitSpecifiedПроведениеЗакупки(), src.ExplicitSpecifiedПроведениеЗакупки);
				}
			}
			if (src.ExplicitSpecifiedПланированиеЗакупки != null && загружатьИзвещение)
			{
				// The destination's current procurement method is passed in. It drives the 223-FZ
				// and single-supplier rules inside the notice merge.
				MergeИзвещениеИзЗакупки(dst.EnsureExplicitSpecifiedПланированиеЗакупки(), src.ExplicitSpecifiedПланированиеЗакупки, dst.СпособЗакупки);
			}
		}

		/// <summary>
		/// Does nothing when the source has no contract. Otherwise it creates the destination
		/// contract if needed and merges the contract fields and/or execution records according to
		/// the two flags.
		/// </summary>
		private void MergeКонтрактИИсполнение(Закупка dst, Закупка src, bool загружатьКонтракт, bool загружатьИсполнение, bool withLKInfo, Закон закон)
		{
			if (src.Контракт != null && (загружатьКонтракт || загружатьИсполнение))
			{
				//отмена закупки обновляется перед импортом для того чтобы обойти проверки при обновлении контракта
				dst.ЗакупкаОтменена = src.ЗакупкаОтменена;
				// The contract is created before either branch, so execution records can be merged
				// into a purchase that had no contract.
				if (dst.Контракт == null)
				{
					dst.Контракт = new Контракт();
				}
				if (загружатьКонтракт)
				{
					MergeКонтрактИзЗакупки(dst.Контракт, src.Контракт, withLKInfo, закон);
				}
				if (загружатьИсполнение)
				{
					MergeИсполнениеИзЗакупки(dst.Контракт, src.Контракт, withLKInfo, закон);
				}
			}
		}

		/// <summary>
		/// When the destination has no integration info, the source object itself is attached. The
		/// field merge that follows then runs against that same object and changes nothing.
		/// </summary>
		private void MergeИнформациюОбИнтеграции(Закупка dst, Закупка src)
		{
			if (src.ИнформацияОбИнтеграцииСООС != null)
			{
				if (dst.ИнформацияОбИнтеграцииСООС == null)
				{
					dst.ИнформацияОбИнтеграцииСООС = src.ИнформацияОбИнтеграцииСООС;
				}
				if (src.ИнформацияОбИнтеграцииСООС != null)
				{
					MergeИнформацияОбИнтеграцииСООСИзЗакупки(dst.ИнформацияОбИнтеграцииСООС, src.ИнформацияОбИнтеграцииСООС);
				}
			}
		}

		/// <summary>
		/// Copies purchase-level fields. The notice-related ones move only when the notice is
		/// loaded, and the contract-related ones only when the contract is loaded.
		/// </summary>
		private void MergeСведенияЗакупки(Закупка dst, Закупка src, Закон закон, bool загружатьИзвещение, bool загружатьКонтракт , bool загружатьСпособЗакупки)
		{
			// Here the cancellation flag is only ever raised to true. A source that is not
			// cancelled leaves the destination flag as it is at this point.
			if (src.ЗакупкаОтменена)
			{
				dst.ЗакупкаОтменена = src.ЗакупкаОтменена;
			}

			if (загружатьИзвещение)
			{
				dst.МноголотоваяЗакупка = src.МноголотоваяЗакупка;
				// The model contract number is kept when the source value is blank.
				if (!string.IsNullOrWhiteSpace(src.НомерТиповогоКонтракта))
				{
					dst.НомерТиповогоКонтракта = src.НомерТиповогоКонтракта;
				}
				// The procurement method is replaced only when creation was allowed, that is, when
				// the caller did not restrict the merge to registry numbers.
				if (загружатьСпособЗакупки)
				{
					dst.СпособЗакупки = src.СпособЗакупки;
				}
			}
			if (загружатьКонтракт)
			{
				dst.НомерЛота = src.НомерЛота;
				dst.ОснованиеЗаключенияКонтрактаЕП = src.ОснованиеЗаключенияКонтрактаЕП;
				// The contract can supply the procurement method only for 223-FZ, with creation
				// allowed and an empty destination notice. It is replaced only when the law or
				// placement type differs, so an equal method keeps the destination's object.
				if (МожноЗагрузитьСпособЗакупкиИзКонтракта(закон, загружатьСпособЗакупки, dst))
				{
					if (dst.СпособЗакупки.Закон != src.СпособЗакупки.Закон || dst.СпособЗакупки.ТипРазмещения != src.СпособЗакупки.ТипРазмещения)
					{
						dst.СпособЗакупки = src.СпособЗакупки;
					}
				}
			}
		}

		/// <summary>
		/// Post-processing is chosen by law and needs a contract. 223-FZ runs the 223 processor on
		/// the whole purchase. 44-FZ aligns delivery volume with the contract specifications. Any
		/// other law, or a purchase without a contract, gets nothing.
		/// </summary>
		private static void ВыполнитьPostProcessing(Закупка закупка, Закон закон)
		{
			if (закон == Закон.ФЗ_223 && закупка.Контракт != null)
			{
				new PostImportProcessor223().PostProcess(закупка);
			}
			else if (закон == Закон.ФЗ_44 && закупка.Контракт != null)
			{
				new PostImportProcessor44().СинхронизироватьОбъемПоставкиСоСпецификациями(закупка.Контракт);
			}
		}

		/// <summary>
		/// True only for 223-FZ, when the procurement method may be loaded and the destination
		/// notice is empty.
		/// </summary>
		private static bool МожноЗагрузитьСпособЗакупкиИзКонтракта(Закон закон, bool загружатьСпособЗакупки, Закупка закупка)
		{
			return закон == Закон.ФЗ_223 && загружатьСпособЗакупки && закупка.ИзвещениеIsEmpty();
		}

		/// <summary>
		/// Each identifier is copied only when the source has a non-blank string or a non-null
		/// number. An import without a value therefore never erases one already stored.
		/// </summary>
		private void MergeИнформацияОбИнтеграцииСООСИзЗакупки(ИнформацияОбИнтеграцииСООС dst, ИнформацияОбИнтеграцииСООС src)
		{
			if (!string.IsNullOrWhiteSpace(src.ИКЗ))
			{
				dst.ИКЗ = src.ИКЗ;
			}
			if (!string.IsNullOrWhiteSpace(src.РеестровыйНомерППГ))
			{
				dst.РеестровыйНомерППГ = src.РеестровыйНомерППГ;
			}
			if (src.НомерЗакупкиВРамкахППГ != null)
			{
				dst.НомерЗакупкиВРамкахППГ = src.НомерЗакупкиВРамкахППГ;
			}
			if (!string.IsNullOrWhiteSpace(src.РеестровыйНомерЗакупки))
			{
				dst.РеестровыйНомерЗакупки = src.РеестровыйНомерЗакупки;
			}
			if (!string.IsNullOrWhiteSpace(src.РеестровыйНомерПланаГрафикаЯвный))
			{
				dst.РеестровыйНомерПланаГрафикаЯвный = src.РеестровыйНомерПланаГрафикаЯвный;
			}
			if (!string.IsNullOrWhiteSpace(src.НомерПланаЗакупок))
			{
				dst.НомерПланаЗакупок = src.НомерПланаЗакупок;
			}
			if (src.НомерЗакупкиВРамкахППЗ != null)
			{
				dst.НомерЗакупкиВРамкахППЗ = src.НомерЗакупкиВРамкахППЗ;
			}
		}

		/// <summary>
		/// Merges the notice in this order: basic fields, additional fields, article 14 legal acts,
		/// securities and organizer, payment plans and specifications, criteria, then stages,
		/// document fields and guarantees.
		/// </summary>
		private void MergeИзвещениеИзЗакупки(ПланированиеЗакупки dst, ПланированиеЗакупки src, СпособЗакупки способЗакупки)
		{
			MergeОсновныеСведенияИзвещения(dst, src, способЗакупки);
			MergeДополнительныеСведенияИзвещения(dst, src, способЗакупки);
			MergeНпаИзвещения(dst, src);
			MergeОбеспеченияИОрганизатораИзвещения(dst, src);
			MergeПланыОплатыИСпецификацииИзвещения(dst, src, способЗакупки);
			критерииMerger.MergeКритерии(
				dst,
				src.СтоимостныеКритерииОценки,
				src.НестоимостныеКритерииОценки,
				false);
			MergeЭтапыИРеквизитыИзвещения(dst, src);
			MergeГарантииИзвещения(dst, src);
		}

		/// <summary>
		/// Both planning parts must carry Требования223, because its four flags are read and
		/// written without null checks.
		/// </summary>
		private void MergeОсновныеСведенияИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src, СпособЗакупки способЗакупки)
		{
			dst.Требования223.НеВключениеВПланЗакупки = src.Требования223.НеВключениеВПланЗакупки;
			dst.Требования223.ОтсутствиеВРеестреНедобросовестных = src.Требования223.ОтсутствиеВРеестреНедобросовестных;
			dst.Требования223.ПривлекающимСМП = src.Требования223.ПривлекающимСМП;
			dst.Требования223.ТолькоСмпИСсп = src.Требования223.ТолькоСмпИСсп;
            dst.ВозможностьИзменитьКоличество = src.ВозможностьИзменитьКоличество;
			dst.ВозможностьОдностороннегоОтказа = src.ВозможностьОдностороннегоОтказа;
			dst.ГосОборонЗаказ = src.ГосОборонЗаказ;
			dst.ДатаБюджетногоОбязательства = src.ДатаБюджетногоОбязательства;
			dst.ДатаПубликации = src.ДатаПубликации;
            dst.ДляНормальногоЖизнеобеспечения = src.ДляНормальногоЖизнеобеспечения;
            dst.ПредусмотреноОказаниеКонсультационныхУслуг = src.ПредусмотреноОказаниеКонсультационныхУслуг;
			dst.ВНацПроект = src.ВНацПроект;
			//не загружаем наименование для ЕП в ФЗ 44
			if (способЗакупки == null || !способЗакупки.IsEZT2020() || string.IsNullOrWhiteSpace(dst.Название))
			{
				dst.Название = src.Название;
			}
			dst.NewВозможностьОдностороннегоОтказа = src.NewВозможностьОдностороннегоОтказа;
            dst.НевозможноОпределитьКоличество = src.НевозможноОпределитьКоличество;
            dst.УказатьФормулуЦены = src.УказатьФормулуЦены;
            dst.ФормулаЦены = src.ФормулаЦены;
            dst.НомерБюджетногоОбязательства = src.НомерБюджетногоОбязательства;
			dst.EisXmlId = src.EisXmlId;
			dst.XmlMaxPrice = src.XmlMaxPrice;
			dst.XmlCustomerMaxPrice = src.XmlCustomerMaxPrice;
			dst.NonbudgetSource = src.NonbudgetSource;
			dst.КодПоступленияДляГарантииИсполнения = src.КодПоступленияДляГарантииИсполнения;
            //Места поставки и коды КЛАДР
            MergeМестаПоставкиИКодыКладр(dst, src);
		}

		/// <summary>
		/// Copies the remaining notice fields. ОКВЭД and the extra preference text are the only
		/// ones kept when the source value is blank.
		/// </summary>
		private static void MergeДополнительныеСведенияИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src, СпособЗакупки способЗакупки)
		{
			dst.ОбщественноеОбсуждениеОбязательно = src.ОбщественноеОбсуждениеОбязательно;
			if (!string.IsNullOrWhiteSpace(src.ОКВЭД))
			{
				dst.ОКВЭД = src.ОКВЭД;
			}
			dst.ОписаниеТРУ = src.ОписаниеТРУ;
			// Under 223-FZ the estimated maximum price is overwritten only when the destination
			// value is zero or negative. For example, a destination 100 is kept, while 0 takes the
			// source value. Under other laws, or with no method, the source always wins.
			if (способЗакупки?.Закон != Закон.ФЗ_223 || dst.ОриентировочнаяНМЦК <= 0)
			{
				dst.ОриентировочнаяНМЦК = src.ОриентировочнаяНМЦК;
			}
            dst.ПреференцииИТребования = src.ПреференцииИТребования;
			if (!string.IsNullOrEmpty(src.ПреференцииИТребованияДопИнфо))
			{
				dst.ПреференцииИТребованияДопИнфо = src.ПреференцииИТребованияДопИнфо;
			}
			dst.РазмерАванса = src.РазмерАванса;
			dst.ЕдиницаИзмеренияРазмераАванса = src.ЕдиницаИзмеренияРазмераАванса;
			dst.РазмещаетсяВЕдинойИнформационнойСистеме = src.РазмещаетсяВЕдинойИнформационнойСистеме;
			dst.СовместныеТорги = src.СовместныеТорги;
			dst.СрокиПоставки = src.СрокиПоставки;
			dst.СрокиПоставкиВДнях = src.СрокиПоставкиВДнях;
		}

		/// <summary>
		/// With no destination list, the source list is attached by reference, and only when it has
		/// at least one item. An existing list goes through MergeНпаПоСтатье14, which may clear or
		/// replace it.
		/// </summary>
		private void MergeНпаИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src)
			{
				if (dst.НпаПоСтатье14 == null)
				{
					if (src.НпаПоСтатье14?.Count > 0)
					{
						dst.НпаПоСтатье14 = src.НпаПоСтатье14;
					}
				}
				else
				{
					MergeНпаПоСтатье14(dst.НпаПоСтатье14, src.НпаПоСтатье14);
				}
			}

		/// <summary>
		/// The bid security and the quality-guarantee security are created on demand and filled
		/// field by field only when the source has them. The contract-execution security and the
		/// organizer are taken by reference when missing in the destination, possibly as null. When
		/// present, they are merged field by field, and a null source leaves them unchanged.
		/// </summary>
		private void MergeОбеспеченияИОрганизатораИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src)
		{
			if (src.ОбеспечениеЗаявок != null)
			{
				dst.ОбеспечениеЗаявок = dst.ОбеспечениеЗаявок ?? new ОбеспечениеЗаявок();
				MergeОбеспечениеЗаявок(dst.ОбеспечениеЗаявок, src.ОбеспечениеЗаявок);
			}

			if (dst.ОбеспечениеИсполненияКонтракта == null)
			{
				dst.ОбеспечениеИсполненияКонтракта = src.ОбеспечениеИсполненияКонтракта;
			}
			else
			{
				MergeОбеспечениеЗакупки(dst.ОбеспечениеИсполненияКонтракта, src.ОбеспечениеИсполненияКонтракта);
			}
			if (src.ОбеспечениеГарантииКачества != null)
			{
				dst.ОбеспечениеГарантииКачества = dst.ОбеспечениеГарантииКачества ?? new ОбеспечениеЗакупки();
				MergeОбеспечениеЗакупки(dst.ОбеспечениеГарантииКачества, src.ОбеспечениеГарантииКачества);
			}

			if (dst.ОрганизаторТоргов == null)
			{
				dst.ОрганизаторТоргов = src.ОрганизаторТоргов;
			}
			else
			{
				MergeОрганизаторТоргов(dst.ОрганизаторТоргов, src.ОрганизаторТоргов);
			}
		}

		/// <summary>
		/// Under 223-FZ, payment plans are merged only when the destination has none, which
		/// protects plans already present. Under any other law they are always merged.
		/// </summary>
		private void MergeПланыОплатыИСпецификацииИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src, СпособЗакупки способЗакупки)
		{
			if (способЗакупки?.Закон != Закон.ФЗ_223 || !dst.ExplicitSpecifiedПланыОплаты.Any())
			{
				УмноеОбъединениеПлановОплатВЗакупке.MergeПланыОплатИзвещения(dst.ExplicitSpecifiedПланыОплаты, src.ExplicitSpecifiedПланыОплаты);
			}

			// A null source list leaves the destination specifications untouched. An empty
			// destination list receives the source items themselves, not copies.
			if (src.Спецификации != null)
			{
				if (dst.Спецификации == null)
				{
					dst.Спецификации = new Collection<СпецификацияЗакупки>();
				}
				if (!dst.Спецификации.Any())
				{
					foreach (var спецификация in src.Спецификации)
					{
						dst.Спецификации.Add(спецификация);
					}
				}
				else
				{
					// A non-empty destination is merged by the general rule, or by the 223-FZ rule
					// that the comment below marks as Guid-based. Both are called with false as
					// the last argument.
					if (способЗакупки?.Закон != Закон.ФЗ_223)
					{
						СпецификацииMerger.MergeСпецификацииЗакупки(dst, src.Спецификации, false);
					}
					else
					{
						//очень обсобенный импорт, основанный на Guid'ах
						СпецификацииMerger.MergeСпецификацииЗакупки223(dst, src.Спецификации, false);
					}
				}
			}
		}

		/// <summary>
		/// A non-null source stage list replaces the destination stages completely. A null source
		/// keeps them.
		/// </summary>
		private void MergeЭтапыИРеквизитыИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src)
		{
			if (src.ЭтапыИсполненияВИзвещении != null)
			{
				if (dst.ЭтапыИсполненияВИзвещении == null)
				{
					dst.ЭтапыИсполненияВИзвещении = new List<ЭтапИсполненияЗакупки>();
				}
				dst.ЭтапыИсполненияВИзвещении.Clear();
				foreach (var э in src.ЭтапыИсполненияВИзвещении)
				{
					dst.ЭтапыИсполненияВИзвещении.Add(э);
				}
			}

			dst.ИнформацияОКонтрактнойСлужбе = src.ИнформацияОКонтрактнойСлужбе;
			dst.ОбоснованиеНачальнойМакимальнойЦены = src.ОбоснованиеНачальнойМакимальнойЦены;
			dst.ЭлектронноТорговаяПлощадка = src.ЭлектронноТорговаяПлощадка;
			dst.Статья15 = src.Статья15;
            dst.ЦенаКонтрактаЭТПИзвещения = src.ЦенаКонтрактаЭТПИзвещения;
            dst.ИнформацияОПроцедуреЗакупки = src.ИнформацияОПроцедуреЗакупки;
			// Tender documentation is attached by reference when missing. Otherwise it is merged
			// field by field, and a null source changes nothing.
			if (dst.КонкурснаяДокументация == null)
			{
				dst.КонкурснаяДокументация = src.КонкурснаяДокументация;
			}
			else
			{
				MergeКонкурснаяДокументация(dst.КонкурснаяДокументация, src.КонкурснаяДокументация);
			}

			// Notes are combined, not replaced. Each side is trimmed, blank ones are dropped, and
			// the rest are joined with a space. For example, " A " and "B" give "A B"; a blank
			// destination and "B" give "B".
			dst.Примечание = string.Join(" ", new[] { dst.Примечание ?? "", src.Примечание ?? "" }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));

			// Contract terms and day counts are always taken from the source, including nulls.
			dst.ОтносительныеСрокиВДняхСДатыЗаключения = src.ОтносительныеСрокиВДняхСДатыЗаключения;
			dst.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта = src.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта;
			dst.ДатаНачалаИсполненияКонтракта = src.ДатаНачалаИсполненияКонтракта;
			dst.СрокИсполненияКонтрактаИзЭтапаИсполнения = src.СрокИсполненияКонтрактаИзЭтапаИсполнения;

			dst.ДнейСДатыЗаключенияКонтракта = src.ДнейСДатыЗаключенияКонтракта;
			dst.ТипДнейСДатыЗаключенияКонтракта = src.ТипДнейСДатыЗаключенияКонтракта;
			dst.ДнейСДатыНачалаИсполненияКонтракта = src.ДнейСДатыНачалаИсполненияКонтракта;
			dst.ТипДнейСДатыНачалаИсполненияКонтракта = src.ТипДнейСДатыНачалаИсполненияКонтракта;
			dst.НеРанееДатыЗаключенияКонтракта = src.НеРанееДатыЗаключенияКонтракта;
			dst.АбсолютныеСрокиСДатыЗаключенияКонтракта = src.АбсолютныеСрокиСДатыЗаключенияКонтракта;
		}

		/// <summary>
		/// A null source clears the guarantee requirement and the bank or treasury support.
		/// Otherwise the values are read into the existing destination object, or into a new one,
		/// so the destination never shares the source instance.
		/// </summary>
		private static void MergeГарантииИзвещения(ПланированиеЗакупки dst, ПланированиеЗакупки src)
		{
			if (src.ТребованияКГарантииКачества == null)
			{
				dst.ТребованияКГарантииКачества = null;
			}
			else
			{
				dst.ТребованияКГарантииКачества = dst.ТребованияКГарантииКачества ?? new ГарантияКачества();
				dst.ТребованияКГарантииКачества.ReadFrom(src.ТребованияКГарантииКачества);
			}

			if (src.БанкКазначСопровождениеКонтракта == null)
			{
				dst.БанкКазначСопровождениеКонтракта = null;
			}
			else
			{
				dst.БанкКазначСопровождениеКонтракта = dst.БанкКазначСопровождениеКонтракта ?? new БанкКазначСопровождениеКонтракта();
				dst.БанкКазначСопровождениеКонтракта.ReadFrom(src.БанкКазначСопровождениеКонтракта);
			}
		}

		/// <summary>
		/// Destination delivery places are cleared and every source place is added through
		/// AddМестоПоставкиИКодКладр.
		/// </summary>
		private void MergeМестаПоставкиИКодыКладр(IНесколькоМестПоставокСКодамиКладр dst, IНесколькоМестПоставокСКодамиКладр src)
		{
			dst.МестаПоставкиИКодыКладр.Clear();
            foreach (МестоПоставкиИКодКладр m in src.МестаПоставкиИКодыКладр)
			{
				dst.AddМестоПоставкиИКодКладр(m);
			}
		}

		#endregion
		

		#region Общий
		/// <summary>
		/// A null source leaves the organizer as it is. Otherwise ИНН, КПП, name and registry
		/// number are overwritten, including with blank values.
		/// </summary>
		private void MergeОрганизаторТоргов(ОрганизаторТоргов dst, ОрганизаторТоргов src)
		{
			if (src == null)
			{
				return;
			}
			dst.ИНН = src.ИНН;
			dst.КПП = src.КПП;
			dst.Наименование = src.Наименование;
			dst.РеестровыйНомерВСПЗ = src.РеестровыйНомерВСПЗ;
		}

		/// <summary>
		/// A null source leaves the security unchanged. Payment details are copied into a fresh
		/// object, or set to null when the source has none.
		/// </summary>
		private void MergeОбеспечениеЗакупки(ОбеспечениеЗакупки dst, ОбеспечениеЗакупки src)
		{
			if (src == null)
			{
				return;
			}
			dst.ПорядокВнесенияДенежныхСредств = src.ПорядокВнесенияДенежныхСредств;
			dst.РазмерОбеспечения = src.РазмерОбеспечения;
			dst.ТипРазмераОбеспечения = src.ТипРазмераОбеспечения;
			MergeПлатежныеРеквизиты(dst, src.ПлатежныеРеквизиты);
			dst.КодПоступления = src.КодПоступления;
		}

		/// <summary>
		/// Runs the shared security merge first, then the bid-specific taxpayer and budget codes
		/// and the admin flag.
		/// </summary>
		private void MergeОбеспечениеЗаявок(ОбеспечениеЗаявок dst, ОбеспечениеЗаявок src)
		{
			if (src == null)
			{
				return;
			}
			MergeОбеспечениеЗакупки(dst, src);
			dst.ИНН = src.ИНН;
			dst.КПП = src.КПП;
			dst.КБК = src.КБК;
			dst.ЗаказчикЯвляетсяАдмином = src.ЗаказчикЯвляетсяАдмином;
		}

		/// <summary>
		/// A null or empty source clears the destination. Otherwise the sorted, comma-joined codes
		/// are compared. For example, destination {3,1} and source {1,3} both give "1,3", so the
		/// destination keeps its own objects. Any difference, including a repeated code, replaces
		/// the whole list with the source items.
		/// </summary>
		private void MergeНпаПоСтатье14(ICollection<НпаПоСтатье14ДляИзвещения> dstНпаПоСтатье14, ICollection<НпаПоСтатье14ДляИзвещения> srcНпаПоСтатье14)
		{
			if (srcНпаПоСтатье14 == null || srcНпаПоСтатье14.Count == 0)
			{
				dstНпаПоСтатье14.Clear();
				return;
			}
			var текКодыНпаПоСтатье14 = string.Join(",", dstНпаПоСтатье14.Select(x => x.КодНПА).OrderBy(x => x));
			var новКодыНпаПоСтатье14 = string.Join(",", srcНпаПоСтатье14.Select(x => x.КодНПА).OrderBy(x => x));
			if (новКодыНпаПоСтатье14 == текКодыНпаПоСтатье14)
			{
				return;
			}
			dstНпаПоСтатье14.Clear();
			srcНпаПоСтатье14.ToList().ForEach(x => dstНпаПоСтатье14.Add(x));
		}
		#endregion

		#region Общий - Исполнения
		/// <summary>
		/// Before the merge, the destination's execution records are copied into a temporary
		/// contract. That snapshot is passed with the merged contract to
		/// PurchaseDataPreserver.PreserveИсполнения.
		/// </summary>
		private void MergeИсполнениеИзЗакупки(Контракт dst, Контракт src, bool withLKInfo, Закон закон)
		{
			dst.ЗакрытНаСайтеГосЗакупок = src.ЗакрытНаСайтеГосЗакупок;

			var оригИсполнение = new Контракт();
			оригИсполнение.ИнформацияОбИсполнении = new List<ИнформацияОбИсполнении>();
			foreach (var и in dst.ИнформацияОбИсполнении)
			{
				оригИсполнение.AddИнформацияОбИсполнении(и.CreateCopy());
			}

			MergeИнформацияОбИсполненииSet(dst.ИнформацияОбИсполнении, src.ИнформацияОбИсполнении, withLKInfo, закон);
			PurchaseDataPreserver.PreserveИсполнения(dst, оригИсполнение);
		}

		/// <summary>
		/// A null source is treated as empty. Records without a publication date always survive
		/// this step. With withLKInfo every published record is dropped; without it, published
		/// records loaded from the personal account are kept. Under 223-FZ with withLKInfo and a
		/// non-empty source, the destination is emptied entirely. All source records are then
		/// appended.
		/// </summary>
		private void MergeИнформацияОбИсполненииSet(ICollection<ИнформацияОбИсполнении> dst, ICollection<ИнформацияОбИсполнении> src, bool withLKInfo, Закон закон)
		{
			if (src == null)
			{
				src = new List<ИнформацияОбИсполнении>();
			}
			if (withLKInfo)
			{
				dst.Where(x => x.ДатаПубликацииСведений.HasValue).ToList().ForEach(x => dst.Remove(x));
			}
			else
			{
				dst.Where(x => x.ДатаПубликацииСведений.HasValue && !x.ЗагруженоИзЛичногоКабинета).ToList().ForEach(x => dst.Remove(x));
			}
			if (закон == Закон.ФЗ_223 && withLKInfo && src.Count > 0)
			{
				dst.Clear();
			}
			src.ToList().ForEach(x => dst.Add(x));
		}
		#endregion

		#region Проведение и подачи
		/// <summary>
		/// Copies the conduct date, protocol number, e-platform price and result from the source,
		/// and replaces the bids only if their digests differ.
		/// </summary>
		private void MergeПроведениеИзПроведения(ПроведениеЗакупки dst, ПроведениеЗакупки src)
		{
			dst.ДатаПроведения = src.ДатаПроведения;
			MergeЗаявки(dst, src.Заявки);
			dst.НомерПротокола = src.НомерПротокола;
			dst.ЦенаКонтрактаЭТП = src.ЦенаКонтрактаЭТП;
			dst.РезультатПроведения = src.РезультатПроведения;
		}

		/// <summary>
		/// With no destination bids, the source collection is attached by reference. Otherwise the
		/// sorted destination and the source are serialized and compared. Equal strings keep the
		/// destination objects; any difference replaces them with the source bids.
		/// </summary>
		private void MergeЗаявки(ПроведениеЗакупки dstПроведение, ICollection<ИнформацияОЗаявках> заявкиSrc)
		{
			if (dstПроведение.Заявки == null)
			{
				dstПроведение.Заявки = заявкиSrc;
				return;
			}
			var текКодыНпаПоСтатье14 = digester.SerializeToString(digester.SortForCompare(dstПроведение.Заявки));
			var новКодыНпаПоСтатье14 = digester.SerializeToString(заявкиSrc);
			if (текКодыНпаПоСтатье14 == новКодыНпаПоСтатье14)
			{
				return;
			}
			dstПроведение.Заявки.Clear();
			заявкиSrc.ToList().ForEach(x => dstПроведение.Заявки.Add(x));
		}
		#endregion

		#region Документация о закупке
		/// <summary>
		/// A null source leaves the documentation unchanged. Otherwise every field is overwritten,
		/// and the payment details are copied.
		/// </summary>
		private void MergeКонкурснаяДокументация(КонкурснаяДокументация dst, КонкурснаяДокументация src)
		{
			if (src == null)
			{
				return;
			}
			dst.ДатаИВремяНачалаПредоставления = src.ДатаИВремяНачалаПредоставления;
			dst.ДатаИВремяОкончанияПредоставления = src.ДатаИВремяОкончанияПредоставления;
			dst.МестоПредоставления = src.МестоПредоставления;
			dst.ПлатаЗаПредоставлениеКонкурснойДокументации = src.ПлатаЗаПредоставлениеКонкурснойДокументации;
			dst.ПорядокВнесенияДенежныхСредств = src.ПорядокВнесенияДенежныхСредств;
			dst.ПорядокПредоставления = src.ПорядокПредоставления;
			dst.РазмерПлаты = src.РазмерПлаты;
			dst.СпособыПредоставления = src.СпособыПредоставления;
			MergeПлатежныеРеквизиты(dst, src.ПлатежныеРеквизиты);
		}

		/// <summary>
		/// A copy is stored so that the documentation does not share its payment details with the
		/// source. A null source clears them.
		/// </summary>
		private void MergeПлатежныеРеквизиты(КонкурснаяДокументация dst, ПлатежныеРеквизитыValue платежныеРеквизиты)
		{
			if (платежныеРеквизиты == null)
			{
				dst.ПлатежныеРеквизиты = null;
				return;
			}
			dst.ПлатежныеРеквизиты = платежныеРеквизиты.CreateCopy();
		}

		private void MergeПлатежныеРеквизиты(ОбеспечениеЗакупки dst, ПлатежныеРеквизитыValue платежныеРеквизиты)
		{
			if (платежныеРеквизиты == null)
			{
				dst.ПлатежныеРеквизиты = null;
				return;
			}
			dst.ПлатежныеРеквизиты = платежныеРеквизиты.CreateCopy();
		}
		#endregion

		#region Контракт
		/// <summary>
		/// Merges the contract fields, specifications, payment plan, suppliers and stages. Rules
		/// differ for 223-FZ: specifications are matched by Guid or position, and suppliers are
		/// merged only with withLKInfo.
		/// </summary>
		private void MergeКонтрактИзЗакупки(Контракт dst, Контракт src, 
			bool withLKInfo, 
			Закон закон)
		{
			log.Debug("Merger: PurchaseDataMerger, метод: MergeКонтрактИзЗакупки, реестровый номер контракта: {0}, контракт id: {1}",
				src?.РеестровыйНомерКонтракта, src?.Id);
			
			dst.СуммыБудутУменьшеныНаРазмерНалогов = src.СуммыБудутУменьшеныНаРазмерНалогов;
			dst.УдержаниеНеустоек = src.УдержаниеНеустоек;
			dst.ОдностороннийОтказ = src.ОдностороннийОтказ;
			//Места поставки и коды КЛАДР
			MergeМестаПоставкиИКодыКладр(dst, src);
			// A missing funding source is taken by reference. An existing one gets the source code
			// and name through SetValues, so the source contract must then carry a funding source.
			if (dst.БюджетныеСредства == null)
			{
				dst.БюджетныеСредства = src.БюджетныеСредства;
			}
			else
			{
				dst.БюджетныеСредства.SetValues(
					src.БюджетныеСредства.КодБюджетныхСредств,
					src.БюджетныеСредства.НаименованиеБюджетныхСредств);
			}
			MergeБанковскуюГарантию(dst, src);
			MergeГарантииКачестваТРУ(dst, src);
			dst.ДатаЗаключения =  src.ДатаЗаключения;
			dst.ДатаПубликации = src.ДатаПубликации;
			dst.ЕдиницаИзмеренияРазмераАванса = src.ЕдиницаИзмеренияРазмераАванса;
            dst.НевозможноОпределитьКоличество = src.НевозможноОпределитьКоличество;
            dst.ЦенаКонтракта = src.ЦенаКонтракта;
		    dst.ТипЦены = src.ТипЦены;
		    dst.ФормулаЦеныКонтракта = src.ФормулаЦеныКонтракта;
			dst.НомерДоговора = src.НомерДоговора;
            dst.ОснованиеЗаключения = src.ОснованиеЗаключения;
			MergeEisContractFields(dst, src);
			dst.ЕстьСубподрядчикиСМСП223ФЗ = src.ЕстьСубподрядчикиСМСП223ФЗ;
			dst.СуммаДоговоровССубподрядчикамиСМСП223ФЗ = src.СуммаДоговоровССубподрядчикамиСМСП223ФЗ;
			// The contract subject is kept when the source value is null or empty.
			if (!src.ПредметКонтракта.IsNullOrEmpty())
			{
				dst.ПредметКонтракта = src.ПредметКонтракта;
			}
			// Source notes are appended only when the destination does not already contain their
			// trimmed text, with no separator. For example, "A" plus "B" gives "AB", while "A"
			// plus " A" stays "A".
			if (!string.IsNullOrWhiteSpace(src.Примечания))
			{
				var dstPrimechaniya = dst.Примечания ?? "";
				if (!dstPrimechaniya.Contains(src.Примечания.Trim()))
				{
					dst.Примечания = (dstPrimechaniya + src.Примечания).Trim();
				}
			}
			dst.ПроцентРаботПоСубподряду = src.ПроцентРаботПоСубподряду;
			dst.РазмерАванса = src.РазмерАванса;
			dst.РеестровыйНомерКонтракта = src.РеестровыйНомерКонтракта;
			dst.РеквизитыОтчета = src.РеквизитыОтчета;
			dst.СтатусПоставщика = src.СтатусПоставщика;
			dst.СуммаОбеспеченияКонтракта = src.СуммаОбеспеченияКонтракта;
			// A missing destination list takes the source list by reference. An existing list is
			// emptied and refilled, and stays empty when the source list is null.
			if (dst.УниверсальныеПлатежныеРеквизитыВКонтракте == null)
			{
				dst.УниверсальныеПлатежныеРеквизитыВКонтракте = src.УниверсальныеПлатежныеРеквизитыВКонтракте;
			}
			else
			{
				dst.УниверсальныеПлатежныеРеквизитыВКонтракте.Clear();
				src.УниверсальныеПлатежныеРеквизитыВКонтракте?.ToList().ForEach(x => dst.УниверсальныеПлатежныеРеквизитыВКонтракте.Add(x));
			}
			// Additional agreements are only added, never removed. A source agreement is added
			// when no existing one is IsEqual to it.
			if (dst.ДопСоглашения == null)
			{
				dst.ДопСоглашения = src.ДопСоглашения;
			}
			else
			{
				src.ДопСоглашения?.Where(c => !dst.ДопСоглашения.Any(x => x.IsEqual(c))).ToList().ForEach(x => dst.ДопСоглашения.Add(x));
			}
			dst.ВНацПроект = src.ВНацПроект;
			dst.БанковскоеСопровождение = src.БанковскоеСопровождение;

			dst.ТипКазначейскогоСопровождения = src.ТипКазначейскогоСопровождения;

			// For 223-FZ, an empty destination takes all source specifications. Otherwise they are
			// matched by Guid if every source item has one, or by ordinal if every item has one.
			// If neither holds, the list is replaced and a warning is recorded.
			if (закон == Закон.ФЗ_223)
			{
				if (dst.Спецификации == null) dst.Спецификации = new List<СпецификацияКонтракта>();
				if (dst.Спецификации.Count == 0)
				{
					src.Спецификации?.ToList().ForEach(x => dst.Спецификации.Add(x));
				}
				else
				{
					// An empty source list satisfies All, so it goes to the Guid-based merge.
					if (src.Спецификации.All(x => !string.IsNullOrEmpty(x.PositionEisGuid)))
					{
						СпецификацииMerger.MergeСпецификацииКонтрактаПо223Guid(dst, src.Спецификации.ToList());
					}
					else if (src.Спецификации.All(x => x.ContractPositionEisOrdinalNumber != null))
					{
						СпецификацииMerger.MergeСпецификацииКонтрактаПо223PositionOrdinal(dst, src.Спецификации.ToList());
					}
					else
					{
						dst.Спецификации.Clear();
						src.Спецификации?.ToList().ForEach(x => dst.Спецификации.Add(x));
						validationResult.AddWarning("Не удалось сопоставить спецификации контракта");
					}
				}
			}
			else
			{
				// Under any other law, the general contract-specification merge runs with false as
				// the last argument.
				СпецификацииMerger.MergeСпецификацииКонтракта(dst, src.Спецификации.ToList(), false);
			}

			// A missing payment plan takes the source plan by reference. Otherwise both plans go
			// to the shared payment-plan merge.
			if (dst.ExplicitSpecifiedПланОплаты == null)
			{
				dst.ExplicitSpecifiedПланОплаты = src.ExplicitSpecifiedПланОплаты;
			}
			else
			{
				MergeПланыОплатыКонтракта(dst.ExplicitSpecifiedПланОплаты, src.ExplicitSpecifiedПланОплаты);
			}
			
			// Suppliers are merged for every non-223 contract, and for 223-FZ only when withLKInfo
			// is set.
			if (закон == Закон.ФЗ_223 && withLKInfo)
			{
				MergeПоставщикиВКонтракте(dst, src.Поставщики);
			}
			if (закон != Закон.ФЗ_223)
			{
				MergeПоставщикиВКонтракте(dst, src.Поставщики);
			}

			// A missing stage list takes the source list. Otherwise MergeЭтапыИсполнения replaces
			// it only when the stages differ.
			if (dst.ЭтапыИсполнения == null)
			{
				dst.ЭтапыИсполнения = src.ЭтапыИсполнения;
			}
			else
			{
				MergeЭтапыИсполнения(dst.ЭтапыИсполнения, src.ЭтапыИсполнения);
			}
		}

		/// <summary>
		/// The XML id and the 223 link are always overwritten, including with null. The contract
		/// Guid is overwritten only when the source has a non-blank one.
		/// </summary>
		private static void MergeEisContractFields(Контракт dst, Контракт src)
		{
			dst.EisXmlId = src.EisXmlId;
			dst.UrlEis223 = src.UrlEis223;
			if (!string.IsNullOrWhiteSpace(src.EisContractGuid))
			{ 
				dst.EisContractGuid = src.EisContractGuid;
			}
		}

		/// <summary>
		/// Delegates to the shared payment-plan merge used for contracts.
		/// </summary>
		private void MergeПланыОплатыКонтракта(ICollection<ПланОплатыКонтракта> dst, ICollection<ПланОплатыКонтракта> src)
		{
			УмноеОбъединениеПлановОплатВЗакупке.MergeПланыОплатКонтракта(dst, src);
		}

		/// <summary>
		/// Both lists are ordered by end date, then start date, and compared on SID, ExternalSid,
		/// both dates and name. A difference in count or in any of these replaces the destination
		/// with the source stages. Stages that differ only in other fields keep the destination
		/// objects unchanged.
		/// </summary>
		private void MergeЭтапыИсполнения(ICollection<ЭтапИсполненияВКонтракте> dst, ICollection<ЭтапИсполненияВКонтракте> src)
		{
			if (src == null)
			{
				return;
			}
			
			var dstOrderedEtaps = dst.OrderBy(x => x.EndDate).ThenBy(x => x.StartDate).Select(x => (x.SID, x.ExternalSid, x.StartDate, x.EndDate, x.НаименованиеЭтапа)).ToArray();
			var srcOrderedEtaps = src.OrderBy(x => x.EndDate).ThenBy(x => x.StartDate).Select(x => (x.SID, x.ExternalSid, x.StartDate, x.EndDate, x.НаименованиеЭтапа)).ToArray();

			bool hasChanges = dstOrderedEtaps.Length != srcOrderedEtaps.Length || !dstOrderedEtaps.Zip(srcOrderedEtaps, (d, s) =>
					d.SID == s.SID
						&& d.ExternalSid == s.ExternalSid
						&& d.StartDate == s.StartDate
						&& d.EndDate == s.EndDate
						&& d.НаименованиеЭтапа == s.НаименованиеЭтапа)
				.All(x => x);

			if (hasChanges)
			{
				dst.Clear();
				src.ToList().ForEach(dst.Add);
			}
		}

		/// <summary>
		/// Rebuilds the supplier list from the source order. A source supplier whose non-empty ИНН
		/// matches exactly one destination supplier is merged into that object and reused; any
		/// other source supplier is added as is. For example, destination {1, 2} and source {1, 3}
		/// give {updated 1, source 3}, and supplier 2 is dropped.
		/// </summary>
		private void MergeПоставщикиВКонтракте(Контракт dstКонтракт, IEnumerable<ПоставщикВКонтракте> srcПоставщики)
		{
			var dstПоставщики = dstКонтракт.Поставщики.ToList();
			var resultПоставщики = new List<ПоставщикВКонтракте>();
			foreach (var src in srcПоставщики)
			{
				var dstMatch = dstПоставщики.Where(x => !string.IsNullOrEmpty(src.ИНН) && x.ИНН == src.ИНН).ToArray();
				if (dstMatch.Length == 1)
				{
					MergeПоставщикВКонтракте(dstMatch[0], src);
					// Removing the matched supplier keeps it from being matched and added again by
					// a later source supplier with the same ИНН.
					dstПоставщики.Remove(dstMatch[0]);
					resultПоставщики.Add(dstMatch[0]);
				}
				else
				{
					resultПоставщики.Add(src);
				}
			}
			dstКонтракт.Поставщики.Clear();
			foreach (var resultПоставщик in resultПоставщики)
			{
				dstКонтракт.Поставщики.Add(resultПоставщик);
			}
		}

		/// <summary>
		/// Copies all source values except Id onto the existing supplier. The medium-enterprise
		/// flag can only be raised: a destination flag of true stays true even if the source says
		/// false.
		/// </summary>
		private void MergeПоставщикВКонтракте(ПоставщикВКонтракте dst, ПоставщикВКонтракте src)
		{
			bool старыйСМП = dst.СубъектСреднегоПредпринимательства;
			src.CopyWithoutIdTo(dst);
			if (старыйСМП)
			{
				dst.СубъектСреднегоПредпринимательства = true;
			}
		}

		/// <summary>
		/// Each bank-guarantee value is overwritten only when the source provides it, so a source
		/// without a guarantee keeps the stored one.
		/// </summary>
		private void MergeБанковскуюГарантию(Контракт dstКонтракт, Контракт srcКонтракт)
		{
			if (srcКонтракт.ВидОбеспеченияКонтракта != null)
			{
				dstКонтракт.ВидОбеспеченияКонтракта = srcКонтракт.ВидОбеспеченияКонтракта;
			}
			if (!string.IsNullOrEmpty(srcКонтракт.РеестровыйНомерБанковскойГарантии))
			{
				dstКонтракт.РеестровыйНомерБанковскойГарантии = srcКонтракт.РеестровыйНомерБанковскойГарантии;
			}
			if (srcКонтракт.СуммаОбеспеченияБанковскойГарантии != null)
			{
				dstКонтракт.СуммаОбеспеченияБанковскойГарантии = srcКонтракт.СуммаОбеспеченияБанковскойГарантии;
			}
		}

		/// <summary>
		/// A missing destination guarantee takes the source one by reference, even when that is
		/// null. A null source leaves the destination unchanged. The optional fields are copied
		/// only when set, and the text term only when the source uses it. The four requirement
		/// fields and the amount are always overwritten.
		/// </summary>
		private void MergeГарантииКачестваТРУ(Контракт dstКонтракт, Контракт srcКонтракт)
		{
			if (dstКонтракт.ГарантииКачестваТРУ == null)
			{
				dstКонтракт.ГарантииКачестваТРУ = srcКонтракт.ГарантииКачестваТРУ;
				return;
			}
			if (srcКонтракт.ГарантииКачестваТРУ == null)
			{
				return;
			}

			var dstГарантия = dstКонтракт.ГарантииКачестваТРУ;
			var srcГарантия = srcКонтракт.ГарантииКачестваТРУ;

			if (srcГарантия.СрокС != null) dstГарантия.СрокС = srcГарантия.СрокС;
			if (srcГарантия.СрокДо != null) dstГарантия.СрокДо = srcГарантия.СрокДо;
			if (srcГарантия.ИспользуетсяСрокТекстом) dstГарантия.СрокТекстом = srcГарантия.СрокТекстом;
			if (srcГарантия.ВидОбеспечения != null) dstГарантия.ВидОбеспечения = srcГарантия.ВидОбеспечения;
			if (!string.IsNullOrEmpty(srcГарантия.РеестровыйНомерБГ)) dstГарантия.РеестровыйНомерБГ = srcГарантия.РеестровыйНомерБГ;

			dstГарантия.ТребованияКГарантийномуОбслуживаниюТовара = srcГарантия.ТребованияКГарантийномуОбслуживаниюТовара;
			dstГарантия.ТребованияКГарантииПроизводителяТовара = srcГарантия.ТребованияКГарантииПроизводителяТовара;
			dstГарантия.ТребуетсяОбеспечениеИсполненияОбязательств = srcГарантия.ТребуетсяОбеспечениеИсполненияОбязательств;
			dstГарантия.СуммаОбеспечения = srcГарантия.СуммаОбеспечения;
		}
		#endregion
		#endregion
	}
}
