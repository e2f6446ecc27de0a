using System;

namespace Costs.Domain.РасчетНМЦК
{
    /// <summary>
    /// ТРУ для расчета НМЦК
    /// </summary>
    public class СпецификацияКонтрактаДляНМЦК
    {
        /// <summary>
        /// Данные из линкованных контрактов реестровая цена не учитывается
        /// </summary>
        public bool ПрямойДоговор { get; set; }

        /// <summary>
        /// лекарственный препарат
        /// </summary>
        public string ЛекарственныйПрепарат { get; set; }

        /// <summary>
        /// МНН
        /// </summary>
        /// <remarks>МНН</remarks>
        public string НаименованиеМНН { get; set; }

        /// <summary>
        /// ТН
        /// </summary>
        /// <remarks>ТН</remarks>
        public string ТН { get; set; }

        /// <summary>
        /// Дозировка
        /// </summary>
        /// <remarks>Наименование лекарственной формы</remarks>
        public string Дозировка { get; set; }

        /// <summary>
        /// Упаковка
        /// </summary>
        /// <remarks>Описание лекарственной формы</remarks>
        public string Упаковка { get; set; }

        /// <summary>
        /// Лек.Форма
        /// </summary>
        /// <remarks>Лекарственная форма по внутреннему справочнику</remarks>
        public string ЛекФорма { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public string Описание { get; set; }

        /// <summary>
        /// Кол-во
        /// </summary>
        public decimal? Количество { get; set; }
        /// <summary>
        /// Ед.изм.
        /// </summary>
        public ReadonlyСправочники.ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        /// <summary>
        /// цена за единицу
        /// </summary>
        public decimal? ЦенаЗаЕдиницу { get; set; }
        /// <summary>
        /// ОКПД коды
        /// </summary>
        public string ОКПД { get; set; }
        /// <summary>
        /// Ид закупки
        /// </summary>
        public int IdЗакупки { get; set; }
        /// <summary>
        /// Ид спецификации
        /// </summary>
        public int IdСпецификации { get; set; }
        /// <summary>
        /// Реестровый номер контракта
        /// </summary>
        public string РеестровыйНомерКонтракта { get; set; }

        /// <summary>
        /// Дата расторжения контракта
        /// </summary>
        public DateTime? ДатаРасторженияКонтракта { get; set; }

        /// <summary>
        /// Дата заключения контракта
        /// </summary>
        public DateTime ДатаЗаключенияКонтракта { get; set; }
        /// <summary>
        /// Дата исполнения контракта
        /// </summary>
        public DateTime? ДатаИсполненияКонтракта { get; set; }
        /// <summary>
        /// Текст для поиска лекарства
        /// </summary>
        public string Поиск_Лекарство { get; set; }
        /// <summary>
        /// Ставка НДС
        /// </summary>
        public decimal СтавкаНДС { get; set; }

        /// <summary>
        /// ОптоваяНадбавка
        /// </summary>
        public decimal ОптоваяНадбавка { get; set; }

        /// <summary>
        /// Причина, почему данное значение включено/не включено в расчет
        /// </summary>
        public string ПричинаПочемуНеПодходит { get; set; }
        
        /// <summary>
        /// количество в упаковке
        /// </summary>
        public decimal КоличествоВУпаковке { get; set; }
    }
}
