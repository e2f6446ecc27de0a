/*
 * Turns a confirmation XML document into a reference GUID, an entity GUID, one combined result and
 * a flat list of violations. Deserialize first requires the confirmation and body elements. It
 * then reads the itemResult elements once and passes that list to both the result combiner and the
 * violation collector. Every element is looked up in the single namespace held in Namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr;

namespace Costs.Eis.Upload
{
	/// <summary>
	/// Reads the 223-FZ confirmation protocol; missing structure or an unparsable result throws
	/// FormatException.
	/// </summary>
	public sealed class UploadProtocol223
	{
		/// <summary>
		/// Taken from the first itemResult only, so it is null when there are no item results or
		/// the first one lacks refguid.
		/// </summary>
		public string RefGuid { get; private set; }

		public string EntityGuid { get; private set; }

		public UploadProtocolResult Result { get; private set; }

		public List<Violation> Violations { get; private set; }

		public static UploadProtocol223 Deserialize(XDocument document)
		{
			var confirmation = document?.Element(Namespace + "confirmation");
			if (confirmation == null)
				throw new FormatException("confirmation node not found");

			var body = confirmation.Element(Namespace + "body");
			if (body == null)
				throw new FormatException("confirmation body node not found");

			// Materialised once because the sequence is read four times: two FirstOrDefault calls,
			// Any/Select and SelectMany.
			var itemResults = GetItemResults(body).ToList();

			return new UploadProtocol223
			{
				RefGuid = itemResults.FirstOrDefault()?.Element(Namespace + "refguid")?.Value,
				EntityGuid = itemResults.FirstOrDefault()?.Element(Namespace + "entityGuid")?.Value,
				Result = GetEffectiveResult(body, itemResults),
				Violations = GetViolationElements(body, itemResults).Select(CreateViolation).ToList()
			};
		}

		private static IEnumerable<XElement> GetItemResults(XElement body)
		{
			// A missing itemResults element gives an empty sequence, which switches
			// GetEffectiveResult to the body-level result.
			var elements = body.Element(Namespace + "itemResults")?.Elements(Namespace + "itemResult");
			return elements ?? Enumerable.Empty<XElement>();
		}

		private static UploadProtocolResult GetEffectiveResult(
			XElement body,
			IEnumerable<XElement> itemResults)
		{
			// With no itemResults, the body-level result is used instead; it must then be
			// present, or GetResult throws.
			var results = itemResults.Any()
				? itemResults.Select(x => GetResult(x.Element(Namespace + "result")))
				: new[] { GetResult(body.Element(Namespace + "result")) };

			// Worst result wins: a processing error outranks violations, which outrank success.
			// For example, success, violations, success combine to violations.
			return results.Aggregate(CombineResults);
		}

		/// <summary>
		/// Symmetric, so the fold order does not matter. For example, ЕстьНарушения with
		/// ЗагрузкаДанныхОбеспечена gives ЕстьНарушения.
		/// </summary>
		private static UploadProtocolResult CombineResults(UploadProtocolResult left, UploadProtocolResult right)
		{
			if (left == UploadProtocolResult.ОшибкаОбработки ||
				right == UploadProtocolResult.ОшибкаОбработки)
			{
				return UploadProtocolResult.ОшибкаОбработки;
			}

			if (left == UploadProtocolResult.ЕстьНарушения ||
				right == UploadProtocolResult.ЕстьНарушения)
			{
				return UploadProtocolResult.ЕстьНарушения;
			}

			return UploadProtocolResult.ЗагрузкаДанныхОбеспечена;
		}

		private static IEnumerable<XElement> GetViolationElements(
			XElement body,
			IEnumerable<XElement> itemResults)
		{
			// Body-level violations come first, then each item's violations in document order.
			// Absent violations elements contribute nothing.
			return
				body.Elements(Namespace + "violations").Elements(Namespace + "violation")
				.Concat(itemResults.SelectMany(x => x.Elements(Namespace + "violations").Elements(Namespace + "violation")));
		}

		private static UploadProtocolResult GetResult(XElement result)
		{
			// A whitespace-only result counts as missing.
			if (result == null || string.IsNullOrWhiteSpace(result.Value))
				throw new FormatException("confirmation result node not found");

			return Mirivex.Clr.Standard.EnumHelper<UploadProtocolResult>.Parse(result.Value);
		}

		/// <summary>
		/// An unrecognised code becomes ViolationError.Unknown instead of failing, while level goes
		/// through Parse. The string casts give null when name or description is absent.
		/// </summary>
		private static Violation CreateViolation(XElement element)
		{
			return new Violation
			{
				ErrCode = element.Bind(Namespace + "code", x => Mirivex.Clr.Standard.EnumHelper<ViolationError>.TryParse(x) ?? ViolationError.Unknown),
				Level = element.Bind(Namespace + "level", Mirivex.Clr.Standard.EnumHelper<ViolationErrorLevel>.Parse),
				Name = (string)element.Element(Namespace + "name"),
				Description = UploadProtocolViolationDescription.GetDescription((string)element.Element(Namespace + "description"))
			};
		}

		private static readonly XNamespace Namespace = "http://zakupki.gov.ru/223fz/types/1";
	}
}
