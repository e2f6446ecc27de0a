/*
 * Bulk editor for several purchase specification items at once. Each editable field sits next to
 * an enable checkbox, and a CheckBoxDataSource over that checkbox reports whether the field is
 * being changed for all items. The constructor builds the controls, gets the КТРУ search and ОКПД2
 * services from the UI factory, and wraps each editor in a data source; the classifier fields get
 * adapters that convert between codes and directory elements. It then ties each editor's Enabled
 * state to its checkbox, with ОКПД2 and КТРУ excluding each other. Module settings hide the
 * expense category and department fields once the form is shown, and classifier presenter creators
 * arrive later through SetОКПДPresenterCreators.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using DevExpress.XtraLayout;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    ///     Представление для создания и редактирования спецификации контракта
    /// </summary>
    public class СпецификацияЗакупкиMultiEditView : EditorView, IСпецификацияЗакупкиMultiEditView, IMultiСпецификацияЗакупкиMappingView
    {
        /// <summary>
        /// Read only in the Shown handler to decide which optional fields are visible. The designer
        /// constructor supplies a fresh ModuleSettings instance.
        /// </summary>
        private readonly IModuleSettings moduleSettings;
        /// <summary>
        /// Null when the view is built without a UI factory, as the designer constructor does.
        /// FindКтру uses it.
        /// </summary>
        private readonly Costs.ClientApi.Interfaces.IПоискКТРУService поискКтруService;
        /// <summary>
        /// Also null without a UI factory. Used by the УточнениеОКПД2 adapter, while the ОКПД2
        /// adapter gets the service from the factory on each conversion.
        /// </summary>
        private readonly Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service;

        /// <summary>
        ///     Источник данных для поля Единица измерениия
        /// </summary>
        public DataSourceWrapperBad<Domain.ReadonlyСправочники.ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl> ЕдиницаИзмеренияWrapper { get; private set; }

        /// <summary>
        ///     Источник данных для поля Подразделение
        /// </summary>
        public DataSourceWrapperBad<Domain.Справочники.Подразделение, ПодразделениеLookupControl> ПодразделениеWrapper { get; private set; }

        /// <summary>
        ///     Источник данных для поля Категория расходов
        /// </summary>
        public DataSourceWrapperBad<Domain.Справочники.КатегорияРасходов, КатегорияРасходовLookupControl> КатегорияРасходовWrapper { get; private set; }

        /// <summary>
        ///     Источник данных для поля ОКПД2
        /// </summary>
        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКПД2Wrapper { get; private set; }

        /// <summary>
        ///     Источник данных для поля КТРУ
        /// </summary>
        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> КТРУWrapper { get; private set; }

        /// <summary>
        ///     Источник данных для поля ТипОбъектаЗакупки
        /// </summary>
        public IDataSource<Domain.Контракты.ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }

        /// <summary>
        ///     Источник данных для поля Страна производителя товара
        /// </summary>
        public IDataSource<System.Collections.Generic.IList<Costs.Domain.Закупки.СтранаПроизводителяТовара>> СтраныПроизводителяТовара { get; private set; }

        /// <summary>
        ///     Источник данных для эдитора "Страна производителя товара"
        /// </summary>
        public MultiselectSearchableLookupDataSource<Domain.Закупки.СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; private set; }

        /// <summary>
        /// Exposes the wrapper through the interface that callers bind to.
        /// </summary>
        public IDataSource<Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмерения => ЕдиницаИзмеренияWrapper;

        /// <summary>
        /// Exposes the wrapper through its data source interface, in the same way as
        /// ЕдиницаИзмерения.
        /// </summary>
        public IDataSource<Domain.Справочники.Подразделение> Подразделение => ПодразделениеWrapper;

        /// <summary>
        /// Same pattern for the expense category wrapper.
        /// </summary>
        public IDataSource<Domain.Справочники.КатегорияРасходов> КатегорияРасходов => КатегорияРасходовWrapper;

        /// <summary>
        /// The ОКПД2 and КТРУ values are exchanged as plain code strings.
        /// </summary>
        public IDataSource<string> ОКПД2 => ОКПД2Wrapper;

        /// <summary>
        /// КТРУ codes travel as strings, like ОКПД2. The wrapper's adapter turns them into
        /// classifier elements.
        /// </summary>
        public IDataSource<string> КТРУ => КТРУWrapper;

        /// <summary>
        /// Assigned once in the constructor, to an adapter over уточнениеОКПД2Control that converts
        /// codes to ОКПД2 directory elements.
        /// </summary>
        public IDataSource<string> УточнениеОКПД2 { get; }

        /// <summary>
        /// Built from the three regime check edits each time it is read, not stored.
        /// </summary>
        public IDataSource<Domain.Закупки.ОграниченияПоНацРежиму> НацРежим { get; }

        /// <summary>
        /// True when the user turned on editing of the unit for all selected items.
        /// </summary>
        public IDataSource<bool> EдиницаИзмеренияModified { get; private set; }

        public IDataSource<bool> СтавкаНдсModified { get; private set; }

        /// <summary>
        /// Like the other flags set in the constructor, this one is true exactly when its enable
        /// checkbox is checked.
        /// </summary>
        public IDataSource<bool> ТипОбъектаЗакупкиModified { get; private set; }

        /// <summary>
        /// Through the checkboxes alone, Окпд2Modified and КтруModified cannot both be true,
        /// because checking one box unchecks the other.
        /// </summary>
        public IDataSource<bool> Окпд2Modified { get; private set; }

        public IDataSource<bool> КтруModified { get; private set; }

        public IDataSource<bool> СтранаПроисхожденияModified { get; private set; }

        public IDataSource<bool> КатегорияРасходовModified { get; private set; }

        public IDataSource<bool> ПодразделениеModified { get; private set; }

        /// <summary>
        /// Get-only, and assigned in the constructor from the refinement checkbox.
        /// </summary>
        public IDataSource<bool> УточнениеОКПД2Modified { get; }

        public IDataSource<bool> НацРежимModified { get; }

        /// <summary>
        ///     Конструктор для дизайнера
        /// </summary>
        public СпецификацияЗакупкиMultiEditView()
            : this(null, new ModuleSettings())
        { }

        /// <summary>
        /// The UI factory supplies the КТРУ search and ОКПД2 services. Module settings decide which
        /// optional fields are visible.
        /// </summary>
        public СпецификацияЗакупкиMultiEditView(IUIFactory ui, IModuleSettings moduleSettings)
        {
            // Must run first, because every later step uses controls created here.
            InitializeComponent();

            // The null-conditional call leaves both service fields null when ui is null.
            поискКтруService = ui?.ServiceFactory.GetПоискКТРУService();
            окпд2Service = ui?.ServiceFactory.GetОкпд2Service();

            base.BindAutoSize(rootLayoutControl, 100);

            this.moduleSettings = moduleSettings;

            // Each Modified flag reflects its enable checkbox, so only fields whose box is checked
            // count as edited in bulk.
            EдиницаИзмеренияModified = new CheckBoxDataSource(единицаИзмеренияEnabledCheckBox);
            ТипОбъектаЗакупкиModified = new CheckBoxDataSource(типОбъектаЗакупкиEnabledCheckBox);
            Окпд2Modified = new CheckBoxDataSource(окпд2EnabledCheckBox);
            КтруModified = new CheckBoxDataSource(ктруEnabledCheckBox);
            КатегорияРасходовModified = new CheckBoxDataSource(категорияРасходовEnabledCheckBox);
            ПодразделениеModified = new CheckBoxDataSource(подразделениеEnabledCheckBox);
            УточнениеОКПД2Modified = new CheckBoxDataSource(уточнениеОКПД2EnabledCheckBox);
            НацРежимModified = new CheckBoxDataSource(национальныйРежимEnabledCheckBox);

            // Each wrapper is created around its control first. InnerDataSource is set afterwards
            // because the adapter is built on the wrapper's View.
            ОКПД2Wrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(окдп2Control);
            КТРУWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(ктруControl);
            // Maps an ОКПД2 code to an element from the actual ОКПД2 directory, and an element
            // back to its code.
            ОКПД2Wrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(ОКПД2Wrapper.View, z => z.Код, z => ui.ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));
            // Maps a КТРУ code to a classifier element. An empty or null code gives null, which
            // leaves the field blank.
            КТРУWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(КТРУWrapper.View, z => z.Код, z => {
                if (string.IsNullOrEmpty(z))
                    return null;
                
                var ктру = FindКтру(z);
                // An unknown code, or a lookup result without a code, still becomes an element
                // with an empty name. This keeps the code the user typed instead of dropping it.
                if (ктру?.Код == null) {
                    return new Decree.Dictionary.ЭлементКлассификатора(z, "");
                }

                // A КТРУ found with a code is returned as it is, so its real name is shown.
                return ктру;
            });

            // No InnerDataSource is assigned to these three wrappers here, unlike the two
            // classifier wrappers.
            ЕдиницаИзмеренияWrapper = new DataSourceWrapperBad<Domain.ReadonlyСправочники.ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
            ПодразделениеWrapper = new DataSourceWrapperBad<Domain.Справочники.Подразделение, ПодразделениеLookupControl>(подразделениеLookupControl);
            КатегорияРасходовWrapper = new DataSourceWrapperBad<Domain.Справочники.КатегорияРасходов, КатегорияРасходовLookupControl>(категорияРасходовLookupControl);
            // The type-of-object source starts from the enum default and is wrapped so that it
            // never yields null.
            ТипОбъектаЗакупки = new EnumDataSource<Domain.Контракты.ТипОбъектаЗакупки>(comboBoxEditТипОбъектаЗакупки, default(Domain.Контракты.ТипОбъектаЗакупки), false).NotNull();
            // A lambda source, so the current state of the three check edits is read when the
            // value is requested.
            НацРежим = new LambdaDataSource<Domain.Закупки.ОграниченияПоНацРежиму>(GetНацРежим);
            // The ОКПД2 refinement uses the same directory service as the ОКПД2 field, so the same
            // codes resolve to the same elements.
            УточнениеОКПД2 = new DataSourceAdapter<IЭлементСправочника, string>(уточнениеОКПД2Control, с => с.Код, с => окпд2Service.Actual.GetЭлемент(с));

            this.СтраныПроизводителяТовара = this.СтраныПроизводителяControlDataSource;

            // The visibility settings and the title are applied when the form is first shown, not
            // during construction.
            Shown += СпецификацияКонтрактаEditView_Shown;

            // With automatic tab order off, the layout control keeps the TabIndex values set in
            // InitializeComponent instead of assigning its own.
            rootLayoutControl.OptionsFocus.EnableAutoTabOrder = false;

            // Runs after all data sources exist, so the CheckBoxDataSource instances and the
            // editors share the same checkbox states from the start.
            InitEnableCheckboxes();

            // Both classifier controls share one handler, which decides the target from the
            // event's classifier type.
            ктруControl.ТребуетсяДругойСправочник += this.Selecting_ТребуетсяДругойСправочник;
            окдп2Control.ТребуетсяДругойСправочник += this.Selecting_ТребуетсяДругойСправочник;
        }

        /// <summary>
        /// Combines the three national-regime check edits into one flags value. If none is checked
        /// the result is Нет. For example, Запрет and Преимущество checked give Запрет |
        /// Преимущество. The value is read from the controls each time the data source is queried.
        /// </summary>
        private Domain.Закупки.ОграниченияПоНацРежиму GetНацРежим()
        {
            var режим = Domain.Закупки.ОграниченияПоНацРежиму.Нет;
            if (checkEditЗапрет.Checked)
            {
                режим |= Domain.Закупки.ОграниченияПоНацРежиму.Запрет;
            }
            if (checkEditОграничение.Checked)
            {
                режим |= Domain.Закупки.ОграниченияПоНацРежиму.Ограничение;
            }
            if (checkEditПреимущество.Checked)
            {
                режим |= Domain.Закупки.ОграниченияПоНацРежиму.Преимущество;
            }

            return режим;
        }

        /// <summary>
        /// Looks up КТРУ by code through the lookup interface of the search service.
        /// </summary>
        private Domain.ReadonlyСправочники.КТРУ FindКтру(string код)
            => ((IКтруLookupService)поискКтруService).LookupКтруWoChars(код);

        /// <summary>
        /// Handles a classifier control asking to switch to the other classifier. Checking the
        /// target's box first enables its control and, through the exclusion handlers, turns the
        /// other classifier off. The lookup then starts with the code from the event.
        /// </summary>
        private void Selecting_ТребуетсяДругойСправочник(object sender, OpenКлассификаторEventArgs e)
        {
            // Any other classifier type falls through with no action.
            switch (e.КлассификаторType)
            {
                case КлассификаторTypeEnum.ПоискКтру:
                    // If the box is already checked, setting it again raises no CheckedChanged
                    // event, and the control is already enabled.
                    ктруEnabledCheckBox.Checked = true;
                    // The lookup starts on a control that the line above has just enabled.
                    ктруControl.StartLookup(e.Code);
                    break;
                case КлассификаторTypeEnum.Окпд2:
                    окпд2EnabledCheckBox.Checked = true;
                    окдп2Control.StartLookup(e.Code);
                    break;
            }
        }

        /// <summary>
        /// Optional fields are shown or hidden from module settings when the form is shown. The
        /// "Дополнительно" group is hidden only when both expense categories and departments are
        /// turned off.
        /// </summary>
        private void СпецификацияКонтрактаEditView_Shown(object sender, EventArgs e)
        {
            // Each field's layout item and the item of its checkbox follow the same setting, so a
            // hidden field leaves no stray checkbox.
            категорияlayoutControlItem.SetVisible(moduleSettings.КатегорииРасходов);
            категорияРасходовEnabledCheckBoxLayout.SetVisible(moduleSettings.КатегорииРасходов);
            подразделениеlayoutControlItem.SetVisible(moduleSettings.Подразделения);
            // The spacer follows the department setting so that no gap is left when departments
            // are hidden.
            emptySpaceItemBeforeПодразделениеlayoutControlItem.SetVisible(moduleSettings.Подразделения);
            подразделениеEnabledCheckBoxLayout.SetVisible(moduleSettings.Подразделения);
            // For example, with КатегорииРасходов off and Подразделения on, the group stays
            // visible and shows only the department row.
            additionalDataControlGroup.SetVisible(moduleSettings.КатегорииРасходов || moduleSettings.Подразделения);

            // Replaces the caption set in InitializeComponent. Title keeps its designer value.
            Text = "Редактирование позиций спецификации закупки";
        }

        protected override void SetFocus2FirstControl()
        {
            base.SetFocus2FirstControl();
        }

        /// <summary>
        /// Entity name used by the base editor view.
        /// </summary>
        protected override string EntityName => "Спецификация закупки";

        /// <summary>
        /// Each editor is first enabled to match its checkbox's current state, because
        /// CheckedChanged fires only on later changes. After that, the handler keeps the two in
        /// sync.
        /// </summary>
        private void InitEnableCheckboxes()
        {
            единицаИзмеренияLookupControl.Enabled = единицаИзмеренияEnabledCheckBox.Checked;
            единицаИзмеренияEnabledCheckBox.CheckedChanged += (s, e) =>
            {
                // The sender is the checkbox this handler is attached to, so the cast returns that
                // checkbox.
                единицаИзмеренияLookupControl.Enabled = (s as CheckBox).Checked;
            };

            comboBoxEditТипОбъектаЗакупки.Enabled = типОбъектаЗакупкиEnabledCheckBox.Checked;
            типОбъектаЗакупкиEnabledCheckBox.CheckedChanged += (s, e) =>
            {
                comboBoxEditТипОбъектаЗакупки.Enabled = (s as CheckBox).Checked;
            };

            окдп2Control.Enabled = окпд2EnabledCheckBox.Checked;
            // ОКПД2 and КТРУ exclude each other. Checking one box unchecks the other, and that
            // box's own handler then disables its control. Unchecking a box never re-checks the
            // other, so both can end up off.
            окпд2EnabledCheckBox.CheckedChanged += (s, e) =>
            {
                окдп2Control.Enabled = (s as CheckBox).Checked;

                if ((s as CheckBox).Checked)
                {
                    // Setting the other box to false raises its CheckedChanged only if it was
                    // checked. Its handler then sees false and does not touch this box, so the two
                    // handlers never loop.
                    ктруEnabledCheckBox.Checked = false;
                }
            };

            ктруControl.Enabled = ктруEnabledCheckBox.Checked;
            ктруEnabledCheckBox.CheckedChanged += (s, e) =>
            {
                ктруControl.Enabled = (s as CheckBox).Checked;

                if ((s as CheckBox).Checked)
                {
                    // The mirror of the ОКПД2 rule. For example, checking КТРУ while ОКПД2 is on
                    // turns ОКПД2 off and disables окдп2Control.
                    окпд2EnabledCheckBox.Checked = false;
                }
            };

            категорияРасходовLookupControl.Enabled = категорияРасходовEnabledCheckBox.Checked;
            категорияРасходовEnabledCheckBox.CheckedChanged += (s, e) =>
            {
                категорияРасходовLookupControl.Enabled = (s as CheckBox).Checked;
            };

            подразделениеLookupControl.Enabled = подразделениеEnabledCheckBox.Checked;
            подразделениеEnabledCheckBox.CheckedChanged += (s, e) =>
            {
                подразделениеLookupControl.Enabled = (s as CheckBox).Checked;
            };

            // The refinement field is outside the ОКПД2/КТРУ exclusion, so it can be edited
            // together with either of them.
            уточнениеОКПД2Control.Enabled = уточнениеОКПД2EnabledCheckBox.Checked;
            уточнениеОКПД2EnabledCheckBox.CheckedChanged += (s, e) =>
            {
                уточнениеОКПД2Control.Enabled = (s as CheckBox).Checked;
            };

            // The three regime check edits follow one checkbox, so they are switched together here
            // and on every change.
            EnableНацРежим();
            национальныйРежимEnabledCheckBox.CheckedChanged += (a, b) =>
            {
                EnableНацРежим();
            };
        }

        /// <summary>
        /// Enables or disables all three regime options together, following the national-regime
        /// checkbox.
        /// </summary>
        private void EnableНацРежим()
        {
            // Disabling an option does not clear it. GetНацРежим reads Checked without looking at
            // Enabled, so options that are disabled but checked still count.
            checkEditЗапрет.Enabled = национальныйРежимEnabledCheckBox.Checked;
            checkEditОграничение.Enabled = национальныйРежимEnabledCheckBox.Checked;
            checkEditПреимущество.Enabled = национальныйРежимEnabledCheckBox.Checked;
        }

        /// <summary>
        /// The refinement field deliberately reuses the ОКПД2 presenter creator, because it picks
        /// from the same classifier as the ОКПД2 field.
        /// </summary>
        public void SetОКПДPresenterCreators(Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator, Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator)
        {
            // InitializeComponent sets all three creators to null, so the classifier controls have
            // no presenter creator until this method runs.
            окдп2Control.CreateУникальныйКлассификаторPresenter = окпд2PresenterCreator;
            ктруControl.CreateУникальныйКлассификаторPresenter = ктруPresenterCreator;
            уточнениеОКПД2Control.CreateУникальныйКлассификаторPresenter = окпд2PresenterCreator;
        }

        #region Инициализация контролов

        /// <summary>
        /// components is disposed only on an explicit Dispose, not from a finalizer. The base class
        /// then releases the form and its controls.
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
        /// Builds the two layout groups. "Общая информация" holds the unit, object type, ОКПД2,
        /// КТРУ, refinement and national-regime rows, each with its checkbox in a narrow left
        /// column. "Дополнительно" holds expense category and department. Most editors start with
        /// Enabled = false, but the refinement control and the three regime check edits are
        /// disabled only later by InitEnableCheckboxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.label11 = new System.Windows.Forms.Label();
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.уточнениеОКПД2Control = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.уточнениеОКПД2EnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.национальныйРежимEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.подразделениеEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.категорияРасходовEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.ктруEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.окпд2EnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.типОбъектаЗакупкиEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.единицаИзмеренияEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.ктруControl = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.comboBoxEditТипОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
            this.подразделениеLookupControl = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
            this.единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
            this.окдп2Control = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.категорияРасходовLookupControl = new Costs.Presentation.View.Controls.КатегорияРасходовLookupControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.окдпlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.additionalDataControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.категорияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.подразделениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.категорияРасходовEnabledCheckBoxLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.подразделениеEnabledCheckBoxLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEditЗапрет = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditОграничение = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditПреимущество = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.окдпlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalDataControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияРасходовEnabledCheckBoxLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеEnabledCheckBoxLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBeforeПодразделениеlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЗапрет.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОграничение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПреимущество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 289);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonPanel.Size = new System.Drawing.Size(619, 52);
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
            this.rootLayoutControl.Controls.Add(this.checkEditПреимущество);
            this.rootLayoutControl.Controls.Add(this.checkEditОграничение);
            this.rootLayoutControl.Controls.Add(this.checkEditЗапрет);
            this.rootLayoutControl.Controls.Add(this.уточнениеОКПД2Control);
            this.rootLayoutControl.Controls.Add(this.уточнениеОКПД2EnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.национальныйРежимEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.подразделениеEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.категорияРасходовEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.ктруEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.окпд2EnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.типОбъектаЗакупкиEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.единицаИзмеренияEnabledCheckBox);
            this.rootLayoutControl.Controls.Add(this.ктруControl);
            this.rootLayoutControl.Controls.Add(this.comboBoxEditТипОбъектаЗакупки);
            this.rootLayoutControl.Controls.Add(this.подразделениеLookupControl);
            this.rootLayoutControl.Controls.Add(this.единицаИзмеренияLookupControl);
            this.rootLayoutControl.Controls.Add(this.окдп2Control);
            this.rootLayoutControl.Controls.Add(this.категорияРасходовLookupControl);
            this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(905, 209, 637, 548);
            this.rootLayoutControl.Root = this.layoutControlGroup2;
            this.rootLayoutControl.Size = new System.Drawing.Size(619, 289);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl2";
            // 
            // уточнениеОКПД2Control
            // 
            this.уточнениеОКПД2Control.CodeTextBoxReadOnly = false;
            this.уточнениеОКПД2Control.CodeTextBoxSize = new System.Drawing.Size(100, 20);
            this.уточнениеОКПД2Control.CreateУникальныйКлассификаторPresenter = null;
            this.уточнениеОКПД2Control.Location = new System.Drawing.Point(151, 133);
            this.уточнениеОКПД2Control.MinimumSize = new System.Drawing.Size(270, 21);
            this.уточнениеОКПД2Control.Name = "уточнениеОКПД2Control";
            this.уточнениеОКПД2Control.Size = new System.Drawing.Size(453, 21);
            this.уточнениеОКПД2Control.TabIndex = 42;
            // 
            // уточнениеОКПД2EnabledCheckBox
            // 
            this.уточнениеОКПД2EnabledCheckBox.Location = new System.Drawing.Point(15, 132);
            this.уточнениеОКПД2EnabledCheckBox.Name = "уточнениеОКПД2EnabledCheckBox";
            this.уточнениеОКПД2EnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.уточнениеОКПД2EnabledCheckBox.TabIndex = 39;
            this.уточнениеОКПД2EnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // национальныйРежимEnabledCheckBox
            // 
            this.национальныйРежимEnabledCheckBox.Location = new System.Drawing.Point(15, 156);
            this.национальныйРежимEnabledCheckBox.Name = "национальныйРежимEnabledCheckBox";
            this.национальныйРежимEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.национальныйРежимEnabledCheckBox.TabIndex = 38;
            this.национальныйРежимEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // подразделениеEnabledCheckBox
            // 
            this.подразделениеEnabledCheckBox.Location = new System.Drawing.Point(15, 241);
            this.подразделениеEnabledCheckBox.Name = "подразделениеEnabledCheckBox";
            this.подразделениеEnabledCheckBox.Size = new System.Drawing.Size(93, 20);
            this.подразделениеEnabledCheckBox.TabIndex = 37;
            this.подразделениеEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // категорияРасходовEnabledCheckBox
            // 
            this.категорияРасходовEnabledCheckBox.Location = new System.Drawing.Point(15, 215);
            this.категорияРасходовEnabledCheckBox.Name = "категорияРасходовEnabledCheckBox";
            this.категорияРасходовEnabledCheckBox.Size = new System.Drawing.Size(93, 20);
            this.категорияРасходовEnabledCheckBox.TabIndex = 36;
            this.категорияРасходовEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // ктруEnabledCheckBox
            // 
            this.ктруEnabledCheckBox.Location = new System.Drawing.Point(15, 108);
            this.ктруEnabledCheckBox.Name = "ктруEnabledCheckBox";
            this.ктруEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.ктруEnabledCheckBox.TabIndex = 34;
            this.ктруEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // окпд2EnabledCheckBox
            // 
            this.окпд2EnabledCheckBox.Location = new System.Drawing.Point(15, 83);
            this.окпд2EnabledCheckBox.Name = "окпд2EnabledCheckBox";
            this.окпд2EnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.окпд2EnabledCheckBox.TabIndex = 33;
            this.окпд2EnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // типОбъектаЗакупкиEnabledCheckBox
            // 
            this.типОбъектаЗакупкиEnabledCheckBox.Location = new System.Drawing.Point(15, 59);
            this.типОбъектаЗакупкиEnabledCheckBox.Name = "типОбъектаЗакупкиEnabledCheckBox";
            this.типОбъектаЗакупкиEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.типОбъектаЗакупкиEnabledCheckBox.TabIndex = 32;
            this.типОбъектаЗакупкиEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // единицаИзмеренияEnabledCheckBox
            // 
            this.единицаИзмеренияEnabledCheckBox.Location = new System.Drawing.Point(15, 33);
            this.единицаИзмеренияEnabledCheckBox.Name = "единицаИзмеренияEnabledCheckBox";
            this.единицаИзмеренияEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
            this.единицаИзмеренияEnabledCheckBox.TabIndex = 30;
            this.единицаИзмеренияEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // ктруControl
            // 
            this.ктруControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ктруControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ктруControl.CodeTextBoxReadOnly = false;
            this.ктруControl.CodeTextBoxSize = new System.Drawing.Size(86, 20);
            this.ктруControl.CreateУникальныйКлассификаторPresenter = null;
            this.ктруControl.Enabled = false;
            this.ктруControl.Location = new System.Drawing.Point(151, 108);
            this.ктруControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ктруControl.MinimumSize = new System.Drawing.Size(296, 17);
            this.ктруControl.Name = "ктруControl";
            this.ктруControl.Size = new System.Drawing.Size(453, 21);
            this.ктруControl.TabIndex = 29;
            // 
            // comboBoxEditТипОбъектаЗакупки
            // 
            this.comboBoxEditТипОбъектаЗакупки.Enabled = false;
            this.comboBoxEditТипОбъектаЗакупки.Location = new System.Drawing.Point(151, 59);
            this.comboBoxEditТипОбъектаЗакупки.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEditТипОбъектаЗакупки.Name = "comboBoxEditТипОбъектаЗакупки";
            this.comboBoxEditТипОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditТипОбъектаЗакупки.Size = new System.Drawing.Size(191, 20);
            this.comboBoxEditТипОбъектаЗакупки.StyleController = this.rootLayoutControl;
            this.comboBoxEditТипОбъектаЗакупки.TabIndex = 26;
            // 
            // подразделениеLookupControl
            // 
            this.подразделениеLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.подразделениеLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.подразделениеLookupControl.Appearance.Options.UseFont = true;
            this.подразделениеLookupControl.CanSelectParents = true;
            this.подразделениеLookupControl.Enabled = false;
            this.подразделениеLookupControl.Location = new System.Drawing.Point(223, 241);
            this.подразделениеLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.подразделениеLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
            this.подразделениеLookupControl.Name = "подразделениеLookupControl";
            this.подразделениеLookupControl.NodeEqualityComparer = null;
            this.подразделениеLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.подразделениеLookupControl.SelectedValue = null;
            this.подразделениеLookupControl.Size = new System.Drawing.Size(381, 22);
            this.подразделениеLookupControl.TabIndex = 12;
            this.подразделениеLookupControl.TreeNodesEmbedder = null;
            // 
            // единицаИзмеренияLookupControl
            // 
            this.единицаИзмеренияLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.единицаИзмеренияLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.единицаИзмеренияLookupControl.Appearance.Options.UseFont = true;
            this.единицаИзмеренияLookupControl.CanSelectParents = false;
            this.единицаИзмеренияLookupControl.Enabled = false;
            this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(151, 33);
            this.единицаИзмеренияLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
            this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
            this.единицаИзмеренияLookupControl.NodeEqualityComparer = null;
            this.единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.единицаИзмеренияLookupControl.SelectedValue = null;
            this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(453, 22);
            this.единицаИзмеренияLookupControl.TabIndex = 1;
            this.единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
            // 
            // окдп2Control
            // 
            this.окдп2Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.окдп2Control.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.окдп2Control.CodeTextBoxReadOnly = false;
            this.окдп2Control.CodeTextBoxSize = new System.Drawing.Size(86, 20);
            this.окдп2Control.CreateУникальныйКлассификаторPresenter = null;
            this.окдп2Control.Enabled = false;
            this.окдп2Control.Location = new System.Drawing.Point(151, 83);
            this.окдп2Control.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.окдп2Control.MinimumSize = new System.Drawing.Size(296, 17);
            this.окдп2Control.Name = "окдп2Control";
            this.окдп2Control.Size = new System.Drawing.Size(453, 21);
            this.окдп2Control.TabIndex = 6;
            // 
            // категорияРасходовLookupControl
            // 
            this.категорияРасходовLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.категорияРасходовLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.категорияРасходовLookupControl.Appearance.Options.UseFont = true;
            this.категорияРасходовLookupControl.CanSelectParents = true;
            this.категорияРасходовLookupControl.Enabled = false;
            this.категорияРасходовLookupControl.Location = new System.Drawing.Point(223, 215);
            this.категорияРасходовLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.категорияРасходовLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
            this.категорияРасходовLookupControl.Name = "категорияРасходовLookupControl";
            this.категорияРасходовLookupControl.NodeEqualityComparer = null;
            this.категорияРасходовLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.категорияРасходовLookupControl.SelectedValue = null;
            this.категорияРасходовLookupControl.Size = new System.Drawing.Size(381, 22);
            this.категорияРасходовLookupControl.TabIndex = 11;
            this.категорияРасходовLookupControl.TreeNodesEmbedder = null;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupОбщаяИнформация,
            this.additionalDataControlGroup});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(619, 289);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupОбщаяИнформация
            // 
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
            this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.окдпlayoutControlItem,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.simpleLabelItem1});
            this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
            this.layoutControlGroupОбщаяИнформация.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(609, 182);
            this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.единицаИзмеренияLookupControl;
            this.layoutControlItem2.CustomizationFormText = "Единица измерения";
            this.layoutControlItem2.Location = new System.Drawing.Point(25, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(568, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(568, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(568, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Единица измерения";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(108, 13);
            // 
            // окдпlayoutControlItem
            // 
            this.окдпlayoutControlItem.Control = this.окдп2Control;
            this.окдпlayoutControlItem.CustomizationFormText = "ОКДП:";
            this.окдпlayoutControlItem.Location = new System.Drawing.Point(25, 50);
            this.окдпlayoutControlItem.MaxSize = new System.Drawing.Size(568, 25);
            this.окдпlayoutControlItem.MinSize = new System.Drawing.Size(568, 25);
            this.окдпlayoutControlItem.Name = "окдпlayoutControlItem";
            this.окдпlayoutControlItem.Size = new System.Drawing.Size(568, 25);
            this.окдпlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.окдпlayoutControlItem.Text = "ОКДП2";
            this.окдпlayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEditТипОбъектаЗакупки;
            this.layoutControlItem7.Location = new System.Drawing.Point(25, 26);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(306, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(568, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Тип объекта закупки";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ктруControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(25, 75);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(568, 25);
            this.layoutControlItem3.Text = "КТРУ";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.единицаИзмеренияEnabledCheckBox;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(25, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.типОбъектаЗакупкиEnabledCheckBox;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.окпд2EnabledCheckBox;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(25, 25);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ктруEnabledCheckBox;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.национальныйРежимEnabledCheckBox;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(25, 25);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.уточнениеОКПД2EnabledCheckBox;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 99);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.уточнениеОКПД2Control;
            this.layoutControlItem10.Location = new System.Drawing.Point(25, 100);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(568, 25);
            this.layoutControlItem10.Text = "Уточнение ОКПД2";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(108, 13);
            // 
            // additionalDataControlGroup
            // 
            this.additionalDataControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.additionalDataControlGroup.AppearanceGroup.Options.UseFont = true;
            this.additionalDataControlGroup.CustomizationFormText = "Дополнительно";
            this.additionalDataControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.категорияlayoutControlItem,
            this.подразделениеlayoutControlItem,
            this.категорияРасходовEnabledCheckBoxLayout,
            this.подразделениеEnabledCheckBoxLayout,
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem});
            this.additionalDataControlGroup.Location = new System.Drawing.Point(0, 182);
            this.additionalDataControlGroup.Name = "additionalDataControlGroup";
            this.additionalDataControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.additionalDataControlGroup.Size = new System.Drawing.Size(609, 97);
            this.additionalDataControlGroup.Text = "Дополнительно";
            // 
            // категорияlayoutControlItem
            // 
            this.категорияlayoutControlItem.Control = this.категорияРасходовLookupControl;
            this.категорияlayoutControlItem.CustomizationFormText = "Категория расходов";
            this.категорияlayoutControlItem.Location = new System.Drawing.Point(97, 0);
            this.категорияlayoutControlItem.Name = "категорияlayoutControlItem";
            this.категорияlayoutControlItem.Size = new System.Drawing.Size(496, 26);
            this.категорияlayoutControlItem.Text = "Категория расходов";
            this.категорияlayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // подразделениеlayoutControlItem
            // 
            this.подразделениеlayoutControlItem.Control = this.подразделениеLookupControl;
            this.подразделениеlayoutControlItem.CustomizationFormText = "Подразделение";
            this.подразделениеlayoutControlItem.Location = new System.Drawing.Point(97, 26);
            this.подразделениеlayoutControlItem.Name = "подразделениеlayoutControlItem";
            this.подразделениеlayoutControlItem.Size = new System.Drawing.Size(496, 26);
            this.подразделениеlayoutControlItem.Text = "Подразделение";
            this.подразделениеlayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // категорияРасходовEnabledCheckBoxLayout
            // 
            this.категорияРасходовEnabledCheckBoxLayout.Control = this.категорияРасходовEnabledCheckBox;
            this.категорияРасходовEnabledCheckBoxLayout.Location = new System.Drawing.Point(0, 0);
            this.категорияРасходовEnabledCheckBoxLayout.Name = "категорияРасходовEnabledCheckBoxLayout";
            this.категорияРасходовEnabledCheckBoxLayout.Size = new System.Drawing.Size(97, 26);
            this.категорияРасходовEnabledCheckBoxLayout.TextSize = new System.Drawing.Size(0, 0);
            this.категорияРасходовEnabledCheckBoxLayout.TextVisible = false;
            // 
            // подразделениеEnabledCheckBoxLayout
            // 
            this.подразделениеEnabledCheckBoxLayout.Control = this.подразделениеEnabledCheckBox;
            this.подразделениеEnabledCheckBoxLayout.Location = new System.Drawing.Point(0, 26);
            this.подразделениеEnabledCheckBoxLayout.Name = "подразделениеEnabledCheckBoxLayout";
            this.подразделениеEnabledCheckBoxLayout.Size = new System.Drawing.Size(97, 26);
            this.подразделениеEnabledCheckBoxLayout.TextSize = new System.Drawing.Size(0, 0);
            this.подразделениеEnabledCheckBoxLayout.TextVisible = false;
            // 
            // emptySpaceItemBeforeПодразделениеlayoutControlItem
            // 
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.AllowHotTrack = false;
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.Name = "emptySpaceItemBeforeПодразделениеlayoutControlItem";
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.Size = new System.Drawing.Size(593, 11);
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBeforeПодразделениеlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEditЗапрет
            // 
            this.checkEditЗапрет.Location = new System.Drawing.Point(182, 158);
            this.checkEditЗапрет.Name = "checkEditЗапрет";
            this.checkEditЗапрет.Properties.AutoWidth = true;
            this.checkEditЗапрет.Properties.Caption = "Запрет";
            this.checkEditЗапрет.Size = new System.Drawing.Size(58, 19);
            this.checkEditЗапрет.StyleController = this.rootLayoutControl;
            this.checkEditЗапрет.TabIndex = 43;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditЗапрет;
            this.layoutControlItem12.Location = new System.Drawing.Point(167, 125);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(142, 23);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // checkEditОграничение
            // 
            this.checkEditОграничение.Location = new System.Drawing.Point(324, 158);
            this.checkEditОграничение.Name = "checkEditОграничение";
            this.checkEditОграничение.Properties.AutoWidth = true;
            this.checkEditОграничение.Properties.Caption = "Ограничение";
            this.checkEditОграничение.Size = new System.Drawing.Size(89, 19);
            this.checkEditОграничение.StyleController = this.rootLayoutControl;
            this.checkEditОграничение.TabIndex = 44;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditОграничение;
            this.layoutControlItem11.Location = new System.Drawing.Point(309, 125);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(142, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // checkEditПреимущество
            // 
            this.checkEditПреимущество.Location = new System.Drawing.Point(466, 158);
            this.checkEditПреимущество.Name = "checkEditПреимущество";
            this.checkEditПреимущество.Properties.AutoWidth = true;
            this.checkEditПреимущество.Properties.Caption = "Преимущество";
            this.checkEditПреимущество.Size = new System.Drawing.Size(97, 19);
            this.checkEditПреимущество.StyleController = this.rootLayoutControl;
            this.checkEditПреимущество.TabIndex = 45;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditПреимущество;
            this.layoutControlItem13.Location = new System.Drawing.Point(451, 125);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(142, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new System.Drawing.Point(25, 125);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(142, 23);
            this.simpleLabelItem1.Text = "Нац. режим:";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(108, 13);
            // 
            // СпецификацияЗакупкиMultiEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(619, 341);
            this.Controls.Add(this.rootLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(610, 200);
            this.Name = "СпецификацияЗакупкиMultiEditView";
            this.Text = "Редактирование спецификаций контракта";
            this.Title = "Редактирование спецификаций контракта";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.rootLayoutControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.окдпlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalDataControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорияРасходовEnabledCheckBoxLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеEnabledCheckBoxLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBeforeПодразделениеlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЗапрет.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОграничение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПреимущество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label11;
        private КатегорияРасходовLookupControl категорияРасходовLookupControl;
        private ПодразделениеLookupControl подразделениеLookupControl;
        /// <summary>
        /// Editor for the ОКПД2 code. ОКПД2Wrapper wraps it, and the exclusion handlers toggle it
        /// together with ктруControl.
        /// </summary>
        private КлассификаторSelectSingleControl окдп2Control;
        /// <summary>
        /// Editor for the КТРУ code, wrapped by КТРУWrapper. It shares the switch handler with
        /// окдп2Control.
        /// </summary>
        private КлассификаторSelectSingleControl ктруControl;
        /// <summary>
        /// Unit-of-measure lookup, enabled by единицаИзмеренияEnabledCheckBox.
        /// </summary>
        private ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
        /// <summary>
        /// Hosts every editor and checkbox. Its root group contains the two field groups.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбщаяИнформация;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem окдпlayoutControlItem;
        /// <summary>
        /// Hidden in the Shown handler only when both expense categories and departments are turned
        /// off.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup additionalDataControlGroup;
        private LayoutControlItem категорияlayoutControlItem;
        private LayoutControlItem подразделениеlayoutControlItem;
        #endregion

        private LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Enum editor behind ТипОбъектаЗакупки, enabled by its checkbox.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипОбъектаЗакупки;

        /// <summary>
        /// Explicit interface event that forwards subscriptions to the form's own Shown event.
        /// </summary>
        event EventHandler IСпецификацияЗакупкиMultiEditView.Shown
        {
            // Subscribers through the interface receive the same Shown event as the form's own
            // handler.
            add => Shown += value;
            remove => Shown -= value;
        }

        private LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Enable checkboxes, one for each bulk-editable field. Each one feeds a Modified data
        /// source and switches its editor on or off.
        /// </summary>
        private System.Windows.Forms.CheckBox подразделениеEnabledCheckBox;
        private System.Windows.Forms.CheckBox категорияРасходовEnabledCheckBox;
        private System.Windows.Forms.CheckBox ктруEnabledCheckBox;
        private System.Windows.Forms.CheckBox окпд2EnabledCheckBox;
        private System.Windows.Forms.CheckBox типОбъектаЗакупкиEnabledCheckBox;
        private System.Windows.Forms.CheckBox единицаИзмеренияEnabledCheckBox;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem категорияРасходовEnabledCheckBoxLayout;
        private LayoutControlItem подразделениеEnabledCheckBoxLayout;
        /// <summary>
        /// Controls only the refinement editor and is independent of the ОКПД2 and КТРУ boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox уточнениеОКПД2EnabledCheckBox;
        /// <summary>
        /// Switches all three regime check edits at once through EnableНацРежим.
        /// </summary>
        private System.Windows.Forms.CheckBox национальныйРежимEnabledCheckBox;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Refinement editor. Its presenter creator is the same one used for ОКПД2.
        /// </summary>
        private КлассификаторSelectSingleControl уточнениеОКПД2Control;
        private LayoutControlItem layoutControlItem10;
        /// <summary>
        /// The three national-regime options that GetНацРежим combines into one flags value.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditПреимущество;
        private DevExpress.XtraEditors.CheckEdit checkEditОграничение;
        private DevExpress.XtraEditors.CheckEdit checkEditЗапрет;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        /// <summary>
        /// Spacer under the department row, hidden along with it when departments are off.
        /// </summary>
        private EmptySpaceItem emptySpaceItemBeforeПодразделениеlayoutControlItem;
    }
}
