/*
 * Edits one indicator of a non-cost evaluation criterion in a modal dialog. The constructor builds
 * the designer layout, hides the combo rows the caller turns off, and wraps each editor in a data
 * source. GetMapper then binds those data sources, plus the detail-indicator list's source, to the
 * entity's properties.
 */
#region

using Costs.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Mirivex.Controls.Utility;

#endregion

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    //
    //  Форма показателя нестоимостных критериев закупки
    //
    public partial class ПоказательНестоимостногоКритерияForm
      : ModalEditView<ПоказательНестоимостногоКритерияОценкиКонкурс>
    {
        internal readonly EnumDataSource<ХарактеристикаОбъектаЗакупкиEisEnum> характеристикаDs;
        internal readonly EnumDataSource<КвалификацияУчастниковЗакупки> квалификацияDs;
        internal readonly StringDataSourceEx допИнфоDs;
        internal readonly DecimalDataSource значимостьDs;

        public ПоказательНестоимостногоКритерияForm(bool характеристикаОбъектаЗакупкиVisible, bool квалификацияУчастниковЗакупкиVisible)
            : base("Показатель критерия оценки в рамках проведения конкурсов в электронной форме")
        {
            // Must run first: the data sources below wrap editors it creates, and SetVisible needs
            // its layout items.
            InitializeComponent();

            // Hiding a layout item hides its caption and combo together; the data source for that
            // combo is still created and bound.
            ControlHelper.SetVisible(layoutControlItemХарактеристикаОбъектаЗакупки, характеристикаОбъектаЗакупкиVisible);
            ControlHelper.SetVisible(layoutControlItemКвалификацияУчастниковЗакупки, квалификацияУчастниковЗакупкиVisible);

            OkCaption = OkButtonCaption.OK;
            характеристикаDs = new EnumDataSource<ХарактеристикаОбъектаЗакупкиEisEnum>(comboBoxEditХарактеристикаОбъектаЗакупки, true);
            квалификацияDs = new EnumDataSource<КвалификацияУчастниковЗакупки>(comboBoxEditКвалификацияУчастниковЗакупки, true);

            // The limit is set on the memo before it is wrapped, so the editor accepts at most
            // 4000 characters.
            memoEditДопИнфо.Properties.MaxLength = 4000;
            допИнфоDs = new StringDataSourceEx(memoEditДопИнфо);

            // The editor starts from a nullable zero; the field keeps whatever OnlyPositive
            // returns.
            значимостьDs = new DecimalDataSource(textEditЗначимостьПоказателя, (decimal?)0).OnlyPositive();
        }

        protected override UIMapper<ПоказательНестоимостногоКритерияОценкиКонкурс> GetMapper()
        {
            return new UIMapper<ПоказательНестоимостногоКритерияОценкиКонкурс>(m =>
            {
                m.Bind(x => x.ДопИнфо, допИнфоDs);
                // Binds through the designer property that returns the list control's own data
                // source.
                m.Bind(x => x.ДетализирующиеПоказатели, ДетализирующиеПоказателиDs);
                m.Bind(x => x.КвалификацияУчастников, квалификацияDs);
                m.Bind(x => x.ХарактеристикаОбъектаЗакупки, характеристикаDs);
                m.Bind(x => x.ЗначимостьПоказателя, значимостьDs);
            });
        }
    }
}
