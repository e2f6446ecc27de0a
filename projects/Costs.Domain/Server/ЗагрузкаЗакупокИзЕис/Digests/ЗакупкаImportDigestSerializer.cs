/*
 * Produces a canonical JSON form of a Закупка and uses it either to compare two procurements or to
 * build a 128-bit Murmur digest. SortForCompare first replaces nested collections with lists in a
 * fixed key order. This makes the serialized text independent of the order the data arrived in.
 * MakeDigest by default and SortAndAreEqual always call it, so both change the objects they
 * receive. One lazily created JsonSerializer with a custom contract resolver and converters is
 * shared by every serialization call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.ContractsAndNotifications.Digests.Converters;
using Murmur;
using Newtonsoft.Json;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис.Digests
{
	public class ЗакупкаImportDigestSerializer
	{
		/// <summary>
		/// Built on first use and then reused. Every digest and comparison goes through the same
		/// settings.
		/// </summary>
		readonly Lazy<JsonSerializer> закупкаSerializer; 

		public ЗакупкаImportDigestSerializer()
		{
			закупкаSerializer = new Lazy<JsonSerializer>(() =>
				JsonSerializer.Create(new JsonSerializerSettings
				{
					PreserveReferencesHandling = PreserveReferencesHandling.None,
					ReferenceLoopHandling = ReferenceLoopHandling.Ignore,

					ContractResolver = new ЗакупкаImportDigestContractResolver(),
					Converters =
					{
						new DecimalJsonConverter(),
						new DateTimeJsonConverter(),
						new КБКJsonConverter(),
						new ПоставщикJsonConverter(),
						new StringJsonConverter(),
						new ПредоставлениеРазъясненийДокументацииJsonConverter(),
						new ГарантииКачестваТРУJsonConverter()
					}
				}));
		}

		public void Serialize(TextWriter writer, Закупка закупка)
		{
			закупкаSerializer.Value.Serialize(writer, закупка);
		}

		private void SerializeT<T>(TextWriter writer, T заявки)
		{
			закупкаSerializer.Value.Serialize(writer, заявки);
		}

		public string SerializeToString(Закупка закупка)
		{
			return SerializeToString<Закупка>(закупка);
		}

		/// <summary>
		/// The writer is disposed before the builder is read. The StringBuilder already holds
		/// everything written.
		/// </summary>
		internal string SerializeToString<T>(T заявки)
		{
			var sb = new StringBuilder();
			using (var writer = new StringWriter(sb))
			{
				SerializeT(writer, заявки);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Each sorted collection becomes a new List assigned back to the object. Remaining ties
		/// keep their incoming order because LINQ OrderBy is stable.
		/// </summary>
		public void SortForCompare(Закупка z)
		{
			if (z.Контракт?.Спецификации != null)
			{
				z.Контракт.Спецификации = z.Контракт?.Спецификации
					.OrderBy(x => x.SID)
					.ThenBy(x => x.PositionEisGuid)
					.ThenBy(x => x.ОКПД)
					.ThenBy(x => x.Сумма)
					.ToList();
			}

			if (z.Контракт?.ИнформацияОбИсполнении != null)
			{
				foreach (var и in z.Контракт.ИнформацияОбИсполнении)
				{
					if (и.ДокументыОбОплате != null)
					{
						и.ДокументыОбОплате = SortForCompare(и.ДокументыОбОплате);
					}

					if (и.ДокументыОПоставке != null)
					{
						и.ДокументыОПоставке = SortForCompare(и.ДокументыОПоставке);
					}
				}
			}

			if (z.ExplicitSpecifiedПланированиеЗакупки?.Спецификации != null)
			{
				z.ExplicitSpecifiedПланированиеЗакупки.Спецификации = z.ExplicitSpecifiedПланированиеЗакупки?.Спецификации
					.OrderBy(x => x.Описание)
					.ThenBy(x => x.ОКПД)
					.ThenBy(x => x.Сумма)
					.ThenBy(x => x.Количество)
					.ThenBy(x => x.КТРУ)
					.ThenBy(x => x.Id)
					.ToList();
			}

			if (z.ExplicitSpecifiedПланированиеЗакупки?.ЭтапыИсполненияВИзвещении != null)
			{
				z.ExplicitSpecifiedПланированиеЗакупки.ЭтапыИсполненияВИзвещении = z.ExplicitSpecifiedПланированиеЗакупки?.ЭтапыИсполненияВИзвещении
					.OrderBy(x => x.EndDateOffset)
					.ThenBy(x => x.EndDateOffset)
					.ThenBy(x => x.StartDate)
					.ThenBy(x => x.StartDateOffset)
					.ThenBy(x => x.SID)
					.ThenBy(x => x.Id)
					.ToList();
			}

			if (z.ExplicitSpecifiedПроведениеЗакупки?.Заявки != null)
			{
				z.ExplicitSpecifiedПроведениеЗакупки.Заявки = SortForCompare(z.ExplicitSpecifiedПроведениеЗакупки.Заявки);
			}
		}

		/// <summary>
		/// Both procurements are reordered in place. The strings compared are the full JSON texts,
		/// not hashes.
		/// </summary>
		public bool SortAndAreEqual(Закупка закупка1, Закупка закупка2)
		{
			SortForCompare(закупка1);
			SortForCompare(закупка2);

			var хэш1 = SerializeToString(закупка1);
			var хэш2 = SerializeToString(закупка2);

			return хэш1 == хэш2;
		}

		internal ICollection<ИнформацияОЗаявках> SortForCompare(ICollection<ИнформацияОЗаявках> src)
		{
			// Applications with no participant or no ИНН sort first among equal sums, because the
			// default string comparer places null before any string.
			return src.OrderBy(x => x.Сумма).ThenBy(x => x.ИнформацияОЕдиничнойЗаявке?.Участник?.ИНН).ToList();
		}

		internal ICollection<ДокументОбОплате> SortForCompare(ICollection<ДокументОбОплате> документыОбОплате)
		{
			return документыОбОплате.OrderBy(x => x.НомерДокумента).ThenBy(x => x.ФактическиОплачено).ThenBy(x => x.Дата).ToList();
		}

		internal ICollection<ДокументОПоставке> SortForCompare(ICollection<ДокументОПоставке> документыОПоставке)
		{
			// Besides ordering the documents, each document's volumes per specification are
			// re-sorted in place.
			var ds = документыОПоставке.OrderBy(x => x.НомерДокумента).ThenBy(x => x.Дата).ToList();

			foreach (ДокументОПоставке до in ds)
			{
				if (до.ОбъемыПоСпецификациям != null)
				{
					до.ОбъемыПоСпецификациям = до.ОбъемыПоСпецификациям.OrderBy(x => x.ОбъемПоставки).ThenBy(x => x.SIDСпецификации44).ToList();
				}
			}

			return ds;
		}

		/// <summary>
		/// With sort set to false the current collection order is hashed, so the same data in
		/// another order gives a different digest.
		/// </summary>
		public string MakeDigest(Закупка закупка, bool sort = true)
		{
			if (sort)
			{
				SortForCompare(закупка); // make canonical order
			}

			using (var ms = new MemoryStream())
			using (var sw = new StreamWriter(ms))
			{
				Serialize(sw, закупка);
				// The StreamWriter buffers its output, so without Flush the stream could be
				// incomplete when hashed. Seek is needed because ComputeHash reads from the
				// current position.
				sw.Flush();
				ms.Seek(0, SeekOrigin.Begin);

				using (var hash128 = MurmurHash.Create128())
				{
					// The 16-byte hash becomes a 24-character Base64 string ending in "==".
					return Convert.ToBase64String(hash128.ComputeHash(ms));
				}
			}
		}

		/// <summary>
		/// Reorders only the payment documents. Delivery documents are left as they are.
		/// </summary>
		internal void Sort(ИнформацияОбИсполнении x)
		{
			x.ДокументыОбОплате = SortForCompare(x.ДокументыОбОплате);
		}
	}
}
