/*
 * Groups payment analytics by a composite Key and sums plan and actual amounts into one Record per
 * key. A Key can be built from any of several plan or payment-document types, each mapped onto the
 * same fields. A Record's Add methods build a Key from the incoming item with the record's own
 * SourceInfo and add its amount only when that key equals the record's, so callers may offer every
 * item to every record. Payment documents also feed a total for earlier periods, matched with
 * EqualsWithoutPeriod.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам
{
	public class Key : IEquatable<Key>, IComparable<Key>
	{
		public КБКStub КБК { get; private set; }
		public Статья Статья { get; private set; }
		public ИсточникФинансирования ИсточникФинансирования { get; private set; }
		public SourceInfo ЗакупкаInfo { get; private set; }
		public int? Месяц { get; private set; }
		public int Год { get; private set; }
		public int ОплатаИзБюджета { get; private set; }
		public Подразделение Подразделение { get; private set; }
		public string НомерДокумента { get; private set; }
		public DateTime? ДатаДокумента { get; private set; }
		public string Примечание { get; private set; }

		/// <summary>
		/// Rejects years outside 1900–2100. A missing budget year falls back to the plan year, so
		/// год 2024 with оплатаИзБюджета null gives ОплатаИзБюджета 2024. The КБК is reduced to a
		/// stub, so key equality depends only on its code and type.
		/// </summary>
		private Key(
			КБК кбк,
			Статья статья,
			ИсточникФинансирования источникФинансирования,
			SourceInfo закупкаInfo,
			int год,
			int? месяц,
			int? оплатаИзБюджета,
			Подразделение подразделение)
		{
			if (год < 1900 || год > 2100) throw new ArgumentOutOfRangeException("год");

			КБК = КБКStubFactory.CreateStub(кбк);
			Статья = статья;
			ИсточникФинансирования = источникФинансирования;
			Подразделение = подразделение;
			ОплатаИзБюджета = оплатаИзБюджета ?? год;
			Год = год;
			Месяц = месяц;
			ЗакупкаInfo = закупкаInfo;
		}

		/// <summary>
		/// The month comes from the caller, and AddПланОплатыИзвещение passes the record's own
		/// month so that the two keys cannot differ by month.
		/// </summary>
		public Key(Costs.Domain.ПланыОплат.ПланОплатыЗакупки x, SourceInfo закупкаInfo, int? month)
			: this(x.КБК, x.Статья, x.ИсточникФинансирования, закупкаInfo, x.Год, month, x.ОплатаИзБюджетаНаГод, x.Подразделение)
		{
		}

		public Key(Costs.Domain.ПланыОплат.ПланОплатыКонтракта x, SourceInfo закупкаInfo)
			: this(x.КБК, x.Статья, x.ИсточникФинансирования, закупкаInfo, x.Год, x.Месяц, x.ГодИзБюджета, x.Подразделение)
		{
		}

		/// <summary>
		/// Period and budget year both come from the document date. The number and date then make
		/// each document key distinct, while the note takes no part in equality.
		/// </summary>
		public Key(Costs.Domain.Контракты.ДокументОбОплате x, SourceInfo закупкаInfo)
			: this(x.КБК, x.Статья, x.ИсточникФинансирования, закупкаInfo, x.Дата.Year, x.Дата.Month, x.Дата.Year, x.Подразделение)
		{
			НомерДокумента = x.НомерДокумента;
			ДатаДокумента = x.Дата;
			Примечание = x.Примечание;
		}

		/// <summary>
		/// These keys are always placed in month 12, with the budget year equal to the plan year.
		/// The subdivision is resolved through the plan-schedule position, or is null when the
		/// source has none.
		/// </summary>
		public Key(Costs.Domain.ПГ.ПланОплатыПГ планОплаты, SourceInfo закупкаInfo)
			: this(
				планОплаты.КБК,
				планОплаты.Статья,
				планОплаты.ИсточникФинансирования,
				закупкаInfo,
				планОплаты.Год,
				12,
				планОплаты.Год,
				закупкаInfo.ПозицияПланГрафика?.GetПодразделениеДляПланаОплаты(планОплаты))
		{
		}


		public Key(Costs.Domain.ПГ.ПланОплатыОсобойППГ планОплаты, SourceInfo закупкаInfo)
			: this(
				планОплаты.КБК,
				планОплаты.Статья,
				планОплаты.ИсточникФинансирования,
				закупкаInfo,
				планОплаты.Год,
				12,
				планОплаты.Год,
				null)
		{
		}

		/// <summary>
		/// Compares every field except Примечание, so two document keys that differ only in the
		/// note are equal.
		/// </summary>
		public bool Equals(Key other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(КБК, other.КБК) && Equals(Статья, other.Статья) && Equals(ИсточникФинансирования, other.ИсточникФинансирования) && Equals(ЗакупкаInfo, other.ЗакупкаInfo) && Месяц == other.Месяц && Год == other.Год && ОплатаИзБюджета == other.ОплатаИзБюджета && Equals(Подразделение, other.Подразделение) && string.Equals(НомерДокумента, other.НомерДокумента) && ДатаДокумента.Equals(other.ДатаДокумента);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((Key)obj);
		}
		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = (КБК != null ? КБК.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Статья != null ? Статья.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ИсточникФинансирования != null ? ИсточникФинансирования.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ЗакупкаInfo != null ? ЗакупкаInfo.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Месяц.HasValue ? Месяц.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ Год;
				hashCode = (hashCode * 397) ^ ОплатаИзБюджета.GetHashCode();
				hashCode = (hashCode * 397) ^ (Подразделение != null ? Подразделение.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (НомерДокумента != null ? НомерДокумента.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ДатаДокумента.HasValue ? ДатаДокумента.GetHashCode() : 0);
				return hashCode;
			}
		}

		/// <summary>
		/// Ignores Год, Месяц, Статья, document number and date, which lets a payment from another
		/// month or year match this key's line.
		/// </summary>
		public bool EqualsWithoutPeriod(Key other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(КБК, other.КБК) && Equals(ИсточникФинансирования, other.ИсточникФинансирования) && Equals(ЗакупкаInfo, other.ЗакупкаInfo) && ОплатаИзБюджета == other.ОплатаИзБюджета && Equals(Подразделение, other.Подразделение);
		}

		/// <summary>
		/// Sorts chronologically first: by year, then by month with a null month before any month,
		/// then by budget year, and only after that by source and classifiers.
		/// </summary>
		public int CompareTo(Key other)
		{
			var cmp = Comparer<int>.Default.Compare(Год, other.Год);
			if (cmp != 0) return cmp;

			cmp = Comparer<int?>.Default.Compare(Месяц, other.Месяц);
			if (cmp != 0) return cmp;

			cmp = Comparer<int>.Default.Compare(ОплатаИзБюджета, other.ОплатаИзБюджета);
			if (cmp != 0) return cmp;

			cmp = EntityComparer<Закупка>.Default.Compare(ЗакупкаInfo.Закупка, other.ЗакупкаInfo.Закупка);
			if (cmp != 0) return cmp;

			cmp = EntityComparer<IПозицияПланГрафика>.Default.Compare(ЗакупкаInfo.ПозицияПланГрафика, other.ЗакупкаInfo.ПозицияПланГрафика);
			if (cmp != 0) return cmp;

			cmp = Comparer<КБКStub>.Default.Compare(КБК, other.КБК);
			if (cmp != 0) return cmp;

			cmp = Comparer<Статья>.Default.Compare(Статья, other.Статья);
			if (cmp != 0) return cmp;

			cmp = EntityComparer<ИсточникФинансирования>.Default.Compare(ИсточникФинансирования, other.ИсточникФинансирования);
			if (cmp != 0) return cmp;

			cmp = EntityComparer<Подразделение>.Default.Compare(Подразделение, other.Подразделение);
			if (cmp != 0) return cmp;

			cmp = Comparer<string>.Default.Compare(НомерДокумента, other.НомерДокумента);
			if (cmp != 0) return cmp;

			cmp = Comparer<DateTime?>.Default.Compare(ДатаДокумента, other.ДатаДокумента);
			return cmp;
		}
	}

	public class Record
	{
		public Key Key { get; private set; }

		public decimal ПланОплаты_Извещение { get; private set; }

		public decimal ПланОплаты_ПозицияПГ { get; private set; }

		public decimal ПланОплаты_Контракт { get; private set; }

		public decimal ФактОплаты { get; private set; }

		public decimal ВсегоОплаченоЗаПредыдущиеПериоды { get; private set; }
		public decimal ВсегоНадоОплатитьПоКонтракту { get; private set; }
		public string Примечание { get; private set; }
		public Record(Key key)
		{
			Key = key;
			// The total is 0 unless the source is a procurement whose contract yields a sum.
			ВсегоНадоОплатитьПоКонтракту = Key.ЗакупкаInfo.Закупка?.Контракт?.GetСуммаКонтракта() ?? 0;
		}

		public void AddПланОплатыКонтракта(Costs.Domain.ПланыОплат.ПланОплатыКонтракта планОплатыКонтракта)
		{
			if (new Key(планОплатыКонтракта, Key.ЗакупкаInfo).Equals(Key))
			{
				ПланОплаты_Контракт += планОплатыКонтракта.СуммаВРублях;
			}
		}

		public void AddПланОплатыИзвещение(Costs.Domain.ПланыОплат.ПланОплатыЗакупки планОплатыЗакупки)
		{
			// The record's own month is passed in, so only the other fields decide the match. When
			// the key has no month, a matching plan still adds nothing, because the monthly amount
			// needs a month.
			if (new Key(планОплатыЗакупки, Key.ЗакупкаInfo, Key.Месяц).Equals(Key))
			{
				if (Key.Месяц.HasValue)
				{
					ПланОплаты_Извещение += планОплатыЗакупки.MonthlyAmount.GetAmount(ЧастьГодаHelper.GetЧастьГодаМесяц(Key.Месяц.Value));
				}
			}
		}

		public void AddПланОплатыПозицияПГ(Costs.Domain.ПГ.ПланОплатыПГ планОплатыПГ)
		{
			if (new Key(планОплатыПГ, Key.ЗакупкаInfo).Equals(Key))
			{
				ПланОплаты_ПозицияПГ += планОплатыПГ.ОбщаяСумма;
			}
		}

		public void AddПланОплатыИтоговаяППГ(Costs.Domain.ПГ.ПланОплатыОсобойППГ планОплатыПГ)
		{
			// Special-position plans add into the same total as ordinary position plans.
			if (new Key(планОплатыПГ, Key.ЗакупкаInfo).Equals(Key))
			{
				ПланОплаты_ПозицияПГ += планОплатыПГ.ОбщаяСумма;
			}
		}

		public void AddДокументОбОплате(ДокументОбОплате документОбОплате)
		{
			var keyPayDoc = new Key(документОбОплате, Key.ЗакупкаInfo);
			// The document key carries the document's number and date, so this matches only a
			// record whose key has that same number and date.
			if (keyPayDoc.Equals(Key))
			{
				ФактОплаты += документОбОплате.ФактическиОплачено;
			}
			// Suppose the record key is month 5 and the document falls in month 3 of the same
			// year. The period starts compare as the 1st of month 3 against the 1st of month 5, so
			// the amount goes to the earlier-period total if the other fields match.
			if (keyPayDoc.EqualsWithoutPeriod(Key) && GetДатаНачалаПериода(keyPayDoc) < GetДатаНачалаПериода(Key))
			{
				ВсегоОплаченоЗаПредыдущиеПериоды += документОбОплате.ФактическиОплачено;
			}
			// Takes the note of the matching document only.
			if (keyPayDoc.Equals(Key)) Примечание = keyPayDoc.Примечание;
		}

		/// <summary>
		/// A null month counts as January, so a key without a month starts on the first day of its
		/// year.
		/// </summary>
		DateTime GetДатаНачалаПериода(Key key)
		{
			return new DateTime(key.Год, key.Месяц ?? 1, 1);
		}

		/// <summary>
		/// The earlier-period total and the contract sum are not checked, so a record that holds
		/// only those still counts as empty.
		/// </summary>
		public bool IsEmpty()
		{
			return ПланОплаты_Извещение == 0 && ПланОплаты_Контракт == 0 && ФактОплаты == 0 && ПланОплаты_ПозицияПГ == 0;
		}
	}
}
