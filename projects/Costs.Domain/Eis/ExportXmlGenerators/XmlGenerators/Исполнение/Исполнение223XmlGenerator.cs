/*
 * Builds a UTF-8 XML performance report for one purchase contract and one set of execution
 * details, and returns it as bytes. Generate checks the customer's INN and KPP, then builds a
 * single position. Delivery documents are turned into doc elements first. The resulting
 * DeliveryPart list is then used twice: payment entries link to it through acceptance docs, and
 * attachment collection pulls delivery files from it. Attachment content is read through the
 * injected file service, so a generator built without one fails as soon as any file has to be
 * attached. Every validation failure throws InvalidOperationException, with a message starting
 * with the schema path of the offending element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.Исполнение
{
	public sealed class Исполнение223XmlGenerator
	{
		/// <summary>
		/// Optional. When it is null, generation still succeeds as long as no payment and no
		/// attached delivery document carries files, because AddAttachment throws otherwise.
		/// </summary>
		private readonly IFileService fileService;

		public Исполнение223XmlGenerator(IFileService fileService = null)
		{
			this.fileService = fileService;
		}

		/// <summary>
		/// Steps run in a fixed order. Delivery docs are appended to the position first, and
		/// paymentInfos is then inserted right after ordinal, so the children end up as ordinal,
		/// paymentInfos, docs. Null child elements, such as a missing contract info or stage date,
		/// are left out by the XElement constructors.
		/// </summary>
		public byte[] Generate(Закупка закупка, ИнформацияОбИсполнении исполнение)
		{
			if (закупка?.Контракт == null) throw new InvalidOperationException("Не найден контракт закупки.");
			if (исполнение == null) throw new InvalidOperationException("Не выбраны сведения об исполнении.");
			var customer = закупка.Заказчик;
			// INN must be exactly 10 or 12 digits and KPP exactly 9. A null value or a missing
			// customer throws instead of producing an empty element.
			var inn = RequiredPattern(customer?.ИНН, @"\A(?:\d{10}|\d{12})\z", "customer/mainInfo/inn");
			var kpp = RequiredPattern(customer?.КПП, @"\A\d{9}\z", "customer/mainInfo/kpp");
			// One timestamp serves both createDateTime elements, in round-trip format with the
			// local offset.
			var now = DateTime.Now;
			// This guid identifies performanceContractData and is also written as
			// guidCompletingInfo in every acceptance doc, which links payments back to this
			// report.
			var guid = Guid.NewGuid().ToString();
			var position = new XElement(Contract + "position", new XElement(Contract + "ordinal", 1));
			var deliveryParts = AddDeliveryDocs(position, закупка, исполнение);
			var payments = исполнение.ДокументыОбОплате?.AsEnumerable() ?? Enumerable.Empty<ДокументОбОплате>();
			// Materialised once because both CreatePayments and CreateAttachments iterate it.
			var paymentList = payments.ToList();
			var paymentInfos = CreatePayments(paymentList, deliveryParts, guid);
			if (paymentInfos != null) position.Element(Contract + "ordinal").AddAfterSelf(paymentInfos);
			var attachments = CreateAttachments(paymentList, deliveryParts);
			var contract = закупка.Контракт;
			var regNumber = contract.РеестровыйНомерКонтракта;
			var contractInfo = CreateContractInfo(закупка);
			var completionStageEndDate = GetCompletionStageEndDate(contract, исполнение);
			var performance = new XElement(Contract + "performanceContractData",
				new XElement(Contract + "guid", guid),
				new XElement(Contract + "urlVSRZ", "https://zakupki44fz.ru"),
				new XElement(Contract + "createDateTime", now.ToString("o", CultureInfo.InvariantCulture)),
				CustomerElement("customer", inn, kpp), CustomerElement("placer", inn, kpp),
				attachments,
				new XElement(Contract + "hasPenalty", "false"),
				IsRegistrationNumber(regNumber) ? new XElement(Contract + "contractRegNumber", regNumber) : null,
				contractInfo,
				new XElement(Contract + "positions", position),
				completionStageEndDate.HasValue
					? new XElement(Contract + "completionStageEndDate", completionStageEndDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
					: null);
			// The header and item guids are fresh values, separate from the performance guid
			// above.
			var document = new XDocument(new XDeclaration("1.0", "utf-8", null),
				new XElement(Contract + "performanceContract",
					new XAttribute(XNamespace.Xmlns + "t", Types),
					new XElement(Types + "header", new XElement(Types + "guid", Guid.NewGuid().ToString()), new XElement(Types + "createDateTime", now.ToString("o", CultureInfo.InvariantCulture))),
					new XElement(Contract + "body", new XElement(Contract + "item", new XElement(Types + "guid", Guid.NewGuid().ToString()), performance))));
			// The declaration is written out by hand because XDocument.ToString omits it. The
			// encoding has no byte-order mark, to match the declared utf-8.
			return new UTF8Encoding(false).GetBytes(document.Declaration + Environment.NewLine + document);
		}

		private static XElement CustomerElement(string name, string inn, string kpp) =>
			new XElement(Contract + name, new XElement(Types + "mainInfo", new XElement(Types + "inn", inn), new XElement(Types + "kpp", kpp)));

		/// <summary>
		/// Accepts either 23 digits, or 19 digits followed by one uppercase Latin letter and four
		/// digits that are not all zero. For example, nineteen digits then "A0001" passes, while
		/// nineteen digits then "A0000" fails.
		/// </summary>
		private static bool IsRegistrationNumber(string value) => !string.IsNullOrEmpty(value) &&
			Regex.IsMatch(value, @"\A(?:\d{23}|\d{19}[A-Z](?!0000)\d{4})\z");

		private static bool IsValidText(string value, int maxLength) => !string.IsNullOrWhiteSpace(value) && value.Length <= maxLength;

		/// <summary>
		/// Returns null, which drops the whole contractInfo element, when the customer name or
		/// contract subject is blank or over 2000 characters, or when the conclusion date is
		/// DateTime.MinValue. A contract guid that does not parse falls back to Guid.Empty in D
		/// format.
		/// </summary>
		private static XElement CreateContractInfo(Закупка purchase)
		{
			var contract = purchase.Контракт;
			var customer = purchase.Заказчик?.Наименование;
			var lot = contract.ПредметКонтракта;
			if (!IsValidText(customer, 2000) || !IsValidText(lot, 2000) || contract.ДатаЗаключения == DateTime.MinValue)
				return null;
			var guid = Guid.TryParse(contract.EisContractGuid, out var contractGuid) ? contractGuid.ToString("D") : Guid.Empty.ToString("D");
			// Picks the first non-blank supplier name in ordinal order, so the choice does not
			// depend on list order. A name over 200 characters is left out.
			var supplier = contract.Поставщики?.Select(x => x.Наименование).Where(x => !string.IsNullOrWhiteSpace(x)).OrderBy(x => x, StringComparer.Ordinal).FirstOrDefault();
			return new XElement(Contract + "contractInfo", new XElement(Contract + "guid", guid),
				IsValidText(contract.НомерДоговора, 500) ? new XElement(Contract + "name", contract.НомерДоговора) : null,
				new XElement(Contract + "agencyName", customer), IsValidText(supplier, 200) ? new XElement(Contract + "supplierName", supplier) : null,
				new XElement(Contract + "lotInfo", lot),
				new XElement(Contract + "contractDate", contract.ДатаЗаключения.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Returns null whenever the contract has no stages, even if the execution carries its own
		/// end date. If ЭтапSID matches a stage, that stage's EndDate is used. Otherwise, whether
		/// the SID is absent or unmatched, the execution's ЭтапEndDate is used. DateTime.MinValue
		/// counts as no date.
		/// </summary>
		private static DateTime? GetCompletionStageEndDate(Контракт contract, ИнформацияОбИсполнении execution)
		{
			if (contract.ЭтапыИсполнения == null || contract.ЭтапыИсполнения.Count == 0) return null;
			var stage = execution.ЭтапSID.HasValue
				? contract.ЭтапыИсполнения.FirstOrDefault(x => x.SID == execution.ЭтапSID)
				: null;
			DateTime? value = stage is null ? execution.ЭтапEndDate : stage.EndDate;
			return value == DateTime.MinValue ? null : value;
		}

		/// <summary>
		/// First pass: reserves every stored ordinal and throws on a duplicate. Second pass: gives
		/// each unnumbered payment the lowest free number. For example, stored numbers [none, 2,
		/// none] become 1, 2, 3, and [none, 1] become 2, 1, because the later stored 1 was already
		/// reserved.
		/// </summary>
		private static XElement CreatePayments(IReadOnlyList<ДокументОбОплате> payments, IReadOnlyList<DeliveryPart> parts, string performanceGuid)
		{
			if (payments.Count == 0) return null;
			var used = new HashSet<long>();
			foreach (var payment in payments.Where(x => x.ПорядковыйНомерВПозиции.HasValue))
				if (!used.Add(payment.ПорядковыйНомерВПозиции.Value))
					throw new InvalidOperationException("paymentInfo/ordinal: повторный сохранённый номер документа об оплате.");
			// Документам без сохранённого номера выдаётся следующий свободный номер.
			long next = 1;
			var element = new XElement(Contract + "paymentInfos");
			foreach (var payment in payments)
			{
				long ordinal;
				if (payment.ПорядковыйНомерВПозиции.HasValue)
					ordinal = payment.ПорядковыйНомерВПозиции.Value;
				else
				{
					while (used.Contains(next)) next++;
					ordinal = next++;
					used.Add(ordinal);
				}
				var source = "документ об оплате " + (payment.НомерДокумента ?? "без номера");
				// A default date throws rather than writing a zero date.
				if (payment.Дата == default) throw new InvalidOperationException("paymentInfo/paymentDate: нет даты, " + source + ".");
				// The amount must be non-negative and pass the digit limits in IsMoney.
				var price = Money(payment.ФактическиОплачено, "paymentInfo/price, " + source, true);
				var paymentInfo = new XElement(Contract + "paymentInfo", new XElement(Contract + "ordinal", ordinal), new XElement(Contract + "paymentDate", payment.Дата.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
					new XElement(Contract + "price", price), new XElement(Contract + "currency", new XElement(Types + "code", "RUB"), new XElement(Types + "digitalCode", "643")),
					new XElement(Contract + "prepaid", payment.ОплатаАванса ? "true" : "false"));
				var docs = CreateAcceptanceDocs(payment, parts, performanceGuid);
				if (docs != null) paymentInfo.Add(docs);
				element.Add(paymentInfo);
			}
			return element;
		}

		/// <summary>
		/// Payment files come first. Then come files of each distinct delivery document, compared
		/// by reference and kept in first-seen order, so a document split into several parts is
		/// attached once. A delivery document whose volumes all failed TryFormatQuantity has no
		/// part, so its files are not included.
		/// </summary>
		private XElement CreateAttachments(IReadOnlyList<ДокументОбОплате> payments, IReadOnlyList<DeliveryPart> parts)
		{
			var documents = new List<XElement>();
			foreach (var payment in payments)
				foreach (var file in payment.Файлы ?? Enumerable.Empty<ПрикрепленныйФайлВОплате>())
					AddAttachment(documents, file, "документ об оплате " + (payment.НомерДокумента ?? "без номера"));
			var deliveries = new List<ДокументОПоставке>();
			foreach (var part in parts)
				if (!deliveries.Any(x => ReferenceEquals(x, part.Source))) deliveries.Add(part.Source);
			foreach (var delivery in deliveries)
				foreach (var file in delivery.Файлы ?? Enumerable.Empty<ПрикрепленныйФайлВПоставке>())
					AddAttachment(documents, file, "документ о поставке " + (delivery.НомерДокумента ?? "без номера"));
			// The count reflects only documents actually added, since empty files are skipped.
			return documents.Count == 0 ? null : new XElement(Contract + "attachments", new XElement(Types + "totalDocumentsCount", documents.Count), documents);
		}

		/// <summary>
		/// Content is looked up by owner first, then by hash if that returns null and a hash
		/// exists. Lookup exceptions are wrapped with the file's context. Null content throws.
		/// Empty content returns before the name checks, so an empty file is skipped silently even
		/// when its name is invalid.
		/// </summary>
		private void AddAttachment(ICollection<XElement> documents, ПрикрепленныйФайлBase file, string source)
		{
			var separator = "attachments/document, " + source + ", файл " + (file?.Name ?? "без имени");
			if (file == null || fileService == null) throw new InvalidOperationException(separator + ": файловый сервис или файл недоступен.");
			byte[] bytes;
			try
			{
				bytes = fileService.GetFileByOwner(file.OwnerType, file.Id);
				if (bytes == null && !string.IsNullOrEmpty(file.FileInfo?.Hash)) bytes = fileService.GetFileByHash(file.FileInfo.Hash);
			}
			catch (Exception exception) { throw new InvalidOperationException(separator + ": не удалось прочитать содержимое.", exception); }
			if (bytes == null) throw new InvalidOperationException(separator + ": содержимое не найдено.");
			if (bytes.Length == 0) return;
			if (string.IsNullOrWhiteSpace(file.Name) || file.Name.Length > 255) throw new InvalidOperationException(separator + ": fileName отсутствует или длиннее 255 символов.");
			if (!string.IsNullOrWhiteSpace(file.Description) && file.Description.Length > 2000) throw new InvalidOperationException(separator + ": description длиннее 2000 символов.");
			var document = new XElement(Types + "document", new XElement(Types + "guid", Guid.NewGuid().ToString()), new XElement(Types + "fileName", file.Name));
			if (!string.IsNullOrWhiteSpace(file.Description)) document.Add(new XElement(Types + "description", file.Description));
			document.Add(new XElement(Types + "content", Convert.ToBase64String(bytes)));
			documents.Add(document);
		}

		/// <summary>
		/// For each part whose source delivery document appears, by reference, in the payment's own
		/// delivery list, this builds an acceptance doc. It carries the position and doc ordinals
		/// plus number and date copied from the built doc element. A number longer than 2000
		/// characters or a missing signing date is therefore absent here as well. Returns null when
		/// nothing matches.
		/// </summary>
		internal static XElement CreateAcceptanceDocs(ДокументОбОплате payment, IReadOnlyList<DeliveryPart> parts, string performanceGuid)
		{
			var docs = parts.Where(part => payment.ДокументыОПоставке != null && payment.ДокументыОПоставке.Any(delivery => ReferenceEquals(delivery, part.Source)))
			.Select(part =>
			{
				var accepted = new XElement(Contract + "contractAcceptanceDoc", new XElement(Contract + "guidCompletingInfo", performanceGuid),
					new XElement(Contract + "positionOrdinal", part.PositionOrdinal), new XElement(Contract + "docOrdinal", part.Doc.Element(Contract + "ordinal")?.Value));
				foreach (var field in new[] { "number", "date" })
				{
					var value = part.Doc.Element(Contract + field);
					if (value != null) accepted.Add(new XElement(Contract + field, value.Value));
				}
				return accepted;
			}).ToList();
			return docs.Count == 0 ? null : new XElement(Contract + "contractAcceptanceDocs", docs);
		}

		/// <summary>
		/// The doc ordinal runs across all delivery documents and volumes, and advances only for
		/// accepted volumes. For example, document A with quantities 5 and 0, followed by document
		/// B with 2, yields ordinals 1 for A and 2 for B, and the zero volume is skipped silently.
		/// The position ordinal is read back from the element, so it is 1.
		/// </summary>
		private static List<DeliveryPart> AddDeliveryDocs(XElement position, Закупка purchase, ИнформацияОбИсполнении execution)
		{
			var docs = new XElement(Contract + "docs");
			var created = new List<DeliveryPart>();
			var positionOrdinal = long.Parse(position.Element(Contract + "ordinal").Value, CultureInfo.InvariantCulture);
			long ordinal = 1;
			foreach (var doc in execution.ДокументыОПоставке?.AsEnumerable() ?? Enumerable.Empty<ДокументОПоставке>())
				foreach (var volume in doc.ОбъемыПоСпецификациям?.AsEnumerable() ?? Enumerable.Empty<ОбъемПоставленногоТовара>())
					if (TryFormatQuantity(volume.ОбъемПоставки, out var qty))
					{
						var createdDoc = CreateDeliveryDoc(purchase, doc, volume, ordinal++, qty);
						docs.Add(createdDoc);
						created.Add(new DeliveryPart(doc, positionOrdinal, createdDoc));
					}
			if (docs.HasElements) position.Add(docs);
			return created;
		}

		/// <summary>
		/// G29 drops trailing zeros and uses a dot, so 12.500 becomes "12.5". Null fails because
		/// the lifted comparison is false. Zero and negative values fail, as does anything over 25
		/// integer digits or 11 fractional digits.
		/// </summary>
		private static bool TryFormatQuantity(decimal? value, out string qty)
		{
			qty = value?.ToString("G29", CultureInfo.InvariantCulture);
			return value > 0 && qty != null && Regex.IsMatch(qty, @"\A\d{1,25}(?:\.\d{1,11})?\z");
		}

		/// <summary>
		/// Throws for an unlisted document code, a malformed specification guid, a guid with no
		/// matching specification, or a blank ОКЕИ code or one longer than 20 characters. Date and
		/// number are optional.
		/// </summary>
		private static XElement CreateDeliveryDoc(Закупка purchase, ДокументОПоставке delivery, ОбъемПоставленногоТовара volume, long ordinal, string qty)
		{
			var source = "документ о поставке " + (delivery.НомерДокумента ?? "без номера");
			if (!DocumentCodes.Contains(delivery.КодТипаДокумента)) throw new InvalidOperationException("doc/code: неверный код, " + source + ".");
			var guid = RequiredGuid(volume.GuidСпецификации, "doc/contractPosition/guid, " + source);
			var specification = purchase.Контракт.Спецификации?.FirstOrDefault(x => x.GUID == guid);
			if (specification == null) throw new InvalidOperationException("doc/contractPosition: не найдена спецификация " + guid + ", " + source + ".");
			var okei = specification.ЕдиницаИзмерения?.КодОКЕИ;
			if (string.IsNullOrWhiteSpace(okei) || okei.Length > 20) throw new InvalidOperationException("doc/okei/code: неверный код ОКЕИ, " + source + ".");
			var doc = new XElement(Contract + "doc", new XElement(Contract + "ordinal", ordinal));
			if (delivery.ДатаПодписания.HasValue)
				doc.Add(new XElement(Contract + "date", delivery.ДатаПодписания.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
			doc.Add(new XElement(Contract + "code", delivery.КодТипаДокумента));
			if (!string.IsNullOrWhiteSpace(delivery.НомерДокумента) && delivery.НомерДокумента.Length <= 2000)
				doc.Add(new XElement(Contract + "number", delivery.НомерДокумента));
			doc.Add(
				CreateContractPosition(specification, guid),
				new XElement(Contract + "okei", new XElement(Types + "code", okei)),
				new XElement(Contract + "qty", qty),
				new XElement(Contract + "prepayment", "false"));
			// The amount is checked first, so Money never throws here. An amount outside the
			// limits is simply left out, and a negative amount is allowed.
			if (volume.ПоставленоНаСумму.HasValue && IsMoney(volume.ПоставленоНаСумму.Value, false))
				doc.Add(new XElement(Contract + "totalRub", Money(volume.ПоставленоНаСумму.Value, "doc/totalRub", false)));
			return doc;
		}

		/// <summary>
		/// Name is added only if it is non-blank and at most 2000 characters. The ОКПД2 code is
		/// added only when the flag is set and the code is non-blank and at most 20 characters.
		/// </summary>
		private static XElement CreateContractPosition(СпецификацияКонтракта specification, string guid)
		{
			var result = new XElement(Contract + "contractPosition", new XElement(Contract + "guid", guid));
			if (!string.IsNullOrWhiteSpace(specification.Описание) && specification.Описание.Length <= 2000) result.Add(new XElement(Contract + "name", specification.Описание));
			if (specification.ИспользуетсяОКПД2 && !string.IsNullOrWhiteSpace(specification.ОКПД) && specification.ОКПД.Length <= 20)
				result.Add(new XElement(Contract + "okpd2", new XElement(Types + "code", specification.ОКПД)));
			return result;
		}

		private static string RequiredPattern(string value, string pattern, string path)
		{
			if (value == null || !Regex.IsMatch(value, pattern))
				throw new InvalidOperationException(path + ": значение отсутствует или не соответствует схеме 223-ФЗ.");
			return value;
		}

		/// <summary>
		/// Requires the hyphenated 8-4-4-4-12 hexadecimal form in either letter case. Braces or a
		/// missing hyphen throw.
		/// </summary>
		private static string RequiredGuid(string value, string path) => RequiredPattern(value, @"\A[a-fA-F0-9]{8}-(?:[a-fA-F0-9]{4}-){3}[a-fA-F0-9]{12}\z", path);
		/// <summary>
		/// Counts the digits without the dot and leading zeros, allowing at most 20, and allows at
		/// most two fractional digits. For example, 1234.5 gives "12345", which is 5 digits with 1
		/// fractional digit, so it passes. 0.125 fails on three fractional digits. 0.05 trims to
		/// "5".
		/// </summary>
		private static bool IsMoney(decimal value, bool unsigned)
		{
			if (unsigned && value < 0) return false;
			var number = Math.Abs(value).ToString("G29", CultureInfo.InvariantCulture);
			return number.Replace(".", "").TrimStart('0').Length <= 20 && (number.Split('.').Length == 1 || number.Split('.')[1].Length <= 2);
		}
		/// <summary>
		/// Returns the shortest invariant form, including a minus sign when signed amounts are
		/// allowed.
		/// </summary>
		private static string Money(decimal value, string path, bool unsigned)
		{
			if (!IsMoney(value, unsigned)) throw new InvalidOperationException(path + ": сумма не соответствует схеме 223-ФЗ.");
			return value.ToString("G29", CultureInfo.InvariantCulture);
		}

		private static readonly XNamespace Contract = "http://zakupki.gov.ru/223fz/contract/1";
		private static readonly XNamespace Types = "http://zakupki.gov.ru/223fz/types/1";
		/// <summary>
		/// Delivery document type codes that CreateDeliveryDoc accepts. Any other code throws.
		/// </summary>
		private static readonly HashSet<string> DocumentCodes = new HashSet<string>
		{
			"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "18", "19", "20", "21", "22", "23", "24", "25", "26", "31", "37",
		};

		/// <summary>
		/// Ties a source delivery document to one generated doc element and its position ordinal.
		/// Acceptance docs match on Source by reference, and attachments deduplicate on it.
		/// </summary>
		internal sealed class DeliveryPart
		{
			internal ДокументОПоставке Source { get; }
			internal long PositionOrdinal { get; }
			internal XElement Doc { get; }
			internal DeliveryPart(ДокументОПоставке source, long positionOrdinal, XElement doc) { Source = source; PositionOrdinal = positionOrdinal; Doc = doc; }
		}
	}
}
