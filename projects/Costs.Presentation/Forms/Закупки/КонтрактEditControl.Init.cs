/*
 * Sets up the contract editing control in two stages. The constructor binds each editor on the
 * form to a typed data source, giving each its default value, validation rules and a visibility
 * predicate, and it wires the change events that keep dependent controls in step. Init runs later
 * and receives the outside collaborators (the procurement view, the procurement method, the
 * customer and the navigator). It uses them to build the stage presenter, the payment plan, the
 * requisites list, the contract editor and the supplier manager. Several fields are lambdas, so
 * they read the current source values each time they are called rather than values captured once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Mirivex.Controls;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Domain.ПГ;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Закупки;
using Costs.Presentation.UIMappings;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using DevExpress.XtraWizard;
using Costs.Controls;
using Costs.Controls.ControlWrappers;
using Costs.Domain.Services.Interfaces;
using Costs.Presentation.Forms.Закупки.Контракты;

namespace Costs.Forms.Закупки
{
    public partial class КонтрактEditControl : DevExpress.XtraEditors.XtraUserControl, IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView
    {
        /// <summary>
        /// Init must follow the constructor because it relies on data sources created there, such
        /// as ДатаЗаключения and НевозможноОпределитьКоличество. Closures built here, like the law
        /// provider and the procurement provider, read the current values each time they run, so
        /// later edits on the form are seen without calling Init again.
        /// </summary>
        public void Init(IUIFactory ui, ЗакупкаEditView закупкаEditView, IDataSource<СпособЗакупки> способЗакупки, IObservableValueSource<bool> контрактTabVisibleValueSource, IDataSource<Заказчик> заказчик, IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПValueSource, Func<bool> кодПоступленияVisibleProvider, IDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDs, ЗакупкаEntityOpenerProvider закупкаEntityOpenerProvider, LambdaViewNavigator контрактViewNavigator)
        {
            this.способЗакупки = способЗакупки;
            this.кодПоступленияVisibleProvider = кодПоступленияVisibleProvider;

            // The result is true only when the selected method is single-supplier and the helper
            // accepts the current basis as a direct contract. A null method gives false without
            // consulting the basis.
            isПрямойДоговор = () => (способЗакупки.Value?.ЕдинственныйПоставщик() ?? false) && ЕдинственныйПоставщикHelper.IsПрямойДоговор(основаниеЗаключенияКонтрактаЕПValueSource.Value);

            // Each call rebuilds the procurement entity from the procurement view's UI, so the
            // result reflects unsaved edits.
            закупкаProvider = () => закупкаEditView.Presenter.GetEntityFromUI();

            // The stage presenter reads the conclusion date through a closure. The immediate
            // recalculation lines the stages up with the constructor's default date, which is
            // today.
            периодИсполненияPresenter = new ЭтапыВКонтрактеPresenter(периодИсполненияControl, () => ДатаЗаключения.Value);
            периодИсполненияPresenter.RecalculateЭтапыИсполнения();

            // The law falls back to ФЗ_44 when the method is invalid or has no value. For example,
            // with no method chosen the law is ФЗ_44. A null visibility provider also hides the
            // receipt code, because it yields false.
            планОплатыКонтрактаListControl.Init(ui, () => способЗакупки.IsValid ? способЗакупки.Value?.Закон ?? Закон.ФЗ_44 : Закон.ФЗ_44, периодИсполненияPresenter, () => кодПоступленияVisibleProvider?.Invoke() ?? false, НужноЗапланировать, ВНацПроект);
            универсальныеПлатежныеРеквизитыВКонтрактеListControl.Init(() => ValueDataSource.Value, () => заказчик.Value, () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditView.Presenter), ui.GetMessageView());
            // The wrapper wraps the list control's own data source, so reads and writes go through
            // that list.
            УниверсальныеПлатежныеРеквизитыВКонтрактеWrapper = new DataSourceWrapper<ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>>(универсальныеПлатежныеРеквизитыВКонтрактеListControl.ValueDataSource);

            // The editor gets a closure over the quantity checkbox, so it sees the checkbox's
            // state at call time.
            контрактEditor = CreateКонтрактEditor(ui, закупкаProvider, закупкаEditView, контрактTabVisibleValueSource, () => НевозможноОпределитьКоличество.Value, заказчик, способЗакупки, основаниеЗаключенияКонтрактаЕПValueSource, информацияОбИсполненииDs, закупкаEntityOpenerProvider, контрактViewNavigator);
            поставщикService = ui.ServiceFactory.GetПоставщикService();
            // This handler runs every time the procurement view raises Shown. It refreshes the
            // contract security display and the maximum-price control state against the values
            // loaded by then.
            закупкаEditView.Shown += (_, __) =>
            {
                DisplayОбеспечениеКонтракта();
                UpdateМаксимальнаяЦенаКонтрактаControlState();
            };
            // The supplier manager needs both контрактEditor and поставщикService, so it must be
            // created after the two lines above.
            _поставщикиViewManager = new ПоставщикиViewManager(поставщикВКонтрактеLookupControl, поставщикВКонтрактеSecondLookupControl,
                simpleButtonAddПоставщик, layoutControlItemПоставщикВКонтрактеSecond,
                emptySpaceItemПоставщикSecond, контрактEditor, поставщикService);
            // Pointing the existing wrapper at the manager's source lets anything already bound to
            // _поставщикиDsWrapper see the manager's supplier data.
            _поставщикиDsWrapper.InnerDataSource = _поставщикиViewManager.DataSource;

            // This flag is set last, so if any step above throws, Initialized stays false as the
            // constructor left it.
            Initialized = true;
        }

        public bool Initialized { get; private set; }

        public void SetКодПоступленияПланОплатыКонтрактаVisible(bool visible)
        {
            планОплатыКонтрактаListControl.UpdateКодПоступленияColumnVisibility(visible);
        }

        /// <summary>
        /// One flag drives all four layout items together. The treasury type and bank support data
        /// sources report their visibility by reading these same layout items, so hiding them also
        /// changes what those sources report.
        /// </summary>
        public void SetБанковскоеИКазначейскоеСопровождениеVisible(bool v)
        {
            emptySpaceItemКазначСопровождение.SetVisible(v);
            layoutControlItemКазначСопровождение.SetVisible(v);
            layoutControlItemChkКазначСопровождение.SetVisible(v);

            layoutControlItemБанковскоеСопровождение.SetVisible(v);
        }

        /// <summary>
        /// The result is null if any of the three sources is invalid. Otherwise it is the contract
        /// price when the quantity cannot be determined, and the sum of the specification amounts
        /// when it can. For example, specifications of 100 and 250 with the checkbox clear give
        /// 350, while the checkbox set with a price of 500 gives 500. An empty specification list
        /// gives 0.
        /// </summary>
        private decimal? НужноЗапланировать()
        {
            return !НевозможноОпределитьКоличество.IsValid || !Спецификации.IsValid || !ЦенаКонтракта.IsValid
                ? (decimal?)null
                : (НевозможноОпределитьКоличество.Value ? ЦенаКонтракта.Value : Спецификации.Value.Sum(x => x.Сумма));
        }

        /// <summary>
        /// The ИКЗ data source reads icзLayoutControlItem for its visibility, so hiding it here
        /// also changes whether ИКЗ counts as visible.
        /// </summary>
        public void SetИКЗVisible(bool visible)
        {
            икзEmptySpaceItem.SetVisible(visible);
            икзLayoutControlItem.SetVisible(visible);
        }

        public void ВвестиСрокГарантииТекстом(bool текстом)
        {
            // The checkbox is written only when it differs, so a call with the current mode leaves
            // it untouched.
            if (checkEditВвестиСрокТекстом.Checked != текстом)
                checkEditВвестиСрокТекстом.Checked = текстом;

            // Only one input style stays editable: the date pair in date mode, or the text box in
            // text mode.
            dateTimeControlГарантияКачестваС.Enabled = !текстом;
            dateTimeControlГарантияКачестваДо.Enabled = !текстом;
            textEditГарантияКачестваСрокТекстом.Enabled = текстом;

            // Whichever input was switched off is cleared. Text mode nulls both dates, and date
            // mode sets the text to an empty string, so the inactive style keeps no stale value.
            if (текстом)
            {
                СрокС.Value = null;
                СрокДо.Value = null;
            }
            else
            {
                СрокТекстом.Value = "";
            }
        }

        public КонтрактEditControl()
        {
            // Initialized starts false and only Init sets it to true. The quantity checkbox starts
            // hidden, and the price box does not accept null.
            InitializeComponent();
            Initialized = false;
            SetНевозможноОпределитьКоличествоVisible(false);
            ценаКонтрактаDecimalTextBox.AllowNull = false;

            ДопСоглашенияWrapper = new DataSourceWrapperBad<ICollection<ДопСоглашение>, IValueObjectListView<ДопСоглашение>>(допСоглашениеListControl1);

            EnumDataSource<ТипКазначейскогоСопровождения> typeComboBoxDataSource = new EnumDataSource<ТипКазначейскогоСопровождения>(comboBoxEditКазначСопровождение, true);
            typeComboBoxDataSource.SetVisibilityInfo(() => layoutControlItemКазначСопровождение.GetVisible());
            // The treasury type combo is paired with its checkbox through DataSourceChecker. The
            // combo counts as visible only while its layout item is visible.
            ТипКазначейскогоСопровождения = new DataSourceChecker<ТипКазначейскогоСопровождения>(typeComboBoxDataSource, checkEditКазначСопровождение);
            CheckEditDataSource checkEditDataSource = new CheckEditDataSource(checkEditБанковскоеСопровождение);
            checkEditDataSource.SetVisibilityInfo(() => layoutControlItemБанковскоеСопровождение.GetVisible());
            БанковскоеСопровождение = checkEditDataSource;
            StringDataSourceEx stringDataSourceEx = new StringDataSourceEx(икзTextEdit, null);
            stringDataSourceEx.SetVisibilityInfo(() => икзLayoutControlItem.GetVisible());
            // The value is trimmed and then must consist of exactly 36 digits to be valid.
            ИКЗ = stringDataSourceEx.Trim().ValidateByRegex(@"^\d{36}$", @"ИКЗ должен состоять из 36 цифр.");
            // Each control instance gets a fresh GUID at construction, held in a source that is
            // not tied to any editor.
            GUID = new DummyDataSource<string>(Контракт.GenerateNewGUID());
            ЯвноУказаннаяСуммаДоДопСоглашений = new DecimalDataSource(начальнаяСуммаTextBox, 0);
            ОснованиеЗаключения = new StringDataSourceEx(textEditОснованиеЗаключения, null);
            ПредметКонтракта = new StringDataSourceEx(textEditПредметКонтракта);
            НомерОборонногоКонтракта = new StringDataSourceEx(textEditНомерОборонногоКонтракта, null);
            Примечания = new StringDataSourceEx(примечаниеTextBox);
            НомерДоговора = new StringDataSourceEx(номерДоговораTextBox);
            ВнутреннийНомер = new StringDataSourceEx(регНомерTextBox);
            ДатаПубликации = new DummyDataSource<DateTime?>();
            // The date defaults to today, keeps only the date part and rejects null. The raw
            // source is kept in датаЗаключенияDs so the two log handlers below can read it.
            ДатаЗаключения = (датаЗаключенияDs = new DateTimeDataSource(датаЗаключенияDateTimePicker, DateTime.Today)).OnlyDate().NotNull();
            // The log messages end in "vs" for ValueSet and "vc" for ValueChanged, which tells the
            // two events apart in the log.
            датаЗаключенияDs.ValueSet += (s, e) => GlobalFormObjects.Log.Debug("датаЗаключения = {0:yyyy-MM-dd} vs", датаЗаключенияDs.Value);
            датаЗаключенияDs.ValueChanged += (s, e) => GlobalFormObjects.Log.Debug("датаЗаключения = {0:yyyy-MM-dd} vc", датаЗаключенияDs.Value);
            ЗакрытНаСайтеГосЗакупок = new CheckEditDataSource(checkEditЗакрытНаСайтеГосЗакупок);
            СуммыБудутУменьшеныНаРазмерНалогов = new CheckEditDataSource(checkEditСуммыБудутУменьшеныНаРазмерНалогов);
            УдержаниеНеустоек = new CheckEditDataSource(checkEditУдержаниеНеустоек);
            ОдностороннийОтказ = new CheckEditDataSource(isUnilateralRefusalCheckEdit);
            ЗакупкаМедизделий = new CheckEditDataSource(checkEditЗакупкаМедизделий);
            БезБумажногоДоговора = new CheckEditDataSource(checkEditБезБумажногоДоговора);
            CheckEditDataSource вНацПроектDataSource = new CheckEditDataSource(checkEditВНацПроект);
            // Visibility here is tested as Visibility == Always, not through GetVisible as the
            // other items are.
            вНацПроектDataSource.SetVisibilityInfo(() => layoutControlItemВНацПроект.Visibility == LayoutVisibility.Always);
            ВНацПроект = вНацПроектDataSource;
            РеквизитыОтчета = new StringDataSourceEx(textEditРеквизитыОтчета, null);

            // The advance amount defaults to 0 and accepts only positive values.
            РазмерАванса = new DecimalDataSource(textEditРазмерАванса, (decimal?)0M).OnlyPositive();

            ЕдиницаИзмеренияРазмераАвансаКонтракт = new EnumDataSource<ЕдиницаИзмеренияРазмераАванса>(comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт, default(ЕдиницаИзмеренияРазмераАванса), false).NotNull();
            ЦенаКонтракта = new DecimalDataSource(ценаКонтрактаDecimalTextBox, true, 0).NotNull(0);
            ФормулаЦеныКонтракта = new StringDataSourceEx(формулаЦеныКонтрактаTextEdit, null);
            // The filter limits the combo to the maximum price and estimated price options.
            // типЦены wraps GetТипЦены and SetТипЦены instead of binding the combo directly.
            типЦеныForComboBox = new EnumDataSource<ТипЦеныКонтракта>(максимальнаяИлиОриентировочнаяComboBox, false, x => x == Costs.Domain.Контракты.ТипЦеныКонтракта.МаксимальнаяЦена || x == Costs.Domain.Контракты.ТипЦеныКонтракта.ОриентировочнаяЦена);
            типЦеныForComboBox.SetVisibilityInfo(() => layoutControlItemТипЦены.GetVisible());
            типЦены = new LambdaDataSource<ТипЦеныКонтракта?>(GetТипЦены, SetТипЦены);
            
            СтатусПоставщика = new EnumDataSource<СтатусПоставщика>(статусПоставщикаCombo, default(СтатусПоставщика?));
            // The percentage must lie between 0 and 999.99 inclusive.
            ПроцентРаботПоСубподряду = new DecimalDataSource(процентРаботПоСубподрядуDecimalTextBox, true).MinValue(0M).MaxValue(999.99M);

            ВидОбеспеченияКонтракта = new EnumDataSource<ВидОбеспеченияКонтракта>(comboBoxОбеспечениеКонтракта, default(ВидОбеспеченияКонтракта?), true, null);
            // Any change of security kind redraws the contract security fields through
            // DisplayОбеспечениеКонтракта.
            ВидОбеспеченияКонтракта.ValueChanged += ВидОбеспеченияКонтракта_ValueChanged;
            СуммаОбеспеченияКонтракта = new DecimalDataSource(textEditСуммаОбеспеченияКонтракта, 0M).OnlyPositive();
            СуммаОбеспеченияБанковскойГарантииКонтракта = new DecimalDataSource(textEditСуммаОбеспеченияБанковскойГарантииКонтракта, 0M).OnlyPositive();
            StringDataSourceEx strDataSource = new StringDataSourceEx(textEditРеестровыйНомерБанковскойГарантии, null);
            strDataSource.ValidateMaxLength(20, "Длина должна быть не более 20 символов");
            РеестровыйНомерБанковскойГарантии = strDataSource;
            EnumDataSource<ВидОбеспеченияГарантии> видОбеспеченияГарантииDataSource;
            ВидОбеспеченияГарантии = видОбеспеченияГарантииDataSource = new EnumDataSource<ВидОбеспеченияГарантии>(comboBoxОбеспечениеГарантии, true);
            // The guarantee security kind counts as visible only while the quality guarantee group
            // is visible. Its changes redraw the guarantee fields.
            видОбеспеченияГарантииDataSource.SetVisibilityInfo(() => layoutControlGroupУсловияГарантииКачестваТру.GetVisible());
            ВидОбеспеченияГарантии.ValueChanged += ВидОбеспеченияГарантии_ValueChanged;
            DecimalDataSource денДатаSource = new DecimalDataSource(textEditСуммаОбеспеченияГарантииТру, 0M).OnlyPositive();
            денДатаSource.SetVisibilityInfo(() => layoutСуммаОбеспеченияГарантии.GetVisible());
            СуммаОбеспеченияБанковскойГарантииТРУ = денДатаSource;
            StringDataSourceEx wstrDataSource = new StringDataSourceEx(textEditРеестровыйНомерБГДляОбеспеченияГарантии, null);
            // The number must pass CheckРеестровыйНомерБГДляОбеспеченияГарантии and also be no
            // longer than 20 characters.
            wstrDataSource.Validate(CheckРеестровыйНомерБГДляОбеспеченияГарантии, "Необходимо заполнить реестровый номер");
            wstrDataSource.ValidateMaxLength(20, "Длина должна быть не более 20 символов");
            РеестровыйНомерБГДляОбеспеченияГарантии = wstrDataSource;
            // The guarantee wrapper uses this control as its mapping view, so its value is read
            // from and written to the fields below.
            ГарантииКачестваТРУWrapper = new DataSourceWrapperBad<ГарантииКачестваТРУ, IГарантииКачестваТРУMappingView>(this);
            СрокС = new DateTimeDataSource(dateTimeControlГарантияКачестваС);
            СрокДо = new DateTimeDataSource(dateTimeControlГарантияКачестваДо);
            StringDataSourceEx strGarantyDataSource = new StringDataSourceEx(textEditГарантияКачестваСрокТекстом, null);
            strGarantyDataSource.ValidateMaxLength(2000, "Введите текст не больше 2000 символов");
            // The text is required only while the text-mode checkbox is checked, and text made
            // only of whitespace counts as empty.
            strGarantyDataSource.Validate(_ => !checkEditВвестиСрокТекстом.Checked || !string.IsNullOrWhiteSpace(_), $"Необходимо заполнить срок текстом");
            СрокТекстом = strGarantyDataSource;
            ТребованияКГарантийномуОбслуживаниюТовара = new StringDataSourceEx(textEditТребованияКГарантийномуОбслуживаниюТовара, null).ValidateMaxLength(2000, "Введите текст не больше 2000 символов");
            ТребованияКГарантииПроизводителяТовара = new StringDataSourceEx(textEditТребованияКГарантииПроизводителяТовара, null).ValidateMaxLength(2000, "Введите текст не больше 2000 символов");
            // This check source can hold null and defaults to false.
            ТребуетсяОбеспечениеИсполненияОбязательств = new NullableCheckEditDataSource(checkEditТребуетсяОбеспечениеИсполненияОбязательств, false);
            НевозможноОпределитьКоличество = new CheckEditDataSource(невозможноОпределитьКоличествоCheckEdit, false);
            // The link raises СсылкаНеКоличествоClicked with null event args. With no subscribers,
            // clicking does nothing.
            НеКоличествоLinkLabel.Click += (_, __) =>
            {
                СсылкаНеКоличествоClicked?.Invoke(this, null);
            };
            Load += КонтрактEditControl_Load;
            linkГдеВзятьНомерБг.Click += (_, __) =>
            {
                СсылкаГдеВзятьНомерБгClicked?.Invoke(this, null);
            };
            // The maximum-price control state is recomputed when the price type changes, when the
            // formula is set or changed, and when the quantity checkbox changes.
            типЦеныForComboBox.ValueChanged += (s, e) => { UpdateМаксимальнаяЦенаКонтрактаControlState(); };
            ФормулаЦеныКонтракта.ValueSet += (s, e) => { UpdateМаксимальнаяЦенаКонтрактаControlState(); };
            ФормулаЦеныКонтракта.ValueChanged += (s, e) => { UpdateМаксимальнаяЦенаКонтрактаControlState(); };
            НевозможноОпределитьКоличество.ValueChanged += (s, e) => { UpdateМаксимальнаяЦенаКонтрактаControlState(); };
            // This handler is subscribed after the state update above, so on a checkbox change the
            // control state refreshes before the contract price is recalculated.
            НевозможноОпределитьКоличество.ValueChanged += (s, e) => { RecalculateЦенаКонтракта(); };

            УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ = new EnumDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ>(comboBoxEditЧ16С4223ФЗ);
            // The enabled state of the related controls follows the checkbox on each change.
            checkEditЧ16С4223ФЗ.CheckedChanged += (s, e) =>
            {
                SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(checkEditЧ16С4223ФЗ.Checked);
            };

            ЕстьСубподрядчикиСМСП223ФЗ = new CheckEditDataSource(checkEditЕстьСубподрядчикиСМСП223ФЗ);
            checkEditЕстьСубподрядчикиСМСП223ФЗ.CheckedChanged += (s, e) =>
            {
                textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Enabled = checkEditЕстьСубподрядчикиСМСП223ФЗ.Checked;
            };
            СуммаДоговоровССубподрядчикамиСМСП223ФЗ = new StringDataSourceEx(textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ, null).ValidateMaxLength(200, "Максимальная длина 200 символов");
            // CheckedChanged fires only on a change, so the initial enabled state of the sum field
            // is set here directly.
            textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Enabled = checkEditЕстьСубподрядчикиСМСП223ФЗ.Checked;
        }

        /// <summary>
        /// This handler routes value changes to DisplayОбеспечениеКонтракта, ignoring the event
        /// arguments.
        /// </summary>
        private void ВидОбеспеченияКонтракта_ValueChanged(object sender, ValueEventArgs<ВидОбеспеченияКонтракта?> e)
        {
            DisplayОбеспечениеКонтракта();
        }

        /// <summary>
        /// This handler routes value changes to DisplayОбеспечениеГарантии, ignoring the event
        /// arguments.
        /// </summary>
        private void ВидОбеспеченияГарантии_ValueChanged(object sender, ValueEventArgs<ВидОбеспеченияГарантии?> e)
        {
            DisplayОбеспечениеГарантии();
        }
    }
}
