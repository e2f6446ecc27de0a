/*
 * Two-way field mapping between a penalty write-off entity and its editing view, used as the
 * entity component of the write-off dialog's mapper.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using Costs.Domain.Контракты.Исполнение;
    using Mirivex.Presentation.Mapping;

    internal class СписаниеНеустойкиUIMapper : UIMapper<СписаниеНеустойки>
    {
        private readonly IСписаниеНеустойкиMappingView view;

        public СписаниеНеустойкиUIMapper(IСписаниеНеустойкиMappingView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Binds amount, document date, write-off date, document number and write-off basis, one
        /// view field each.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.Сумма, view.Сумма);
            Bind(x => x.ДатаДокумента, view.ДатаДокумента);
            Bind(x => x.ДатаСписания, view.ДатаСписания);
            Bind(x => x.НомерДокумента, view.НомерДокумента);
            Bind(x => x.ОснованиеСписания, view.ОснованиеСписания);
        }
    }
}
