/*
 * Edits one indicator of the expenses criterion. The constructor wraps each designer editor in a
 * data source, and GetMapper binds those sources to the indicator's name, weight and notes. The
 * editors must exist before they are wrapped.
 */
using Costs.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной
{
    /// <summary>
    /// Form of one indicator of the expenses criterion: name, weight and notes.
    /// </summary>
    public partial class ПоказательКритерияОценкиРасходовForm : ModalEditView<ПоказательКритерияОценкиРасходов>
    {
        internal readonly StringDataSourceEx наименованиеDs;
        internal readonly IDataSource<decimal> значимостьDs;
        internal readonly StringDataSourceEx допИнфоDs;

        public ПоказательКритерияОценкиРасходовForm()
            : base("Показатель критерия оценки расходов")
        {
            // Creates the text and memo editors that the data sources below wrap, so it must run
            // before them.
            InitializeComponent();

            OkCaption = OkButtonCaption.OK;
            наименованиеDs = new StringDataSourceEx(textEditНаименование);
            // Unlike the criterion weights, which start empty, this weight starts at 0 and is
            // wrapped by OnlyPositive and NotNull.
            значимостьDs = new DecimalDataSource(textEditЗначимостьПоказателя, defaultValue: 0).OnlyPositive().NotNull();
            // Same 4000-character cap on the notes as the other criterion forms.
            memoEditДопИнфо.Properties.MaxLength = 4000;
            допИнфоDs = new StringDataSourceEx(memoEditДопИнфо);
        }

        protected override UIMapper<ПоказательКритерияОценкиРасходов> GetMapper()
        {
            return new UIMapper<ПоказательКритерияОценкиРасходов>(m =>
            {
                // Each property is paired with the data source made for it in the constructor.
                m.Bind(x => x.Наименование, наименованиеDs);
                m.Bind(x => x.ЗначимостьПоказателя, значимостьDs);
                m.Bind(x => x.ДопИнфо, допИнфоDs);
            });
        }
    }
}
