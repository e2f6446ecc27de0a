/*
 * Models calendar positions at month, quarter or year granularity as sortable, hashable values
 * with display text. DateItem holds Level, Месяц and Год, orders by Год then Месяц, and needs
 * matching runtime type and fields for equality. Subclasses fix the Level and format the text;
 * YearItem stores Месяц as 1.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.View
{
    abstract class DateItem : IComparable, IComparable<DateItem>
    {
        public DynamicLevel Level { get; private set; }
        public int? Месяц { get; private set; }
        public int Год { get; private set; }

        public DateItem(DynamicLevel level, int? месяц, int год)
        {
            Level = level;
            Месяц = месяц;
            Год = год;
        }

        public int CompareTo(DateItem other)
        {
            var compareYears = Comparer<int>.Default.Compare(Год, other.Год);
            // A null Месяц compares as 0, sorting before January of that year; Level is ignored,
            // so YearItem(2020) and MonthItem(1, 2020) compare as 0.
            return compareYears != 0 ? compareYears : Comparer<int>.Default.Compare(Месяц.GetValueOrDefault(), other.Месяц.GetValueOrDefault());
        }

        public int CompareTo(object obj)
        {
            var other = obj as DateItem;
            // Null or non-DateItem arguments compare as equal instead of throwing.
            if (other == null)
                return 0;

            return CompareTo(other);
        }

        protected bool Equals(DateItem other)
        {
            return Level == other.Level && Месяц == other.Месяц && Год == other.Год;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so a MonthItem never equals a QuarterItem with
            // the same fields.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((DateItem) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int) Level;
                // A null Месяц hashes like 0, so items that are equal always share a hash.
                hashCode = (hashCode*397) ^ Месяц.GetValueOrDefault().GetHashCode();
                hashCode = (hashCode*397) ^ Год;
                return hashCode;
            }
        }
    }

    class MonthItem : DateItem
    {
        public MonthItem(int? месяц, int год) : base(DynamicLevel.Month, месяц, год)
        { }

        public override string ToString()
        {
            if (!Месяц.HasValue)
                return "";
            // Month name follows the current culture; DateTime throws when Месяц is outside 1 to
            // 12.
            return new DateTime(Год, Месяц.Value, 1).ToString("MMMM yyyy", System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    class YearItem : DateItem
    {
        public YearItem(int год) : base(DynamicLevel.Year, 1, год)
        { }

        public override string ToString()
        {
            return $"{Год} год";
        }
    }

    class QuarterItem : DateItem
    {
        public QuarterItem(int? месяц, int год) : base(DynamicLevel.Quarter, месяц, год)
        { }

        public override string ToString()
        {
            if (!Месяц.HasValue)
                return "";
            // Quarter number from month, e.g. Месяц 8 gives (8 - 1) / 3 + 1 = 3.
            return $"{(Месяц.Value - 1) / 3 + 1} квартал {Год} года";
        }
    }
}
