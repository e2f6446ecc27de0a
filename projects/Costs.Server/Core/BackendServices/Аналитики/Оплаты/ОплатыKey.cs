/*
 * Builds a composite key for payment analytics, either from explicit values or from a
 * ПланОплатыЗакупки or ПланОплатыКонтракта record, and makes it fit for hashing and sorting. The
 * two plan constructors forward to the main constructor, which validates the year and defaults the
 * budget year to it. Equality and hashing compare the related entities by their Код or Id, not by
 * reference. CompareTo orders keys by period first, then by the other fields. Only the constructor
 * assigns the properties.
 */
using System.Collections.Generic;
using System.Text;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Domain.Caculators.Аналитика;

namespace Costs.Server.Core.BackendServices.Аналитики.Оплаты
{
	public class ОплатыKey : System.IEquatable<ОплатыKey>, System.IComparable<ОплатыKey>
	{
		public КБКStub КБК { get; private set; }
		public Статья Статья { get; private set; }
		public ИсточникФинансирования ИсточникФинансирования { get; private set; }
		public Закупка Закупка { get; private set; }
		public int? Месяц { get; private set; }
		public int Год { get; private set; }
		public int ОплатаИзБюджета { get; private set; }
		public Подразделение Подразделение { get; private set; }
		public string НомерДокумента { get; private set; }
		public System.DateTime? ДатаДокумента { get; private set; }
		public string Примечание { get; private set; }

		public ОплатыKey(КБК кбк, Статья статья, ИсточникФинансирования источникФинансирования, Закупка закупка, int год, int? месяц, int? оплатаИзБюджета, Подразделение подразделение, string номерДокумента, System.DateTime? датаДокумента, string примечание)
		{
			// Accepts only years 1900 to 2100 inclusive. For example, 1899 throws, while 2100 is
			// accepted.
			if (год < 1900 || год > 2100)
				throw new System.ArgumentOutOfRangeException("год");

			// Only the stub's Код is read later, by Equals, GetHashCode, CompareTo and ToString.
			КБК = КБКStubFactory.CreateStub(кбк);
			Статья = статья;
			ИсточникФинансирования = источникФинансирования;
			Подразделение = подразделение;
			// A missing budget year falls back to the payment year. For example, год 2024 with
			// оплатаИзБюджета null stores 2024.
			ОплатаИзБюджета = оплатаИзБюджета ?? год;
			Год = год;
			Месяц = месяц;
			Закупка = закупка;
			НомерДокумента = номерДокумента;
			ДатаДокумента = датаДокумента;
			Примечание = примечание;
		}

		/// <summary>
		/// The month comes from the caller rather than from the plan. ОплатаИзБюджетаНаГод becomes
		/// the budget year, and the document fields stay null.
		/// </summary>
		public ОплатыKey(ПланОплатыЗакупки x, Закупка закупка, int? month) : this(x.КБК, x.Статья, x.ИсточникФинансирования, закупка, x.Год, month, x.ОплатаИзБюджетаНаГод, x.Подразделение, null, null, null)
		{
		}

		/// <summary>
		/// Month and budget year (ГодИзБюджета) come from the contract plan itself. The document
		/// fields stay null.
		/// </summary>
		public ОплатыKey(ПланОплатыКонтракта x, Закупка закупка) : this(x.КБК, x.Статья, x.ИсточникФинансирования, закупка, x.Год, x.Месяц, x.ГодИзБюджета, x.Подразделение, null, null, null)
		{
		}

		public bool Equals(ОплатыKey other)
		{
			// Примечание takes no part in equality, so keys that differ only in it are equal.
			// Закупка must be non-null on both sides, because its Id is read without a null check.
			return other != null && (
			  ReferenceEquals(this, other) ||
			  (
				Equals(КБК?.Код, other.КБК?.Код) &&
				Equals(Статья?.Код, other.Статья?.Код) &&
				Equals(ИсточникФинансирования?.Id, other.ИсточникФинансирования?.Id) &&
				Equals(Закупка.Id, other.Закупка.Id) &&
				Месяц == other.Месяц &&
				Год == other.Год &&
				ОплатаИзБюджета == other.ОплатаИзБюджета &&
				Equals(Подразделение?.Id, other.Подразделение?.Id) &&
				Equals(НомерДокумента, other.НомерДокумента) &&
				Equals(ДатаДокумента, other.ДатаДокумента)
			  )
			);
		}
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact type match is required, so an instance of a subclass never equals a base
			// instance.
			if (obj.GetType() != GetType()) return false;
			return Equals((ОплатыKey)obj);
		}
		public override int GetHashCode()
		{
			// Multiplying by 397 wraps on overflow instead of throwing in a checked build. Null
			// codes hash like empty strings. Закупка is left out of the hash, which stays
			// consistent with Equals because fewer fields still give equal hashes for equal keys.
			unchecked
			{
				var hashCode = (КБК?.Код ?? "").GetHashCode();
				hashCode = (hashCode * 397) ^ (Статья?.Код ?? "").GetHashCode();
				hashCode = (hashCode * 397) ^ (ИсточникФинансирования?.Id ?? 0);
				hashCode = (hashCode * 397) ^ (Месяц.GetHashCode());
				hashCode = (hashCode * 397) ^ Год;
				hashCode = (hashCode * 397) ^ ОплатаИзБюджета.GetHashCode();
				hashCode = (hashCode * 397) ^ (Подразделение?.Id ?? 0);
				hashCode = (hashCode * 397) ^ (НомерДокумента ?? "").GetHashCode();
				hashCode = (hashCode * 397) ^ (ДатаДокумента?.GetHashCode() ?? 0);
				return hashCode;
			}
		}

		public int CompareTo(ОплатыKey other)
		{
			int comparison;
			// Sorts by Год, then Месяц (null months before any month), then budget year, then
			// Закупка.Id, then the codes and ids, document number and date. Null strings and ids
			// sort first. Примечание is ignored.
			comparison = Comparer<int>.Default.Compare(Год, other.Год); if (comparison != 0) return comparison;
			comparison = Comparer<int?>.Default.Compare(Месяц, other.Месяц); if (comparison != 0) return comparison;
			comparison = Comparer<int>.Default.Compare(ОплатаИзБюджета, other.ОплатаИзБюджета); if (comparison != 0) return comparison;
			comparison = Comparer<int>.Default.Compare(Закупка.Id, other.Закупка.Id); if (comparison != 0) return comparison;
			comparison = Comparer<string>.Default.Compare(КБК?.Код, other.КБК?.Код); if (comparison != 0) return comparison;
			comparison = Comparer<string>.Default.Compare(Статья?.Код, other.Статья?.Код); if (comparison != 0) return comparison;
			comparison = Comparer<int?>.Default.Compare(ИсточникФинансирования?.Id, other.ИсточникФинансирования?.Id); if (comparison != 0) return comparison;
			comparison = Comparer<int?>.Default.Compare(Подразделение?.Id, other.Подразделение?.Id); if (comparison != 0) return comparison;
			comparison = Comparer<string>.Default.Compare(НомерДокумента, other.НомерДокумента); if (comparison != 0) return comparison;
			comparison = Comparer<System.DateTime?>.Default.Compare(ДатаДокумента, other.ДатаДокумента); if (comparison != 0) return comparison;
			return comparison;
		}

		/// <summary>
		/// Produces a compact trace string, for example "2024г М3 Б2024 P15 ... -Д-". A null month
		/// prints "М?" and a missing date prints "-Д-".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendFormat("{0}г ", Год);
			sb.AppendFormat("М{0} ", Месяц?.ToString() ?? "?");
			sb.AppendFormat("Б{0} ", ОплатаИзБюджета);
			sb.AppendFormat("P{0} ", Закупка.Id);
			sb.AppendFormat("{0} ", КБК?.Код ?? "-КБК-");
			sb.AppendFormat("{0} ", Статья?.Код ?? "-С-");
			sb.AppendFormat("И{0} ", ИсточникФинансирования?.Id.ToString() ?? "-");
			sb.AppendFormat("П{0} ", Подразделение?.Id.ToString() ?? "-");
			sb.AppendFormat("№{0} ", НомерДокумента);
			sb.AppendFormat("{0} ", ДатаДокумента?.ToString("yyyy-MM-dd") ?? "-Д-");

			return sb.ToString();
		}

	}
}
