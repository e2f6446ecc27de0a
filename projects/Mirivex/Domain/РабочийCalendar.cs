/*
 * Holds one year's exceptions to the ordinary week: holidays, working days on weekends, shortened
 * days and transfers of days off stored as date pairs. Month-and-day builders build dates in the
 * calendar's year and return the same instance for chaining, while the DateTime overloads accept
 * any date. Every date passes through TruncateTime both when stored and when looked up, so both
 * sides are normalized the same way. The public lists are rebuilt on each read as midnight values
 * at offset zero, so changing them leaves the calendar untouched.
 */
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Clr.Standard;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Mirivex.Domain
{
    public enum РабочаяНеделяТип
    {
        Пятидневка,
        Шестидневка,
        Универсальный,
    }
    /// <summary>
    /// Календарь определяет набор выходных и сокращённых дней.
    /// </summary>
    public class РабочийCalendar
    {
        public РабочийCalendar(int год, РабочаяНеделяТип типНедели = РабочаяНеделяТип.Пятидневка)
        {
            // This year is used by every month-and-day overload to build its dates.
            this.год = год;
            this.типНедели = типНедели;
        }
        private int год;
        private РабочаяНеделяТип типНедели;

        /// <summary>
        /// A set, so adding the same date twice keeps one entry.
        /// </summary>
        private ISet<DateTime> праздничныеДни = new HashSet<DateTime>();

        public List<DateTimeOffset> ПраздничныеДни => праздничныеДни.Select(x => new DateTimeOffset(x.Year, x.Month, x.Day, 0, 0, 0, TimeSpan.Zero)).ToList();

        /// <summary>
        /// рабочиеДниВВыходные
        /// </summary>
        private ISet<DateTime> рабочиеДниВВыходные = new HashSet<DateTime>();

        public List<DateTimeOffset> РабочиеДниВВыходные => рабочиеДниВВыходные.Select(x => new DateTimeOffset(x.Year, x.Month, x.Day, 0, 0, 0, TimeSpan.Zero)).ToList();

        private ISet<DateTime> сокращенныеРабочиеДни = new HashSet<DateTime>();

        public List<DateTimeOffset> СокращенныеРабочиеДни => сокращенныеРабочиеДни.Select(x => new DateTimeOffset(x.Year, x.Month, x.Day, 0, 0, 0, TimeSpan.Zero)).ToList();

        /// <summary>
        /// перенос выходных дней
        /// </summary>
        private ISet<(DateTime, DateTime)> переносВыходныхДней = new HashSet<(DateTime, DateTime)>();

        /// <summary>
        /// перенос выходных дней
        /// </summary>
        public List<(DateTime, DateTime)> ПереносВыходныхДней => переносВыходныхДней.Select(x => (new DateTimeOffset(x.Item1.Year, x.Item1.Month, x.Item1.Day, 0, 0, 0, TimeSpan.Zero).DateTime, new DateTimeOffset(x.Item2.Year, x.Item2.Month, x.Item2.Day, 0, 0, 0, TimeSpan.Zero).DateTime)).ToList();

        /// <summary>
        /// The cast is valid because Месяц values equal month numbers, Январь = 1.
        /// </summary>
        public РабочийCalendar AddПраздничныеДни(Месяц месяц, params int[] дни)
        {
            return AddПраздничныеДни((int)месяц, дни);
        }

        public РабочийCalendar AddПраздничныеДни(int месяц, params int[] дни)
        {
            // A null array adds nothing; a day that does not exist in the month, such as February
            // 30, makes the DateTime constructor throw ArgumentOutOfRangeException.
            if (дни != null)
            {
                foreach (int день in дни)
                    AddПраздничныеДни(new DateTime(год, месяц, день));
            }
            return this;
        }

        public РабочийCalendar AddСокращенныеДни(Месяц месяц, params int[] дни)
        {
            return AddСокращенныеДни((int)месяц, дни);
        }

        public РабочийCalendar AddСокращенныеДни(int месяц, params int[] дни)
        {
            if (дни == null)
                return this;

            foreach (var день in дни)
                AddСокращенныеДни(new DateTime(год, месяц, день));

            return this;
        }

        public void AddПраздничныеДни(DateTime дата)
        {
            праздничныеДни.Add(дата.TruncateTime());
        }

        public void AddСокращенныеДни(DateTime дата)
        {
            сокращенныеРабочиеДни.Add(дата.TruncateTime());
        }

        public РабочийCalendar AddРабочиеДниВВыходные(Месяц месяц, params int[] дни)
        {
            if (дни != null)
            {
                foreach (var день in дни)
                    AddРабочиеДниВВыходные(new DateTime(год, (int)месяц, день));
            }
            return this;
        }

        public void AddРабочиеДниВВыходные(DateTime дата)
        {
            рабочиеДниВВыходные.Add(дата.TruncateTime());
        }

        /// <summary>
        /// Both dates are built in the calendar's year; the working-day checks only consult the
        /// second one, which becomes a day off.
        /// </summary>
        public РабочийCalendar AddПереносВыходныхДней(Месяц СМесяца, int СДня, Месяц НаМесяц, int НаДень)
        {
            AddПереносВыходныхДней(new DateTime(год, (int)СМесяца, СДня),
                new DateTime(год, (int)НаМесяц, НаДень));
            return this;
        }

        public void AddПереносВыходныхДней(DateTime с, DateTime по)
        {
            переносВыходныхДней.Add((с.TruncateTime(), по.TruncateTime()));
        }

        public bool IsПраздничныйДень(DateTime дата)
        {
            return праздничныеДни.Contains(дата.TruncateTime());
        }

        /// <summary>
        /// Order decides conflicts: a transfer target is a day off even if also listed as a weekend
        /// working day, and a weekend working day counts as working even if also a holiday.
        /// Otherwise Monday to Friday works, so a Wednesday holiday gives false and a listed
        /// Saturday gives true.
        /// </summary>
        public bool IsРабочийДень(DateTime дата)
        {
            // Transfers are scanned pair by pair on every call, unlike the set lookups below.
            if (переносВыходныхДней.Any(p => p.Item2 == дата.TruncateTime()))
                return false;

            if (рабочиеДниВВыходные.Contains(дата.TruncateTime()))
                return true;

            if (праздничныеДни.Contains(дата.TruncateTime()))
                return false;

            return дата.DayOfWeek != DayOfWeek.Sunday && дата.DayOfWeek != DayOfWeek.Saturday;
        }

        /// <summary>
        /// Unlike IsРабочийДень, a weekend working day wins over holidays and transfer targets, and
        /// only Sunday is a weekly day off, so an unlisted Saturday gives true.
        /// </summary>
        public bool IsРабочийДеньВШестидневку(DateTime дата)
        {
            if (рабочиеДниВВыходные.Contains(дата.TruncateTime()))
                return true;

            if (праздничныеДни.Contains(дата.TruncateTime()))
                return false;

            if (переносВыходныхДней.Any(p => p.Item2 == дата.TruncateTime()))
                return false;

            return дата.DayOfWeek != DayOfWeek.Sunday;
        }

        public bool IsСокращенныйДень(DateTime дата)
        {
            return сокращенныеРабочиеДни.Contains(дата.TruncateTime());
        }

        /// <summary>
        /// Counts only holidays, not weekends, with both bounds inclusive; a stored holiday of any
        /// year counts if it falls inside the range.
        /// </summary>
        public int ПосчитатьКоличествоПраздничныхДней(DateTime от, DateTime до)
        {
            int result = 0;
            foreach (DateTime день in праздничныеДни)
            {
                if (день >= от && день <= до)
                    result++;
            }
            return result;
        }

        public int Год => год;
    }
}
