/*
 * Maps each part of a year (month, quarter, half, whole year, undefined) to an inclusive 1-based
 * range of months through a static table built once. The enum attributes give display text and
 * link each part to its parent (month to quarter, quarter to half, half to year).
 * GetЧастьГодаМесяц turns a month number into its single-month part, and GetЧастьГодаInfo turns
 * any part back into its month range.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Domain.Standard.Периоды {
	public enum Месяц {
		[Clr.Standard.Description("Январь")]
		Январь = 1,
		[Clr.Standard.Description("Февраль")]
		Февраль = 2,
		[Clr.Standard.Description("Март")]
		Март = 3,
		[Clr.Standard.Description("Апрель")]
		Апрель = 4,
		[Clr.Standard.Description("Май")]
		Май = 5,
		[Clr.Standard.Description("Июнь")]
		Июнь = 6,
		[Clr.Standard.Description("Июль")]
		Июль = 7,
		[Clr.Standard.Description("Август")]
		Август = 8,
		[Clr.Standard.Description("Сентябрь")]
		Сентябрь = 9,
		[Clr.Standard.Description("Октябрь")]
		Октябрь = 10,
		[Clr.Standard.Description("Ноябрь")]
		Ноябрь = 11,
		[Clr.Standard.Description("Декабрь")]
		Декабрь = 12
	}

	/// <summary>
	/// Numbering differs from Месяц: quarters keep their number 1–4, months are month number plus 4
	/// (Январь = 5, Декабрь = 16), and halves are 17 and 18.
	/// </summary>
	public enum ЧастьГода {
		[Clr.Standard.Description("год")]
		ВесьГод = 0,
		[Clr.Standard.Description("1 квартал"), Clr.Standard.Parent(Полугодие_1)]
		Квартал_1 = 1,
		[Clr.Standard.Description("2 квартал"), Clr.Standard.Parent(Полугодие_1)]
		Квартал_2 = 2,
		[Clr.Standard.Description("3 квартал"), Clr.Standard.Parent(Полугодие_2)]
		Квартал_3 = 3,
		[Clr.Standard.Description("4 квартал"), Clr.Standard.Parent(Полугодие_2)]
		Квартал_4 = 4,
		[Clr.Standard.Description("январь"), Clr.Standard.Parent(Квартал_1)]
		Январь = 5,
		[Clr.Standard.Description("февраль"), Clr.Standard.Parent(Квартал_1)]
		Февраль = 6,
		[Clr.Standard.Description("март"), Clr.Standard.Parent(Квартал_1)]
		Март = 7,
		[Clr.Standard.Description("апрель"), Clr.Standard.Parent(Квартал_2)]
		Апрель = 8,
		[Clr.Standard.Description("май"), Clr.Standard.Parent(Квартал_2)]
		Май = 9,
		[Clr.Standard.Description("июнь"), Clr.Standard.Parent(Квартал_2)]
		Июнь = 10,
		[Clr.Standard.Description("июль"), Clr.Standard.Parent(Квартал_3)]
		Июль = 11,
		[Clr.Standard.Description("август"), Clr.Standard.Parent(Квартал_3)]
		Август = 12,
		[Clr.Standard.Description("сентябрь"), Clr.Standard.Parent(Квартал_3)]
		Сентябрь = 13,
		[Clr.Standard.Description("октябрь"), Clr.Standard.Parent(Квартал_4)]
		Октябрь = 14,
		[Clr.Standard.Description("ноябрь"), Clr.Standard.Parent(Квартал_4)]
		Ноябрь = 15,
		[Clr.Standard.Description("декабрь"), Clr.Standard.Parent(Квартал_4)]
		Декабрь = 16,
		[Clr.Standard.Description("1 полугодие"), Clr.Standard.Parent(ВесьГод)]
		Полугодие_1 = 17,
		[Clr.Standard.Description("2 полугодие"), Clr.Standard.Parent(ВесьГод)]
		Полугодие_2 = 18,
		[Clr.Standard.Description("не дефинировано")]
		НеДефинировано = 19,
	}

	/// <summary>
	///  Класс описывает, какому месяцу, кварталу, полугодию или году соответствует перечисление ЧастьГода и наоборот
	/// </summary>
	public static class ЧастьГодаHelper {

		/// <summary>
		/// ВесьГод and НеДефинировано share the range 1–12, so the table cannot distinguish them by
		/// months alone; lookups by part are still unambiguous because each part appears once.
		/// </summary>
		private static readonly List<ЧастьГодаInfo> infos;

		static ЧастьГодаHelper() {
			infos = new List<ЧастьГодаInfo>
			{
				new ЧастьГодаInfo(ЧастьГода.Январь, 1, 1),
				new ЧастьГодаInfo(ЧастьГода.Февраль, 2, 2),
				new ЧастьГодаInfo(ЧастьГода.Март , 3, 3),
				new ЧастьГодаInfo(ЧастьГода.Апрель, 4, 4),
				new ЧастьГодаInfo(ЧастьГода.Май, 5, 5),
				new ЧастьГодаInfo(ЧастьГода.Июнь, 6, 6),
				new ЧастьГодаInfo(ЧастьГода.Июль, 7, 7),
				new ЧастьГодаInfo(ЧастьГода.Август, 8, 8),
				new ЧастьГодаInfo(ЧастьГода.Сентябрь, 9, 9),
				new ЧастьГодаInfo(ЧастьГода.Октябрь, 10, 10),
				new ЧастьГодаInfo(ЧастьГода.Ноябрь, 11, 11),
				new ЧастьГодаInfo(ЧастьГода.Декабрь, 12, 12),
				new ЧастьГодаInfo(ЧастьГода.Квартал_1, 1, 3),
				new ЧастьГодаInfo(ЧастьГода.Квартал_2, 4, 6),
				new ЧастьГодаInfo(ЧастьГода.Квартал_3, 7, 9),
				new ЧастьГодаInfo(ЧастьГода.Квартал_4, 10, 12),
				new ЧастьГодаInfo(ЧастьГода.Полугодие_1, 1, 6),
				new ЧастьГодаInfo(ЧастьГода.Полугодие_2, 7, 12),
				new ЧастьГодаInfo(ЧастьГода.ВесьГод, 1, 12),
				// the year's one element of a plan "на год" (ЭлементЛимитаAggregator.НаГод): its sum is the year's, and it
				// is put in January as the monthly and quarterly schemes put it
				new ЧастьГодаInfo(ЧастьГода.НеДефинировано, 1, 12),
			};
		}

		public static ЧастьГода GetЧастьГодаМесяц(this int month) {
			// Only entries with FromMonth equal to ToMonth qualify, so 4 yields Апрель (4–4) and
			// not Квартал_2 (4–6); a month outside 1–12 matches nothing and First throws
			// InvalidOperationException.
			return infos.First(x => x.FromMonth == month && x.ToMonth == month).ЧастьГода;
		}

		public static ЧастьГодаInfo GetЧастьГодаInfo(this ЧастьГода частьГода) {
			// A value not in the table, such as an integer cast outside 0–19, makes First throw
			// InvalidOperationException.
			return infos.First(x => x.ЧастьГода == частьГода);
		}

		/// <summary>
		/// One table row: a part of the year with its first and last month, both inclusive and
		/// 1-based.
		/// </summary>
		public class ЧастьГодаInfo {
			public ЧастьГода ЧастьГода { get; private set; }
			public int FromMonth { get; private set; }
			public int ToMonth { get; private set; }

			public ЧастьГодаInfo(ЧастьГода частьГода, int fromMonth, int toMonth) {
				ЧастьГода = частьГода;
				FromMonth = fromMonth;
				ToMonth = toMonth;
			}
		}

	}
}
