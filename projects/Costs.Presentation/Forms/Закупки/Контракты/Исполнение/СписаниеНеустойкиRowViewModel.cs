namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using System;
    using Costs.Domain.Контракты;
    using Costs.Domain.Контракты.Исполнение;
    using Mirivex.Clr.Standard;

    /// <summary>
    /// Grid row for the write-off of a penalty (fine, interest) of one execution record.
    /// </summary>
    internal class СписаниеНеустойкиRowViewModel : ДокументИсполненияRowViewModel
    {
        private const string ТипИсполнения_СписаниеНеустойки_Caption = "Списание неустойки";

        private readonly string _этапCaption;

        public СписаниеНеустойкиRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, СписаниеНеустойки entity, bool многоЭтапов, string этапCaption)
            : base(информацияОбИсполнении, entity, многоЭтапов, этапCaption)
        {
            _этапCaption = этапCaption;
        }

        /// <summary>
        /// The write-off is copied, so edits to the copy do not reach the original row's document.
        /// </summary>
        public override ДокументИсполненияRowViewModel CreateCopy() =>
            new СписаниеНеустойкиRowViewModel(ИнформацияОбИсполнении, Документ.CreateCopy(), МногоЭтапов, _этапCaption);

        private СписаниеНеустойки Документ => (СписаниеНеустойки)Entity;
        public override DateTime? ДатаДокумента => Документ.ДатаДокумента;
        public override string НомерДокумента => Документ.НомерДокумента;
        public override string ТипИсполнения => ТипИсполнения_СписаниеНеустойки_Caption;
        public override decimal? СуммаКСписанию => Документ.Сумма;

        /// <summary>
        /// The ground of the write-off; empty while it is not chosen.
        /// </summary>
        public override string НазваниеДокумента =>
            Документ.ОснованиеСписания.HasValue ? Документ.ОснованиеСписания.Value.GetDescription() : null;
    }
}
