/*
 * A WinForms/DevExpress control for choosing a code from one of two catalogues, ОКПД2 or КТРУ,
 * each on its own row with a radio button. A RadioGroupsMappingDataSource turns the checked radio
 * into a КлассификаторКода value, and its change handlers clear and disable the row that is no
 * longer selected. Each row also has a string view, a DataSourceAdapter that maps an element to
 * its Код and maps typed text back through GetЭлементСправочника, which uses the services given to
 * Init. The control's own element value, validity, reset and validation display all go through
 * GetActiveКлассификаторControl, so the current radio value decides which row answers. Radio
 * switches and edits in either row are both raised as this control's ValueChanged, with a null
 * argument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Presentation.Presenters.DataSources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Lets the user pick a code from one of two catalogues, one row per catalogue. Only the row
    /// whose radio button is checked is enabled and holds a value. The value of the whole control
    /// is always read from that row.
    /// </summary>
    public class КлассификаторКодаSwitchControl : UserControlBase, IDataSource<IЭлементСправочника>
    {
        /// <summary>
        /// Holds the catalogue selection that every active-row lookup reads through
        /// КлассификаторКодаDataSource. It is created in the constructor from the designer-made
        /// radio buttons.
        /// </summary>
        private readonly RadioGroupsMappingDataSource<КлассификаторКода> _radioGroupsMappingDataSource;

        public event EventHandler ValueSet;

        /// <summary>
        /// Raised by FireValueChanged with a null value argument, so handlers must read Value or
        /// GetКод again instead of relying on the argument.
        /// </summary>
        public event ValueActionHandler<IЭлементСправочника> ValueChanged;

        /// <summary>
        /// Forwards to the observable getter, so both interfaces return the same active-row
        /// element.
        /// </summary>
        IЭлементСправочника IValueProvider<IЭлементСправочника>.Value => ((IObservableValueSource<IЭлементСправочника>)this).Value;

        IЭлементСправочника IObservableValueSource<IЭлементСправочника>.Value
        {
            // Returns null when no row is active.
            get => GetActiveКлассификаторControl().With(x => x.Value);
            // The value is dropped silently when no row is active.
            set => DoIfOk(x => x.Value = value);
        }

        public void FireValueChanged()
        {
            // A null argument is passed for every cause: a radio switch, an edit in either row, or
            // an outside call.
            ValueChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Must be called before any code is resolved. GetЭлементСправочника and FindКтру use these
        /// services without a null check.
        /// </summary>
        public void Init(IПоискКТРУService поискКтруService, Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service)
        {
            this.поискКтруService = поискКтруService;
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// Stays null until Init runs, and is read only when a КТРУ code is resolved.
        /// </summary>
        private IПоискКТРУService поискКтруService;
        private IОкпд2Service _окпд2Service;
        /// <summary>
        /// Autocomplete sources bound to each row's code text box. They are kept as fields because
        /// the ShowToolTip lambdas refer to them again.
        /// </summary>
        private IAutoCompleteDataSource Окпд2AutoComplete;
        private IAutoCompleteDataSource КтруAutoComplete;
        /// <summary>
        /// String views of the two rows. The radio ValueChanged handler re-fires their
        /// notifications, so they must not be null when a switch happens.
        /// </summary>
        private IDataSource<string> Окпд2Ds;
        private IDataSource<string> КтруDs;
        private System.ComponentModel.IContainer components;
        protected КлассификаторSelectSingleControl классификаторSelectSingleControlOkpd2;
        protected КлассификаторSelectSingleControl классификаторSelectSingleControlKtru;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOkpd2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKtru;
        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRbOkpd2;
        private System.Windows.Forms.RadioButton rbOkpd2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRbKtru;
        private System.Windows.Forms.RadioButton rbKtru;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOkpd2Ktru;
        /// <summary>
        /// A hidden popup host that both rows' autocomplete sources share to show their
        /// suggestions.
        /// </summary>
        private Mirivex.Controls.AutoComplete.AutoCompleteControl autoCompleteControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOkpd2MedIconLabel;
        private DevExpress.XtraEditors.LabelControl okpd2MedIconLabel;
        private DevExpress.XtraEditors.LabelControl ktruMedIconLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKtruMedIconLabel;

        public КлассификаторКодаSwitchControl()
        {
            // Must run first. The mapping dictionary, the adapters and the event subscriptions
            // below all use controls that InitializeComponent creates, and those controls are null
            // before it runs.
            InitializeComponent();
            // ОКПД2 is keyed by КлассификаторКода.ОКПД2, which is also the initial
            // selection, so a new control starts on the ОКПД2 row. Any other enum value, such as
            // ОДИОД, leaves no row active.
            _radioGroupsMappingDataSource = new RadioGroupsMappingDataSource<КлассификаторКода>(new Dictionary<КлассификаторКода, RadioButton>
            {
                { КлассификаторКода.ОКПД2, rbOkpd2 },
                { КлассификаторКода.КТРУ, rbKtru },

            }, КлассификаторКода.ОКПД2);

            // This handler must run before the next one. It clears the inactive row first, so the
            // re-fired notifications below report the value after the switch.
            _radioGroupsMappingDataSource.ValueChanged += (sender, args) => RadioGroupsMappingDataSourceOnValueChanged();
            // The handler reads Окпд2Ds and КтруDs only when it fires. They are assigned further
            // down in this constructor, so a switch before that point would hit null.
            _radioGroupsMappingDataSource.ValueChanged += (sender, args) =>
            {
                ((IObservableValueProvider<string>)Окпд2Ds).FireValueChanged();
                ((IObservableValueProvider<string>)КтруDs).FireValueChanged();
                FireValueChanged();
            };
            // ValueSet reuses the same row-syncing logic but does not re-fire ValueChanged.
            _radioGroupsMappingDataSource.ValueSet += (sender, args) => RadioGroupsMappingDataSourceOnValueChanged();

            // Both adapters use the same converter, so a code written to either one is resolved
            // against the catalogue selected at that moment, not against the row that owns the
            // adapter.
            Окпд2Ds = new DataSourceAdapter<IЭлементСправочника, string>(классификаторSelectSingleControlOkpd2, z => z.Код, GetЭлементСправочника);
            КтруDs = new DataSourceAdapter<IЭлементСправочника, string>(классификаторSelectSingleControlKtru, z => z.Код, GetЭлементСправочника);

            // ShowToolTip refreshes the source's tooltip list with UpdateAndGetToolTips and shows
            // it in the shared popup, anchored to that source.
            Окпд2AutoComplete = new AutoCompleteStringDataSource(классификаторSelectSingleControlOkpd2.CodeTextControl, классификаторSelectSingleControlOkpd2.Name);
            Окпд2AutoComplete.ShowToolTip += (s, a) => autoCompleteControl1.ShowPopup(Окпд2AutoComplete, Окпд2AutoComplete.UpdateAndGetToolTips().ToList());
            КтруAutoComplete = new AutoCompleteStringDataSource(классификаторSelectSingleControlKtru.CodeTextControl, классификаторSelectSingleControlKtru.Name);
            КтруAutoComplete.ShowToolTip += (s, a) => autoCompleteControl1.ShowPopup(КтруAutoComplete, КтруAutoComplete.UpdateAndGetToolTips().ToList());

            // Both rows use one handler. The target catalogue comes from the event arguments, not
            // from the sender.
            классификаторSelectSingleControlKtru.ТребуетсяДругойСправочник += Selecting_ТребуетсяДругойСправочник;
            классификаторSelectSingleControlOkpd2.ТребуетсяДругойСправочник += Selecting_ТребуетсяДругойСправочник;

            // Both medical-device markers start hidden. Only SetМедИзделиеIcon shows them.
            layoutControlItemOkpd2MedIconLabel.SetVisible(false);
            layoutControlItemKtruMedIconLabel.SetVisible(false);
            // Edits made inside either row are passed up as this control's ValueChanged, so a
            // subscriber hears about them as well as about radio switches.
            классификаторSelectSingleControlOkpd2.ValueChanged += (a,b) => FireValueChanged();
            классификаторSelectSingleControlKtru.ValueChanged += (a,b) => FireValueChanged();
        }

        /// <summary>
        /// Writes straight into the КТРУ row without checking its radio. While ОКПД2 is selected,
        /// this value is not reported by Value, GetКод or IsValid.
        /// </summary>
        public void SetKtru(КТРУ ктру)
        {
            классификаторSelectSingleControlKtru.Value = ктру;
        }

        /// <summary>
        /// Raised by either row when the entered code belongs to the other catalogue. The radio is
        /// switched first so the target row is enabled, and the source row cleared, before its
        /// lookup starts with the same code.
        /// </summary>
        private void Selecting_ТребуетсяДругойСправочник(object sender, OpenКлассификаторEventArgs e)
        {
            // Catalogue types other than the two listed cases fall through, so the selection stays
            // as it is and no lookup starts.
            switch(e.КлассификаторType)
            {
                case КлассификаторTypeEnum.ПоискКтру:
                    КлассификаторКодаDataSource.Value = КлассификаторКода.КТРУ;
                    классификаторSelectSingleControlKtru.StartLookup(e.Code);
                    break;
                case КлассификаторTypeEnum.Окпд2:
                    КлассификаторКодаDataSource.Value = КлассификаторКода.ОКПД2;
                    классификаторSelectSingleControlOkpd2.StartLookup(e.Code);
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the marker on the active row only. With no active row, both markers are
        /// forced hidden whatever is passed. A catalogue switch hides both again, so call this
        /// after switching.
        /// </summary>
        public void SetМедИзделиеIcon(bool visible)
        {
            // For example, with КТРУ selected, SetМедИзделиеIcon(true) shows only the КТРУ marker.
            // The ОКПД2 marker keeps its current state, which after a switch is hidden.
            if (_radioGroupsMappingDataSource.Value == КлассификаторКода.КТРУ)
                layoutControlItemKtruMedIconLabel.SetVisible(visible);
            else if (_radioGroupsMappingDataSource.Value == КлассификаторКода.ОКПД2)
                layoutControlItemOkpd2MedIconLabel.SetVisible(visible);
            else
            {
                layoutControlItemKtruMedIconLabel.SetVisible(false);
                layoutControlItemOkpd2MedIconLabel.SetVisible(false);
            }
        }

        /// <summary>
        /// The same validator is added to both rows, so it must handle elements from either
        /// catalogue.
        /// </summary>
        public void AddValidator(Func<IЭлементСправочника, CheckResult> validator)
        {
            классификаторSelectSingleControlOkpd2.AddValidator(validator);
            классификаторSelectSingleControlKtru.AddValidator(validator);
        }

        /// <summary>
        /// Turns a typed code into an element for the currently selected catalogue, not for the row
        /// that asked. With no valid selection, or ОДИОД, it returns a placeholder whose
        /// description is "???".
        /// </summary>
        private IЭлементСправочника GetЭлементСправочника(string s)
        {
            if (!КлассификаторКодаDataSource.IsValid)
                return new ЭлементКлассификатора(s, @"???");

            switch (КлассификаторКодаDataSource.Value)
            {
                case КлассификаторКода.ОКПД2:
                    // Whatever the Actual catalogue's GetЭлемент returns is passed on as is.
                    // Unlike the КТРУ branch, no element is built here for a code that is not
                    // found.
                    return _окпд2Service.Actual.GetЭлемент(s);
                case КлассификаторКода.КТРУ:
                    КТРУ ктру = FindКтру(s);
                    // A КТРУ that is not found, or found without a code, becomes an element
                    // carrying the typed code and an empty description, so the typed text is kept.
                    return ктру?.Код == null ? (IЭлементСправочника)new ЭлементКлассификатора(s, "") : ктру;
                case КлассификаторКода.Unknown:
                default:
                    return new ЭлементКлассификатора(s, @"???");
            }
        }

        private КТРУ FindКтру(string код)
        {
            return поискКтруService.LookupКтруWoChars(код);
        }

        /// <summary>
        /// Keeps the rule that only the selected row is enabled and non-empty. Values left in the
        /// other row are discarded, not preserved, so switching back does not restore them.
        /// </summary>
        private void RadioGroupsMappingDataSourceOnValueChanged()
        {
            // Nothing changes while the selection is invalid, so both rows keep their previous
            // state.
            if (!_radioGroupsMappingDataSource.IsValid)
                return;

            var value = _radioGroupsMappingDataSource.Value;
            // A valid value other than ОКПД2 or КТРУ makes both flags false, so both rows are
            // emptied and disabled.
            var isOkpd2 = value == КлассификаторКода.ОКПД2;
            var isKtru = value == КлассификаторКода.КТРУ;

            // The group is forced visible on every valid switch.
            layoutControlGroupOkpd2Ktru.SetVisible(true);

            // Example: after a switch to КТРУ, isOkpd2 is false, so the ОКПД2 row is emptied and
            // then disabled, while the КТРУ row keeps its value and becomes enabled.
            if (!isOkpd2)
                классификаторSelectSingleControlOkpd2.Value = null;

            if (!isKtru)
                классификаторSelectSingleControlKtru.Value = null;

            классификаторSelectSingleControlOkpd2.Enabled = isOkpd2;
            классификаторSelectSingleControlKtru.Enabled = isKtru;

            // The markers describe the previous selection, so both are reset here.
            layoutControlItemKtruMedIconLabel.SetVisible(false);
            layoutControlItemOkpd2MedIconLabel.SetVisible(false);
        }

        /// <summary>
        /// The height is the КТРУ row's bottom edge, 57 px with the designer layout, and the same size
        /// is used as both minimum and maximum. Width 0 leaves the width unconstrained.
        /// </summary>
        private Size CalcBestFitSize()
        {
            // With the designer layout, the КТРУ item sits at Y 30 and is 27 px high, so 30 + 27 =
            // 57.
            return new Size(0, layoutControlItemKtru.Location.Y + layoutControlItemKtru.Size.Height);
        }

        protected override Size MaxSizeForLayoutControl()
        {
            return CalcBestFitSize();
        }

        protected override Size MinSizeForLayoutControl()
        {
            return CalcBestFitSize();
        }

        /// <summary>
        /// Assigning Value here checks the matching radio button.
        /// Selecting_ТребуетсяДругойСправочник uses this to switch catalogues before it starts a
        /// lookup.
        /// </summary>
        public IDataSource<КлассификаторКода> КлассификаторКодаDataSource => _radioGroupsMappingDataSource;

        /// <summary>
        /// Goes through the adapter, so the code is resolved by GetЭлементСправочника against the
        /// currently selected catalogue.
        /// </summary>
        public void SetKtruClassifierValue(string code)
        {
            ((IObservableValueSource<string>)КтруDs).Value = code;
        }

        /// <summary>
        /// The code is resolved by GetЭлементСправочника against the selected catalogue. With КТРУ
        /// selected, a code written here is looked up through the КТРУ service, even though it goes
        /// into the ОКПД2 row.
        /// </summary>
        public void SetOkpd2ClassifierValue(string code)
        {
            ((IObservableValueSource<string>)Окпд2Ds).Value = code;
        }

        /// <summary>
        /// Bindable string views of each row, whether or not that row is active.
        /// </summary>
        public IDataSource<string> КТРУ => КтруDs;

        public IDataSource<string> ОКПД2 => Окпд2Ds;

        /// <summary>
        /// Returns this control, so the element always comes from the active row.
        /// </summary>
        public IDataSource<IЭлементСправочника> Код => this;

        /// <summary>
        /// Passes the list to the ОКПД2 autocomplete source. The popup shows suggestions from
        /// UpdateAndGetToolTips when ShowToolTip fires.
        /// </summary>
        public void SetToolTipsOkpd2(List<string> toolTips)
        {
            Окпд2AutoComplete.SetToolTips(toolTips);
        }

        public void SetToolTipsKtru(List<string> toolTips)
        {
            КтруAutoComplete.SetToolTips(toolTips);
        }

        /// <summary>
        /// One subscription is attached to both rows, so a handler may be called from either of
        /// them.
        /// </summary>
        public event EntityActionHandler<string> OnGetSearchText
        {
            // Removing a handler detaches it from both rows, so the same delegate instance passed
            // to add must be passed here.
            add
            {
                классификаторSelectSingleControlOkpd2.OnGetSearchText += value;
                классификаторSelectSingleControlKtru.OnGetSearchText += value;
            }
            remove
            {
                классификаторSelectSingleControlOkpd2.OnGetSearchText -= value;
                классификаторSelectSingleControlKtru.OnGetSearchText -= value;
            }
        }

        /// <summary>
        /// Forwards straight to the ОКПД2 row. The designer sets this to null, so the row has no
        /// presenter factory until a caller assigns one.
        /// </summary>
        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> ОКПД2PresenterCreator
        {
            get => классификаторSelectSingleControlOkpd2.CreateУникальныйКлассификаторPresenter;
            set => классификаторSelectSingleControlOkpd2.CreateУникальныйКлассификаторPresenter = value;
        }

        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> КТРУPresenterCreator
        {
            get => классификаторSelectSingleControlKtru.CreateУникальныйКлассификаторPresenter;
            set => классификаторSelectSingleControlKtru.CreateУникальныйКлассификаторPresenter = value;
        }

        /// <summary>
        /// Returns null for an invalid selection or for any catalogue other than ОКПД2 and КТРУ.
        /// All callers below must tolerate that null.
        /// </summary>
        protected КлассификаторSelectSingleControl GetActiveКлассификаторControl()
        {
            if (!КлассификаторКодаDataSource.IsValid)
                return null;

            switch (КлассификаторКодаDataSource.Value)
            {
                case КлассификаторКода.ОКПД2:
                    return классификаторSelectSingleControlOkpd2;
                case КлассификаторКода.КТРУ:
                    return классификаторSelectSingleControlKtru;
                // Unknown and any other enum value, ОДИОД included, end here.
                default: return null;
            }
        }

        /// <summary>
        /// Runs the action only on the active row. With no active row it does nothing, so
        /// ResetToDefault and ShowUserValidationResult then leave both rows unchanged.
        /// </summary>
        protected void DoIfOk(Action<КлассификаторSelectSingleControl> action)
        {
            var control = GetActiveКлассификаторControl();
            if (control != null)
                action(control);
        }

        /// <summary>
        /// Resets only the active row. The inactive row has already been emptied by the last valid
        /// switch handled by RadioGroupsMappingDataSourceOnValueChanged.
        /// </summary>
        public void ResetToDefault()
        {
            DoIfOk(x => x.ResetToDefault());
        }

        public void ShowUserValidationResult()
        {
            DoIfOk(x => x.ShowUserValidationResult());
        }

        /// <summary>
        /// False when no row is active.
        /// </summary>
        public bool IsValid => GetActiveКлассификаторControl().WithStruct(x => x.IsValid).GetValueOrDefault();

        /// <summary>
        /// Returns null when no row is active or the active row is empty.
        /// </summary>
        public string GetКод()
        {
            var эс = GetActiveКлассификаторControl().With(x => x.Value);
            return эс.With(x => x.Код);
        }

        /// <summary>
        /// Follows the same null rules as GetКод, but reads the element's Описание.
        /// </summary>
        public string GetОписание()
        {
            var эс = GetActiveКлассификаторControl().With(x => x.Value);
            return эс.With(x => x.Описание);
        }

        /// <summary>
        /// Returns the same element as the interface Value getter, reached through the
        /// null-conditional operator instead of With.
        /// </summary>
        public IЭлементСправочника GetЭлементСправочника()
        {
            return GetActiveКлассификаторControl()?.Value;
        }

        /// <summary>
        /// components owns barManager1. The child controls are disposed by the base class through
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two rows, 25 px and 27 px high, with a 5 px spacer between them. Each row has a
        /// 70 px radio column, a 16 px marker column at X 70 and the code selector from X 86. The
        /// selectors are placed at Y 2 and Y 32. barManager1 is created with components, and
        /// autoCompleteControl1 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.классификаторSelectSingleControlOkpd2 = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.классификаторSelectSingleControlKtru = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupOkpd2Ktru = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRbOkpd2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.rbOkpd2 = new System.Windows.Forms.RadioButton();
            this.layoutControlItemOkpd2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemRbKtru = new DevExpress.XtraLayout.LayoutControlItem();
            this.rbKtru = new System.Windows.Forms.RadioButton();
            this.layoutControlItemKtru = new DevExpress.XtraLayout.LayoutControlItem();
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.autoCompleteControl1 = new Mirivex.Controls.AutoComplete.AutoCompleteControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.okpd2MedIconLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemOkpd2MedIconLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.ktruMedIconLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemKtruMedIconLabel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOkpd2Ktru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRbOkpd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOkpd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRbKtru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKtru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOkpd2MedIconLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKtruMedIconLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // классификаторSelectSingleControlOkpd2
            // 
            this.классификаторSelectSingleControlOkpd2.CodeTextBoxReadOnly = false;
            this.классификаторSelectSingleControlOkpd2.CodeTextBoxSize = new System.Drawing.Size(150, 20);
            this.классификаторSelectSingleControlOkpd2.CreateУникальныйКлассификаторPresenter = null;
            this.классификаторSelectSingleControlOkpd2.Location = new System.Drawing.Point(88, 2);
            this.классификаторSelectSingleControlOkpd2.MinimumSize = new System.Drawing.Size(270, 21);
            this.классификаторSelectSingleControlOkpd2.Name = "классификаторSelectSingleControlOkpd2";
            this.классификаторSelectSingleControlOkpd2.Size = new System.Drawing.Size(412, 21);
            this.классификаторSelectSingleControlOkpd2.TabIndex = 3;
            // 
            // классификаторSelectSingleControlKtru
            // 
            this.классификаторSelectSingleControlKtru.CodeTextBoxReadOnly = false;
            this.классификаторSelectSingleControlKtru.CodeTextBoxSize = new System.Drawing.Size(150, 20);
            this.классификаторSelectSingleControlKtru.CreateУникальныйКлассификаторPresenter = null;
            this.классификаторSelectSingleControlKtru.Location = new System.Drawing.Point(88, 32);
            this.классификаторSelectSingleControlKtru.MinimumSize = new System.Drawing.Size(270, 21);
            this.классификаторSelectSingleControlKtru.Name = "классификаторSelectSingleControlKtru";
            this.классификаторSelectSingleControlKtru.Size = new System.Drawing.Size(412, 21);
            this.классификаторSelectSingleControlKtru.TabIndex = 5;
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupOkpd2Ktru});
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(502, 57);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlGroupOkpd2Ktru
            // 
            this.layoutControlGroupOkpd2Ktru.CustomizationFormText = "layoutControlGroupOkpd2Ktru";
            this.layoutControlGroupOkpd2Ktru.GroupBordersVisible = false;
            this.layoutControlGroupOkpd2Ktru.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRbOkpd2,
            this.layoutControlItemOkpd2,
            this.emptySpaceItem2,
            this.layoutControlItemRbKtru,
            this.layoutControlItemKtru,
            this.layoutControlItemOkpd2MedIconLabel,
            this.layoutControlItemKtruMedIconLabel});
            this.layoutControlGroupOkpd2Ktru.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOkpd2Ktru.Name = "layoutControlGroupOkpd2Ktru";
            this.layoutControlGroupOkpd2Ktru.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupOkpd2Ktru.Size = new System.Drawing.Size(502, 57);
            this.layoutControlGroupOkpd2Ktru.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupOkpd2Ktru.TextVisible = false;
            // 
            // layoutControlItemRbOkpd2
            // 
            this.layoutControlItemRbOkpd2.Control = this.rbOkpd2;
            this.layoutControlItemRbOkpd2.CustomizationFormText = "layoutControlItemRbOkpd2";
            this.layoutControlItemRbOkpd2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemRbOkpd2.MaxSize = new System.Drawing.Size(70, 25);
            this.layoutControlItemRbOkpd2.MinSize = new System.Drawing.Size(70, 25);
            this.layoutControlItemRbOkpd2.Name = "layoutControlItemRbOkpd2";
            this.layoutControlItemRbOkpd2.Size = new System.Drawing.Size(70, 25);
            this.layoutControlItemRbOkpd2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemRbOkpd2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRbOkpd2.TextVisible = false;
            // 
            // rbOkpd2
            // 
            this.rbOkpd2.Location = new System.Drawing.Point(2, 2);
            this.rbOkpd2.Name = "rbOkpd2";
            this.rbOkpd2.Size = new System.Drawing.Size(66, 21);
            this.rbOkpd2.TabIndex = 2;
            this.rbOkpd2.Text = "ОКПД2";
            this.rbOkpd2.UseVisualStyleBackColor = true;
            // 
            // layoutControlItemOkpd2
            // 
            this.layoutControlItemOkpd2.Control = this.классификаторSelectSingleControlOkpd2;
            this.layoutControlItemOkpd2.CustomizationFormText = "layoutControlItemOkpd2";
            this.layoutControlItemOkpd2.Location = new System.Drawing.Point(86, 0);
            this.layoutControlItemOkpd2.Name = "layoutControlItemOkpd2";
            this.layoutControlItemOkpd2.Size = new System.Drawing.Size(416, 25);
            this.layoutControlItemOkpd2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOkpd2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 25);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(502, 5);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemRbKtru
            // 
            this.layoutControlItemRbKtru.Control = this.rbKtru;
            this.layoutControlItemRbKtru.CustomizationFormText = "layoutControlItemRbKtru";
            this.layoutControlItemRbKtru.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItemRbKtru.MaxSize = new System.Drawing.Size(70, 25);
            this.layoutControlItemRbKtru.MinSize = new System.Drawing.Size(70, 25);
            this.layoutControlItemRbKtru.Name = "layoutControlItemRbKtru";
            this.layoutControlItemRbKtru.Size = new System.Drawing.Size(70, 27);
            this.layoutControlItemRbKtru.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemRbKtru.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRbKtru.TextVisible = false;
            // 
            // rbKtru
            // 
            this.rbKtru.Location = new System.Drawing.Point(2, 32);
            this.rbKtru.Name = "rbKtru";
            this.rbKtru.Size = new System.Drawing.Size(66, 21);
            this.rbKtru.TabIndex = 4;
            this.rbKtru.Text = "КТРУ";
            this.rbKtru.UseVisualStyleBackColor = true;
            // 
            // layoutControlItemKtru
            // 
            this.layoutControlItemKtru.Control = this.классификаторSelectSingleControlKtru;
            this.layoutControlItemKtru.CustomizationFormText = "layoutControlItemKtru";
            this.layoutControlItemKtru.Location = new System.Drawing.Point(86, 30);
            this.layoutControlItemKtru.Name = "layoutControlItemKtru";
            this.layoutControlItemKtru.Size = new System.Drawing.Size(416, 27);
            this.layoutControlItemKtru.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemKtru.TextVisible = false;
            // 
            // rootLayoutControl
            // 
            this.rootLayoutControl.Controls.Add(this.ktruMedIconLabel);
            this.rootLayoutControl.Controls.Add(this.okpd2MedIconLabel);
            this.rootLayoutControl.Controls.Add(this.autoCompleteControl1);
            this.rootLayoutControl.Controls.Add(this.rbKtru);
            this.rootLayoutControl.Controls.Add(this.rbOkpd2);
            this.rootLayoutControl.Controls.Add(this.классификаторSelectSingleControlKtru);
            this.rootLayoutControl.Controls.Add(this.классификаторSelectSingleControlOkpd2);
            this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(736, 176, 438, 507);
            this.rootLayoutControl.Root = this.layoutControlGroupRoot;
            this.rootLayoutControl.Size = new System.Drawing.Size(502, 57);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl1";
            // 
            // autoCompleteControl1
            // 
            this.autoCompleteControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.autoCompleteControl1.FormMinimumSize = new System.Drawing.Size(30, 20);
            this.autoCompleteControl1.Location = new System.Drawing.Point(151, 17);
            this.autoCompleteControl1.Manager = this.barManager1;
            this.autoCompleteControl1.MinimumSize = new System.Drawing.Size(10, 10);
            this.autoCompleteControl1.Name = "autoCompleteControl1";
            this.autoCompleteControl1.Size = new System.Drawing.Size(30, 20);
            this.autoCompleteControl1.TabIndex = 1;
            this.autoCompleteControl1.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            this.barManager1.ShowFullMenusAfterDelay = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(502, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 57);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(502, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 57);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(502, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 57);
            // 
            // okpd2MedIconLabel
            // 
            this.okpd2MedIconLabel.Location = new System.Drawing.Point(72, 6);
            this.okpd2MedIconLabel.Name = "okpd2MedIconLabel";
            this.okpd2MedIconLabel.Size = new System.Drawing.Size(12, 13);
            this.okpd2MedIconLabel.StyleController = this.rootLayoutControl;
            this.okpd2MedIconLabel.TabIndex = 6;
            this.okpd2MedIconLabel.Text = "💊";
            // 
            // layoutControlItemOkpd2MedIconLabel
            // 
            this.layoutControlItemOkpd2MedIconLabel.Control = this.okpd2MedIconLabel;
            this.layoutControlItemOkpd2MedIconLabel.Location = new System.Drawing.Point(70, 0);
            this.layoutControlItemOkpd2MedIconLabel.Name = "layoutControlItemOkpd2MedIconLabel";
            this.layoutControlItemOkpd2MedIconLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItemOkpd2MedIconLabel.Size = new System.Drawing.Size(16, 25);
            this.layoutControlItemOkpd2MedIconLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOkpd2MedIconLabel.TextVisible = false;
            // 
            // ktruMedIconLabel
            // 
            this.ktruMedIconLabel.Location = new System.Drawing.Point(72, 36);
            this.ktruMedIconLabel.Name = "ktruMedIconLabel";
            this.ktruMedIconLabel.Size = new System.Drawing.Size(12, 13);
            this.ktruMedIconLabel.StyleController = this.rootLayoutControl;
            this.ktruMedIconLabel.TabIndex = 7;
            this.ktruMedIconLabel.Text = "💊";
            // 
            // layoutControlItemKtruMedIconLabel
            // 
            this.layoutControlItemKtruMedIconLabel.Control = this.ktruMedIconLabel;
            this.layoutControlItemKtruMedIconLabel.Location = new System.Drawing.Point(70, 30);
            this.layoutControlItemKtruMedIconLabel.Name = "layoutControlItemKtruMedIconLabel";
            this.layoutControlItemKtruMedIconLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItemKtruMedIconLabel.Size = new System.Drawing.Size(16, 27);
            this.layoutControlItemKtruMedIconLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemKtruMedIconLabel.TextVisible = false;
            // 
            // КлассификаторКодаSwitchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.EnableIXtraResizeableControlInterfaceProxy = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 57);
            this.Name = "КлассификаторКодаSwitchControl";
            this.Size = new System.Drawing.Size(502, 57);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOkpd2Ktru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRbOkpd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOkpd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRbKtru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKtru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOkpd2MedIconLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKtruMedIconLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
