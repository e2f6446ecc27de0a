namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    /// <summary>
    /// Данные для построения таблицы "3. Объемы поставки товаров российского происхождения или товаров
    /// российских производителей, в том числе товаров инновационной или высокотехнологичной продукции."
    /// или "4. Объемы выполнения работ, оказания услуг с использованием товаров российского происхождения или товаров российских
    /// производителей, в том числе товаров инновационной или высокотехнологичной продукции."
    /// </summary>
    public class ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto
    {
        public int ? ЗакупкаId { get; set; }
        public int? КонтрактId { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public string НомерДоговора { get; set;  }
        public int? СпецификацияId { get; set; }
        public string НазваниеСпецификации { get; set; }
        public string ОКПД2 { get; set; }
        public string НаименованиеИзПП { get; set; }

        public decimal ЗапланированоВКонтрактеAll { get; set; }
        public decimal ЗапланированоВКонтрактеРф { get; set; }
        public decimal ПоставленоAll { get; set; }
        public decimal ПоставленоРф { get; set; }

        /// <summary>
        /// The norm is a string rather than a number, so it cannot be compared with the computed
        /// shares directly.
        /// </summary>
        public string НормативДоляПоЗакону { get; set; }
        /// <summary>
        /// The shares are nullable while the four amounts are not. An absent share is distinct from
        /// a zero share.
        /// </summary>
        public decimal? ПлановаяДоля { get; set; }
        public decimal? ФактическаяДоля { get; set; }

        /// <summary>
        /// The contract date is a string here, unlike the DateTime? in Отчет223ЗакупкаDto.
        /// </summary>
        public string ДатаЗаключенияКонтракта { get; set; }
        public string СтранаПроисхождения { get; set; }
        public string Поставщик { get; set; }
        public string СпособЗакупки { get; set; }
        public string КодОКПД2ИзПриложения { get; set; }
        public string НаименованиеТовараИзПриложения { get; set; }
        public string НацРежим { get; set; }
        public string ТипОбъектаЗакупкиCaption { get; set; }
        public long? PurchaseObjectSid { get; set; }

        /// <summary>
        /// Returns null when the contract has no registry number.
        /// </summary>
        public override string ToString()
        {
            return РеестровыйНомерКонтракта;
        }
    }
}
