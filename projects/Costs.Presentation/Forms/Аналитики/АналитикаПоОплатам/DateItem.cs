/*
 * Period keys for payment analytics at month, quarter or year granularity, each rendering its own
 * caption. Items sort by year and then by month. Equality and hashing also include the level and
 * the concrete type, so a month item and a quarter item with the same year and month sort as equal
 * yet are not Equal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
    internal abstract class DateItem : IComparable, IComparable<DateItem>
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
            var byYear = Comparer<int>.Default.Compare(Год, other.Год);
            if (byYear != 0)
                return byYear;
            // Level is ignored here, and a missing month counts as 0, so it sorts before January
            // of the same year.
            return Comparer<int>.Default.Compare(Месяц.GetValueOrDefault(), other.Месяц.GetValueOrDefault());
        }

        public int CompareTo(object obj)
        {
            var other = obj as DateItem;
            // Anything that is not a DateItem, including null, compares as equal instead of
            // throwing.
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
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact same runtime type is required, so items of different subclasses are never
            // equal.
            if (obj.GetType() != GetType())
                return false;
            return Equals((DateItem)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (((int)Level * 397) ^ Месяц.GetValueOrDefault().GetHashCode()) * 397 ^ Год;
            }
        }
    }

    internal class MonthItem : DateItem
    {
        public MonthItem(int? месяц, int год) : base(DynamicLevel.Month, месяц, год)
        {
        }

        public override string ToString()
        {
            if (!Месяц.HasValue)
                return "";
            return new DateTime(Год, Месяц.Value, 1).ToString("MMMM yyyy", CultureInfo.CurrentCulture);
        }
    }

    internal class YearItem : DateItem
    {
        /// <summary>
        /// Year items always carry month 1, so they sort alongside January of that year.
        /// </summary>
        public YearItem(int год) : base(DynamicLevel.Year, 1, год)
        {
        }

        public override string ToString()
        {
            return string.Format("{0} год", Год);
        }
    }

    internal class QuarterItem : DateItem
    {
        public QuarterItem(int? месяц, int год) : base(DynamicLevel.Quarter, месяц, год)
        {
        }

        public override string ToString()
        {
            if (!Месяц.HasValue)
                return "";
            // Month maps to quarter by integer division: month 5 gives (5-1)/3+1 = 2, and month 12
            // gives 4.
            return string.Format("{0} квартал {1} года", (Месяц.Value - 1) / 3 + 1, Год);
        }
    }
}
