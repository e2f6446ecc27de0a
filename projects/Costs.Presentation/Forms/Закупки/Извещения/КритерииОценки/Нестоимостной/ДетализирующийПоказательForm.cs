/*
 * Modal edit form for a detailing indicator: the constructor wraps each designer editor in a typed
 * data source, and GetMapper binds each property of the edited entity to one of them. GetMapper
 * reads the data source fields, so it relies on the constructor having assigned them.
 */
using Costs.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    /// <summary>
    /// Form of one detailing indicator of a non-cost criterion's indicator: its name and weight,
    /// the participant's experience, the evaluation order, the presence evaluation and the limit
    /// values.
    /// </summary>
    public partial class ДетализирующийПоказательForm : ModalEditView<ДетализирующийПоказатель>
    {
        /// <summary>
        /// Each field wraps exactly one editor and is bound to the entity property of the same
        /// meaning in GetMapper.
        /// </summary>
        internal readonly StringDataSourceEx наименованиеDs;
        internal readonly IDataSource<decimal> значимостьDs;
        internal readonly EnumDataSource<ОпытУчастникаЗакупки> опытDs;
        internal readonly IDataSource<ПорядокОценкиПоПоказателю> порядокDs;
        internal readonly EnumDataSource<ОценкаНаличияХарактеристикиОбъектаЗакупки> оценкаНаличияDs;
        internal readonly DecimalDataSource минимумDs;
        internal readonly DecimalDataSource максимумDs;

        public ДетализирующийПоказательForm()
            : base("Детализирующий показатель")
        {
            // The editors the data sources wrap are created here, so this runs first.
            InitializeComponent();

            OkCaption = OkButtonCaption.OK;
            наименованиеDs = new StringDataSourceEx(textEditНаименованиеПоказателя);
            // The weight starts at 0 and is wrapped by OnlyPositive and NotNull, unlike the limit
            // sources below.
            значимостьDs = new DecimalDataSource(textEditЗначимостьПоказателя, defaultValue: 0).OnlyPositive().NotNull();
            опытDs = new EnumDataSource<ОпытУчастникаЗакупки>(comboBoxEditОпытУчастника, true);
            // The evaluation order is given the _1 member as its initial value and NotNull, while
            // the experience and presence sources take a boolean flag instead.
            порядокDs = new EnumDataSource<ПорядокОценкиПоПоказателю>(comboBoxEditПорядокОценки, ПорядокОценкиПоПоказателю._1).NotNull();
            оценкаНаличияDs = new EnumDataSource<ОценкаНаличияХарактеристикиОбъектаЗакупки>(comboBoxEditОценкаНаличия, true);
            // The limits are optional, so an empty editor stays null.
            минимумDs = new DecimalDataSource(textEditПредельноеМинимальноеЗначениеКритерия, defaultValue: null);
            максимумDs = new DecimalDataSource(textEditПредельноеМаксимальноеЗначениеКритерия, defaultValue: null);
        }

        protected override UIMapper<ДетализирующийПоказатель> GetMapper()
        {
            // Seven properties are bound, one per data source, so a new editor needs both a field
            // and a Bind call here to reach the entity.
            return new UIMapper<ДетализирующийПоказатель>(m =>
            {
                m.Bind(x => x.НаименованиеПоказателя, наименованиеDs);
                m.Bind(x => x.ЗначимостьПоказателя, значимостьDs);
                m.Bind(x => x.ОпытУчастника, опытDs);
                m.Bind(x => x.ПорядокОценки, порядокDs);
                m.Bind(x => x.ОценкаНаличия, оценкаНаличияDs);
                m.Bind(x => x.ПредельноеМинимальноеЗначениеКритерия, минимумDs);
                m.Bind(x => x.ПредельноеМаксимальноеЗначениеКритерия, максимумDs);
            });
        }
    }
}
