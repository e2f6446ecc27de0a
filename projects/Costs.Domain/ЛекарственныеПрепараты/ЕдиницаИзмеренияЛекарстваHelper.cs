using System;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	/// <summary>
	/// Вспомогательный класс для работы с ЕдиницаИзмерения Лекарственного препарата
	/// </summary>
	public class ЕдиницаИзмеренияЛекарстваHelper
	{
		/// <summary>
		/// Сервис справочника ОКЕИ
		/// </summary>
		private readonly OkeiService _okeiService;

		/// <summary>
		/// Конструктор.
		/// </summary>
		public ЕдиницаИзмеренияЛекарстваHelper(OkeiService okeiService)
		{
			_okeiService = okeiService ?? throw new ArgumentNullException("okeiService");
		}

		/// <summary>
		/// Преобразует экземпляр типа ЕдиницаИзмеренияTreeElement в экземпляр типа ЕдиницаИзмерения
		/// </summary>
		/// <param name="treeElement">Экземпляр типа ЕдиницаИзмеренияTreeElement</param>
		/// <returns>Экземпляр типа ЕдиницаИзмерения</returns>
		public ЕдиницаИзмерения TreeElementToЕдиницаИзмерения(ЕдиницаИзмеренияTreeElementBase treeElement)
		{
			// Any element that is not an ЕдиницаИзмеренияTreeElement, including null, maps to
			// null.
			var result = treeElement is ЕдиницаИзмеренияTreeElement okeiTreeElement
				? new ЕдиницаИзмерения(okeiTreeElement.Код, treeElement.Наименование)
				: default(ЕдиницаИзмерения);
			return result;
		}

		/// <summary>
		/// Преобразует Экземпляр типа ЕдиницаИзмерения в экземпляр типа ЕдиницаИзмеренияTreeElement
		/// </summary>
		/// <param name="x">Экземпляр типа ЕдиницаИзмерения</param>
		/// <returns>Экземпляр типа ЕдиницаИзмеренияTreeElement</returns>
		public ЕдиницаИзмеренияTreeElementBase ЕдиницаИзмеренияToTreeElement(ЕдиницаИзмерения x)
		{
			return _okeiService.GetЭлемент(x?.КодОКЕИ);
		}

		/// <summary>
		/// Возвращает строковое представление наименования, дозировку и лекформу лекарственного препарата
		/// plain text (используется для контрактов ДВ и ПП)
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <returns>Строковое представление наименования, дозировку и лекформу лекарственного препарата</returns>
		public string НаименованиеДозировкаЛекФорма(ЛекарственныйПрепарат4Контракт препарат)
		{
			// The trade name is preferred and the INN name is used only when the trade name is
			// null or whitespace; empty parts are dropped by Concat, so a drug with no form prints
			// as "Name, 500 mg".
			return препарат == null
				? null
				: Concat(
					препарат.ТорговоеНаименование.IfNullOrWhiteSpace(препарат.НаименованиеМНН),
					препарат.ЛекарственнаяФорма,
					GetДозировкаInfo(препарат));
		}

		/// <summary>
		/// Возвращает код объекта ОКЕИ.
		/// </summary>
		/// <param name="stringКод">Строка, из которой требуется вычислить код.</param>
		/// <returns>Код объекта ОКЕИ</returns>
		public int? TryGetIntКод(string stringКод)
		{
			if (string.IsNullOrEmpty(stringКод)) return default(int?);
			// Non-numeric or out-of-range codes give null instead of throwing.
			if (int.TryParse(stringКод, out var intКод)) return intКод;
			return default(int?);
		}

		/// <summary>
		/// Парсит полную форму дозировки в значение дозировки и единицу измерения
		/// Пример: "500 mg", "1.5 шт"
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <param name="полнаяФормаДозировки">Полная форма дозировки</param>
		public void TryParseDosage(ЛекарственныйПрепаратBase препарат, string полнаяФормаДозировки)
		{
			if (препарат == null) return;
			if (string.IsNullOrEmpty(полнаяФормаДозировки)) return;

			// The raw text is stored before any parsing, so it is kept even when neither the value
			// nor the unit can be recognised.
			препарат.ПолнаяФормаДозировки = полнаяФормаДозировки;
			// Splitting is on single spaces only, so "500  mg" yields an empty second element and
			// no unit is matched; "500 mg" gives value 500 and abbreviation "mg".
			var infoArr = полнаяФормаДозировки.Split(' ');
			if (!infoArr.Any()) return;

			// The number is parsed with the current culture, so "1.5" may fail where the decimal
			// separator is a comma; on failure ЗначениеДозировки keeps its previous value.
			if (decimal.TryParse(infoArr[0], out var value))
				препарат.ЗначениеДозировки = value;

			if (infoArr.Length < 2) return;
			var сокращение = infoArr[1];
			// Only classifier elements of type ЕдиницаИзмеренияTreeElement can match; the
			// abbreviation must be equal exactly and case-sensitively, and the first match wins if
			// abbreviations repeat.
			var okeiItem = _okeiService.GetList().FirstOrDefault(x => Maybe.WithStruct(x as ЕдиницаИзмеренияTreeElement, xx => string.Equals(сокращение, xx.Сокращение, StringComparison.InvariantCulture)).GetValueOrDefault());
			// An unknown abbreviation leaves the previous dosage unit unchanged rather than
			// clearing it.
			if (okeiItem == null) return;

			// If the classifier code is not an integer, the unit is still set, with a null code.
			препарат.ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(TryGetIntКод(okeiItem.Код), okeiItem.Наименование);
		}

		/// <summary>
		/// Возвращает полную форму дозировки
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <returns>Полная форма дозировки</returns>
		public string GetДозировкаInfo(ЛекарственныйПрепаратBase препарат)
		{
			if (препарат == null) return null;
			// An empty or "не указано" full form (compared case-insensitively) falls back to
			// building the text from value and unit; a zero value gives an empty string, not null.
			if (string.IsNullOrEmpty(препарат.ПолнаяФормаДозировки) || препарат.ПолнаяФормаДозировки.ToLower().Equals("не указано"))
				//дозировку выбирали из справочника, когда лекарственный препарат еще черновик (старый рабочий вариант)
				return препарат.ЗначениеДозировки != 0 ? $"{препарат.ЗначениеДозировки:G29} {GetСокращение(препарат.ЕдиницаИзмеренияДозировки)}" : string.Empty;

			return препарат.ПолнаяФормаДозировки;
		}

		/// <summary>
		/// Вычисляет полную форму дозировки лекпрепарата из разбитых данных
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <returns>Полная форма дозировки</returns>
		public string GetДозировкаInfo(ЛекарственныйПрепарат4Контракт препарат)
		{
			if (препарат == null) return null;
			// The unit lookup runs first; an unresolved unit code hides only a dosage built from value and unit.
			var eи = _okeiService.FindЕдиницаИзмерения(препарат.ЕдиницаИзмеренияДозировкиКодОКЕИ);
			if (eи == null && (string.IsNullOrEmpty(препарат.ПолнаяФормаДозировки) || препарат.ПолнаяФормаДозировки.ToLower().Equals("не указано"))) return null;
			// Unlike the other overload, a unit that is not found in the classifier returns null
			// here when no full-form text is present.
			if (string.IsNullOrEmpty(препарат.ПолнаяФормаДозировки) || препарат.ПолнаяФормаДозировки.ToLower().Equals("не указано"))
				//дозировку выбирали из справочника, когда лекарственный препарат еще черновик (старый рабочий вариант)
				return препарат.ЗначениеДозировки != 0
					? $"{препарат.ЗначениеДозировки:G29} {eи.Сокращение}"
					: string.Empty;

			return препарат.ПолнаяФормаДозировки;
		}

		/// <summary>
		/// Возвращает сокращение единицы измерения по ОКЕИ
		/// </summary>
		/// <param name="единицаИзмерения">Единица измерения</param>
		/// <returns>Сокращение единицы измерения</returns>
		public string GetСокращение(ЕдиницаИзмерения единицаИзмерения)
		{
			if (единицаИзмерения == null) return string.Empty;

			// A unit with no matching classifier element gives an empty abbreviation, so a
			// fallback dosage can read "500 " with a trailing space.
			return _okeiService.GetЭлемент(единицаИзмерения?.КодОКЕИ) is ЕдиницаИзмеренияTreeElement element ? element.Сокращение : string.Empty;
		}

		/// <summary>
		/// Возвращает наименование единицы измерения по ОКЕИ
		/// </summary>
		/// <param name="кодОКЕИ">Код ОКЕИ</param>
		/// <returns>Наименование единицы измерения</returns>
		public string TryGetНаименование(int? кодОКЕИ)
		{
			if (!кодОКЕИ.HasValue) return string.Empty;
			// The code is passed through ЕдиницаИзмерения before lookup, so the stored form of the
			// code is what is searched.
			var код = new ЕдиницаИзмерения(кодОКЕИ, null).КодОКЕИ;
			return _okeiService.GetЭлемент(код) is ЕдиницаИзмеренияTreeElement element ? element.Наименование : string.Empty;
		}

		/// <summary>
		/// Ищет по строке с дозировкой единицу измерения в справочники
		/// </summary>
		/// <param name="dosageGRLSValue">Строка с дозировкой.</param>
		/// <returns>Единица измерения</returns>
		public ЕдиницаИзмерения TryParseFromDosage(string dosageGRLSValue)
		{
			if (string.IsNullOrEmpty(dosageGRLSValue)) return null;
			var infoArr = dosageGRLSValue.Split(' ');

			if (!infoArr.Any()) return null;
			if (infoArr.Length < 2) return null;
			var сокращение1 = infoArr[1];
			var okeiItem = _okeiService.GetList().OfType<ЕдиницаИзмеренияTreeElement>().FirstOrDefault(x => string.Equals(сокращение1, x.Сокращение, StringComparison.InvariantCulture));
			if (okeiItem == null) return null;

			return new ЕдиницаИзмерения(TryGetIntКод(okeiItem.Код), okeiItem.Наименование);
		}

		/// <summary>
		/// Метод возвращает строку вида: "Количество, Дозировка, Упаковка, Форма выпуска"
		/// </summary>
		/// <param name="parts">Набор строк.</param>
		/// <returns>Строка вида: "Количество, Дозировка, Упаковка, Форма выпуска".</returns>
		private string Concat(params string[] parts)
		{
			// Null and empty parts are skipped so no doubled ", " appears; whitespace-only parts
			// are kept.
			var result = parts.Where(x => !string.IsNullOrEmpty(x));
			return string.Join(", ", result);
		}

		/// <summary>
		/// Формирует строку Наименование, Дозировка, УпаковКа
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <param name="способЗакупки">Способ закупки</param>
		/// <returns>Строка Наименование, Дозировка, Упаковка</returns>
		public string ToНаименованиеДозировкаУпаковка2(ЛекарственныйПрепаратBase препарат, СпособЗакупки способЗакупки)
		{
			if (препарат == null) return string.Empty;
			// Only the medicines placement type uses the trade name; otherwise the INN name is
			// always used, keeping the wording of records that were already printed.
			if (способЗакупки != null && способЗакупки.ТипРазмещения == ТипРазмещения.ЛекарственныеСредства)
				return НаименованиеДозировкаУпаковка(препарат);
			// возвращаем фразу с нулем по единицам для старых записей, уже напечатанных
			return Concat(
				препарат.НаименованиеМНН,
				GetДозировкаInfo(препарат),
				препарат.GetУпаковкаInfo());
		}

		/// <summary>
		/// Формирует строку Наименование, Дозировка, УпаковКа
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <param name="способЗакупки">Способ закупки</param>
		/// <returns>Строка Наименование, Дозировка, Упаковка</returns>
		public string ToНаименованиеДозировкаУпаковка2(ЛекарственныйПрепарат4Контракт препарат, СпособЗакупки способЗакупки)
		{
			if (препарат == null) return string.Empty;
			if (способЗакупки != null && способЗакупки.ТипРазмещения == ТипРазмещения.ЛекарственныеСредства)
				return НаименованиеДозировкаУпаковка(препарат);
			// возвращаем фразу с нулем по единицам для старых записей, уже напечатанных
			return Concat(
				препарат.НаименованиеМНН,
				GetДозировкаInfo(препарат),
				препарат.GetУпаковкаInfo());
		}

		/// <summary>
		/// Возвращает строку Наименование, Дозировка, УпаковКа
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <returns>Строка Наименование, Дозировка, Упаковка</returns>
		public string НаименованиеДозировкаУпаковка(ЛекарственныйПрепаратBase препарат)
		{
			return препарат == null
				? string.Empty
				: Concat(
					препарат.ТорговоеНаименование.IfNullOrWhiteSpace(препарат.НаименованиеМНН),
					GetДозировкаInfo(препарат),
					препарат.GetУпаковкаInfo());
		}

		/// <summary>
		/// Возвращает строку Наименование, Дозировка, УпаковКа
		/// </summary>
		/// <param name="препарат">Лекарственный препарат</param>
		/// <returns>Строка Наименование, Дозировка, Упаковка</returns>
		public string НаименованиеДозировкаУпаковка(ЛекарственныйПрепарат4Контракт препарат)
		{
			return препарат == null
				? string.Empty
				: Concat(
					препарат.ТорговоеНаименование.IfNullOrWhiteSpace(препарат.НаименованиеМНН),
					GetДозировкаInfo(препарат),
					препарат.GetУпаковкаInfo());
		}

		/// <summary>
		/// Метод форматирования decimal значения
		/// </summary>
		/// <param name="d">Значение decimal</param>
		/// <returns>Отформатированная строка</returns>
		private string FormatDecimal(decimal d) { return $"{d:#,0.00#########}"; }
	}
}
