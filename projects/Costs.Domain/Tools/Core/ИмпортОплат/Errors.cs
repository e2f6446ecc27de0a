using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Costs.Tools.Core.ИмпортОплат
{
    /// <summary>
    /// Ошибки полей.
    /// </summary>
    [Flags]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Errors
    {
        /// <summary>
        /// Each member is a distinct bit, so one row can carry several errors at once:
        /// КонтрактНеНайден | НетДатыОплаты is 0b_0000_1001, which is 9. Нет, being zero, means no
        /// errors. StringEnumConverter writes names, and a combination becomes comma-separated
        /// names, so renaming a member changes the JSON. A new member needs the next unused bit,
        /// 0b_10_0000_0000.
        /// </summary>
        Нет = 0b_0000_0000,

        /// <summary>
        /// Контракт не найден.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Контракт не найден")]
        КонтрактНеНайден = 0b_0000_0001,

        /// <summary>
        /// Найдено более 1 контракта.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Найдено более 1 контракта")]
        НайденоБольше1Контракта = 0b_0000_0010,

        /// <summary>
        /// Необходимо указать способ поиска контракта
        /// </summary>
        [Mirivex.Clr.Standard.Description("Необходимо указать способ поиска контракта. " +
            "Выберите одно или несколько полей из следующего списка: "
            + "\"Номер контракта\", \"Дата заключения контракта\", \"ИНН поставщика\"")]
        НеЗаданаПривязкаДляПоискаКонтракта = 0b_0000_0100,

        /// <summary>
        /// Необходимо указать дату оплаты.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Необходимо указать дату оплаты")]
        НетДатыОплаты = 0b_0000_1000,

        /// <summary>
        /// Необходимо указать сумму оплаты.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Необходимо указать сумму оплаты")]
        НетСуммыОплаты = 0b_0001_0000,

        /// <summary>
        /// Оплата уже существует
        /// </summary>
        [Mirivex.Clr.Standard.Description("Оплата уже существует")]
        ОплатаУжеСуществует = 0b_0010_0000,

        /// <summary>
        /// обязательное поле, являещееся частью уникального ключа, пусто.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Обязательное поле, являющееся частью уникального ключа, пусто")]
        ОбязательноеПолеКлючаПусто = 0b_0100_0000,

        /// <summary>
        /// Оплата уже существует в файле.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Оплата уже существует в файле")]
        ОплатаУжеСуществуетВФайле = 0b_1000_0000,

        /// <summary>
        /// Сумма оплаты превышает допустимую
        /// </summary>
        [Mirivex.Clr.Standard.Description("Сумма оплаты превышает допустимую")]
        СуммаОплатыПревышаетДопустимую = 0b_1_0000_0000,
    }
}
