/*
 * Extends the seeded calendars forward in time. After the base constructor fills the dictionary,
 * the latest seeded year for each week type is copied into the following years, with every date
 * shifted by the year difference. Holidays are moved onto free working days. Weekend working days
 * and weekend transfers are shifted by the same year difference with no other change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Domain
{
    public class ExtendedРабочийCalendarInstance : РабочийCalendarInstance
    {
        private const int EXPAND_BY_YEARS = 20;

        public ExtendedРабочийCalendarInstance()
        {
            // The base constructor has already run at this point, so max is 2027. The exclusive
            // bound then makes the copies cover 2028 through 2046, which is 19 years.
            var max = calendars.Keys.Max(k => k.год);
            foreach (var тип in Enum.GetValues(typeof(РабочаяНеделяТип)).Cast<РабочаяНеделяТип>())
            {
                if (calendars.TryGetValue((max, тип), out var calendar))
                {
                    for (var i = max + 1; i < max + EXPAND_BY_YEARS; i++)
                    {
                        var copy = new РабочийCalendar(i, тип);
                        var checkedДни = new HashSet<DateTime>();
                        foreach (var д in calendar.ПраздничныеДни)
                        {
                            var день = д.DateTime.AddYears(i - max);
                            // A shifted holiday that is not a working day, or that lands on a day
                            // already taken, moves to the next working day after it. For example,
                            // if Sunday is a non-working day, two holidays that both land on a
                            // Sunday become Monday and Tuesday. The check goes through Get for
                            // year i, so it uses the calendar stored under that key, not copy.
                            while (!IsРабочийДень(день, тип) || checkedДни.Contains(день))
                            {
                                день = БлижайшийРабочийДеньНеСчитаяСегодня(день, false, тип);
                            }

                            checkedДни.Add(день);

                            copy.AddПраздничныеДни(день);
                        }

                        foreach (var д in calendar.РабочиеДниВВыходные)
                        {
                            copy.AddРабочиеДниВВыходные(д.DateTime.AddYears(i - max));
                        }

                        foreach (var (в, из) in calendar.ПереносВыходныхДней)
                        {
                            copy.AddПереносВыходныхДней(в.AddYears(i - max), из.AddYears(i - max));
                        }

                        // The Get calls made while placing holidays may already have inserted a
                        // calendar for this key, so the entry is replaced instead of added.
                        var key = (i, тип);
                        if (!calendars.ContainsKey(key))
                            calendars.Add(key, copy);
                        else
                            calendars[key] = copy;
                    }
                }
            }
        }
    }
}
