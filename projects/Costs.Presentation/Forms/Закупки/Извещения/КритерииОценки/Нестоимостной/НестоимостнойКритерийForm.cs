using Costs.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    /// <summary>
    /// Form of a нестоимостной evaluation criterion: the criterion, its weight (either one value or
    /// the pair below and above 25%, kept exclusive by ЗначениеКритерияControlManager), its
    /// indicators and notes.
    /// </summary>
    public partial class НестоимостнойКритерийForm : ModalEditView<НестоимостнойКритерийОценкиКонкурс>
    {
        internal readonly IDataSource<КачественныеКритерииОценкиЗаявокУчастников> кодКритерияDs;
        internal readonly DecimalDataSource значимостьDs;
        internal readonly DecimalDataSource значимостьДо25Ds;
        internal readonly DecimalDataSource значимостьОт25Ds;
        internal readonly StringDataSourceEx допИнфоDs;
        private readonly ЗначениеКритерияControlManager значениеКритерияControlManager;

        public НестоимостнойКритерийForm()
            : base("Нестоимостной критерий оценки")
        {
            // The editors the data sources wrap are created here, so this runs first.
            InitializeComponent();

            OkCaption = OkButtonCaption.OK;
            кодКритерияDs = new EnumDataSource<КачественныеКритерииОценкиЗаявокУчастников>(comboBoxEditКодКритерия, default(КачественныеКритерииОценкиЗаявокУчастников)).NotNull();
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

            // The indicator list shows the characteristic or the qualification column according to
            // the chosen criterion.
            кодКритерияDs.ValueChanged += (sender, e) => показателиListControl.SetMode(
                кодКритерияDs.Value == КачественныеКритерииОценкиЗаявокУчастников.ХарактеристикиОбъектаЗакупки,
                кодКритерияDs.Value == КачественныеКритерииОценкиЗаявокУчастников.КвалификацияУчастниковЗакупки);
        }

        protected override UIMapper<НестоимостнойКритерийОценкиКонкурс> GetMapper()
        {
            return new UIMapper<НестоимостнойКритерийОценкиКонкурс>(m =>
            {
                m.Bind(x => x.КодКритерия, кодКритерияDs);
                m.ComponentBind(x => x.ЗначимостьКритерия, z =>
                {
                    z.Bind(y => y.ЗначимостьКритерияВПроцентах, значимостьDs);
                    z.Bind(y => y.ЗначимостьКритерияВПроцентахДо25, значимостьДо25Ds);
                    z.Bind(y => y.ЗначимостьКритерияВПроцентахОт25, значимостьОт25Ds);
                });
                m.Bind(x => x.Показатели, показателиListControl.DataSource);
                m.Bind(x => x.ДопИнфо, допИнфоDs);
            });
        }
    }
}
