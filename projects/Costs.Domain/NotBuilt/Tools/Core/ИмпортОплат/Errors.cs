/*
 * Lists payment-import errors as bit flags, so one record can carry several at once, and gives
 * each flag a Description text. StringEnumConverter makes Json.NET write member names instead of
 * numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
	/// <summary>
	/// Ошибки импорта оплат.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	[System.Flags]
	public enum Errors
	{
		/// <summary>
		/// Zero means no error, so a combined value equal to Нет has no flag set.
		/// </summary>
		Нет = 0,
		/// <summary>
		/// Each flag is a distinct power of two. For example, КонтрактНеНайден | НетДатыОплаты
		/// gives 1 + 8 = 9.
		/// </summary>
		[Description("Контракт не найден")]
		КонтрактНеНайден = 1,
		[Description("Найдено более 1 контракта")]
		НайденоБольше1Контракта = 1 << 1,
		[Description("Необходимо указать способ поиска контракта. Выберите одно или несколько полей из следующего списка: \"Номер контракта\", \"Дата заключения контракта\", \"ИНН поставщика\"")]
		НеЗаданаПривязкаДляПоискаКонтракта = 1 << 2,
		[Description("Необходимо указать дату оплаты")]
		НетДатыОплаты = 1 << 3,
		[Description("Необходимо указать сумму оплаты")]
		НетСуммыОплаты = 1 << 4,
		[Description("Оплата уже существует")]
		ОплатаУжеСуществует = 1 << 5,
		[Description("Обязательное поле, являющееся частью уникального ключа, пусто")]
		ОбязательноеПолеКлючаПусто = 1 << 6,
		[Description("Оплата уже существует в файле")]
		ОплатаУжеСуществуетВФайле = 1 << 7,
		[Description("Сумма оплаты превышает допустимую")]
		СуммаОплатыПревышаетДопустимую = 1 << 8
	}
}
