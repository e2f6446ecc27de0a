/*
 * Builds purchases from imported procurement documents and reports the outcome per purchase.
 * Documents that failed to load become plain error texts. The rest are grouped into packs, and
 * ImportDocumentReader turns each pack into one purchase. The results are then filtered, and
 * duplicate registry keys are resolved. ImportResultItem carries one purchase with its messages
 * and source hashes. ЗакупкиImportResult indexes items by a random guid and can merge several
 * results together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;


namespace Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml
{
	public class ЗакупкаCreator
	{
		private readonly ImportDocumentGrouper purchaseDataGrouper;
		private readonly ImportDocumentReader importDocumentReader;
		private readonly IModuleSettings _moduleSettings;
		private readonly ILog log;
		private readonly OkeiService _okeiService;

		/// <summary>
		/// log, okeiService, the procurement-method provider and moduleSettings must be non-null;
		/// the other two services are passed on without a check.
		/// </summary>
		public ЗакупкаCreator(
			Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider,
			IModuleSettings moduleSettings,
			ILog log, OkeiService okeiService,
			ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
			СтраныService страныService)
		{
			this._moduleSettings = moduleSettings;
			this.log = log ?? throw new ArgumentNullException("log");
			this._okeiService = okeiService ?? throw new ArgumentNullException("okeiService");
			if (всеСпособыЗакупкиProvider == null)
				throw new ArgumentNullException("всеСпособыЗакупкиProvider");
			if (moduleSettings == null)
				throw new ArgumentNullException("moduleSettings");
			// The grouper and reader are created once and reused for every pack in every call.
			this.purchaseDataGrouper = new ImportDocumentGrouper();
			this.importDocumentReader = new ImportDocumentReader(всеСпособыЗакупкиProvider, moduleSettings, log, okeiService, оргПравоваяФормаService, страныService);
		}

		public ЗакупкиImportResult CreateЗакупки(
			Заказчик заказчик,
			IEnumerable<ImportDocumentWrapper> docs,
			IList<PurchaseAndContractRegnumPair> ids)
		{
			// A document with no source but with errors contributes one text, its errors joined by
			// "; ". Empty and duplicate texts are dropped. A document with no source and no errors
			// ends up in neither list.
			List<string> list1 = docs.Where<ImportDocumentWrapper>((Func<ImportDocumentWrapper, bool>)(x =>
			{
				if (x.Source == null)
					return x.Errors.Any<string>();
				return false;
			})).Select<ImportDocumentWrapper, string>((Func<ImportDocumentWrapper, string>)(x => string.Join("; ", x.Errors))).Where<string>((Func<string, bool>)(x => !string.IsNullOrEmpty(x))).Distinct<string>().ToList<string>();
			// Only documents that have a source and no errors are grouped into packs.
			List<ImportDocumentPack> list2 = this.purchaseDataGrouper.Сгруппировать(docs.Where<ImportDocumentWrapper>((Func<ImportDocumentWrapper, bool>)(x =>
			{
				if (x.Source != null)
					return !x.Errors.Any<string>();
				return false;
			})), ids).ToList<ImportDocumentPack>();
			// The target budget article is loaded only when the customer allows national projects.
			bool загружатьЦелевуюСтатью = заказчик.НацПроектAllowed;
			// Drops items with a null key. It also drops purchases that have neither explicit
			// conducting nor planning data and no contract. Error items without a purchase are
			// kept.
			List<ImportResultItem> list3 = ((IEnumerable<ImportResultItem>)list2.SelectMany<ImportDocumentPack, ImportResultItem>((Func<ImportDocumentPack, IEnumerable<ImportResultItem>>)(docPack => this.CreateЗакупки(заказчик, docPack.Docs, загружатьЦелевуюСтатью, заказчик.ЧасоваяЗонаMsk))).ToList<ImportResultItem>()).Where<ImportResultItem>((Func<ImportResultItem, bool>)(x => x.УникальныйРеестровыйНомер != null)).Where<ImportResultItem>((Func<ImportResultItem, bool>)(x =>
			{
				if (x.ImportedЗакупка != null && x.ImportedЗакупка.ExplicitSpecifiedПроведениеЗакупки == null && x.ImportedЗакупка.ExplicitSpecifiedПланированиеЗакупки == null)
					return x.ImportedЗакупка.Контракт != null;
				return true;
			})).ToList<ImportResultItem>();
			// For each key that occurs more than once, the first item is picked and then removed
			// below. For keys X, X, Y, the first X is dropped, the second X stays with the warning
			// "Нарушена уникальность по номеру лота", and Y stays. With three X items, two remain
			// and both are warned.
			ImportResultItem[] array = list3.GroupBy<ImportResultItem, string>((Func<ImportResultItem, string>)(x => x.УникальныйРеестровыйНомер)).Where<IGrouping<string, ImportResultItem>>((Func<IGrouping<string, ImportResultItem>, bool>)(x => x.Count<ImportResultItem>() > 1)).SelectMany<IGrouping<string, ImportResultItem>, ImportResultItem>((Func<IGrouping<string, ImportResultItem>, IEnumerable<ImportResultItem>>)(x => (IEnumerable<ImportResultItem>)x.Take<ImportResultItem>(1))).ToArray<ImportResultItem>();
			List<ImportResultItem> list4 = list3.Except<ImportResultItem>((IEnumerable<ImportResultItem>)array).ToList<ImportResultItem>();
			ISet<string> dupKeys = array.Select<ImportResultItem, string>((Func<ImportResultItem, string>)(x => x.УникальныйРеестровыйНомер)).ToSet<string>();
			list4.Where<ImportResultItem>((Func<ImportResultItem, bool>)(x => dupKeys.Contains(x.УникальныйРеестровыйНомер))).ToList<ImportResultItem>().ForEach((Action<ImportResultItem>)(x => x.ЗакупкаParsingErrorsAndWarnings.AddWarning("Нарушена уникальность по номеру лота")));
			// The guids are new, so ToDictionary does not hit duplicate keys.
			return new ЗакупкиImportResult()
			{
				ImportResultItems = list4.ToDictionary<ImportResultItem, string>((Func<ImportResultItem, string>)(x => x.ImportResultItemGuid)),
				AdditionalErrors = list1
			};
		}

		/// <summary>
		/// Builds one purchase per pack, or an error item when the pack has documents for more than
		/// one law. НеУказан is ignored when counting laws.
		/// </summary>
		private List<ImportResultItem> CreateЗакупки(
			Заказчик заказчик,
			IList<ImportDocumentWrapper> purchaseDocs,
			bool загружатьЦелевуюСтатью,
			int? tzMsk)
		{
			List<ImportResultItem> list = new List<ImportResultItem>();
			List<Закон> list1 = purchaseDocs.Select<ImportDocumentWrapper, Закон>((Func<ImportDocumentWrapper, Закон>)(x => x.Закон)).Where<Закон>((Func<Закон, bool>)(x => x != Закон.НеУказан)).Distinct<Закон>().ToList<Закон>();
			if (list1.Count<Закон>() > 1)
			{
				// The error item has no purchase and an empty key, so the outer filters keep it.
				list.Add(new ImportResultItem()
				{
					ImportedЗакупка = (Закупка)null,
					ЗакупкаParsingErrorsAndWarnings = ValidationResult.Error("Документы для разных законов"),
					УникальныйРеестровыйНомер = ЗакупкаCreator.НомерИзвещенияЛотаИКонтракта((Закупка)null),
					ImportResultItemGuid = Guid.NewGuid().ToString("N")
				});
				return list;
			}
			// SingleOrDefault gives the single law, or the enum's default value when every
			// document has НеУказан.
			Закупка закупка1 = new Закупка(new СпособЗакупки(list1.SingleOrDefault<Закон>(), ТипРазмещения.НеУказан, ПодтипРазмещения.НеУказан, СлучайРазмещения.НеУказан, false, true), заказчик);
			ValidationResult результатЗагрузкиДокументов = this.importDocumentReader.ReadToЗакупка(закупка1, purchaseDocs, загружатьЦелевуюСтатью, tzMsk);
			// SourceHashes holds the distinct hashes of the pack's documents, with a null hash
			// stored as "".
			ImportResultItem importResultItem = new ImportResultItem()
			{
				ImportedЗакупка = закупка1,
				ЗакупкаParsingErrorsAndWarnings = результатЗагрузкиДокументов,
				УникальныйРеестровыйНомер = ЗакупкаCreator.НомерИзвещенияЛотаИКонтракта(закупка1),
				ImportResultItemGuid = Guid.NewGuid().ToString("N"),
				SourceHashes = MoreLinq.MoreEnumerable.ToHashSet<string>(purchaseDocs.Select<ImportDocumentWrapper, string>((Func<ImportDocumentWrapper, string>)(x => x.SourceHash ?? "")).Distinct<string>())
			};
			list.Add(importResultItem);
			return list;
		}

		/// <summary>
		/// Key = purchase registry number + lot number, followed by "contract_" + contract number
		/// when there is one. For example, "0123", lot 2 and contract "999" give
		/// "01232contract_999". With neither registry nor lot, only "contract_999" is left, or ""
		/// when there is no contract either.
		/// </summary>
		private static string НомерИзвещенияЛотаИКонтракта(Закупка закупка)
		{
			if (закупка == null)
				return "";
			string lotKey = string.Format("{0}{1}", (object)закупка.ИнформацияОбИнтеграцииСООС.With<ИнформацияОбИнтеграцииСООС, string>((Func<ИнформацияОбИнтеграцииСООС, string>)(x => x.РеестровыйНомерЗакупки)), (object)закупка.НомерЛота);
			string str = закупка.Контракт.With<Costs.Domain.Контракты.Контракт, string>((Func<Costs.Domain.Контракты.Контракт, string>)(x => x.РеестровыйНомерКонтракта.With<string, string>((Func<string, string>)(y => "contract_" + y)))) ?? "";
			if (!string.IsNullOrWhiteSpace(lotKey))
				return string.Format("{0}{1}", (object)lotKey, (object)str);
			return str ?? "";
		}
	}
	/// <summary>
	/// One purchase built from a pack, or an error entry whose ImportedЗакупка is null.
	/// </summary>
	public sealed class ImportResultItem
	{
		public string ImportResultItemGuid;
		public string УникальныйРеестровыйНомер;
		public Закупка ImportedЗакупка;
		public ValidationResult ЗакупкаParsingErrorsAndWarnings;
		public HashSet<string> SourceHashes;

		public override string ToString()
		{
			return string.Format("{0};{1}", (object)УникальныйРеестровыйНомер, (object)ImportedЗакупка);
		}
	}
	public sealed class ЗакупкиImportResult
	{
		/// <summary>
		/// Both collections start non-null, but AddRange still handles null ones.
		/// </summary>
		public Dictionary<string, ImportResultItem> ImportResultItems = new Dictionary<string, ImportResultItem>();
		public List<string> AdditionalErrors = new List<string>();

		/// <summary>
		/// A null list on this side takes other's collection by reference rather than a copy.
		/// Otherwise errors are appended, and items are copied by key, with other's item replacing
		/// any item that has the same guid.
		/// </summary>
		public void AddRange(ЗакупкиImportResult other)
		{
			if (this.AdditionalErrors == null)
				this.AdditionalErrors = other.AdditionalErrors;
			else
				this.AdditionalErrors.AddRange((IEnumerable<string>)other.AdditionalErrors.WithEnumerable<string>());
			if (this.ImportResultItems == null)
			{
				this.ImportResultItems = other.ImportResultItems;
			}
			else
			{
				foreach (KeyValuePair<string, ImportResultItem> keyValuePair in (IEnumerable<KeyValuePair<string, ImportResultItem>>)other.ImportResultItems.WithEnumerable<KeyValuePair<string, ImportResultItem>>())
					this.ImportResultItems[keyValuePair.Key] = keyValuePair.Value;
			}
		}

		/// <summary>
		/// Any additional error counts as an error. Otherwise the result has errors only if some
		/// item's validation result has errors.
		/// </summary>
		public bool HasErrors()
		{
			if (this.AdditionalErrors.IsEmpty<string>())
				return this.ImportResultItems.Any<KeyValuePair<string, ImportResultItem>>((Func<KeyValuePair<string, ImportResultItem>, bool>)(x => x.Value.ЗакупкаParsingErrorsAndWarnings.HasErrors()));
			return true;
		}

		/// <summary>
		/// Additional errors go on one comma-joined line, only when there are any. The item errors
		/// are always added as a second line, even when that line is empty.
		/// </summary>
		public string PrintErrors()
		{
			StringBuilder stringBuilder = new StringBuilder();
			List<string> additionalErrors = this.AdditionalErrors;
			int num = additionalErrors != null ? (additionalErrors.Any<string>() ? 1 : 0) : 0;
			if (num != 0)
				stringBuilder.AppendLine(string.Join(",", (IEnumerable<string>)this.AdditionalErrors));
			stringBuilder.AppendLine(string.Join(",", this.ImportResultItems.Select<KeyValuePair<string, ImportResultItem>, ValidationResult>((Func<KeyValuePair<string, ImportResultItem>, ValidationResult>)(x => x.Value.ЗакупкаParsingErrorsAndWarnings)).Select<ValidationResult, string>((Func<ValidationResult, string>)(x => x.ErrorsToString()))));
			return stringBuilder.ToString();
		}
	}
}
