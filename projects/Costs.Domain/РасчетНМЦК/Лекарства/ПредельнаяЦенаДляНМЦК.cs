using System;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class ПредельнаяЦенаДляНМЦК
    {
        public string ФормаДозировкаУпаковка { get; set; } //Форма выпуска + Дозировка в ед.измерения + Объем упаковки (шт)

        public decimal? КоличествоОбъемаДозировки { get; set; }//Форма выпуска + Объем упаковки (шт)

        public string ВладелецРУ { get; set; } //Владелец регистрационного удостоверения

        public string НомерРУ { get; set; } //Номер документа о регистрации лекарства

        public DateTime ДатаРУ { get; set; } //Дата документа о регистрации лекарства

        public string НомерРешенияРУ { get; set; } //Номер приказа о предельной цене (номер решения)

        public decimal КоличествоВУпаковке { get; set; } //Объем упаковки. Для формы типа раствор для внутривенного введения это 1, а в остальных - больше

        public decimal ПредельнаяЦенаИзКонтракта { get; set; } //Приказ о предельной цене (за упаковку)
        /// <summary>
        /// A package quantity of 0 is treated as 1, so the unit price falls back to the package
        /// price instead of throwing.
        /// </summary>
        public decimal ЦенаЗаЕдиницу => ПредельнаяЦенаИзКонтракта / (КоличествоВУпаковке == 0 ? 1 : КоличествоВУпаковке);
        public decimal РассчитаннаяЦенаЗаЕдиницу { get; set; }

        public ПоискПредельныхЦенЛекарствArgs ПараметрыПриПоиске { get; set; }
    }
}
