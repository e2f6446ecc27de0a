/*
 * Wraps the editors of a procurement notice description tab in typed data sources and lets the
 * owning form bind them to a ПланированиеЗакупки model and adjust the layout. The constructor must
 * build the designer controls first, then wrap each one. AddBindings hands the wrapped sources to
 * a UIMapper. The Set… methods show or hide layout items, change captions, or pass options on to
 * the delivery-place list. Two sources get visibility callbacks, read from a layout item or from a
 * private flag, so each reports whether its editor is currently shown.
 */
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using System;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Presentation.Forms.Закупки.Shared.МестоПоставки;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.View.Controls;

namespace Costs.Presentation.Forms.Закупки.Извещения.Описание
{
    public partial class ОписаниеИзвещенияTabPageControl : DevExpress.XtraEditors.XtraUserControl
    {
        public ОписаниеИзвещенияTabPageControl()
        {
            // InitializeComponent creates every editor; the wrappers below take those instances,
            // so moving this call later would hand them fields that are still null.
            InitializeComponent();
            Название = new StringDataSourceEx(названиеЗакупкиMemoEdit);
            ОКВЭДWrapper = new DataSourceWrapperBad<string, КлассификаторSelectMultipleControl>(оквэдControl);
			ЭлектронноТорговаяПлощадкаWrapper = new DataSourceWrapperBad<ЭлектронноТорговаяПлощадка, System.Windows.Forms.ComboBox>(ETPComboBox);
            Примечание = new StringDataSourceEx(примечаниеMemoEdit);
            РазмещаетсяВЕдинойИнформационнойСистеме = new CheckBoxDataSource(размещаетсяВЕдинойИнформационнойСистемеCheckBox, true);
            СрокиПоставки = new StringDataSourceEx(срокиПоставкиMemoEdit);
            // The spin edit is set in the designer to whole numbers (IsFloatValue false, mask N00)
            // up to int.MaxValue, which matches the int? this source carries.
            СрокиПоставкиВДнях = new NullIntDataSource(срокиПоставкиSpinEdit);
            var срокИсполненияКонтрактаDataSource = new DateTimeDataSource(dateTimeControlСрокИсполненияКонтракта);
            // The lambda reads the layout item each time it is called, so the reported visibility
            // follows SetСрокИсполненияКонтрактаVisible without further wiring.
            срокИсполненияКонтрактаDataSource.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlItemСрокИсполненияКонтракта));
            // Visibility is set on the raw source before OnlyDate is called; the property keeps
            // only the result of OnlyDate.
            СрокИсполненияКонтракта = срокИсполненияКонтрактаDataSource.OnlyDate();
            ОбщественноеОбсуждениеОбязательно = new CheckBoxDataSource(обязательноеОбсуждениеCheckBox, false);
            var односторонийОтказDataSource = new NullableCheckEditDataSource(checkEditОдностороннийОтказ, false);
            NewВозможностьОдностороннегоОтказа = односторонийОтказDataSource;
            // Unlike the contract term, visibility here comes from the private flag rather than
            // the layout item; SetNewВозможностьОдностороннегоОтказаVisible keeps the two in step.
            односторонийОтказDataSource.SetVisibilityInfo(() => !layoutControlItemОдностороннийОтказHidden);
            // This source belongs to the list control itself and is not wrapped here.
            МестаПоставкиИКодыКладр = местоПоставкиListControl.МестаПоставкиDataSource;
            // ДатаПубликации is not among the AddBindings bindings, so any binding to it happens
            // outside this class.
            ДатаПубликации = new DateTimeDataSource(датаПубликацииВОписании);
        }

        /// <summary>
        /// Defaults to false, so the one-sided refusal source reports itself visible until
        /// SetNewВозможностьОдностороннегоОтказаVisible(false) is called.
        /// </summary>
        private bool layoutControlItemОдностороннийОтказHidden;

        private IDataSource<string> Название { get; }
        private IDataSource<int?> СрокиПоставкиВДнях { get; }
	    internal DataSourceWrapperBad<string, КлассификаторSelectMultipleControl> ОКВЭДWrapper { get; }
		internal DataSourceWrapperBad<ЭлектронноТорговаяПлощадка, System.Windows.Forms.ComboBox> ЭлектронноТорговаяПлощадкаWrapper { get; }
		internal IDataSource<string> Примечание { get; }
		internal IDataSource<bool> РазмещаетсяВЕдинойИнформационнойСистеме { get; }
		internal IDataSource<string> СрокиПоставки { get; }
		internal IDataSource<DateTime?> СрокИсполненияКонтракта { get; }
		internal IDataSource<bool> ОбщественноеОбсуждениеОбязательно { get; }
		internal IDataSource<bool?> NewВозможностьОдностороннегоОтказа { get; }
		internal IDataSource<System.Collections.Generic.ICollection<МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр { get; }
        internal IAutoCompleteDataSourceContainer МестоПоставкиAutoCompleteDataSourceContainer => местоПоставкиListControl;
        public IDataSource<DateTime?> ДатаПубликации { get; private set; }

        /// <summary>
        /// Binds eleven model properties to the sources built in the constructor, so it can only
        /// run after construction.
        /// </summary>
        internal void AddBindings(Mirivex.Presentation.Mapping.UIMapper<ПланированиеЗакупки> mapper)
        {
            mapper.Bind(x => x.Название, Название);
            mapper.Bind(x => x.NewВозможностьОдностороннегоОтказа, NewВозможностьОдностороннегоОтказа);
            mapper.Bind(x => x.ОКВЭД, ОКВЭДWrapper);
            mapper.Bind(x => x.Примечание, Примечание);
            mapper.Bind(x => x.СрокИсполненияКонтракта, СрокИсполненияКонтракта);
            mapper.Bind(x => x.РазмещаетсяВЕдинойИнформационнойСистеме, РазмещаетсяВЕдинойИнформационнойСистеме);
			mapper.Bind(x => x.ЭлектронноТорговаяПлощадка, ЭлектронноТорговаяПлощадкаWrapper);
			mapper.Bind(x => x.СрокиПоставки, СрокиПоставки);
            mapper.Bind(x => x.СрокиПоставкиВДнях, СрокиПоставкиВДнях);
            mapper.Bind(x => x.МестаПоставкиИКодыКладр, МестаПоставкиИКодыКладр);
            mapper.Bind(x => x.ОбщественноеОбсуждениеОбязательно, ОбщественноеОбсуждениеОбязательно);
        }

        /// <summary>
        /// Hides the spin edit row and the empty space to its right together, so no gap is left in
        /// that row of the layout.
        /// </summary>
        internal void SetСрокПоставкиVisible(bool visible)
        {
            emptySpaceItemСрокиПоставкиЕПч12ст93.SetVisible(visible);
            layoutControlItemСрокиПоставкиЕПч12ст93.SetVisible(visible);
        }

        internal void AddМестоПоставки(string value) => местоПоставкиListControl.AddМестоПоставки(value, null);

        internal void SetМестоПоставкиОктмоVisible(bool visible)
        {
            местоПоставкиListControl.UseОктмо = visible;
        }

        internal void SetUseГар(bool visible)
        {
            местоПоставкиListControl.UseГар = visible;
        }

        internal void SetUseПоставкаНеВРФ(bool visible)
        {
            местоПоставкиListControl.UseПоставкаНеВРФ = visible;
        }

        /// <summary>
        /// The flag is updated together with the layout item so the data source's visibility
        /// callback agrees with what is on screen.
        /// </summary>
        internal void SetNewВозможностьОдностороннегоОтказаVisible(bool visible)
        {
            layoutControlItemОдностороннийОтказHidden = !visible;
            layoutControlItemОдностороннийОтказ.SetVisible(visible);
        }

        internal void SetОбязательноеОбсуждениеVisible(bool visible) => layoutControlItem66.SetVisible(visible);

		internal void SetVisibleЭТП(bool visible)
        {
            ETPPanel.SetVisible(visible);
            ETPPanelRightEmptySpaceItem.SetVisible(visible);
            // After the ETP row and its spacer change visibility, the layout control is refreshed.
            layoutControl1.Refresh();
        }

        /// <summary>
        /// The spacer beside the ОКВЭД row is 184 pixels tall in the designer and also sits next to
        /// the delivery-place list, so hiding it changes the right column as well.
        /// </summary>
        internal void SetОквэдVisible(bool visible)
        {
            оквэдLayoutControlItem.SetVisible(visible);
            оквэдEmptySpaceItem.SetVisible(visible);
        }

        internal void SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(bool visible)
        {
            layoutControlItem67.SetVisible(visible);
        }

        internal void SetОКВЭДPresenter(Func<КлассификаторPresenter> оквэдPresenterCreator)
        {
            оквэдControl.КлассификаторPresenterCreator = оквэдPresenterCreator;
        }

        internal void SetНеВыгружаетсяВЕисMessageVisible(bool visible)
        {
            // The HTML tags render because the designer sets AllowHtmlStringInCaption on this
            // item; the true branch restores the designer's caption.
            layoutControlItem17.Text = visible ? "Примечание<br><i>(не выгружается в ЕИС)</i>" : "Примечание";
        }

        internal void СкрытьНекоторыеЭлементыПо44Фз(bool скрывать)
        {
            // Only the checkbox caption changes: true drops the "(ст.20 44-ФЗ)" suffix, false
            // restores the designer's text.
            обязательноеОбсуждениеCheckBox.Text = скрывать ? "Обязательно общественное обсуждение" : "Обязательно общественное обсуждение (ст.20 44-ФЗ)";
        }

        internal void SetСрокИсполненияКонтрактаVisible(bool visible)
        {
            layoutControlItemСрокИсполненияКонтракта.SetVisible(visible);
        }

        internal void SetДатаПубликацииVisible(bool visible)
        {
            датаПубликацииВОписанииLayoutControlItem.SetVisible(visible);
        }
    }
}
