/*
 * Models one calendar quarter as a year plus a number from 1 to 4, taken either as given or from a
 * date. From those two values it derives the first and last months and dates, the length in days
 * and later quarters.
 */
using System;

namespace Mirivex.Domain.Standard.Периоды {
	public class Квартал {
		public const int КварталовВГоду = 4;
		public const int МесяцевВКвартале = 3;

		private readonly int годКвартала;
		private readonly int номерКвартала;

		/// <exception cref="ArgumentOutOfRangeException">номер меньше 1 и выше 4</exception>
		public Квартал(int год, int номер) {
			if (номер < 1 || номер > 4)
				throw new ArgumentOutOfRangeException("номер");
			this.номерКвартала = номер;
			this.годКвартала = год;
		}

		public Квартал(DateTime origin) {
			// Month 8 gives (7 / 3) + 1 = 3; Month is always 1–12, so no range check is needed
			// here.
			this.номерКвартала = ((origin.Month - 1) / 3) + 1;
			this.годКвартала = origin.Year;
		}

		public int Год => годКвартала;

		public int НомерКвартала => номерКвартала;
		
		public System.DateTime НачалоКвартала => new DateTime(годКвартала, МесяцНачалаКвартала, 1);
		/// <summary>
		/// Takes the first day of the last month, adds a month and steps back a day: for quarter 1,
		/// March 1 becomes April 1, then March 31.
		/// </summary>
		public System.DateTime КонецКвартала => new DateTime(годКвартала, МесяцКонцаКвартала, 1).AddMonths(1).AddDays(-1);

		public int МесяцНачалаКвартала => (номерКвартала - 1) * 3 + 1;
		public int МесяцКонцаКвартала => номерКвартала * 3;

		/// <summary>
		/// Возвращает длительность квартала в днях (от 90 до 92 дней).
		/// </summary>
		public int ДнейВКвартале() {
			int мЗ = МесяцНачалаКвартала;
			// Quarter 1 of a leap year gives 31 + 29 + 31 = 91.
			return DateTime.DaysInMonth(годКвартала, мЗ) + DateTime.DaysInMonth(годКвартала, мЗ + 1) + DateTime.DaysInMonth(годКвартала, мЗ + 2);
		}

		public Квартал СледующийКвартал() {
			if (номерКвартала == 4) {
				return new Квартал(годКвартала + 1, 1);
			} else {
				return new Квартал(годКвартала, номерКвартала + 1);
			}
		}

		public Квартал ЧерезNКварталов(int n) {
			var квартал = this;
			// Zero or negative n skips the loop and returns this same instance.
			for (int i = 0; i < n; i++) {
				квартал = квартал.СледующийКвартал();
			}

			return квартал;
		}

		public override string ToString() {
			return $"{номерКвартала} квартал {годКвартала} года";
		}
	}
}
