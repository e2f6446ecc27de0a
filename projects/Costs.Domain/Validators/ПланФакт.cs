namespace Costs.Domain.Validators
{
    /// <summary>
    /// План/факт
    /// </summary>
    public class ПланФакт
    {
        public decimal План { get; set; }
        public decimal Факт { get; set; }
        public decimal Оплата { get; set; }
        public decimal ПГ { get; set; }

        public ПланФакт()
        {
        }

        /// <summary>
        /// Оплата and ПГ stay zero with this constructor.
        /// </summary>
        public ПланФакт(decimal план, decimal факт)
        {
            План = план;
            Факт = факт;
        }

        public override string ToString()
        {
            // Only План and Факт are shown; Оплата and ПГ are left out of the text.
            return $"[{План}, {Факт}]";
        }
    }

    /// <summary>
    /// Yearly procurement indicators grouped by procurement method, each as a plan/fact pair.
    /// </summary>
    public class Показатели44ФЗ
    {
        public int Год { get; set; }

        /// <summary>
        /// Малый объём (до 300 тыс. руб.).
        /// </summary>
        public ПланФакт МалыйОбъёмДо300 { get; set; }


        /// <summary>
        /// Малый объём (до 600 тыс. руб.).
        /// </summary>
        public ПланФакт МалыйОбъёмДо600 { get; set; }

        /// <summary>
        /// Запрос котировок цен товаров, работ, услуг.
        /// </summary>
        public ПланФакт ЗапросКотировок { get; set; }

        /// <summary>
        /// Открытый конкурс в электронной форме.
        /// </summary>
        public ПланФакт Конкурс { get; set; }

        /// <summary>
        /// Открытый аукцион в электронной форме.
        /// </summary>
        public ПланФакт Аукцион { get; set; }

        /// <summary>
        /// Закупки СМП и СОНО.
        /// </summary>
        public ПланФакт СМПиСОНО { get; set; }

        /// <summary>
        /// Сумма по результатам несостоявшихся процедур.
        /// </summary>
        public decimal СуммаПоРезультатамНесостоявшихсяПроцедур { get; set; }

        /// <summary>
        /// Сумма закупок с учётом экономии.
        /// </summary>
        public decimal СуммаЗакупокСУчётомЭкономии { get; set; }

        /// <summary> Совокупный годовой объём.
        /// </summary>
        public decimal СовокупныйГодовойОбъём { get; set; }
        
        public decimal СовокупныйГодовойОбъёмСМП { get; set; }

        /// <summary>
        /// Every pair is created up front, so the indicators are never null and start at zero.
        /// </summary>
        public Показатели44ФЗ()
        {
            МалыйОбъёмДо300 = new ПланФакт();
            МалыйОбъёмДо600 = new ПланФакт();

            ЗапросКотировок = new ПланФакт();
            Конкурс = new ПланФакт();
            Аукцион = new ПланФакт();
            СМПиСОНО = new ПланФакт();
        }
    }
}
