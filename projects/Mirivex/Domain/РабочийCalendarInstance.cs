/*
 * Holds working calendars keyed by year and week type, seeds them from hard-coded builder methods,
 * and answers date questions by sending each date to the calendar for its year through Get. Get
 * stores a new calendar for any missing key, so queries can add entries to the shared dictionary,
 * and this is what lets day-by-day walks continue into a neighbouring year. The stepping methods
 * move one day at a time and switch calendars when the year changes. ПоследнийРабочийДень,
 * СледующийРабочийДень and ЧерезNРабочихДней are built on these stepping methods. ToDto flattens
 * every stored calendar into one DTO.
 */
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard.Периоды;
using System;
using System.Collections.Generic;
using System.Linq;
using static Mirivex.Domain.Standard.Периоды.Месяц;

namespace Mirivex.Domain
{
	public class РабочийCalendarInstance
	{
		/// <summary>
		/// The key is (year, week type). The field is protected so a derived instance can add
		/// years. Entries come only from the constructor, from Get, or from a subclass.
		/// </summary>
		protected readonly IDictionary<(int год, РабочаяНеделяТип тип), РабочийCalendar> calendars = new Dictionary<(int год, РабочаяНеделяТип тип), РабочийCalendar>();

		/// <summary>
		/// Seeds 2023 to 2027 for both week types. Indexer assignment overwrites an existing key
		/// instead of throwing.
		/// </summary>
		public РабочийCalendarInstance()
		{
			calendars[(2023, РабочаяНеделяТип.Пятидневка)] = _2023_Пятидневка();
			calendars[(2023, РабочаяНеделяТип.Шестидневка)] = _2023_Шестидневка();
			calendars[(2024, РабочаяНеделяТип.Пятидневка)] = _2024_Пятидневка();
			calendars[(2024, РабочаяНеделяТип.Шестидневка)] = _2024_Шестидневка();
			calendars[(2025, РабочаяНеделяТип.Пятидневка)] = _2025_Пятидневка();
			calendars[(2025, РабочаяНеделяТип.Шестидневка)] = _2025_Шестидневка();
			calendars[(2026, РабочаяНеделяТип.Пятидневка)] = _2026_Пятидневка();
			calendars[(2026, РабочаяНеделяТип.Шестидневка)] = _2026_Шестидневка();
			calendars[(2027, РабочаяНеделяТип.Пятидневка)] = _2027_Пятидневка();
			calendars[(2027, РабочаяНеделяТип.Шестидневка)] = _2027_Шестидневка();
		}

		/// <summary>
		/// Appends each stored calendar's days in dictionary enumeration order, with no sorting and
		/// no de-duplication. In the seeded years both week types list the same holidays, so each
		/// holiday appears once for each stored week type.
		/// </summary>
		public РабочийCalendarDto ToDto()
		{
			var result = new РабочийCalendarDto();

			foreach (var kvp in calendars)
			{
				result.ПраздничныеДни.AddRange(kvp.Value.ПраздничныеДни);
				result.РабочиеДниВВыходные.AddRange(kvp.Value.РабочиеДниВВыходные);
			}

			return result;
		}

		/// <summary>
		/// Only the five-day key is checked. Get inserts an empty calendar for any year it is asked
		/// about, so a year counts as filled only when its calendar holds holidays.
		/// </summary>
		public bool КалендарьЗаполнен(int год)
		{
			return calendars.TryGetValue((год, РабочаяНеделяТип.Пятидневка), out var calendar) && calendar.ПраздничныеДни.Any();
		}

		/// <summary>
		/// For an unknown key, a calendar with nothing added is created and stored. For example,
		/// asking about 1999 adds a (1999, тип) entry that stays for later calls.
		/// </summary>
		public РабочийCalendar Get(int год, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var key = (год, тип);
			if (!calendars.ContainsKey(key))
			{
				calendars[key] = new РабочийCalendar(год, тип);
			}
			return calendars[key];
		}

		public bool IsПраздничныйДень(DateTime дата, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var год = дата.Year;
			var calendar = Get(год, тип);
			return calendar.IsПраздничныйДень(дата);
		}


		/// <summary>
		/// The six-day type uses the six-day calendar's own six-day check. Every other value of тип
		/// is answered by the five-day calendar.
		/// </summary>
		public bool IsРабочийДень(DateTime дата, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var год = дата.Year;
			if (тип == РабочаяНеделяТип.Шестидневка)
				return Get(год, тип).IsРабочийДеньВШестидневку(дата);

			var calendar = Get(год, РабочаяНеделяТип.Пятидневка);
			return calendar.IsРабочийДень(дата);
		}

		/// <summary>
		/// Gives the same answer as IsРабочийДень called with the six-day type.
		/// </summary>
		public bool IsРабочийДеньВШестидневку(DateTime дата)
		{
			var год = дата.Year;
			var calendar = Get(год, РабочаяНеделяТип.Шестидневка);
			return calendar.IsРабочийДеньВШестидневку(дата);
		}

		public bool IsСокращенныйДень(DateTime дата, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var год = дата.Year;
			var calendar = Get(год, тип);
			return calendar.IsСокращенныйДень(дата);
		}

		/// <summary>
		/// Sums one count per year from с.Year to по.Year inclusive, and passes the full с..по
		/// range to each year's calendar. If с.Year is later than по.Year, the loop never runs and
		/// the result is 0.
		/// </summary>
		public int ПосчитатьКоличествоПраздничныхДней(DateTime с, DateTime по, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var количество = 0;
			for (var год = с.Year; год <= по.Year; год++)
			{
				var calendar = Get(год, тип);
				количество += calendar.ПосчитатьКоличествоПраздничныхДней(с, по);
			}
			return количество;
		}

		/// <summary>
		/// Returns дата unchanged if it is already a working day. Otherwise it steps one day
		/// forward, or back when reverse is set, until it reaches a working day. When a step
		/// crosses into another year, the calendar is fetched again for that year, so the year test
		/// in the loop condition holds again and the walk goes on. AddDays keeps the time of day.
		/// </summary>
		public DateTime БлижайшийРабочийДень(DateTime дата, bool reverse = false, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var calendar = Get(дата.Year, тип);
			while (!calendar.IsРабочийДень(дата) && дата.Year == calendar.Год)
			{
				дата = дата.AddDays(reverse ? -1 : 1);
				if (дата.Year != calendar.Год)
				{
					calendar = Get(дата.Year, тип);
				}
			}

			return дата;
		}

		/// <summary>
		/// Moves one day before the first check, so a working-day input gives the next working day
		/// (or the previous one when reverse is set), never the input itself.
		/// </summary>
		public DateTime БлижайшийРабочийДеньНеСчитаяСегодня(DateTime дата, bool reverse = false, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			дата = дата.AddDays(reverse ? -1 : 1);
			var calendar = Get(дата.Year, тип);
			while (!calendar.IsРабочийДень(дата) && дата.Year == calendar.Год)
			{
				дата = дата.AddDays(reverse ? -1 : 1);
				if (дата.Year != calendar.Год)
				{
					calendar = Get(дата.Year, тип);
				}
			}

			return дата;
		}

		/// <summary>
		/// sign always moves the count toward zero. A start that is a working day counts as the
		/// first day. Each loop pass then steps one day away from dt and takes the nearest working
		/// day in the walk direction. With a Monday to Friday week and a start on Monday, count 3
		/// becomes 2, then the loop lands on Tuesday (1) and Wednesday (0), so Wednesday is
		/// returned. With a start on Saturday and count 1, the loop lands on Monday. A zero count
		/// throws.
		/// </summary>
		public DateTime ПоследнийРабочийДень(DateTime начинаяСДаты, int количествоРабочихДней, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			if (количествоРабочихДней == 0)
				throw new ArgumentOutOfRangeException();

			var dt = начинаяСДаты;

			var reverse = количествоРабочихДней < 0;
			var sign = reverse ? 1 : -1;
			if (Get(dt.Year, тип).IsРабочийДень(dt))
			{
				количествоРабочихДней += sign;
			}

			while (Math.Abs(количествоРабочихДней) > 0)
			{
				dt = БлижайшийРабочийДень(dt.AddDays(-sign), reverse, тип);
				количествоРабочихДней += sign;
			}

			return dt;
		}

		/// <summary>
		/// Steps one day forward and then takes the nearest working day, so the input date itself
		/// is never returned.
		/// </summary>
		public DateTime СледующийРабочийДень(DateTime дата, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			return БлижайшийРабочийДень(дата.AddDays(1), false, тип);
		}

		/// <summary>
		/// Counts from DateTime.Now, which is local time including the clock time, and always uses
		/// the five-day calendar. Each step lands on the working day after the previous result, so
		/// today is never counted. For example, with a Monday to Friday week, n = 2 on a Friday
		/// gives Tuesday. A value of 0 returns the current time, and a negative n walks backward.
		/// </summary>
		public DateTime ЧерезNРабочихДней(int n)
		{
			var result = DateTime.Now;
			var reverse = n < 0;
			n = Math.Abs(n);
			while (n > 0)
			{
				result = БлижайшийРабочийДеньНеСчитаяСегодня(result, reverse);
				n--;
			}

			return result;
		}

		/// <summary>
		/// Uses the same stepping as the overload above, but starts from from and uses the given
		/// week type. The result keeps from's time of day.
		/// </summary>
		public DateTime ЧерезNРабочихДней(DateTime from, int n, РабочаяНеделяТип тип = РабочаяНеделяТип.Пятидневка)
		{
			var result = from;
			var reverse = n < 0;
			n = Math.Abs(n);
			while (n > 0)
			{
				result = БлижайшийРабочийДеньНеСчитаяСегодня(result, reverse, тип);
				n--;
			}

			return result;
		}

		#region _2023
		/// <summary>
		/// Each Add call returns the calendar, so one expression builds a whole year. Month names
		/// come from the static import of Месяц, and days are passed as collection expressions. In
		/// every seeded year, the five-day and six-day variants list the same holidays but differ
		/// in transfers or shortened days.
		/// </summary>
		private РабочийCalendar _2023_Пятидневка()
		{
			return new РабочийCalendar(2023, РабочаяНеделяТип.Пятидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 1, Февраль, 24)
				.AddПереносВыходныхДней(Январь, 8, Май, 8)
				.AddПереносВыходныхДней(Ноябрь, 4, Ноябрь, 6)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Ноябрь, [3]);
		}

		/// <summary>
		/// This calendar has the same holidays and shortened days as the five-day 2023 calendar,
		/// minus that calendar's transfer from Ноябрь 4.
		/// </summary>
		private РабочийCalendar _2023_Шестидневка()
		{
			return new РабочийCalendar(2023, РабочаяНеделяТип.Шестидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 1, Февраль, 24)
				.AddПереносВыходныхДней(Январь, 8, Май, 8)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Ноябрь, [3]);
		}
		#endregion

		#region _2024
		/// <summary>
		/// In the seeded data, weekend working days appear only in five-day variants, as they do
		/// here.
		/// </summary>
		private РабочийCalendar _2024_Пятидневка()
		{
			return new РабочийCalendar(2024, РабочаяНеделяТип.Пятидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddРабочиеДниВВыходные(Апрель, [27])
				.AddРабочиеДниВВыходные(Ноябрь, [2])
				.AddРабочиеДниВВыходные(Декабрь, [28])
				.AddПереносВыходныхДней(Январь, 6, Май, 10)
				.AddПереносВыходныхДней(Январь, 7, Декабрь, 31)
				.AddПереносВыходныхДней(Апрель, 27, Апрель, 29)
				.AddПереносВыходныхДней(Ноябрь, 2, Апрель, 30)
				.AddПереносВыходныхДней(Декабрь, 28, Декабрь, 30)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Май, [8])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [2]);
		}

		/// <summary>
		/// This calendar has only one transfer, no weekend working days, and its own list of
		/// shortened days.
		/// </summary>
		private РабочийCalendar _2024_Шестидневка()
		{
			return new РабочийCalendar(2024, РабочаяНеделяТип.Шестидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 7, Декабрь, 31)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Май, [8])
				.AddСокращенныеДни(Июнь, [11]);
		}
		#endregion

		#region _2025

		private РабочийCalendar _2025_Пятидневка()
		{
			return new РабочийCalendar(2025, РабочаяНеделяТип.Пятидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddРабочиеДниВВыходные(Ноябрь, [1])
				.AddПереносВыходныхДней(Январь, 4, Май, 2)
				.AddПереносВыходныхДней(Январь, 5, Декабрь, 31)
				.AddПереносВыходныхДней(Февраль, 23, Май, 8)
				.AddПереносВыходныхДней(Март, 8, Июнь, 13)
				.AddПереносВыходныхДней(Ноябрь, 1, Ноябрь, 3)
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [1]);
		}

		private РабочийCalendar _2025_Шестидневка()
		{
			return new РабочийCalendar(2025, РабочаяНеделяТип.Шестидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 5, Декабрь, 31)
				.AddПереносВыходныхДней(Февраль, 23, Май, 8)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [3]);
		}
		#endregion

		#region _2026

		private РабочийCalendar _2026_Пятидневка()
		{
			return new РабочийCalendar(2026, РабочаяНеделяТип.Пятидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 3, Январь, 9)
				.AddПереносВыходныхДней(Январь, 4, Декабрь, 31)
				.AddПереносВыходныхДней(Март, 8, Март, 9)
				.AddПереносВыходныхДней(Май, 9, Май, 11)
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Май, [8])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [3]);
		}

		private РабочийCalendar _2026_Шестидневка()
		{
			return new РабочийCalendar(2026, РабочаяНеделяТип.Шестидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 3, Январь, 9)
				.AddПереносВыходныхДней(Январь, 4, Декабрь, 31)
				.AddСокращенныеДни(Март, [7])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Май, [8])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [3]);
		}
		#endregion

		#region _2027

		private РабочийCalendar _2027_Пятидневка()
		{
			return new РабочийCalendar(2027, РабочаяНеделяТип.Пятидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddРабочиеДниВВыходные(Февраль, [20])
				.AddПереносВыходныхДней(Январь, 2, Ноябрь, 5)
				.AddПереносВыходныхДней(Январь, 3, Декабрь, 31)
				.AddПереносВыходныхДней(Февраль, 20, Февраль, 22)
				.AddПереносВыходныхДней(Май, 1, Май, 3)
				.AddПереносВыходныхДней(Май, 9, Май, 10)
				.AddПереносВыходныхДней(Июнь, 12, Июнь, 14)
				.AddСокращенныеДни(Февраль, [20])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [3]);
		}

		/// <summary>
		/// This calendar's transfers and shortened days differ from the five-day 2027 calendar,
		/// although the holidays are the same.
		/// </summary>
		private РабочийCalendar _2027_Шестидневка()
		{
			return new РабочийCalendar(2027, РабочаяНеделяТип.Шестидневка)
				.AddПраздничныеДни(Январь, [1, 2, 3, 4, 5, 6, 7, 8])
				.AddПраздничныеДни(Февраль, [23])
				.AddПраздничныеДни(Март, [8])
				.AddПраздничныеДни(Май, [1, 9])
				.AddПраздничныеДни(Июнь, [12])
				.AddПраздничныеДни(Ноябрь, [4])
				.AddПереносВыходныхДней(Январь, 3, Январь, 9)
				.AddПереносВыходныхДней(Май, 9, Май, 8)
				.AddСокращенныеДни(Февраль, [22])
				.AddСокращенныеДни(Март, [6])
				.AddСокращенныеДни(Апрель, [30])
				.AddСокращенныеДни(Май, [7])
				.AddСокращенныеДни(Июнь, [11])
				.AddСокращенныеДни(Ноябрь, [3]);
		}
		#endregion

	}
}
