/*
 * Converts a stored quantitative value to a parser Result and back, and converts a Result straight
 * into a range. Inclusive flags map to БольшеИлиРавно and МеньшеИлиРавно, and exclusive ones map
 * to Больше and Меньше.
 */
namespace Costs.Domain.Характеристики
{
	public static class ЗначениеКоличественнойХарактеристикиConverter
	{
		public static ЗначениеКоличественнойХарактеристикиЗакупки FillFromParseResult(this ЗначениеКоличественнойХарактеристикиЗакупки значение, КоличественныеЗначенияParser.Result parsedData)
		{
			// A failed parse returns the value unchanged, so it never clears existing data.
			if (!parsedData.Success)
			{
				return значение;
			}

			if (parsedData.ConcreteValue.HasValue)
			{
				значение.ДиапазонЗначений = null;
				значение.КонкретноеЗначение = parsedData.ConcreteValue;
				return значение;
			}

			// Clearing the concrete value switches the value into range mode. An existing range
			// object is reused and all four of its fields are overwritten. Limit kinds are set
			// even for a missing bound: "≤ 7" gives Min null with MinLimit Больше, and formatting
			// ignores that kind.
			значение.КонкретноеЗначение = null;

			if (значение.ДиапазонЗначений == null)
			{
				значение.ДиапазонЗначений = new ДиапазонЗначений();
			}

			значение.ДиапазонЗначений.Min = parsedData.Left;
			значение.ДиапазонЗначений.MinLimit = parsedData.LeftIncluded ? МинимальнаяГраница.БольшеИлиРавно : МинимальнаяГраница.Больше;
			значение.ДиапазонЗначений.Max = parsedData.Right;
			значение.ДиапазонЗначений.MaxLimit = parsedData.RightIncluded ? МаксимальнаяГраница.МеньшеИлиРавно : МаксимальнаяГраница.Меньше;

			return значение;
		}

		public static ДиапазонЗначений ToДиапазон(this КоличественныеЗначенияParser.Result parsedData)
		{
			return new ДиапазонЗначений { Max = parsedData.Right, Min = parsedData.Left, MaxLimit = parsedData.RightIncluded ? МаксимальнаяГраница.МеньшеИлиРавно : МаксимальнаяГраница.Меньше, MinLimit = parsedData.LeftIncluded ? МинимальнаяГраница.БольшеИлиРавно : МинимальнаяГраница.Больше, };
		}

		public static КоличественныеЗначенияParser.Result ToParseResult(this ЗначениеКоличественнойХарактеристикиЗакупки значение)
		{
			// A null or invalid value yields the shared Fail instance, whose fields must not be
			// written.
			if (значение?.IsValid() != true)
			{
				return КоличественныеЗначенияParser.Result.Fail;
			}

			var x = new КоличественныеЗначенияParser.Result();
			if (!значение.УказанДиапазон)
			{
				x.ConcreteValue = значение.КонкретноеЗначение;
				return x;
			}

			x.Left = значение.ДиапазонЗначений.Min;
			x.Right = значение.ДиапазонЗначений.Max;
			x.LeftIncluded = значение.ДиапазонЗначений.MinLimit == МинимальнаяГраница.БольшеИлиРавно;
			x.RightIncluded = значение.ДиапазонЗначений.MaxLimit == МаксимальнаяГраница.МеньшеИлиРавно;
			return x;
		}
	}
}
