/*
 * A flat row of payment analytics: planned and actual payment amounts alongside budget
 * classification, purchase, contract, supplier and document details. It has no behaviour, only
 * settable properties, so whatever builds the row sets every value.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам
{
    public class АналитикаПоОплатамRecordDto
    {
        /// <summary>
        /// This amount and the other non-nullable decimals below default to 0 when unset, so a
        /// missing figure reads the same as a zero payment.
        /// </summary>
        public decimal ПланОплаты_Извещение { get; set; }
        public decimal ПланОплаты_Контракт { get; set; }
        public decimal ФактОплаты { get; set; }
        public КБКStub? КБК { get; set; }
        public EntityDto<Статья>? Статья { get; set; }
        /// <summary>
        /// Declared without ?, unlike the other entity references in this row.
        /// </summary>
        public EntityDto<ИсточникФинансирования> ИсточникФинансирования { get; set; }
        public EntityDto<Закупка>? Закупка { get; set; }
        public int Год { get; set; }
        /// <summary>
        /// This is an int rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public int ОплатаИзБюджета { get; set; }
        public EntityDto<Подразделение>? Подразделение { get; set; }
        public EntityDto<Заказчик>? Заказчик { get; set; }
        public СпособЗакупки СпособЗакупки { get; set; }
        public EntityDto<ПоставщикВКонтракте>? Поставщик { get; set; }
        public string? ИННПоставщика { get; set; }
        public string? НомерДоговора { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public bool? СМПиСОНО { get; set; }
        public EntityDto<ОтветственноеЛицо>? ОтветственноеЛицо { get; set; }
        public bool? ЗакупкаОтменена { get; set; }
        public string? ОснованиеУЕП { get; set; }
        public DateTime? ДатаДокумента { get; set; }
        public string? НомерДокумента { get; set; }
        public string? Примечание { get; set; }
        public DateTime? ДатаПубликацииВЕИС { get; set; }
        public string? РеестровыйНомерЗакупки { get; set; }
        public string? РеестровыйНомерКонтракта { get; set; }
        public decimal ОсталосьОплатитьВТекущемПериоде { get; set; }
        public decimal ВсегоНадоОплатитьПоКонтракту { get; set; }
        /// <summary>
        /// Nullable, unlike Год, so a row can carry a year without a month.
        /// </summary>
        public int? Месяц { get; set; }
        public bool КонтрактЗакрытВЕИС { get; set; }
        public string ПредметКонтракта { get; set; }
        public decimal? РазмерАванса { get; set; }
        public decimal? СуммаКонтрактаСУчетомРасторжения { get; set; }
        public string? НазваниеЗакупкиИлиСпецификации { get; set; }
        public string? КатегорияРасходов { get; set; }
        public decimal НМЦК { get; set; }
    }
}
