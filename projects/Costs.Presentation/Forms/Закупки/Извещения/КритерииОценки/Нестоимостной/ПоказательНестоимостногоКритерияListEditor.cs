/*
 * Modal editor source for ПоказательНестоимостногоКритерияОценкиКонкурс items. It stores the two
 * visibility flags given through SetMode and passes them into every
 * ПоказательНестоимостногоКритерияForm it creates.
 */
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    internal class ПоказательНестоимостногоКритерияListEditor : ModalEditableListDataSource<ПоказательНестоимостногоКритерияОценкиКонкурс>
    {
        private readonly ПоказательНестоимостногоКритерияListControl control;
        /// <summary>
        /// Both flags start false, so an editor created before SetMode is called receives false for
        /// both.
        /// </summary>
        private bool характеристикаОбъектаЗакупкиVisible;
        private bool квалификацияУчастниковЗакупкиVisible;
    
        public ПоказательНестоимостногоКритерияListEditor(ПоказательНестоимостногоКритерияListControl listControl) : base(listControl, true)
        {
            control = listControl;
        }

        public void SetMode(bool характеристикаОбъектаЗакупкиVisible, bool квалификацияУчастниковЗакупкиVisible)
        {
            this.характеристикаОбъектаЗакупкиVisible = характеристикаОбъектаЗакупкиVisible;
            this.квалификацияУчастниковЗакупкиVisible = квалификацияУчастниковЗакупкиVisible;
        }

        /// <summary>
        /// A new form is built on each call with the flags stored at that moment, so SetMode
        /// affects only editors created after it.
        /// </summary>
        protected override IModalExtendedEditor<ПоказательНестоимостногоКритерияОценкиКонкурс> CreateEditor(ПоказательНестоимостногоКритерияОценкиКонкурс показатель)
        {
            return new ПоказательНестоимостногоКритерияForm(характеристикаОбъектаЗакупкиVisible, квалификацияУчастниковЗакупкиVisible);
        }
    }
}
