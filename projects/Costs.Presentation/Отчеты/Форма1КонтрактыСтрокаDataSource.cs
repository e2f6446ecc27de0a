/*
 * One row of the form, made of thirteen decimal amounts, one per property. An amount left unset
 * reads as 0, so a partly filled row shows zeros in its other columns.
 */
namespace Costs.Presentation.Отчеты
{
    internal class Форма1КонтрактыСтрокаDataSource
    {
        public decimal КонкурсОткрытый { get; set; }

        public decimal КонкурсОткрытыйСОграниченнымУчастием { get; set; }

        public decimal КонкурсОткрытыйДвухэтапный { get; set; }

        public decimal КонкурсОткрытыйПовторный { get; set; }

        public decimal КонкурсЗакрытый { get; set; }

        public decimal КонкурсЗакрытыйСОграниченнымУчастием { get; set; }

        public decimal КонкурсЗакрытыйДвухэтапный { get; set; }

        public decimal АукционВЭлектроннойФорме { get; set; }

        public decimal АукционЗакрытый { get; set; }

        public decimal ЗапросКотировок { get; set; }

        public decimal ЗапросПредложений { get; set; }

        public decimal ЕдинственныйПоставщикКромеМалогоОбъёма { get; set; }

        public decimal МалыйОбъём { get; set; }
    }
}
