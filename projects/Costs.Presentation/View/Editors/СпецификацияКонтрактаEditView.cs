/*
 * Edits one contract specification line in a WinForms dialog built from DevExpress layout items.
 * Each field is exposed as an IDataSource wrapped around a control, and a presenter reads and
 * writes entity values through these sources. The constructor creates the sources and the handlers
 * that must exist before values arrive. Load then attaches the quantity, price, sum and
 * medicine-list handlers and refreshes the OKPD2 refinement and list names. Shown applies module
 * settings and max-price mode, remembers the starting quantity and price, resolves the
 * medicine/device conflict, sets up the national-regime group and sizes the form. The remembered
 * quantity and price, the max-price flag and the visibility of layout items are shared by all of
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms;
using Costs.Presentation.Forms.Закупки.Контракты;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.Forms.Закупки.Shared.УточненияОкпд2ДляКтру;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Decree.Dictionary;
using Costs.Models;
using Mirivex.Controls;
using Costs.Controls;
using Costs.Presentation.View.Controls;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Interfaces;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Presentation;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Costs.ClientApi.ServerInteraction.Services;
using DevExpress.XtraLayout.Utils;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Editor dialog for one contract specification line. It binds each field to a data source,
    /// keeps the sum consistent with quantity × unit price, keeps the medicine and medical-device
    /// flags mutually exclusive, and resizes itself whenever layout items appear or disappear.
    /// </summary>
    public class СпецификацияКонтрактаEditView : Mirivex.Controls.EditorView, IСпецификацияКонтрактаEditView, IСпецификацияКонтрактаMappingView
    {
        /// <summary>
        /// Backed by the medicine checkbox. The constructor takes its visibility info from
        /// layoutControlItemCheckEditЛп, so hiding that item also changes how this value is seen.
        /// </summary>
        public IDataSource<bool> ЭтоЛп => _этоЛп;

        /// <summary>
        /// Forwards to the refinement manager's source. The manager is the last thing the
        /// constructor assigns, so this property is usable only after construction finishes.
        /// </summary>
        public IDataSource<string> УточнениеОКПД2 => _уточнениеОкпд2Manager.DataSource;
        /// <summary>
        /// Holds no stored value. Reads and writes go through GetНацРежим and SetНацРежим, which
        /// map the flags onto the three regime checkboxes.
        /// </summary>
        public IDataSource<ОграниченияПоНацРежиму?> НацРежим => _нацРежимDs;

        /// <summary>
        /// Set in the constructor to a nullable checkbox source, so the exemption can be null,
        /// false or true.
        /// </summary>
        public IDataSource<bool?> ИсключенияНацРежим { get; private set; }
        /// <summary>
        /// Set in the constructor to the memo source. Its visibility info requires the group, the
        /// item and a checked exemption.
        /// </summary>
        public IDataSource<string> ИсключенияНацРежимОбоснование { get; private set; }

        /// <summary>
        /// Selection is owned by the helper, which also refills the available list names.
        /// </summary>
        public IDataSource<string> НаименованиеПеречняНацРежим => _нацРежимПереченьHelper.DataSource;

        /// <summary>
        /// Toggles only the layout item. _этоЛп reads its visibility from this same item.
        /// </summary>
        public void SetЭтоЛпVisible(bool v)
        {
            ControlHelper.SetVisible(layoutControlItemCheckEditЛп, v);
        }

        /// <summary>
        /// The constructor calls this with false, so the device box stays hidden until a caller
        /// shows it.
        /// </summary>
        public void SetМедИздVisible(bool v)
        {
            ControlHelper.SetVisible(layoutControlItemCheckEditМедИзд, v);
        }

        /// <summary>
        /// Writing through this source also rewrites labelControlQF. Reading returns the backing
        /// field as it is.
        /// </summary>
        public IDataSource<bool?> ОбъемМожетБытьУказанВКоличественномВыражении => объемМожетБытьУказанВКоличественномВыраженииDataSource;

        /// <summary>
        /// Read on Shown to decide whether the category and department items are visible.
        /// </summary>
        private readonly IModuleSettings moduleSettings;
        /// <summary>
        /// Used when resolving the OKPD2 for list lookup and handed to the refinement manager.
        /// </summary>
        private readonly IПоискКТРУService _поискКтруService;
        /// <summary>
        /// Fixed at construction. It switches calculation, sum validation and layout into max-price
        /// mode.
        /// </summary>
        private readonly bool известнаТолькоМаксимальнаяЦенаКонтракта;
        /// <summary>
        /// Not bound to a control. SetИзвестнаТолькоМаксимальнаяЦенаКонтрактаState writes the
        /// current max-price mode into it.
        /// </summary>
        public IDataSource<bool> НевозможноОпределитьКоличество { get; private set; } = new DummyDataSource<bool>();

        /// <summary>
        /// Lambda source whose setter also updates labelControlQF.
        /// </summary>
        private readonly LambdaDataSource<bool?> объемМожетБытьУказанВКоличественномВыраженииDataSource;
        /// <summary>
        /// Null until the source is written. Until then the label keeps its initial text "Метод".
        /// </summary>
        private bool? объемМожетБытьУказанВКоличественномВыражении = null;

        /// <summary>
        /// Checkbox sources for the medicine and device flags. Handlers in the constructor keep the
        /// two flags from both being true after a user check.
        /// </summary>
        private CheckEditDataSource _этоЛп;
        private CheckEditDataSource _медИзд;
        /// <summary>
        /// Built in the constructor over GetНацРежим/SetНацРежим. After Shown, each regime checkbox
        /// toggle raises its ValueChanged.
        /// </summary>
        private LambdaDataSource<ОграниченияПоНацРежиму?> _нацРежимDs;
        /// <summary>
        /// Controls the visibility and items of the OKPD2 refinement combo. It is refreshed on
        /// Load, on Shown and on every classifier change.
        /// </summary>
        private readonly УточнениеОкпд2Manager _уточнениеОкпд2Manager;
        /// <summary>
        /// Passed to the list-name helper on every refresh of the national-regime list names.
        /// </summary>
        private readonly IПП1875Service _пп1875Service;
        /// <summary>
        /// Wraps the single-selection list-name lookup and is owned by _нацРежимПереченьHelper.
        /// </summary>
        private readonly MultiselectSearchableLookupDataSource<Пп1875КодInfo> _наименованиеПеречняНацРежимDs;
        /// <summary>
        /// Decides on Shown whether the national-regime group is shown even when ПоказатьНацРежим
        /// is false.
        /// </summary>
        private readonly СпособЗакупки _способЗакупки;
        /// <summary>
        /// Refills the list-name lookup from the OKPD2 code and the prohibition and restriction
        /// flags.
        /// </summary>
        private readonly НацРежимПереченьHelper _нацРежимПереченьHelper;



        /// <summary>
        /// Not bound to a control. It is read once on Shown. For competitive purchase methods the
        /// regime group is shown only when this value is true.
        /// </summary>
        public IDataSource<bool> ПоказатьНацРежим { get; } = new DummyDataSource<bool>();
        /// <summary>
        /// Not bound to a control. It starts with a null value.
        /// </summary>
        public IDataSource<string> НКМИ { get; } = new DummyDataSource<string>(null);

        /// <summary>
        /// Assigned from outside after construction. The refinement manager's толькоАктуальныеОкпд2
        /// callback reads Presenter.Mode, so that callback fails while this is null.
        /// </summary>
        internal IModalEditor<СпецификацияКонтракта> Presenter;

        /// <summary>
        /// Quantity and price used in the last sum calculation. The Load handlers compare against
        /// them, Shown sets them first, and SetСтоимостьИКоличество refreshes them.
        /// </summary>
        private decimal? oldКоличество;
        private decimal? oldЦенаЗаЕдиницу;

        /// <summary>
        /// Positive decimal with 11 decimals over the numeric quantity box. It can be null, and it
        /// is forced to null in max-price mode.
        /// </summary>
        public IDataSource<decimal?> Количество { get; private set; }
        /// <summary>
        /// Text form of the quantity. It is shown in place of the number while
        /// ИспользоватьКоличествоТекстом is true.
        /// </summary>
        public IDataSource<string> КоличествоТекстом { get; private set; }
        /// <summary>
        /// Its ValueChanged handler swaps which quantity item is visible.
        /// </summary>
        public IDataSource<bool> ИспользоватьКоличествоТекстом { get; private set; }

        /// <summary>
        /// Price starts as null, so CanCalculateСтоимость is false until a price is entered.
        /// </summary>
        public IDataSource<decimal?> ЦенаЗаЕдиницу { get; private set; }
        /// <summary>
        /// Never null. Editing it only re-runs the mismatch check and does not change quantity or
        /// price.
        /// </summary>
        public IDataSource<decimal> Сумма { get; private set; }

        /// <summary>
        /// Non-null wrapper over СтавкаНДСEnumDataSource. The raw enum source is exposed beside it.
        /// </summary>
        public IDataSource<СтавкиНДС> СтавкаНДС { get; private set; }
        public EnumDataSource<СтавкиНДС> СтавкаНДСEnumDataSource { get; }
        /// <summary>
        /// Nullable enum over the unit-change reason combo. The "other" text and both items are
        /// shown through the setters below.
        /// </summary>
        public IDataSource<ПричинаИзмененияЕдиницыИзмерения?> ПричинаИзмененияЕдизм { get; private set; }
        public IDataSource<string> ИнаяПричинаИзмененияЕдизм { get; private set; }

        /// <summary>
        /// Wrappers over the lookup controls. The explicit interface members near the end return
        /// these same objects as plain IDataSource.
        /// </summary>
        public DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl> ЕдиницаИзмерения { get; private set; }
        public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> Подразделение { get; private set; }
        public DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl> КатегорияРасходов { get; private set; }
        /// <summary>
        /// Get-only and set in the constructor to a non-null enum source over the purchase-object
        /// combo.
        /// </summary>
        public IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        /// <summary>
        /// Name of the position. It is wrapped with NotNull and also used to prefill the classifier
        /// search text when valid.
        /// </summary>
        public IDataSource<string> Описание { get; private set; }
        /// <summary>
        /// Same object as СтраныПроизводителяControlDataSource, exposed through the list interface.
        /// </summary>
        public IDataSource<IList<СтранаПроизводителяТовара>> СтраныПроизводителяТовара { get; private set; }

        /// <summary>
        /// Bound to textEditSID, whose item is visible only in test mode.
        /// </summary>
        public IDataSource<long?> SID { get; private set; }
        /// <summary>
        /// These identifiers are not bound to controls. They only carry values between the
        /// presenter and the entity.
        /// </summary>
        public IDataSource<string> ExternalSID { get; private set; }
        public IDataSource<string> GUID { get; private set; }
        public IDataSource<string> PositionEisGuid { get; private set; }
        public IDataSource<int?> ContractPositionEisOrdinalNumber { get; private set; }

        /// <summary>
        /// Forwards to the medicine list control. Handlers added on Load update the countries and
        /// the form size when the list changes.
        /// </summary>
        public IDataSource<ICollection<ЛекарственныйПрепарат4Контракт>> ЛекарственныеПрепараты
            => спецификацияКонтрактаЛпListControl.DataSource;

        /// <summary>
        /// Date-only source over the shelf-life control in the medicine group.
        /// </summary>
        public IDataSource<DateTime?> СрокГодности { get; private set; }

        /// <summary>
        /// Selection source for the countries lookup. The medicine-list handler replaces its value
        /// with the first medicine's country.
        /// </summary>
        public MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; private set; }

        /// <summary>
        /// Code used to look up the national-regime lists. The priority is the OKPD2 refinement,
        /// then the OKPD2 of the full KTRU entry, then the plain OKPD2 field. The first two apply
        /// only when the classifier is KTRU. If the KTRU lookup finds nothing, the plain OKPD2
        /// value is used.
        /// </summary>
        private string ОКПД2ДляПП1875
        {
            // Example: with the classifier set to OKPD2, a filled refinement is ignored and
            // ОКПД2.Value is returned.
            get
            {
                string код = null;
                if (КлассификаторКода.Value == Costs.Domain.КлассификаторКода.КТРУ)
                {
                    if (!string.IsNullOrEmpty(УточнениеОКПД2.Value))
                    {
                        код = УточнениеОКПД2.Value;
                    }
                    else if (!string.IsNullOrEmpty(КТРУ.Value))
                    {
                        // This calls the KTRU search service, so each read of the property can hit
                        // that service.
                        код = _поискКтруService.FindFullКтру(КТРУ.Value)?.КодОКПД;
                    }
                }
                // Only a null код falls back. An empty КодОКПД returned by the KTRU lookup is
                // passed on as an empty string.
                return код ?? ОКПД2.Value;
            }
        }

        /// <summary>
        /// Creates one data source per designer control and the handlers that must exist before
        /// values are written. It hides the QF label and the device box, and assigns the OKPD2
        /// refinement manager last. Load and Shown handlers finish the setup once the form is
        /// displayed. известнаТолькоМаксимальнаяЦенаКонтракта defaults to false and is fixed for
        /// the lifetime of the view.
        /// </summary>
        public СпецификацияКонтрактаEditView(IModuleSettings moduleSettings,
            IПоискКТРУService поискКтруService,
            IОкпд2Service окпд2Service,
            IПП1875Service пп1875Service,
            Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаВЕИСPresenterProvider,
            IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовService, IMessageView messageView,
            Func<IList<Страна>> страныProvider,
            Func<TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, IDataSource<ЕдиницаИзмерения>> createЕдиницаИзмеренияController,
            OkeiService okeiService,
            СпособЗакупки способЗакупки,
            ОснованиеЗаключенияКонтрактаЕП? основаниеЕп,
            bool известнаТолькоМаксимальнаяЦенаКонтракта = false)
        {
            // Must run first, because every data source below wraps a control that this call
            // creates.
            InitializeComponent();
            NotResizeFromConfig = true;
            _поискКтруService = поискКтруService;
            _пп1875Service = пп1875Service;
            _способЗакупки = способЗакупки;

            // The medicine flag counts as visible only while its layout item is shown.
            _этоЛп = new CheckEditDataSource(checkEditЛп, false);
            _этоЛп.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlItemCheckEditЛп));
            // The medicine list control receives the search presenter, the remote service and the
            // unit and country providers it needs for its own dialogs.
            спецификацияКонтрактаЛпListControl.Init(поискЛекарственногоПрепаратаВЕИСPresenterProvider,
                поискЛекарственныхПрепаратовService, messageView, страныProvider, createЕдиницаИзмеренияController, okeiService);
            // The classifier switch gets the KTRU and OKPD2 services before any code or refinement
            // is read through it.
            классификаторКодаSwitchControl.Init(поискКтруService, окпд2Service);

            // National-regime flags are read from and written to the three checkboxes rather than
            // a stored field. A change refreshes the exemption controls and the list of regime
            // names, which depend on the prohibition and restriction boxes.
            _нацРежимDs = new LambdaDataSource<ОграниченияПоНацРежиму?>(GetНацРежим, SetНацРежим);
            _нацРежимDs.ValueChanged += (a, b) =>
            {
                AdjustНац();
                UpdateНаименованиеПеречняНацРежимItems();
            };

            // Nullable checkbox, so an untouched exemption can stay null instead of false.
            var исклDs = new CheckEditNullableDataSource(checkEditНацИскл);
            // The exemption counts as visible only while the whole national-regime group is shown.
            исклDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupНац));
            // Toggling the exemption re-runs AdjustНац, which shows or hides the justification
            // item.
            исклDs.ValueChanged += (a, b) => AdjustНац();
            ИсключенияНацРежим = исклDs;

            var исклоб = new StringDataSourceEx(memoEditОбоснованиеИскл);
            // The justification counts as visible only when the group is visible, its item is
            // visible and the exemption box is checked. Otherwise the value is not treated as
            // entered.
            исклоб.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupНац)
                && ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл)
                && ИсключенияНацРежим.Value == true);
            // Caps the exemption justification at 2000 characters.
            memoEditОбоснованиеИскл.Properties.MaxLength = 2000;
            ИсключенияНацРежимОбоснование = исклоб;
            // The list-name lookup allows only a single selection but still raises selection
            // events, so the helper sees every change.
            multiselectSearchableLookupНаименованиеПеречняНацРежим.MultiselectDisabled = true;
            multiselectSearchableLookupНаименованиеПеречняНацРежим.SelectionChangedEventEnabled = true;

            // The data source wraps the lookup, and the helper takes it over to refill items and
            // keep the selection.
            _наименованиеПеречняНацРежимDs = new MultiselectSearchableLookupDataSource<Пп1875КодInfo>(multiselectSearchableLookupНаименованиеПеречняНацРежим);
            _нацРежимПереченьHelper = new НацРежимПереченьHelper(_наименованиеПеречняНацРежимDs);
            // The QF label starts hidden. Only the extended-mode callback shows it and resizes the
            // form.
            ControlHelper.SetVisible(layoutControlItemQF, false);
            SetupExtendedMode(() =>
            {
                ControlHelper.SetVisible(layoutControlItemQF, true);
                AdjustFormSize();
            });
            // The method is tri-state. null shows "Метод не задан", true shows that the quantity
            // can be a number, and false shows that it is text. The label is the only visible
            // trace of this value.
            объемМожетБытьУказанВКоличественномВыраженииDataSource = new LambdaDataSource<bool?>(
                () => объемМожетБытьУказанВКоличественномВыражении,
                v =>
                {
                    объемМожетБытьУказанВКоличественномВыражении = v;
                    labelControlQF.Text =
                        объемМожетБытьУказанВКоличественномВыражении.HasValue
                            ? (объемМожетБытьУказанВКоличественномВыражении.Value
                                ? "Можно задать числом" : "В текстовом виде")
                            : "Метод не задан";
                });
            this.moduleSettings = moduleSettings;
            this.известнаТолькоМаксимальнаяЦенаКонтракта = известнаТолькоМаксимальнаяЦенаКонтракта;
            // SID is read and written as a long through textEditSID.
            SID = new LongDataSource(textEditSID);
            ExternalSID = new DummyDataSource<string>();
            // The SID field is shown only in test mode. The GUID is fresh for every opened view,
            // so the mapping code decides whether an existing entity keeps its own.
            ControlHelper.SetVisible(layoutControlItemSID, AppSettings.IsInTestMode());
            GUID = new DummyDataSource<string>(СпецификацияКонтракта.GenerateNewGUID());
            PositionEisGuid = new DummyDataSource<string>();
            ContractPositionEisOrdinalNumber = new DummyDataSource<int?>();
            // Each wrapper binds the entity reference to its lookup control.
            ЕдиницаИзмерения = new DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
            Подразделение = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеLookupControl);
            КатегорияРасходов = new DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl>(категорияРасходовLookupControl);

            // Quantity is positive only, with 11 decimals, and may be null. The sum is positive
            // only, with 2 decimals, and never null: an empty sum reads as 0, and zero is what
            // lets an unchanged quantity or price still trigger recalculation.
            Количество = new DecimalDataSource(textEditКоличествоЧислом, (decimal?)0).OnlyPositive().Precision(11);
            КоличествоТекстом = new StringDataSourceEx(textEditКоличествоТекстом);
            ИспользоватьКоличествоТекстом = new CheckEditDataSource(checkEditКоличествоТекстом);
            // Attached here so that the first value written to the switch already shows the right
            // quantity item.
            ИспользоватьКоличествоТекстом.ValueChanged += ИспользоватьКоличествоТекстом_ValueChanged;
            Сумма = new DecimalDataSource(textEditСтоимостьПозиции, (decimal?)0.0M).OnlyPositive().Precision(2).NotNull(0);
            // Unlike quantity, price has no non-null default, which keeps the sum unchanged until
            // a price exists.
            ЦенаЗаЕдиницу = new DecimalDataSource(textEditЦенаЗаЕдиницу, (decimal?)null).OnlyPositive().Precision(11);
            // NotNull wrapper on the name source.
            Описание = new StringDataSourceEx(названиеTextBox).NotNull();
            ПричинаИзмененияЕдизм = new EnumDataSource<ПричинаИзмененияЕдиницыИзмерения>(comboBoxEditПричинаИзмененияЕдИзм, true);
            ИнаяПричинаИзмененияЕдизм = new StringDataSourceEx(textEditИнаяПричинаИзмененияЕдИзм);
            классификаторКодаSwitchControl.OnGetSearchText += (sender,args)=>
            {
                // The classifier search is prefilled with the name only when the name passes
                // validation. Otherwise the search text is left untouched.
                if (Описание.IsValid) {
                    args.Entity = Описание.Value;
                }
            };
            // One row more than the number of VAT rates, so every rate plus the extra entry of the
            // combo fits without scrolling. Rates are ordered by the comparer in РасчетНДСHelper,
            // not by enum value.
            comboBoxEditСтавкаНДС.Properties.DropDownRows = Enum.GetValues(typeof(СтавкиНДС)).Length + 1;
            СтавкаНДСEnumDataSource = new EnumDataSource<СтавкиНДС>(comboBoxEditСтавкаНДС, 0, true,
                Comparer<СтавкиНДС?>.Create(РасчетНДСHelper.CompareСтавкиНДС));
            // The non-null view is what the entity mapping reads.
            СтавкаНДС = СтавкаНДСEnumDataSource.NotNull();

            // Purchase-object type is never null.
            ТипОбъектаЗакупки = new EnumDataSource<ТипОбъектаЗакупки>(comboBoxEditТипОбъектаЗакупки, 0, false).NotNull();
            // Countries come from embedded data sorted by name, and typing locates by the name
            // column.
            multiselectSearchableLookupСтраныПроизводителей.GridControl.DataSource =
                new EmbeddedDataReader().ReadСтраны().OrderBy(x => x.Наименование).Select(СтранаПроизводителяТовара.FromСтрана).ToList();
            multiselectSearchableLookupСтраныПроизводителей.LocateFieldName = "Наименование";
            СтраныПроизводителяControlDataSource =
                new MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара>(multiselectSearchableLookupСтраныПроизводителей);
            СтраныПроизводителяТовара = СтраныПроизводителяControlDataSource;
            // Time of day is dropped from the shelf-life date.
            СрокГодности = new DateTimeDataSource(dateTimeControlЛекарство_СрокГодности).OnlyDate();

            // Shown and Load are wired here, and their handlers do the remaining setup in that
            // order at display time.
            this.Shown += СпецификацияКонтрактаEditView_Shown;
            // With automatic tab order off, the TabIndex values set in InitializeComponent decide
            // keyboard order.
            rootLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.Load += СпецификацияКонтрактаEditView_Load;
            // Expanding or collapsing a group changes the layout height, so the form is refitted.
            rootLayoutControl.GroupExpandChanged += (a, b) => AdjustFormSize();
            // The OKPD2 refinement manager is created further below. This handler only runs on
            // later user changes, by which time the manager exists.
            классификаторКодаSwitchControl.ValueChanged += (a, b) => {
                _уточнениеОкпд2Manager.Update();
                AdjustFormSize();
                UpdateНаименованиеПеречняНацРежимItems();
            };
            // Device flag source, used both directly and through the МедИзделие adapter.
            _медИзд = new CheckEditDataSource(checkEditМедИзд, false);
            // МедИзделие is a view over the medical-device checkbox: checked maps to Медизделие
            // and unchecked to ЛекарственныйПрепарат.
            МедИзделие = new DataSourceAdapter<bool, МедИзделиеEnum>(_медИзд,
                boolValue => boolValue ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие,
                медИзделиеEnumValue => медИзделиеEnumValue == МедИзделиеEnum.МедИзделие);

            // The device box starts hidden until a caller calls SetМедИздVisible(true).
            SetМедИздVisible(false);

            // Checking one of the two boxes clears the other, then each box is disabled while the
            // other one is checked. Unchecking only re-enables.
            _этоЛп.ValueChanged += (s, e) =>
            {
                if (e.ValueState.Value)
                {
                    ПереключениеПользователемМедИздИлиЛп(медИздВключился: false);
                }

                // Runs on every change, including unchecks, so the other box is re-enabled as soon
                // as this one is cleared.
                ВключитьМедИздИлиЛп();
            };
            _медИзд.ValueChanged += (s, e) =>
            {
                if (e.ValueState.Value)
                {
                    ПереключениеПользователемМедИздИлиЛп(медИздВключился: true);
                }

                // Same as the medicine handler, with the roles of the two boxes swapped.
                ВключитьМедИздИлиЛп();
            };
            // getIsFirstFill reads Presenter, which is assigned after construction, so the manager
            // must not call it before then.
            _уточнениеОкпд2Manager = new УточнениеОкпд2Manager(comboBoxEditУточнениеОКПД2,
                () => ControlHelper.GetVisible(layoutControlItemУточнениеОКПД2),
                v => ControlHelper.SetVisible(layoutControlItemУточнениеОКПД2, v), 
                окпд2Service: окпд2Service,
                способЗакупки:способЗакупки,
                основаниеЕп: основаниеЕп,
                поискКтруService: _поискКтруService,
                getКтруCode: () => КТРУ.Value,
                толькоАктуальныеОкпд2:()=>Presenter.Mode==EditorMode.Add);
        }

        /// <summary>
        /// Resolves a loaded entity that has both flags set. The kind from МедИзделие wins, the
        /// other flag is cleared and its box disabled. Runs once on Shown, before the enable state
        /// is recomputed.
        /// </summary>
        private void ЕслиВключеныМедИздИЛп()
        {
            // Only the state where both flags are true is touched. Any other combination is left
            // for ВключитьМедИздИлиЛп.
            if (_этоЛп.Value && _медИзд.Value)
            {
                if (МедИзделие.Value == МедИзделиеEnum.МедИзделие)
                {
                    // These Enabled values are recomputed by ВключитьМедИздИлиЛп, which Shown
                    // calls right after this method.
                    checkEditМедИзд.Enabled = true;
                    checkEditЛп.Enabled = false;
                    _этоЛп.Value = false;
                }
                else
                {
                    checkEditМедИзд.Enabled = false;
                    checkEditЛп.Enabled = true;
                    _медИзд.Value = false;
                }
            }
        }

        /// <summary>
        /// Each box is enabled exactly when the other is unchecked. Example: medicine checked and
        /// device unchecked leaves the device box disabled and the medicine box enabled. Both
        /// unchecked enables both boxes.
        /// </summary>
        private void ВключитьМедИздИлиЛп()
        {
            checkEditМедИзд.Enabled = !_этоЛп.Value;
            checkEditЛп.Enabled = !_медИзд.Value;
        }

        /// <summary>
        /// Acts only when both flags are currently true, that is, right after the user checked the
        /// second one. The flag that was not just switched on is cleared.
        /// </summary>
        private void ПереключениеПользователемМедИздИлиЛп(bool медИздВключился)
        {
            // Returns early for unchecks and for a single check, since no conflict exists then.
            if (_медИзд.Value == false || _этоЛп.Value == false)
            {
                return;
            }

            // Example: the medicine box is checked while the device box is already checked, so
            // медИздВключился is false and the device flag is cleared.
            if (медИздВключился)
            {
                _этоЛп.Value = false;
            }
            else
            {
                _медИзд.Value = false;
            }
        }

        /// <summary>
        /// Passes the KTRU straight to the classifier switch. Its ValueChanged handler then
        /// refreshes the refinement and the list names.
        /// </summary>
        public void SetKtru(КТРУ ктру)
        {
            классификаторКодаSwitchControl.SetKtru(ктру);
        }

        public void SetМедИзделиеIcon(bool visible)
        {
            классификаторКодаSwitchControl.SetМедИзделиеIcon(visible);
        }

        /// <summary>
        /// Adapter over _медИзд. Writing МедИзделие checks the box, and any other enum value
        /// unchecks it.
        /// </summary>
        public IDataSource<МедИзделиеEnum> МедИзделие { get; private set; }

        /// <summary>
        /// Shows exactly one of the numeric or text quantity fields. The layout is suspended so the
        /// swap does not resize twice.
        /// </summary>
        private void ИспользоватьКоличествоТекстом_ValueChanged(object sender, ValueEventArgs<bool> e)
        {
            SuspendLayout();
            if (e.ValueState.Value)
            {
                ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, false);
                ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, true);
            }
            else
            {
                ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, false);
                ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, true);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Hiding the switch also forces the numeric mode, so no text quantity remains active while
        /// the switch is invisible.
        /// </summary>
        public void SetПереключательКоличествоТекстомVisible(bool visible)
        {
            SuspendLayout();
            ControlHelper.SetVisible(layoutControlItemВыключательКоличествоТекстом, visible);
            if (visible)
            {
                // With the switch visible, the items follow the current text/number mode.
                ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, !ИспользоватьКоличествоТекстом.Value);
                ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, ИспользоватьКоличествоТекстом.Value);
            }
            else
            {
                // The item visibility is also set explicitly, so the numeric item appears even if
                // the flag was already false.
                ИспользоватьКоличествоТекстом.Value = false;
                ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, false);
                ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, true);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Clears both quantity forms and hides all three quantity items. Resizing follows
        /// ResumeLayout so it measures the final layout.
        /// </summary>
        public void ОчиститьИСкрытьВсеКоличество()
        {
            SuspendLayout();
            // Both quantity forms are reset before their items are hidden, so no hidden value
            // stays behind.
            Количество.ResetToDefault();
            КоличествоТекстом.ResetToDefault();
            ControlHelper.SetVisible(layoutControlItemВыключательКоличествоТекстом, false);
            ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, false);
            ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, false);
            ResumeLayout();

            AdjustFormSize();
        }

        /// <summary>
        /// The value handlers are attached on Load, after the presenter has filled the fields, so
        /// the initial fill does not trigger sum recalculation.
        /// </summary>
        private void СпецификацияКонтрактаEditView_Load(object sender, EventArgs e)
        {
            // Attached on Load, so the medicines written during the initial fill do not overwrite
            // saved countries.
            ЛекарственныеПрепараты.ValueChanged += (a, b) => ЛекарственныйПрепаратWrapper_ValueChanged_ОбновитьСтрану();
            // Adding or removing medicines can change the list height, so the form is refitted.
            ЛекарственныеПрепараты.ValueChanged += (a, b) => AdjustFormSize();
            Количество.ValueChanged += (_, __) =>
            {
                // Recalculates only on a real change against the remembered quantity, or when the
                // sum is still 0. A refresh that rewrites the same value keeps a sum the user
                // typed by hand.
                if (Количество.Value != oldКоличество || Сумма.Value == 0)
                {
                    SetСтоимостьИКоличество();
                }
            };
            ЦенаЗаЕдиницу.ValueChanged += (_, __) =>
            {
                // Same rule as for quantity. Example: the price is rewritten as 10 while
                // oldЦенаЗаЕдиницу is 10 and the sum is 500, so the sum is kept.
                if (ЦенаЗаЕдиницу.Value != oldЦенаЗаЕдиницу || Сумма.Value == 0)
                {
                    SetСтоимостьИКоличество();
                }
            };
            // Editing the sum by hand only shows or hides the mismatch warning.
            Сумма.ValueChanged += (_, __) =>
            {
                ValidateСтоимость();
            };
            // Refreshed after the initial fill, since the refinement depends on the KTRU and
            // classifier values just written.
            _уточнениеОкпд2Manager.Update();
            UpdateНаименованиеПеречняНацРежимItems(preserveExistingSelection: true);
        }

        /// <summary>
        /// Order matters. The old quantity and price are captured after the max-price state may
        /// have nulled the quantity, and the medicine and device conflict is resolved before the
        /// boxes are enabled.
        /// </summary>
        private void СпецификацияКонтрактаEditView_Shown(object sender, EventArgs e)
        {
            // Checks the sum first, before the max-price state may change the quantity.
            ValidateСтоимость();
            // Category and department items appear only when the module settings enable them.
            ControlHelper.SetVisible(категорияlayoutControlItem, moduleSettings.КатегорииРасходов);
            ControlHelper.SetVisible(подразделениеlayoutControlItem, moduleSettings.Подразделения);
            SetИзвестнаТолькоМаксимальнаяЦенаКонтрактаState(известнаТолькоМаксимальнаяЦенаКонтракта);
            oldКоличество = Количество.Value;
            oldЦенаЗаЕдиницу = ЦенаЗаЕдиницу.Value;
            ЕслиВключеныМедИздИЛп();
            ВключитьМедИздИлиЛп();
            _уточнениеОкпд2Manager.Update();

            // The national-regime group is always shown for non-competitive purchase methods, and
            // for competitive ones only when requested. It starts expanded only if at least one
            // flag is set.
            bool visible = ПоказатьНацРежим.Value || !_способЗакупки.IsКонкурентный();
            // Example: a competitive method with ПоказатьНацРежим false hides the group, and
            // GetНацРежим then returns null.
            ControlHelper.SetVisible(layoutControlGroupНац, visible);
            // НацРежим reads null while the group is hidden, and null counts as 0, so a hidden or
            // empty regime leaves the group collapsed.
            layoutControlGroupНац.Expanded = (НацРежим.Value ?? 0) != 0;
            // Runs after the group visibility is set, because AdjustНац does nothing while the
            // group is hidden.
            AdjustНац();
            // The checkbox handlers are attached only here. Flag values set before the form is
            // shown do not go through these handlers, and after this point every box toggle
            // notifies НацРежим listeners.
            checkEditНацЗапрет.CheckedChanged += (a, b) => _нацРежимDs.FireValueChanged();
            checkEditНацОграничение.CheckedChanged += (a, b) => _нацРежимDs.FireValueChanged();
            checkEditНацПреимущество.CheckedChanged += (a, b) => _нацРежимDs.FireValueChanged();

            // Sizing comes after every visibility change above, and centering comes after sizing
            // so the final size is centered.
            AdjustFormSize();
            CenterToParent();
        }

        /// <summary>
        /// Height is fitted to the layout: button panel plus 10, plus the bottom of the last empty
        /// item. Width changes only when asked, to 900 with the medicine group and 600 without it.
        /// Otherwise the current width is kept.
        /// </summary>
        private void AdjustFormSize(bool adjustWidth = false, bool лп = false)
        {
            // Example with the InitializeComponent values: a button panel of 52 and a bottom item
            // at top 982 with minimum height 1 give 52 + 10 + 982 + 1 = 1045.
            var newHeight = buttonPanel.Height + 10;
            newHeight += emptySpaceItemBottom.Bounds.Top + emptySpaceItemBottom.MinSize.Height;
            // Example: adjustWidth true and лп true give 900, adjustWidth true and лп false give
            // 600, and adjustWidth false keeps ClientSize.Width.
            var newWidth = adjustWidth ? (лп ? 900 : 600) : ClientSize.Width;

            ClientSize = new System.Drawing.Size(newWidth, newHeight);
        }

        /// <summary>
        /// When only the maximum contract price is known, quantity is forced to null and the sum is
        /// calculated from the price alone. The remembered values are refreshed last, so the next
        /// change is compared against what was just used.
        /// </summary>
        public void SetСтоимостьИКоличество()
        {

            if (известнаТолькоМаксимальнаяЦенаКонтракта)
            {
                Количество.Value = null;
            }
            if (CanCalculateСтоимость())
            {
                // When the sum cannot be calculated, the current sum is kept and only the warning
                // is re-evaluated.
                Сумма.Value = CalculateСтоимость();
            }
            ValidateСтоимость();
            oldКоличество = Количество.Value;
            oldЦенаЗаЕдиницу = ЦенаЗаЕдиницу.Value;
        }

        /// <summary>
        /// In max-price mode only a valid non-null price is needed. Otherwise both quantity and
        /// price must be valid and non-null.
        /// </summary>
        private bool CanCalculateСтоимость()
        {
            if (известнаТолькоМаксимальнаяЦенаКонтракта)
            {
                // Quantity is not checked here, because max-price mode keeps it null.
                return ЦенаЗаЕдиницу.IsValid && ЦенаЗаЕдиницу.Value != null;
            }
            return Количество.IsValid && ЦенаЗаЕдиницу.IsValid
                   && Количество.Value != null && ЦенаЗаЕдиницу.Value != null;
        }

        /// <summary>
        /// Callers must check CanCalculateСтоимость first. This throws instead of calculating with
        /// a missing value.
        /// </summary>
        private decimal CalculateСтоимость(MidpointRounding midpointRounding = MidpointRounding.AwayFromZero)
        {
            if (!CanCalculateСтоимость())
            {
                // This path means a caller skipped the precondition, not bad user input.
                throw new InvalidProgramException("Перед вызовом проверить CanCalculateСтоимость");
            }
            // The formula is in СпецификацияBase.CalculateСтоимость. This view passes the mode
            // flag, the non-null price, the possibly null quantity and the rounding mode.
            return СпецификацияBase.CalculateСтоимость(известнаТолькоМаксимальнаяЦенаКонтракта,
                ЦенаЗаЕдиницу.Value.Value, Количество.Value, midpointRounding);
        }

        /// <summary>
        /// No warning in max-price mode or while the sum cannot be calculated. A sum is accepted if
        /// it equals the result under either midpoint mode, so a value rounded either way at a .5
        /// boundary does not raise the warning. An invalid sum never shows it.
        /// </summary>
        private void ValidateСтоимость()
        {
            // Max-price mode or missing inputs always hide the warning, since no expected sum
            // exists to compare with.
            if (известнаТолькоМаксимальнаяЦенаКонтракта || !CanCalculateСтоимость())
            {
                HideСтоимостьWarning();
            }

            //Если при округлении и при любом механизме округления не получается нужная сумма
            else if (Сумма.IsValid && Сумма.Value !=
                     CalculateСтоимость(MidpointRounding.AwayFromZero))
            {
                if (Сумма.Value != CalculateСтоимость(MidpointRounding.ToEven))
                {
                    ShowСтоимостьWarning();
                }
                else
                {
                    HideСтоимостьWarning();
                }
            }
            else
            {
                HideСтоимостьWarning();
            }
        }

        /// <summary>
        /// Both helpers refit the form, since the warning row adds or removes height.
        /// </summary>
        private void HideСтоимостьWarning()
        {
            ControlHelper.SetVisible(layoutControlItemСтоимостьНеСоответствует, false);
            AdjustFormSize();
        }
        private void ShowСтоимостьWarning()
        {
            ControlHelper.SetVisible(layoutControlItemСтоимостьНеСоответствует, true);
            AdjustFormSize();
        }
        /// <summary>
        /// Values are formatted with two decimals and group separators per the current culture.
        /// Null values blank only the text, not the item.
        /// </summary>
        public void SetСуммаИЦенаБезНДС(decimal? суммаБезНдс, decimal? ценаБезНдс)
        {
            // A single space rather than empty text keeps the item's text row, so the layout does
            // not shift when the value disappears.
            emptySpaceItemСуммаБезНдс.Text = !суммаБезНдс.HasValue ? " " : $"Сумма без НДС: {суммаБезНдс:N2}";
            emptySpaceItemЦенаБезНдс.Text = !ценаБезНдс.HasValue ? " " : $"Цена без НДС: {ценаБезНдс:N2}";
        }

        /// <summary>
        /// Read-only names also move the first focus to the quantity, as SetFocus2FirstControl
        /// shows.
        /// </summary>
        public void SetНазваниеReadOnly(bool readOnly)
        {
            названиеTextBox.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// Returns whatever description the classifier switch holds for the chosen code.
        /// </summary>
        public string GetОписаниеКлассификатора()
        {
            return классификаторКодаSwitchControl.GetОписание();
        }

        /// <summary>
        /// Each of these visibility setters refits the form right after the change.
        /// </summary>
        public void SetПричинаИзмененияЕдизмVisible(bool visible)
        {
            ControlHelper.SetVisible(layoutControlItemПричинаИзмененияЕдизм, visible);
            AdjustFormSize();
        }

        public void SetИнаяПричинаИзмененияЕдизмVisible(bool visible)
        {
            ControlHelper.SetVisible(layoutControlItemИнаяПричинаИзмененияЕдИзм, visible);
            AdjustFormSize();
        }

        /// <summary>
        /// AdjustНац runs before resizing, so the exemption items are settled when the height is
        /// measured.
        /// </summary>
        public void SetНацРежимVisible(bool visible)
        {
            ControlHelper.SetVisible(layoutControlGroupНац, visible);
            AdjustНац();
            AdjustFormSize();
        }

        /// <summary>
        /// After Shown, each checkbox whose state changes raises НацРежим ValueChanged on its own,
        /// so one set can notify listeners up to three times.
        /// </summary>
        private void SetНацРежим(ОграниченияПоНацРежиму? f)
        {
            if (!f.HasValue)
            {
                checkEditНацЗапрет.Checked = false;
                checkEditНацОграничение.Checked = false;
                checkEditНацПреимущество.Checked = false;
                return;
            }
            // Example: Запрет | Преимущество checks the first and third boxes and unchecks
            // Ограничение.
            checkEditНацЗапрет.Checked = (f.Value & ОграниченияПоНацРежиму.Запрет) != 0;
            checkEditНацОграничение.Checked = (f.Value & ОграниченияПоНацРежиму.Ограничение) != 0;
            checkEditНацПреимущество.Checked = (f.Value & ОграниченияПоНацРежиму.Преимущество) != 0;
        }

        /// <summary>
        /// Returns null while the group is hidden, so a hidden group writes no regime. When the
        /// group is visible with nothing checked, it returns 0 instead of null.
        /// </summary>
        private ОграниченияПоНацРежиму? GetНацРежим()
        {
            // A hidden group reports null, even when some boxes are checked.
            if (!ControlHelper.GetVisible(layoutControlGroupНац))
            {
                return null;
            }

            // Example: only Ограничение checked yields Ограничение, and nothing checked yields 0.
            ОграниченияПоНацРежиму f = 0;
            if (checkEditНацЗапрет.Checked)
            {
                f |= ОграниченияПоНацРежиму.Запрет;
            }
            if (checkEditНацОграничение.Checked)
            {
                f |= ОграниченияПоНацРежиму.Ограничение;
            }
            if (checkEditНацПреимущество.Checked)
            {
                f |= ОграниченияПоНацРежиму.Преимущество;
            }
            return f;
        }

        /// <summary>
        /// The exemption box is offered only with prohibition or restriction. The justification is
        /// shown only when that box is both visible and checked. The form is resized only if either
        /// visibility actually changed, to avoid a resize on every flag event.
        /// </summary>
        private void AdjustНац()
        {
            // A hidden group leaves the exemption items as they are.
            if (!ControlHelper.GetVisible(layoutControlGroupНац))
            {
                return;
            }
            // The visibility of both items is captured before the change so that only a real
            // change triggers a resize.
            var old = (
                ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл),
                ControlHelper.GetVisible(layoutControlItemНацИскл)
            );
            // Advantage alone does not offer the exemption.
            ControlHelper.SetVisible(layoutControlItemНацИскл, checkEditНацЗапрет.Checked || checkEditНацОграничение.Checked);
            // Depends on the line above, so the justification hides when the exemption item hides,
            // even if the box stays checked.
            ControlHelper.SetVisible(layoutControlItemОбоснованиеНацИскл, checkEditНацИскл.Checked && ControlHelper.GetVisible(layoutControlItemНацИскл));
            var @new = (
                ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл),
                ControlHelper.GetVisible(layoutControlItemНацИскл)
            );
            if (old.Item1 != @new.Item1
                || old.Item2 != @new.Item2)
            {
                AdjustFormSize();
            }
        }

        /// <summary>
        /// Entity name passed to the base editor.
        /// </summary>
        protected override string EntityName => "Спецификация контракта";

        /// <summary>
        /// With a read-only name, focus moves to the numeric quantity instead.
        /// </summary>
        protected override void SetFocus2FirstControl()
        {
            // The base focus runs first. A read-only name then hands focus to the numeric
            // quantity.
            base.SetFocus2FirstControl();
            if (названиеTextBox.Properties.ReadOnly)
            {
                textEditКоличествоЧислом.Select();
                textEditКоличествоЧислом.Focus();
            }
        }

        /// <summary>
        /// Country of origin follows the first medicine in the list and replaces any countries
        /// already chosen. A list that is empty or has no country leaves the selection as it is.
        /// </summary>
        private void ЛекарственныйПрепаратWrapper_ValueChanged_ОбновитьСтрану()
        {
            // A null list, an empty list or a first medicine without a country all give null here.
            var страна = ЛекарственныеПрепараты.Value?.FirstOrDefault()?.СтранаПроизводителя;
            if (страна == null)
            {
                return;
            }
            // The whole country selection is replaced by one entry, so countries chosen earlier
            // are dropped.
            СтраныПроизводителяControlDataSource.Value = new List<СтранаПроизводителяТовара>
            {
                new СтранаПроизводителяТовара { Код = страна?.Код, Наименование = страна?.Наименование }
            };
        }

        /// <summary>
        /// Max-price mode makes quantity read-only and null, and hides the sum, the sum without VAT
        /// and the numeric quantity.
        /// </summary>
        private void SetИзвестнаТолькоМаксимальнаяЦенаКонтрактаState(bool невозможноОпределитьКоличество)
        {
            // The quantity box becomes read-only as well as hidden, so the user cannot enter a
            // quantity in this mode.
            textEditКоличествоЧислом.ReadOnly = невозможноОпределитьКоличество;
            if (невозможноОпределитьКоличество)
            {
                Количество.Value = null;
            }
            // Mirrors the mode into the public source, so the presenter can read it.
            НевозможноОпределитьКоличество.Value = невозможноОпределитьКоличество;
            ControlHelper.SetVisible(layoutControlItemСтоимость, !невозможноОпределитьКоличество);
            // Only the sum without VAT is hidden. The price without VAT stays visible.
            ControlHelper.SetVisible(emptySpaceItemСуммаБезНдс, !невозможноОпределитьКоличество);
            ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, !невозможноОпределитьКоличество);
            AdjustFormSize();
        }

        /// <summary>
        /// Explicit interface members return the same wrappers as the public properties, typed as
        /// plain IDataSource.
        /// </summary>
        IDataSource<ЕдиницаИзмерения> IСпецификацияКонтрактаMappingView.ЕдиницаИзмерения => ЕдиницаИзмерения;
        /// <summary>
        /// Classifier code sources are owned by the switch control. This view only forwards them.
        /// </summary>
        public IDataSource<string> ОКПД2 => классификаторКодаSwitchControl.ОКПД2;
        public IDataSource<string> КТРУ => классификаторКодаSwitchControl.КТРУ;

        public IDataSource<КлассификаторКода> КлассификаторКода => классификаторКодаSwitchControl.КлассификаторКодаDataSource;

        IDataSource<Подразделение> IСпецификацияКонтрактаMappingView.Подразделение => Подразделение;
        IDataSource<КатегорияРасходов> IСпецификацияКонтрактаMappingView.КатегорияРасходов => КатегорияРасходов;
        /// <summary>
        /// Returns the code held by the switch, which may be OKPD2 or KTRU depending on the
        /// classifier.
        /// </summary>
        public string GetОкпд2OrКтруCode()
        {
            return классификаторКодаSwitchControl.GetКод();
        }

        /// <summary>
        /// Stores the presenter factories on the switch. The switch itself decides when to use
        /// them.
        /// </summary>
        public void SetОКПДPresenterCreators(Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator,
            Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator)
        {
            классификаторКодаSwitchControl.ОКПД2PresenterCreator = окпд2PresenterCreator;
            классификаторКодаSwitchControl.КТРУPresenterCreator = ктруPresenterCreator;
        }

        /// <summary>
        /// Returns the previous visibility of the medicine group. The width is recalculated only
        /// when that visibility actually flips.
        /// </summary>
        public bool SetItIsЛекарство(bool itIsЛекарство)
        {
            // Only LayoutVisibility.Always counts as previously visible. Every other visibility
            // state counts as hidden.
            var prev = layoutControlGroupЛекарственныйПрепарат.Visibility == LayoutVisibility.Always;
            ControlHelper.SetVisible(layoutControlGroupЛекарственныйПрепарат, itIsЛекарство);
            // Example: hidden before and itIsЛекарство true, so the width is set to 900. If it was
            // visible before, the width is kept.
            AdjustFormSize(prev != itIsЛекарство, itIsЛекарство);
            return prev;
        }

        /// <summary>
        /// preserveExistingSelection is true only on Load, so an entity's saved list choice
        /// survives the first fill. Later refreshes may replace it.
        /// </summary>
        private void UpdateНаименованиеПеречняНацРежимItems(bool preserveExistingSelection = false)
        {
            // The OKPD2 code is resolved on every call, so each refresh in KTRU mode may query the
            // KTRU service.
            _нацРежимПереченьHelper.UpdateНаименованиеПеречняНацРежимItems(_пп1875Service, ОКПД2ДляПП1875,
                checkEditНацЗапрет.Checked, checkEditНацОграничение.Checked, preserveExistingSelection);
        }

        /// <summary>
        /// Disposes the components container first, then the base class disposes the controls and
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Component container disposed in Dispose. InitializeComponent assigns nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds every control and layout item and places them in four groups under the root
        /// group, plus the SID item and the bottom spacer. The sizes here are only starting values:
        /// AdjustFormSize later refits the client height from buttonPanel and emptySpaceItemBottom.
        /// Items with Visibility Never, such as the text quantity, stay hidden until code shows
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(СпецификацияКонтрактаEditView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.label11 = new System.Windows.Forms.Label();
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditМедИзд = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditЛп = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditНацПреимущество = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditНацОграничение = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditНацЗапрет = new DevExpress.XtraEditors.CheckEdit();
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим = new Costs.Controls.MultiselectSearchableLookup();
            this.checkEditНацИскл = new DevExpress.XtraEditors.CheckEdit();
            this.memoEditОбоснованиеИскл = new DevExpress.XtraEditors.MemoEdit();
            this.спецификацияКонтрактаЛпListControl = new Costs.Presentation.Forms.Закупки.Контракты.СпецификацияКонтрактаЛпListControl();
            this.labelControlQF = new DevExpress.XtraEditors.LabelControl();
            this.textEditИнаяПричинаИзмененияЕдИзм = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditПричинаИзмененияЕдИзм = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditКоличествоТекстом = new DevExpress.XtraEditors.CheckEdit();
            this.textEditКоличествоТекстом = new DevExpress.XtraEditors.TextEdit();
            this.multiselectSearchableLookupСтраныПроизводителей = new Costs.Controls.MultiselectSearchableLookup();
            this.comboBoxEditТипОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditСтавкаНДС = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlСтоимостьНеСоответствует = new DevExpress.XtraEditors.LabelControl();
            this.textEditСтоимостьПозиции = new DevExpress.XtraEditors.TextEdit();
            this.textEditЦенаЗаЕдиницу = new DevExpress.XtraEditors.TextEdit();
            this.textEditКоличествоЧислом = new DevExpress.XtraEditors.TextEdit();
            this.HintButtonСрокГодности = new Mirivex.Controls.HintButton();
            this.классификаторКодаSwitchControl = new Costs.Presentation.View.Controls.КлассификаторКодаSwitchControl();
            this.textEditSID = new DevExpress.XtraEditors.TextEdit();
            this.dateTimeControlЛекарство_СрокГодности = new Mirivex.Controls.DateTimeControl();
            this.названиеTextBox = new DevExpress.XtraEditors.TextEdit();
            this.подразделениеLookupControl = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
            this.единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
            this.категорияРасходовLookupControl = new Costs.Presentation.View.Controls.КатегорияРасходовLookupControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКоличествоЧислом = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЦенаЗаЕдиницу = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСтоимость = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСтоимостьНеСоответствует = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemВыключательКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemЦенаБезНдс = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemСуммаБезНдс = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemПричинаИзмененияЕдизм = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemQF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckEditЛп = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckEditМедИзд = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupЛекарственныйПрепарат = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemСрокГодности = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupНац = new DevExpress.XtraLayout.LayoutControlGroup();
            this.категорияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.подразделениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemСтраныПроисхождения = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemНацЗапрет = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНацОграничение = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНацПреимущество = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНаименованиеПеречняНацРежим = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОбоснованиеНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditУточнениеОКПД2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItemУточнениеОКПД2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМедИзд.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЛп.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацПреимущество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацОграничение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацЗапрет.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацИскл.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditОбоснованиеИскл.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИнаяПричинаИзмененияЕдИзм.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПричинаИзмененияЕдИзм.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКоличествоТекстом.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоТекстом.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupСтраныПроизводителей.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСтавкаНДС.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСтоимостьПозиции.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЦенаЗаЕдиницу.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоЧислом.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоЧислом)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЦенаЗаЕдиницу)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимость)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимостьНеСоответствует)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоТекстом)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыключательКоличествоТекстом)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemЦенаБезНдс)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСуммаБезНдс)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПричинаИзмененияЕдизм)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнаяПричинаИзмененияЕдИзм)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditЛп)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditМедИзд)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛекарственныйПрепарат)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГодности)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНац)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтраныПроисхождения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацЗапрет)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацОграничение)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацПреимущество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПеречняНацРежим)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацИскл)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеНацИскл)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditУточнениеОКПД2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнениеОКПД2)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 1013);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonPanel.Size = new System.Drawing.Size(1084, 52);
            this.buttonPanel.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(70, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 39;
            this.label11.Text = "Описание:";
            // 
            // rootLayoutControl
            // 
            this.rootLayoutControl.AllowCustomization = false;
            this.rootLayoutControl.Controls.Add(this.comboBoxEditУточнениеОКПД2);
            this.rootLayoutControl.Controls.Add(this.checkEditМедИзд);
            this.rootLayoutControl.Controls.Add(this.checkEditЛп);
            this.rootLayoutControl.Controls.Add(this.checkEditНацПреимущество);
            this.rootLayoutControl.Controls.Add(this.checkEditНацОграничение);
            this.rootLayoutControl.Controls.Add(this.checkEditНацЗапрет);
            this.rootLayoutControl.Controls.Add(this.multiselectSearchableLookupНаименованиеПеречняНацРежим);
            this.rootLayoutControl.Controls.Add(this.checkEditНацИскл);
            this.rootLayoutControl.Controls.Add(this.memoEditОбоснованиеИскл);
            this.rootLayoutControl.Controls.Add(this.спецификацияКонтрактаЛпListControl);
            this.rootLayoutControl.Controls.Add(this.labelControlQF);
            this.rootLayoutControl.Controls.Add(this.textEditИнаяПричинаИзмененияЕдИзм);
            this.rootLayoutControl.Controls.Add(this.comboBoxEditПричинаИзмененияЕдИзм);
            this.rootLayoutControl.Controls.Add(this.checkEditКоличествоТекстом);
            this.rootLayoutControl.Controls.Add(this.textEditКоличествоТекстом);
            this.rootLayoutControl.Controls.Add(this.multiselectSearchableLookupСтраныПроизводителей);
            this.rootLayoutControl.Controls.Add(this.comboBoxEditТипОбъектаЗакупки);
            this.rootLayoutControl.Controls.Add(this.comboBoxEditСтавкаНДС);
            this.rootLayoutControl.Controls.Add(this.labelControlСтоимостьНеСоответствует);
            this.rootLayoutControl.Controls.Add(this.textEditСтоимостьПозиции);
            this.rootLayoutControl.Controls.Add(this.textEditЦенаЗаЕдиницу);
            this.rootLayoutControl.Controls.Add(this.textEditКоличествоЧислом);
            this.rootLayoutControl.Controls.Add(this.HintButtonСрокГодности);
            this.rootLayoutControl.Controls.Add(this.классификаторКодаSwitchControl);
            this.rootLayoutControl.Controls.Add(this.textEditSID);
            this.rootLayoutControl.Controls.Add(this.dateTimeControlЛекарство_СрокГодности);
            this.rootLayoutControl.Controls.Add(this.названиеTextBox);
            this.rootLayoutControl.Controls.Add(this.подразделениеLookupControl);
            this.rootLayoutControl.Controls.Add(this.единицаИзмеренияLookupControl);
            this.rootLayoutControl.Controls.Add(this.категорияРасходовLookupControl);
            this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(905, 209, 637, 548);
            this.rootLayoutControl.Root = this.layoutControlGroup2;
            this.rootLayoutControl.Size = new System.Drawing.Size(1084, 1013);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl2";
            // 
            // checkEditМедИзд
            // 
            this.checkEditМедИзд.Location = new System.Drawing.Point(15, 388);
            this.checkEditМедИзд.Name = "checkEditМедИзд";
            this.checkEditМедИзд.Properties.Caption = "Мед. изделие";
            this.checkEditМедИзд.Size = new System.Drawing.Size(1054, 19);
            this.checkEditМедИзд.StyleController = this.rootLayoutControl;
            this.checkEditМедИзд.TabIndex = 25;
            // 
            // checkEditЛп
            // 
            this.checkEditЛп.Location = new System.Drawing.Point(15, 411);
            this.checkEditЛп.Name = "checkEditЛп";
            this.checkEditЛп.Properties.Caption = "Лекарственный препарат";
            this.checkEditЛп.Size = new System.Drawing.Size(1054, 19);
            this.checkEditЛп.StyleController = this.rootLayoutControl;
            this.checkEditЛп.TabIndex = 24;
            // 
            // checkEditНацПреимущество
            // 
            this.checkEditНацПреимущество.Location = new System.Drawing.Point(735, 812);
            this.checkEditНацПреимущество.Name = "checkEditНацПреимущество";
            this.checkEditНацПреимущество.Properties.AutoWidth = true;
            this.checkEditНацПреимущество.Properties.Caption = "Преимущество";
            this.checkEditНацПреимущество.Size = new System.Drawing.Size(97, 19);
            this.checkEditНацПреимущество.StyleController = this.rootLayoutControl;
            this.checkEditНацПреимущество.TabIndex = 31;
            // 
            // checkEditНацОграничение
            // 
            this.checkEditНацОграничение.Location = new System.Drawing.Point(375, 812);
            this.checkEditНацОграничение.Name = "checkEditНацОграничение";
            this.checkEditНацОграничение.Properties.AutoWidth = true;
            this.checkEditНацОграничение.Properties.Caption = "Ограничение";
            this.checkEditНацОграничение.Size = new System.Drawing.Size(89, 19);
            this.checkEditНацОграничение.StyleController = this.rootLayoutControl;
            this.checkEditНацОграничение.TabIndex = 30;
            // 
            // checkEditНацЗапрет
            // 
            this.checkEditНацЗапрет.Location = new System.Drawing.Point(15, 812);
            this.checkEditНацЗапрет.Name = "checkEditНацЗапрет";
            this.checkEditНацЗапрет.Properties.AutoWidth = true;
            this.checkEditНацЗапрет.Properties.Caption = "Запрет";
            this.checkEditНацЗапрет.Size = new System.Drawing.Size(58, 19);
            this.checkEditНацЗапрет.StyleController = this.rootLayoutControl;
            this.checkEditНацЗапрет.TabIndex = 29;
            // 
            // multiselectSearchableLookupНаименованиеПеречняНацРежим
            // 
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.SelectionChangedEventEnabled = false;
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.LocateFieldName = "";
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Location = new System.Drawing.Point(167, 836);
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.MultiselectDisabled = false;
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Name = "multiselectSearchableLookupНаименованиеПеречняНацРежим";
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Size = new System.Drawing.Size(902, 20);
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.StyleController = this.rootLayoutControl;
            this.multiselectSearchableLookupНаименованиеПеречняНацРежим.TabIndex = 32;
            // 
            // checkEditНацИскл
            // 
            this.checkEditНацИскл.Location = new System.Drawing.Point(15, 860);
            this.checkEditНацИскл.MaximumSize = new System.Drawing.Size(200, 0);
            this.checkEditНацИскл.Name = "checkEditНацИскл";
            this.checkEditНацИскл.Properties.Caption = "Допускается исключение";
            this.checkEditНацИскл.Size = new System.Drawing.Size(200, 19);
            this.checkEditНацИскл.StyleController = this.rootLayoutControl;
            this.checkEditНацИскл.TabIndex = 33;
            // 
            // memoEditОбоснованиеИскл
            // 
            this.memoEditОбоснованиеИскл.Location = new System.Drawing.Point(33, 903);
            this.memoEditОбоснованиеИскл.MaximumSize = new System.Drawing.Size(0, 50);
            this.memoEditОбоснованиеИскл.MinimumSize = new System.Drawing.Size(0, 50);
            this.memoEditОбоснованиеИскл.Name = "memoEditОбоснованиеИскл";
            this.memoEditОбоснованиеИскл.Size = new System.Drawing.Size(1036, 50);
            this.memoEditОбоснованиеИскл.StyleController = this.rootLayoutControl;
            this.memoEditОбоснованиеИскл.TabIndex = 34;
            // 
            // спецификацияКонтрактаЛпListControl
            // 
            this.спецификацияКонтрактаЛпListControl.AddActionSupported = true;
            this.спецификацияКонтрактаЛпListControl.AddCopyActionSupported = true;
            this.спецификацияКонтрактаЛпListControl.AllowRowsReorder = false;
            this.спецификацияКонтрактаЛпListControl.DeleteActionSupported = true;
            this.спецификацияКонтрактаЛпListControl.Location = new System.Drawing.Point(15, 470);
            this.спецификацияКонтрактаЛпListControl.MaximumSize = new System.Drawing.Size(0, 150);
            this.спецификацияКонтрактаЛпListControl.MinimumSize = new System.Drawing.Size(303, 150);
            this.спецификацияКонтрактаЛпListControl.Name = "спецификацияКонтрактаЛпListControl";
            this.спецификацияКонтрактаЛпListControl.OpenActionSupported = true;
            this.спецификацияКонтрактаЛпListControl.Size = new System.Drawing.Size(1054, 150);
            this.спецификацияКонтрактаЛпListControl.TabIndex = 23;
            this.спецификацияКонтрактаЛпListControl.УсловноеФорматированиеVisible = true;
            // 
            // labelControlQF
            // 
            this.labelControlQF.Location = new System.Drawing.Point(15, 155);
            this.labelControlQF.Name = "labelControlQF";
            this.labelControlQF.Size = new System.Drawing.Size(33, 13);
            this.labelControlQF.StyleController = this.rootLayoutControl;
            this.labelControlQF.TabIndex = 22;
            this.labelControlQF.Text = "Метод";
            // 
            // textEditИнаяПричинаИзмененияЕдИзм
            // 
            this.textEditИнаяПричинаИзмененияЕдИзм.Location = new System.Drawing.Point(321, 83);
            this.textEditИнаяПричинаИзмененияЕдИзм.Name = "textEditИнаяПричинаИзмененияЕдИзм";
            this.textEditИнаяПричинаИзмененияЕдИзм.Properties.NullValuePrompt = "Укажите причину изменения ед. изм. кода КТРУ";
            this.textEditИнаяПричинаИзмененияЕдИзм.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEditИнаяПричинаИзмененияЕдИзм.Size = new System.Drawing.Size(748, 20);
            this.textEditИнаяПричинаИзмененияЕдИзм.StyleController = this.rootLayoutControl;
            this.textEditИнаяПричинаИзмененияЕдИзм.TabIndex = 3;
            // 
            // comboBoxEditПричинаИзмененияЕдИзм
            // 
            this.comboBoxEditПричинаИзмененияЕдИзм.Location = new System.Drawing.Point(161, 83);
            this.comboBoxEditПричинаИзмененияЕдИзм.Name = "comboBoxEditПричинаИзмененияЕдИзм";
            this.comboBoxEditПричинаИзмененияЕдИзм.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditПричинаИзмененияЕдИзм.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEditПричинаИзмененияЕдИзм.StyleController = this.rootLayoutControl;
            this.comboBoxEditПричинаИзмененияЕдИзм.TabIndex = 2;
            // 
            // checkEditКоличествоТекстом
            // 
            this.checkEditКоличествоТекстом.Location = new System.Drawing.Point(321, 107);
            this.checkEditКоличествоТекстом.Name = "checkEditКоличествоТекстом";
            this.checkEditКоличествоТекстом.Properties.Caption = "Указать в текстовом виде";
            this.checkEditКоличествоТекстом.Size = new System.Drawing.Size(748, 19);
            this.checkEditКоличествоТекстом.StyleController = this.rootLayoutControl;
            this.checkEditКоличествоТекстом.TabIndex = 6;
            // 
            // textEditКоличествоТекстом
            // 
            this.textEditКоличествоТекстом.Location = new System.Drawing.Point(161, 131);
            this.textEditКоличествоТекстом.MaximumSize = new System.Drawing.Size(156, 20);
            this.textEditКоличествоТекстом.MinimumSize = new System.Drawing.Size(0, 20);
            this.textEditКоличествоТекстом.Name = "textEditКоличествоТекстом";
            this.textEditКоличествоТекстом.Size = new System.Drawing.Size(156, 20);
            this.textEditКоличествоТекстом.StyleController = this.rootLayoutControl;
            this.textEditКоличествоТекстом.TabIndex = 5;
            // 
            // multiselectSearchableLookupСтраныПроизводителей
            // 
            this.multiselectSearchableLookupСтраныПроизводителей.SelectionChangedEventEnabled = false;
            this.multiselectSearchableLookupСтраныПроизводителей.LocateFieldName = "";
            this.multiselectSearchableLookupСтраныПроизводителей.Location = new System.Drawing.Point(161, 683);
            this.multiselectSearchableLookupСтраныПроизводителей.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.multiselectSearchableLookupСтраныПроизводителей.MultiselectDisabled = false;
            this.multiselectSearchableLookupСтраныПроизводителей.Name = "multiselectSearchableLookupСтраныПроизводителей";
            this.multiselectSearchableLookupСтраныПроизводителей.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.multiselectSearchableLookupСтраныПроизводителей.Size = new System.Drawing.Size(908, 20);
            this.multiselectSearchableLookupСтраныПроизводителей.StyleController = this.rootLayoutControl;
            this.multiselectSearchableLookupСтраныПроизводителей.TabIndex = 18;
            // 
            // comboBoxEditТипОбъектаЗакупки
            // 
            this.comboBoxEditТипОбъектаЗакупки.Location = new System.Drawing.Point(161, 244);
            this.comboBoxEditТипОбъектаЗакупки.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEditТипОбъектаЗакупки.Name = "comboBoxEditТипОбъектаЗакупки";
            this.comboBoxEditТипОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditТипОбъектаЗакупки.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEditТипОбъектаЗакупки.StyleController = this.rootLayoutControl;
            this.comboBoxEditТипОбъектаЗакупки.TabIndex = 10;
            // 
            // comboBoxEditСтавкаНДС
            // 
            this.comboBoxEditСтавкаНДС.Location = new System.Drawing.Point(161, 220);
            this.comboBoxEditСтавкаНДС.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEditСтавкаНДС.Name = "comboBoxEditСтавкаНДС";
            this.comboBoxEditСтавкаНДС.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditСтавкаНДС.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEditСтавкаНДС.StyleController = this.rootLayoutControl;
            this.comboBoxEditСтавкаНДС.TabIndex = 9;
            // 
            // labelControlСтоимостьНеСоответствует
            // 
            this.labelControlСтоимостьНеСоответствует.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlСтоимостьНеСоответствует.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseFont = true;
            this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseForeColor = true;
            this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseTextOptions = true;
            this.labelControlСтоимостьНеСоответствует.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlСтоимостьНеСоответствует.Location = new System.Drawing.Point(324, 272);
            this.labelControlСтоимостьНеСоответствует.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlСтоимостьНеСоответствует.Name = "labelControlСтоимостьНеСоответствует";
            this.labelControlСтоимостьНеСоответствует.Size = new System.Drawing.Size(435, 13);
            this.labelControlСтоимостьНеСоответствует.StyleController = this.rootLayoutControl;
            this.labelControlСтоимостьНеСоответствует.TabIndex = 11;
            this.labelControlСтоимостьНеСоответствует.Text = "Сумма не равна произведению количества на цену за единицу измерения\r\n";
            // 
            // textEditСтоимостьПозиции
            // 
            this.textEditСтоимостьПозиции.Location = new System.Drawing.Point(161, 196);
            this.textEditСтоимостьПозиции.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditСтоимостьПозиции.Name = "textEditСтоимостьПозиции";
            this.textEditСтоимостьПозиции.Size = new System.Drawing.Size(156, 20);
            this.textEditСтоимостьПозиции.StyleController = this.rootLayoutControl;
            this.textEditСтоимостьПозиции.TabIndex = 8;
            // 
            // textEditЦенаЗаЕдиницу
            // 
            this.textEditЦенаЗаЕдиницу.Location = new System.Drawing.Point(161, 172);
            this.textEditЦенаЗаЕдиницу.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditЦенаЗаЕдиницу.Name = "textEditЦенаЗаЕдиницу";
            this.textEditЦенаЗаЕдиницу.Size = new System.Drawing.Size(156, 20);
            this.textEditЦенаЗаЕдиницу.StyleController = this.rootLayoutControl;
            this.textEditЦенаЗаЕдиницу.TabIndex = 7;
            // 
            // textEditКоличествоЧислом
            // 
            this.textEditКоличествоЧислом.Location = new System.Drawing.Point(161, 107);
            this.textEditКоличествоЧислом.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditКоличествоЧислом.MaximumSize = new System.Drawing.Size(156, 20);
            this.textEditКоличествоЧислом.MinimumSize = new System.Drawing.Size(0, 20);
            this.textEditКоличествоЧислом.Name = "textEditКоличествоЧислом";
            this.textEditКоличествоЧислом.Size = new System.Drawing.Size(156, 20);
            this.textEditКоличествоЧислом.StyleController = this.rootLayoutControl;
            this.textEditКоличествоЧислом.TabIndex = 4;
            // 
            // HintButtonСрокГодности
            // 
            this.HintButtonСрокГодности.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HintButtonСрокГодности.BackgroundImage")));
            this.HintButtonСрокГодности.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HintButtonСрокГодности.Location = new System.Drawing.Point(253, 624);
            this.HintButtonСрокГодности.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.HintButtonСрокГодности.MaximumSize = new System.Drawing.Size(19, 18);
            this.HintButtonСрокГодности.MinimumSize = new System.Drawing.Size(19, 18);
            this.HintButtonСрокГодности.Name = "HintButtonСрокГодности";
            this.HintButtonСрокГодности.Size = new System.Drawing.Size(19, 18);
            toolTipItem1.Text = "Укажите последний день месяца, предшествующего месяцу, указанному на упаковке лекарственного препарата.";
            superToolTip1.Items.Add(toolTipItem1);
            this.HintButtonСрокГодности.SuperTip = superToolTip1;
            this.HintButtonСрокГодности.TabIndex = 17;
            this.HintButtonСрокГодности.TabStop = false;
            // 
            // классификаторКодаSwitchControl
            // 
            this.классификаторКодаSwitchControl.EnableIXtraResizeableControlInterfaceProxy = false;
            this.классификаторКодаSwitchControl.Location = new System.Drawing.Point(15, 298);
            this.классификаторКодаSwitchControl.Margin = new System.Windows.Forms.Padding(0);
            this.классификаторКодаSwitchControl.MinimumSize = new System.Drawing.Size(0, 62);
            this.классификаторКодаSwitchControl.Name = "классификаторКодаSwitchControl";
            this.классификаторКодаSwitchControl.Size = new System.Drawing.Size(1054, 62);
            this.классификаторКодаSwitchControl.TabIndex = 12;
            this.классификаторКодаSwitchControl.КТРУPresenterCreator = null;
            this.классификаторКодаSwitchControl.ОКПД2PresenterCreator = null;
            // 
            // textEditSID
            // 
            this.textEditSID.Location = new System.Drawing.Point(153, 777);
            this.textEditSID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditSID.Name = "textEditSID";
            this.textEditSID.Size = new System.Drawing.Size(434, 20);
            this.textEditSID.StyleController = this.rootLayoutControl;
            this.textEditSID.TabIndex = 21;
            // 
            // dateTimeControlЛекарство_СрокГодности
            // 
            this.dateTimeControlЛекарство_СрокГодности.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateTimeControlЛекарство_СрокГодности.Location = new System.Drawing.Point(161, 624);
            this.dateTimeControlЛекарство_СрокГодности.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimeControlЛекарство_СрокГодности.MinimumSize = new System.Drawing.Size(69, 16);
            this.dateTimeControlЛекарство_СрокГодности.MinValue = new System.DateTime(((long)(0)));
            this.dateTimeControlЛекарство_СрокГодности.Name = "dateTimeControlЛекарство_СрокГодности";
            this.dateTimeControlЛекарство_СрокГодности.Size = new System.Drawing.Size(88, 21);
            this.dateTimeControlЛекарство_СрокГодности.TabIndex = 16;
            this.dateTimeControlЛекарство_СрокГодности.Value = null;
            // 
            // названиеTextBox
            // 
            this.названиеTextBox.Location = new System.Drawing.Point(161, 33);
            this.названиеTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.названиеTextBox.Name = "названиеTextBox";
            this.названиеTextBox.Size = new System.Drawing.Size(418, 20);
            this.названиеTextBox.StyleController = this.rootLayoutControl;
            this.названиеTextBox.TabIndex = 0;
            // 
            // подразделениеLookupControl
            // 
            this.подразделениеLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.подразделениеLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.подразделениеLookupControl.Appearance.Options.UseFont = true;
            this.подразделениеLookupControl.CanSelectParents = true;
            this.подразделениеLookupControl.Location = new System.Drawing.Point(161, 743);
            this.подразделениеLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.подразделениеLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
            this.подразделениеLookupControl.Name = "подразделениеLookupControl";
            this.подразделениеLookupControl.NodeEqualityComparer = null;
            this.подразделениеLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.подразделениеLookupControl.SelectedValue = null;
            this.подразделениеLookupControl.Size = new System.Drawing.Size(908, 22);
            this.подразделениеLookupControl.TabIndex = 20;
            this.подразделениеLookupControl.TreeNodesEmbedder = null;
            // 
            // единицаИзмеренияLookupControl
            // 
            this.единицаИзмеренияLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.единицаИзмеренияLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.единицаИзмеренияLookupControl.Appearance.Options.UseFont = true;
            this.единицаИзмеренияLookupControl.CanSelectParents = false;
            this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(161, 57);
            this.единицаИзмеренияLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(0, 18);
            this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
            this.единицаИзмеренияLookupControl.NodeEqualityComparer = null;
            this.единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.единицаИзмеренияLookupControl.SelectedValue = null;
            this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(418, 22);
            this.единицаИзмеренияLookupControl.TabIndex = 1;
            this.единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
            // 
            // категорияРасходовLookupControl
            // 
            this.категорияРасходовLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.категорияРасходовLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.категорияРасходовLookupControl.Appearance.Options.UseFont = true;
            this.категорияРасходовLookupControl.CanSelectParents = true;
            this.категорияРасходовLookupControl.Location = new System.Drawing.Point(161, 712);
            this.категорияРасходовLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.категорияРасходовLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
            this.категорияРасходовLookupControl.Name = "категорияРасходовLookupControl";
            this.категорияРасходовLookupControl.NodeEqualityComparer = null;
            this.категорияРасходовLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.категорияРасходовLookupControl.SelectedValue = null;
            this.категорияРасходовLookupControl.Size = new System.Drawing.Size(908, 22);
            this.категорияРасходовLookupControl.TabIndex = 19;
            this.категорияРасходовLookupControl.TreeNodesEmbedder = null;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSID,
            this.layoutControlGroupОбщаяИнформация,
            this.layoutControlGroupЛекарственныйПрепарат,
            this.layoutControlGroup4,
            this.layoutControlGroupНац,
            this.emptySpaceItemBottom});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1084, 1013);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemSID
            // 
            this.layoutControlItemSID.Control = this.textEditSID;
            this.layoutControlItemSID.CustomizationFormText = "SID";
            this.layoutControlItemSID.Location = new System.Drawing.Point(0, 955);
            this.layoutControlItemSID.MaxSize = new System.Drawing.Size(584, 27);
            this.layoutControlItemSID.MinSize = new System.Drawing.Size(584, 27);
            this.layoutControlItemSID.Name = "layoutControlItemSID";
            this.layoutControlItemSID.Size = new System.Drawing.Size(1074, 27);
            this.layoutControlItemSID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSID.Text = "SID";
            this.layoutControlItemSID.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlGroupОбщаяИнформация
            // 
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
            this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem5,
            this.layoutControlItem1,
            this.layoutControlItemКоличествоЧислом,
            this.layoutControlItemЦенаЗаЕдиницу,
            this.layoutControlItemСтоимость,
            this.layoutControlItemСтоимостьНеСоответствует,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItemКоличествоТекстом,
            this.layoutControlItemВыключательКоличествоТекстом,
            this.emptySpaceItemЦенаБезНдс,
            this.emptySpaceItemСуммаБезНдс,
            this.layoutControlItemПричинаИзмененияЕдизм,
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм,
            this.layoutControlItemQF,
            this.layoutControlItemCheckEditЛп,
            this.layoutControlItemCheckEditМедИзд,
            this.layoutControlItemУточнениеОКПД2});
            this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
            this.layoutControlGroupОбщаяИнформация.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(1074, 435);
            this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.названиеTextBox;
            this.layoutControlItem5.CustomizationFormText = "Наименование:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(568, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(568, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Наименование";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.единицаИзмеренияLookupControl;
            this.layoutControlItem2.CustomizationFormText = "Единица измерения";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(568, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(568, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1058, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Единица измерения";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(143, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 260);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(1058, 5);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.классификаторКодаSwitchControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1058, 66);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemКоличествоЧислом
            // 
            this.layoutControlItemКоличествоЧислом.Control = this.textEditКоличествоЧислом;
            this.layoutControlItemКоличествоЧислом.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItemКоличествоЧислом.Name = "layoutControlItemКоличествоЧислом";
            this.layoutControlItemКоличествоЧислом.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemКоличествоЧислом.Text = "Количество";
            this.layoutControlItemКоличествоЧислом.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItemЦенаЗаЕдиницу
            // 
            this.layoutControlItemЦенаЗаЕдиницу.Control = this.textEditЦенаЗаЕдиницу;
            this.layoutControlItemЦенаЗаЕдиницу.CustomizationFormText = "Цена за единицу";
            this.layoutControlItemЦенаЗаЕдиницу.Location = new System.Drawing.Point(0, 139);
            this.layoutControlItemЦенаЗаЕдиницу.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemЦенаЗаЕдиницу.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemЦенаЗаЕдиницу.Name = "layoutControlItemЦенаЗаЕдиницу";
            this.layoutControlItemЦенаЗаЕдиницу.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemЦенаЗаЕдиницу.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemЦенаЗаЕдиницу.Text = "Цена за единицу";
            this.layoutControlItemЦенаЗаЕдиницу.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItemСтоимость
            // 
            this.layoutControlItemСтоимость.Control = this.textEditСтоимостьПозиции;
            this.layoutControlItemСтоимость.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItemСтоимость.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemСтоимость.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemСтоимость.Name = "layoutControlItemСтоимость";
            this.layoutControlItemСтоимость.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemСтоимость.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСтоимость.Text = "Сумма";
            this.layoutControlItemСтоимость.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItemСтоимостьНеСоответствует
            // 
            this.layoutControlItemСтоимостьНеСоответствует.Control = this.labelControlСтоимостьНеСоответствует;
            this.layoutControlItemСтоимостьНеСоответствует.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemСтоимостьНеСоответствует.FillControlToClientArea = false;
            this.layoutControlItemСтоимостьНеСоответствует.Location = new System.Drawing.Point(0, 235);
            this.layoutControlItemСтоимостьНеСоответствует.MaxSize = new System.Drawing.Size(568, 25);
            this.layoutControlItemСтоимостьНеСоответствует.MinSize = new System.Drawing.Size(568, 25);
            this.layoutControlItemСтоимостьНеСоответствует.Name = "layoutControlItemСтоимостьНеСоответствует";
            this.layoutControlItemСтоимостьНеСоответствует.Size = new System.Drawing.Size(1058, 25);
            this.layoutControlItemСтоимостьНеСоответствует.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСтоимостьНеСоответствует.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСтоимостьНеСоответствует.TextVisible = false;
            this.layoutControlItemСтоимостьНеСоответствует.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditСтавкаНДС;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 187);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Ставка НДС";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEditТипОбъектаЗакупки;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 211);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Тип объекта закупки";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItemКоличествоТекстом
            // 
            this.layoutControlItemКоличествоТекстом.Control = this.textEditКоличествоТекстом;
            this.layoutControlItemКоличествоТекстом.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItemКоличествоТекстом.Name = "layoutControlItemКоличествоТекстом";
            this.layoutControlItemКоличествоТекстом.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemКоличествоТекстом.Text = "Количество";
            this.layoutControlItemКоличествоТекстом.TextSize = new System.Drawing.Size(143, 13);
            this.layoutControlItemКоличествоТекстом.TrimClientAreaToControl = false;
            this.layoutControlItemКоличествоТекстом.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemВыключательКоличествоТекстом
            // 
            this.layoutControlItemВыключательКоличествоТекстом.Control = this.checkEditКоличествоТекстом;
            this.layoutControlItemВыключательКоличествоТекстом.Location = new System.Drawing.Point(306, 74);
            this.layoutControlItemВыключательКоличествоТекстом.Name = "layoutControlItemВыключательКоличествоТекстом";
            this.layoutControlItemВыключательКоличествоТекстом.Size = new System.Drawing.Size(752, 48);
            this.layoutControlItemВыключательКоличествоТекстом.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemВыключательКоличествоТекстом.TextVisible = false;
            this.layoutControlItemВыключательКоличествоТекстом.TrimClientAreaToControl = false;
            // 
            // emptySpaceItemЦенаБезНдс
            // 
            this.emptySpaceItemЦенаБезНдс.AllowHotTrack = false;
            this.emptySpaceItemЦенаБезНдс.Location = new System.Drawing.Point(306, 139);
            this.emptySpaceItemЦенаБезНдс.MaxSize = new System.Drawing.Size(262, 24);
            this.emptySpaceItemЦенаБезНдс.MinSize = new System.Drawing.Size(262, 24);
            this.emptySpaceItemЦенаБезНдс.Name = "emptySpaceItemЦенаБезНдс";
            this.emptySpaceItemЦенаБезНдс.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.emptySpaceItemЦенаБезНдс.Size = new System.Drawing.Size(752, 24);
            this.emptySpaceItemЦенаБезНдс.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemЦенаБезНдс.Text = "Цена без НДС:";
            this.emptySpaceItemЦенаБезНдс.TextSize = new System.Drawing.Size(143, 0);
            this.emptySpaceItemЦенаБезНдс.TextVisible = true;
            // 
            // emptySpaceItemСуммаБезНдс
            // 
            this.emptySpaceItemСуммаБезНдс.AllowHotTrack = false;
            this.emptySpaceItemСуммаБезНдс.Location = new System.Drawing.Point(306, 163);
            this.emptySpaceItemСуммаБезНдс.MaxSize = new System.Drawing.Size(262, 24);
            this.emptySpaceItemСуммаБезНдс.MinSize = new System.Drawing.Size(262, 24);
            this.emptySpaceItemСуммаБезНдс.Name = "emptySpaceItemСуммаБезНдс";
            this.emptySpaceItemСуммаБезНдс.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.emptySpaceItemСуммаБезНдс.Size = new System.Drawing.Size(752, 24);
            this.emptySpaceItemСуммаБезНдс.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemСуммаБезНдс.Text = "Сумма без НДС:";
            this.emptySpaceItemСуммаБезНдс.TextSize = new System.Drawing.Size(143, 0);
            this.emptySpaceItemСуммаБезНдс.TextVisible = true;
            // 
            // layoutControlItemПричинаИзмененияЕдизм
            // 
            this.layoutControlItemПричинаИзмененияЕдизм.Control = this.comboBoxEditПричинаИзмененияЕдИзм;
            this.layoutControlItemПричинаИзмененияЕдизм.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemПричинаИзмененияЕдизм.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemПричинаИзмененияЕдизм.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItemПричинаИзмененияЕдизм.Name = "layoutControlItemПричинаИзмененияЕдизм";
            this.layoutControlItemПричинаИзмененияЕдизм.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemПричинаИзмененияЕдизм.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemПричинаИзмененияЕдизм.Text = "Причина изменения ед. изм.";
            this.layoutControlItemПричинаИзмененияЕдизм.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItemИнаяПричинаИзмененияЕдИзм
            // 
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.Control = this.textEditИнаяПричинаИзмененияЕдИзм;
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.Location = new System.Drawing.Point(306, 50);
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.Name = "layoutControlItemИнаяПричинаИзмененияЕдИзм";
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.Size = new System.Drawing.Size(752, 24);
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemИнаяПричинаИзмененияЕдИзм.TextVisible = false;
            // 
            // layoutControlItemQF
            // 
            this.layoutControlItemQF.Control = this.labelControlQF;
            this.layoutControlItemQF.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemQF.Name = "layoutControlItemQF";
            this.layoutControlItemQF.Size = new System.Drawing.Size(1058, 17);
            this.layoutControlItemQF.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemQF.TextVisible = false;
            // 
            // layoutControlItemCheckEditЛп
            // 
            this.layoutControlItemCheckEditЛп.Control = this.checkEditЛп;
            this.layoutControlItemCheckEditЛп.Location = new System.Drawing.Point(0, 378);
            this.layoutControlItemCheckEditЛп.Name = "layoutControlItemCheckEditЛп";
            this.layoutControlItemCheckEditЛп.Size = new System.Drawing.Size(1058, 23);
            this.layoutControlItemCheckEditЛп.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckEditЛп.TextVisible = false;
            // 
            // layoutControlItemCheckEditМедИзд
            // 
            this.layoutControlItemCheckEditМедИзд.Control = this.checkEditМедИзд;
            this.layoutControlItemCheckEditМедИзд.Location = new System.Drawing.Point(0, 355);
            this.layoutControlItemCheckEditМедИзд.Name = "layoutControlItemCheckEditМедИзд";
            this.layoutControlItemCheckEditМедИзд.Size = new System.Drawing.Size(1058, 23);
            this.layoutControlItemCheckEditМедИзд.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckEditМедИзд.TextVisible = false;
            // 
            // layoutControlGroupЛекарственныйПрепарат
            // 
            this.layoutControlGroupЛекарственныйПрепарат.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupЛекарственныйПрепарат.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupЛекарственныйПрепарат.CustomizationFormText = "Информация о лекарственном препарате";
            this.layoutControlGroupЛекарственныйПрепарат.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemСрокГодности,
            this.layoutControlItem3,
            this.emptySpaceItem8,
            this.simpleSeparator1,
            this.layoutControlItem4});
            this.layoutControlGroupЛекарственныйПрепарат.Location = new System.Drawing.Point(0, 435);
            this.layoutControlGroupЛекарственныйПрепарат.Name = "layoutControlGroupЛекарственныйПрепарат";
            this.layoutControlGroupЛекарственныйПрепарат.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupЛекарственныйПрепарат.Size = new System.Drawing.Size(1074, 215);
            this.layoutControlGroupЛекарственныйПрепарат.Text = "Информация о лекарственном препарате";
            // 
            // layoutControlItemСрокГодности
            // 
            this.layoutControlItemСрокГодности.Control = this.dateTimeControlЛекарство_СрокГодности;
            this.layoutControlItemСрокГодности.CustomizationFormText = "Срок годности:";
            this.layoutControlItemСрокГодности.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItemСрокГодности.MaxSize = new System.Drawing.Size(238, 25);
            this.layoutControlItemСрокГодности.MinSize = new System.Drawing.Size(238, 25);
            this.layoutControlItemСрокГодности.Name = "layoutControlItemСрокГодности";
            this.layoutControlItemСрокГодности.Size = new System.Drawing.Size(238, 25);
            this.layoutControlItemСрокГодности.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСрокГодности.Text = "Срок годности";
            this.layoutControlItemСрокГодности.TextSize = new System.Drawing.Size(143, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.HintButtonСрокГодности;
            this.layoutControlItem3.CustomizationFormText = "СрокГодностиHint";
            this.layoutControlItem3.Location = new System.Drawing.Point(238, 156);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(26, 25);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(26, 25);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(26, 25);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(264, 156);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(304, 25);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(304, 25);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(794, 25);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1058, 2);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.спецификацияКонтрактаЛпListControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 2);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1058, 154);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.CustomizationFormText = "Дополнительно";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.категорияlayoutControlItem,
            this.подразделениеlayoutControlItem,
            this.emptySpaceItem10,
            this.emptySpaceItem11,
            this.layoutControlItemСтраныПроисхождения});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 650);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1074, 120);
            this.layoutControlGroup4.Text = "Дополнительно";
            // 
            // layoutControlGroupНац
            // 
            this.layoutControlGroupНац.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroupНац.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupНац.ExpandButtonVisible = true;
            this.layoutControlGroupНац.ExpandOnDoubleClick = true;
            this.layoutControlGroupНац.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemНацИскл,
            this.layoutControlItemОбоснованиеНацИскл,
            this.layoutControlItemНацЗапрет,
            this.layoutControlItemНацОграничение,
            this.layoutControlItemНацПреимущество,
            this.layoutControlItemНаименованиеПеречняНацРежим});
            this.layoutControlGroupНац.Location = new System.Drawing.Point(0, 770);
            this.layoutControlGroupНац.Name = "layoutControlGroupНац";
            this.layoutControlGroupНац.Size = new System.Drawing.Size(1074, 185);
            this.layoutControlGroupНац.Text = "Нац. режим";
            // 
            // категорияlayoutControlItem
            // 
            this.категорияlayoutControlItem.Control = this.категорияРасходовLookupControl;
            this.категорияlayoutControlItem.CustomizationFormText = "Категория расходов";
            this.категорияlayoutControlItem.Location = new System.Drawing.Point(0, 29);
            this.категорияlayoutControlItem.Name = "категорияlayoutControlItem";
            this.категорияlayoutControlItem.Size = new System.Drawing.Size(1058, 26);
            this.категорияlayoutControlItem.Text = "Категория расходов";
            this.категорияlayoutControlItem.TextSize = new System.Drawing.Size(143, 13);
            // 
            // подразделениеlayoutControlItem
            // 
            this.подразделениеlayoutControlItem.Control = this.подразделениеLookupControl;
            this.подразделениеlayoutControlItem.CustomizationFormText = "Подразделение";
            this.подразделениеlayoutControlItem.Location = new System.Drawing.Point(0, 60);
            this.подразделениеlayoutControlItem.Name = "подразделениеlayoutControlItem";
            this.подразделениеlayoutControlItem.Size = new System.Drawing.Size(1058, 26);
            this.подразделениеlayoutControlItem.Text = "Подразделение";
            this.подразделениеlayoutControlItem.TextSize = new System.Drawing.Size(143, 13);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(1058, 5);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 55);
            this.emptySpaceItem11.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem11.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(1058, 5);
            this.emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemСтраныПроисхождения
            // 
            this.layoutControlItemСтраныПроисхождения.Control = this.multiselectSearchableLookupСтраныПроизводителей;
            this.layoutControlItemСтраныПроисхождения.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemСтраныПроисхождения.Name = "layoutControlItemСтраныПроисхождения";
            this.layoutControlItemСтраныПроисхождения.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItemСтраныПроисхождения.Text = "Страны происхождения";
            this.layoutControlItemСтраныПроисхождения.TextSize = new System.Drawing.Size(143, 13);
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 982);
            this.emptySpaceItemBottom.MaxSize = new System.Drawing.Size(0, 1);
            this.emptySpaceItemBottom.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(1074, 21);
            this.emptySpaceItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemНацЗапрет
            // 
            this.layoutControlItemНацЗапрет.Control = this.checkEditНацЗапрет;
            this.layoutControlItemНацЗапрет.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemНацЗапрет.Name = "layoutControlItemНацЗапрет";
            this.layoutControlItemНацЗапрет.Size = new System.Drawing.Size(352, 23);
            this.layoutControlItemНацЗапрет.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНацЗапрет.TextVisible = false;
            // 
            // layoutControlItemНацОграничение
            // 
            this.layoutControlItemНацОграничение.Control = this.checkEditНацОграничение;
            this.layoutControlItemНацОграничение.FillControlToClientArea = false;
            this.layoutControlItemНацОграничение.Location = new System.Drawing.Point(352, 0);
            this.layoutControlItemНацОграничение.Name = "layoutControlItemНацОграничение";
            this.layoutControlItemНацОграничение.Size = new System.Drawing.Size(352, 23);
            this.layoutControlItemНацОграничение.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНацОграничение.TextVisible = false;
            // 
            // layoutControlItemНацПреимущество
            // 
            this.layoutControlItemНацПреимущество.Control = this.checkEditНацПреимущество;
            this.layoutControlItemНацПреимущество.Location = new System.Drawing.Point(704, 0);
            this.layoutControlItemНацПреимущество.Name = "layoutControlItemНацПреимущество";
            this.layoutControlItemНацПреимущество.Size = new System.Drawing.Size(350, 23);
            this.layoutControlItemНацПреимущество.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНацПреимущество.TextVisible = false;
            // 
            // layoutControlItemНаименованиеПеречняНацРежим
            // 
            this.layoutControlItemНаименованиеПеречняНацРежим.Control = this.multiselectSearchableLookupНаименованиеПеречняНацРежим;
            this.layoutControlItemНаименованиеПеречняНацРежим.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemНаименованиеПеречняНацРежим.Name = "layoutControlItemНаименованиеПеречняНацРежим";
            this.layoutControlItemНаименованиеПеречняНацРежим.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItemНаименованиеПеречняНацРежим.Text = "Наименование перечня";
            this.layoutControlItemНаименованиеПеречняНацРежим.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemНаименованиеПеречняНацРежим.TextSize = new System.Drawing.Size(127, 13);
            this.layoutControlItemНаименованиеПеречняНацРежим.TextToControlDistance = 5;
            // 
            // layoutControlItemНацИскл
            // 
            this.layoutControlItemНацИскл.Control = this.checkEditНацИскл;
            this.layoutControlItemНацИскл.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemНацИскл.Name = "layoutControlItemНацИскл";
            this.layoutControlItemНацИскл.Size = new System.Drawing.Size(1058, 28);
            this.layoutControlItemНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItemНацИскл.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНацИскл.TextVisible = false;
            // 
            // layoutControlItemОбоснованиеНацИскл
            // 
            this.layoutControlItemОбоснованиеНацИскл.Control = this.memoEditОбоснованиеИскл;
            this.layoutControlItemОбоснованиеНацИскл.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItemОбоснованиеНацИскл.Name = "layoutControlItemОбоснованиеНацИскл";
            this.layoutControlItemОбоснованиеНацИскл.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 4, 3);
            this.layoutControlItemОбоснованиеНацИскл.Size = new System.Drawing.Size(1058, 78);
            this.layoutControlItemОбоснованиеНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 3);
            this.layoutControlItemОбоснованиеНацИскл.Text = "Обоснование невозможности соблюдения запрета, ограничения";
            this.layoutControlItemОбоснованиеНацИскл.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemОбоснованиеНацИскл.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemОбоснованиеНацИскл.TextSize = new System.Drawing.Size(330, 13);
            this.layoutControlItemОбоснованиеНацИскл.TextToControlDistance = 5;
            // 
            // comboBoxEditУточнениеОКПД2
            // 
            this.comboBoxEditУточнениеОКПД2.Location = new System.Drawing.Point(161, 364);
            this.comboBoxEditУточнениеОКПД2.MaximumSize = new System.Drawing.Size(156, 0);
            this.comboBoxEditУточнениеОКПД2.Name = "comboBoxEditУточнениеОКПД2";
            this.comboBoxEditУточнениеОКПД2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditУточнениеОКПД2.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEditУточнениеОКПД2.StyleController = this.rootLayoutControl;
            this.comboBoxEditУточнениеОКПД2.TabIndex = 26;
            // 
            // layoutControlItemУточнениеОКПД2
            // 
            this.layoutControlItemУточнениеОКПД2.Control = this.comboBoxEditУточнениеОКПД2;
            this.layoutControlItemУточнениеОКПД2.Location = new System.Drawing.Point(0, 331);
            this.layoutControlItemУточнениеОКПД2.Name = "layoutControlItemУточнениеОКПД2";
            this.layoutControlItemУточнениеОКПД2.Size = new System.Drawing.Size(1058, 24);
            this.layoutControlItemУточнениеОКПД2.Text = "Уточнение ОКПД2";
            this.layoutControlItemУточнениеОКПД2.TextSize = new System.Drawing.Size(143, 13);
            // 
            // СпецификацияКонтрактаEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 1065);
            this.Controls.Add(this.rootLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(610, 100);
            this.Name = "СпецификацияКонтрактаEditView";
            this.OKVisible = true;
            this.Text = "Редактирование спецификации контракта";
            this.Title = "Редактирование спецификации контракта";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.rootLayoutControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМедИзд.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЛп.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацПреимущество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацОграничение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацЗапрет.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditНацИскл.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditОбоснованиеИскл.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИнаяПричинаИзмененияЕдИзм.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПричинаИзмененияЕдИзм.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКоличествоТекстом.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоТекстом.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupСтраныПроизводителей.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСтавкаНДС.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСтоимостьПозиции.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЦенаЗаЕдиницу.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоЧислом.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоЧислом)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЦенаЗаЕдиницу)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимость)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимостьНеСоответствует)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоТекстом)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыключательКоличествоТекстом)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemЦенаБезНдс)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСуммаБезНдс)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПричинаИзмененияЕдизм)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнаяПричинаИзмененияЕдИзм)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditЛп)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditМедИзд)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛекарственныйПрепарат)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГодности)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНац)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтраныПроисхождения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацЗапрет)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацОграничение)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацПреимущество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПеречняНацРежим)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацИскл)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеНацИскл)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditУточнениеОКПД2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнениеОКПД2)).EndInit();
            this.ResumeLayout(false);
        }

        private Costs.Presentation.View.Controls.ПодразделениеLookupControl подразделениеLookupControl;
        private Costs.Presentation.View.Controls.КатегорияРасходовLookupControl категорияРасходовLookupControl;
        private System.Windows.Forms.Label label11;
        private Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
        /// <summary>
        /// Root layout control. Its GroupExpandChanged triggers AdjustFormSize, and its auto tab
        /// order is turned off in the constructor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem категорияlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem подразделениеlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit названиеTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Mirivex.Controls.DateTimeControl dateTimeControlЛекарство_СрокГодности;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСрокГодности;
        private DevExpress.XtraEditors.TextEdit textEditSID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSID;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбщаяИнформация;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// Medicine group shown by SetItIsЛекарство. Its visibility also decides the 900 or 600
        /// width.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЛекарственныйПрепарат;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private Costs.Presentation.View.Controls.КлассификаторКодаSwitchControl классификаторКодаSwitchControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Mirivex.Controls.HintButton HintButtonСрокГодности;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.LabelControl labelControlСтоимостьНеСоответствует;
        private DevExpress.XtraEditors.TextEdit textEditСтоимостьПозиции;
        private DevExpress.XtraEditors.TextEdit textEditЦенаЗаЕдиницу;
        private DevExpress.XtraEditors.TextEdit textEditКоличествоЧислом;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоличествоЧислом;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЦенаЗаЕдиницу;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтоимость;
        /// <summary>
        /// Warning row toggled by ShowСтоимостьWarning and HideСтоимостьWarning, each followed by a
        /// resize.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтоимостьНеСоответствует;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemЦенаБезНдс;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemСуммаБезНдс;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditСтавкаНДС;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипОбъектаЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private Costs.Controls.MultiselectSearchableLookup multiselectSearchableLookupСтраныПроизводителей;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтраныПроисхождения;
        private DevExpress.XtraEditors.TextEdit textEditКоличествоТекстом;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоличествоТекстом;
        private DevExpress.XtraEditors.CheckEdit checkEditКоличествоТекстом;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВыключательКоличествоТекстом;
        private DevExpress.XtraEditors.TextEdit textEditИнаяПричинаИзмененияЕдИзм;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditПричинаИзмененияЕдИзм;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПричинаИзмененияЕдизм;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИнаяПричинаИзмененияЕдИзм;
        private DevExpress.XtraEditors.LabelControl labelControlQF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemQF;
        /// <summary>
        /// The form height is measured from the top of this spacer plus its minimum height, so it
        /// must remain the last item in the layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private Costs.Presentation.Forms.Закупки.Контракты.СпецификацияКонтрактаЛпListControl спецификацияКонтрактаЛпListControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditЛп;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckEditЛп;
        private DevExpress.XtraEditors.CheckEdit checkEditМедИзд;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckEditМедИзд;
        private DevExpress.XtraEditors.CheckEdit checkEditНацПреимущество;
        private DevExpress.XtraEditors.CheckEdit checkEditНацОграничение;
        private DevExpress.XtraEditors.CheckEdit checkEditНацЗапрет;
        private Costs.Controls.MultiselectSearchableLookup multiselectSearchableLookupНаименованиеПеречняНацРежим;
        private DevExpress.XtraEditors.CheckEdit checkEditНацИскл;
        private DevExpress.XtraEditors.MemoEdit memoEditОбоснованиеИскл;
        /// <summary>
        /// National-regime group. GetНацРежим and AdjustНац both treat a hidden group as having no
        /// regime.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupНац;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацЗапрет;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацОграничение;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацПреимущество;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименованиеПеречняНацРежим;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацИскл;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОбоснованиеНацИскл;
        /// <summary>
        /// Refinement combo driven by _уточнениеОкпд2Manager, which also shows and hides its layout
        /// item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditУточнениеОКПД2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУточнениеОКПД2;
    }
}
