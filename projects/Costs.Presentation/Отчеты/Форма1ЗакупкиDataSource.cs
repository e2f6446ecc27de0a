/*
 * Plain data holders for the Форма1 procurement report. One row object carries ten decimal
 * figures, and the form object groups its rows into three numbered sets. No logic lives here, so
 * the values depend entirely on what is assigned to these properties.
 */
namespace Costs.Presentation.Отчеты
{
    /// <summary>
    /// Nine columns cross three kinds (Конкурс, Аукцион, Другое) with open, closed and electronic
    /// forms. ЕдинственныйПоставщик stands alone as the tenth column.
    /// </summary>
    class Форма1ЗакупкиСтрокаDataSource
    {
        public decimal КонкурсОткрытый { get; set; }
        public decimal КонкурсЗакрытый { get; set; }
        public decimal КонкурсВЭлектроннойФорме { get; set; }
        public decimal АукционОткрытый { get; set; }
        public decimal АукционЗакрытый { get; set; }
        public decimal АукционВЭлектроннойФорме { get; set; }
        public decimal ДругоеОткрытый { get; set; }
        public decimal ДругоеЗакрытый { get; set; }
        public decimal ДругоеВЭлектроннойФорме { get; set; }
        public decimal ЕдинственныйПоставщик { get; set; }
    }

    /// <summary>
    /// Row properties are null until assigned, so each row a consumer reads must be set first.
    /// Decimal columns in a new row start at 0.
    /// </summary>
    class Форма1ЗакупкиDataSource
    {
        /// <summary>
        /// The first group runs from L101 to L109, and the second mirrors it with L201 to L209.
        /// </summary>
        public Форма1ЗакупкиСтрокаDataSource L101 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L102 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L103 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L104 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L105 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L106 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L107 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L108 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L109 { get; set; }

        public Форма1ЗакупкиСтрокаDataSource L201 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L202 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L203 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L204 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L205 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L206 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L207 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L208 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L209 { get; set; }

        /// <summary>
        /// The third group is shorter, with seven rows from L301 to L307, so code that addresses
        /// rows by number must not expect L308 or L309.
        /// </summary>
        public Форма1ЗакупкиСтрокаDataSource L301 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L302 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L303 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L304 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L305 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L306 { get; set; }
        public Форма1ЗакупкиСтрокаDataSource L307 { get; set; }
    }
}
