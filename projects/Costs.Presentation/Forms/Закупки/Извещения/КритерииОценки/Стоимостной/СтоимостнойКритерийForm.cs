using Costs.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной
{
    /// <summary>
    /// Form of a стоимостной evaluation criterion: the criterion, its weight (either one value or
    /// the pair below and above 25%, kept exclusive by ЗначениеКритерияControlManager), its
    /// indicators and notes.
    /// </summary>
    public partial class СтоимостнойКритерийForm : ModalEditView<СтоимостнойКритерийОценкиКонкурс>
    {
        internal readonly IDataSource<ЦеновыеКритерииОценкиЗаявокУчастников> кодКритерияDs;
        internal readonly DecimalDataSource значимостьDs;
        internal readonly DecimalDataSource значимостьДо25Ds;
        internal readonly DecimalDataSource значимостьОт25Ds;
        internal readonly StringDataSourceEx допИнфоDs;
        private readonly ЗначениеКритерияControlManager значениеКритерияControlManager;

        public СтоимостнойКритерийForm()
            : base("Стоимостной критерий оценки")
        {
            // The editors the data sources wrap are created here, so this runs first.
            InitializeComponent();

            OkCaption = OkButtonCaption.OK;
            кодКритерияDs = new EnumDataSource<ЦеновыеКритерииОценкиЗаявокУчастников>(comboBoxEditКодКритерия, default(ЦеновыеКритерииОценкиЗаявокУчастников)).NotNull();
            // The weights start empty: the manager tells the single value from the pair by null.
            значимостьDs = new DecimalDataSource(textEditЗначениеКритерия, defaultValue: null);
            значимостьДо25Ds = new DecimalDataSource(textEditЗначениеКритерияДо25, defaultValue: null);
            значимостьОт25Ds = new DecimalDataSource(textEditЗначениеКритерияОт25, defaultValue: null);
            значениеКритерияControlManager = new ЗначениеКритерияControlManager(
                textEditЗначениеКритерия, значимостьDs,
                textEditЗначениеКритерияДо25, значимостьДо25Ds,
                textEditЗначениеКритерияОт25, значимостьОт25Ds);
            memoEditДопИнфо.Properties.MaxLength = 4000;
            допИнфоDs = new StringDataSourceEx(memoEditДопИнфо);
        }

        protected override UIMapper<СтоимостнойКритерийОценкиКонкурс> GetMapper()
        {
            return new UIMapper<СтоимостнойКритерийОценкиКонкурс>(m =>
            {
                m.Bind(x => x.КодКритерия, кодКритерияDs);
                m.ComponentBind(x => x.ЗначимостьКритерия, z =>
                {
                    z.Bind(y => y.ЗначимостьКритерияВПроцентах, значимостьDs);
                    z.Bind(y => y.ЗначимостьКритерияВПроцентахДо25, значимостьДо25Ds);
                    z.Bind(y => y.ЗначимостьКритерияВПроцентахОт25, значимостьОт25Ds);
                });
                m.Bind(x => x.ПоказателиРасходов, показателиРасходовListControl.DataSource);
                m.Bind(x => x.ДопИнфо, допИнфоDs);
            });
        }
    }
}
