/*
 * Hosts the purchase-notice tab that edits every kind of security and guarantee on a
 * ПланированиеЗакупки. The form calls Init first, which wires each section: a check box and a
 * visibility flag from the caller are combined into an activator, and the activator drives whether
 * that section's layout item is shown and is handed to the embedded control. AddBindings then maps
 * the model properties onto the controls' data sources, and SetVisibleОбеспечения,
 * RefreshОбеспечение and InitОбеспечение push the form's current state into them. The five
 * ОбеспечениеЗакупкиControl instances share payment details, so an edit in one refreshes the list
 * in the other four.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation.View.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain.Закупки;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Справочники;
using Costs.Domain.ПланыОплат;
using DevExpress.XtraEditors;
using Costs.Presentation.Forms.Закупки.Извещения;
using Mirivex.Controls.AutoComplete;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
    public partial class ОбеспечениеTabPageControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by SetКодПоступленияVisible; it starts false, so the receipt-code combo stays
        /// hidden until the caller allows it, whatever the contract-security check box says.
        /// </summary>
        bool _кодПоступленияAllowed;
        /// <summary>
        /// Composite data source for the bid security: it reads and writes both
        /// обеспечениеЗаявокControl and accountBudgetControl through GetОбеспечениеЗаявок and
        /// SetОбеспечениеЗаявок.
        /// </summary>
        readonly LambdaDataSource<ОбеспечениеЗаявок> _обеспечениеЗаявокDs;
        EnumDataSource<КодПоступленияСредств> _кодПоступленияDs;
        /// <summary>
        /// Activators for each section, assigned in Init; any method that touches them, including
        /// SetVisibleОбеспечения, must run after Init.
        /// </summary>
        ObservableBoolValueActionWrapper обеспечениеЗаявокActivator;
        ObservableBoolValueActionWrapper обеспечениеКонтрактаActivator;
        ObservableBoolValueActionWrapper обеспечениеГарантииActivator;
        ObservableBoolValueActionWrapper обеспечениеПоставокActivator;
        ObservableBoolValueActionWrapper обеспечениеОбслуживанияActivator;
        ObservableBoolValueActionWrapper гарантияКачестваActivator;
        ObservableBoolValueActionWrapper банкКазначСопровождениеКонтрактаActivator;
        ObservableBoolValueActionWrapper AccountBudgetActivator;

        /// <summary>
        /// The data sources are built here rather than in Init because AddBindings needs them and
        /// they depend only on designer controls.
        /// </summary>
        public ОбеспечениеTabPageControl()
        {
            InitializeComponent();

            _обеспечениеЗаявокDs = new LambdaDataSource<ОбеспечениеЗаявок>(GetОбеспечениеЗаявок, SetОбеспечениеЗаявок);
            _кодПоступленияDs = new EnumDataSource<КодПоступленияСредств>(comboBoxEditКодПоступления, true);
            // Ties the enum data source to the layout item's visibility, so the receipt code is
            // considered only while that item is shown.
            _кодПоступленияDs.SetVisibilityInfo(() => layoutControlItemКодПоступления.GetVisible());
        }

        /// <summary>
        /// Must be called once before AddBindings, SetVisibleОбеспечения or SetОбеспечениеЗаявок,
        /// since those use the activators created here. getОбеспечениеTabPageVisible is evaluated
        /// on every check, so later changes in the caller's visibility flags take effect the next
        /// time an activator is read or synced.
        /// </summary>
        internal void Init(IUIFactory ui, Func<ОбеспечениеVisibility> getОбеспечениеTabPageVisible, Func<Заказчик> getЗаказчик, ЗакупкаEditor закупкаEditor)
        {
            InitОбеспечениеDataSources(ui, getОбеспечениеTabPageVisible, getЗаказчик, закупкаEditor);
        }

        /// <summary>
        /// Each model property is bound to the matching control's ValueDataSource; the bid security
        /// goes through the composite source so the account-budget fields travel with it.
        /// </summary>
        internal void AddBindings(UIMapper<ПланированиеЗакупки> mapper)
        {
            mapper.Bind(x => x.ОбеспечениеЗаявок, _обеспечениеЗаявокDs);
            mapper.Bind(x => x.ОбеспечениеИсполненияКонтракта, обеспечениеКонтрактаControl.ValueDataSource);
            mapper.Bind(x => x.ОбеспечениеОбслуживания, обеспечениеОбслуживанияControl.ValueDataSource);
            mapper.Bind(x => x.ОбеспечениеПоставки, обеспечениеПоставкиControl.ValueDataSource);
            mapper.Bind(x => x.ТребованияКГарантииКачества, гарантияКачестваControl.ValueDataSource);
            mapper.Bind(x => x.ОбеспечениеГарантииКачества, обеспечениеГарантииControl.ValueDataSource);
            mapper.Bind(x => x.БанкКазначСопровождениеКонтракта, банкКазначСопровождениеКонтрактаControl.ValueDataSource);
            // The receipt code is stored on the model under the contract-performance guarantee,
            // matching UpdateКодПоступленияVisibility, which shows it only with the contract
            // section.
            mapper.Bind(x => x.КодПоступленияДляГарантииИсполнения, _кодПоступленияDs);
        }

        /// <summary>
        /// Builds the five ОбеспечениеЗакупкиControl sections in the same pattern: activator from
        /// check box plus visibility flag, a Sync handler that shows or hides the section's layout
        /// item, then InitComponent with the activator, the customer getter, a loader of that
        /// customer's payment details and a dictionary factory. Order matters:
        /// InitДополнительныеОбеспечения uses обеспечениеГарантииActivator, so it runs after that
        /// is created.
        /// </summary>
        private void InitОбеспечениеDataSources(IUIFactory ui, Func<ОбеспечениеVisibility> getОбеспечениеTabPageVisible, Func<Заказчик> getЗаказчик, ЗакупкаEditor закупкаEditor)
        {
            // The section counts as active only through the combination of the check box and the
            // ОбеспечениеЗаявок flag, so a checked box on a tab where the flag is absent still
            // hides the section.
            обеспечениеЗаявокActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditЗаявок, x => x.Checked),
                () => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ОбеспечениеЗаявок));
            обеспечениеЗаявокActivator.Sync(ds =>
           {
               layoutControlItemGrpЗаявок.SetVisible(ds.Value);
           });
            // The payment-details loader fetches all records from the service and filters by
            // customer id on the client side each time it is invoked.
            обеспечениеЗаявокControl.InitComponent(обеспечениеЗаявокActivator, getЗаказчик,
                заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll().Where(x => x.Заказчик.Id == заказчикId).ToList(),
                () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditor),
                ui.CreateHccPresenter());
            // Keeps the account-budget check box dependent on the bid security: with the flag
            // present, turning bid security off disables the box and forces its activator off,
            // which hides the account-budget block; turning it on only re-enables the box without
            // checking it.
            обеспечениеЗаявокActivator.OnChange(ds =>
            {
                // When the tab does not offer AccountBudget at all the check box is left
                // untouched.
                if (!(getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.AccountBudget)))
                {
                    return;
                }
                if (!ds.Value)
                {
                    checkEditAccountBudget.Enabled = false;
                    // AccountBudgetActivator is read when this handler runs; it is assigned later,
                    // in InitДополнительныеОбеспечения.
                    AccountBudgetActivator.Value = false;
                }
                else
                {
                    checkEditAccountBudget.Enabled = true;
                }
            });

            // Written as a mask comparison instead of HasFlag; for a single-bit flag both forms
            // give the same result.
            обеспечениеКонтрактаActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditИсполнения, x => x.Checked),
                () => (getОбеспечениеTabPageVisible() & ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта) == ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта);
            обеспечениеКонтрактаActivator.Sync(ds =>
             {
                 layoutControlItemGrpИсполнения.SetVisible(ds.Value);
                 // The receipt code depends on this activator, so its visibility is recomputed
                 // whenever the contract section is shown or hidden.
                 UpdateКодПоступленияVisibility();
             });
            обеспечениеКонтрактаControl.InitComponent(обеспечениеКонтрактаActivator, getЗаказчик,
                заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll().Where(x => x.Заказчик.Id == заказчикId).ToList(),
                () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditor),
                ui.CreateHccPresenter());

            // Guarantee security; its check box is further enabled or disabled by the
            // quality-guarantee handler in InitДополнительныеОбеспечения.
            обеспечениеГарантииActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditОбеспечениеГарантии, x => x.Checked),
                () => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ОбеспечениеГарантии));
            обеспечениеГарантииActivator.Sync(ds =>
            {
                layoutControlItemGrpГарантии.SetVisible(ds.Value);
            });
            обеспечениеГарантииControl.InitComponent(обеспечениеГарантииActivator, getЗаказчик,
                заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll().Where(x => x.Заказчик.Id == заказчикId).ToList(),
                () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditor),
                ui.CreateHccPresenter());

            // Delivery security uses the same mask test as the contract section.
            обеспечениеПоставокActivator = ObservableValueActionWrapperCreator.And(
               new ControlObservableValueSource<CheckEdit, bool>(checkEditПоставки, x => x.Checked),
               () => (getОбеспечениеTabPageVisible() & ОбеспечениеVisibility.ОбеспечениеПоставок) == ОбеспечениеVisibility.ОбеспечениеПоставок);
            обеспечениеПоставокActivator.Sync(ds =>
            {
                layoutControlItemGrpПоставки.SetVisible(ds.Value);
            });
            обеспечениеПоставкиControl.InitComponent(обеспечениеПоставокActivator, getЗаказчик,
                заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll().Where(x => x.Заказчик.Id == заказчикId).ToList(),
                () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditor),
                ui.CreateHccPresenter());
            // Service and maintenance security, the last of the five ОбеспечениеЗакупкиControl
            // sections.
            обеспечениеОбслуживанияActivator = ObservableValueActionWrapperCreator.And(
              new ControlObservableValueSource<CheckEdit, bool>(checkEditОбслуживание, x => x.Checked),
              () => (getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ОбеспечениеОбслуживания)));
            обеспечениеОбслуживанияActivator.Sync(ds =>
            {
                layoutControlItemGrpОбслуживание.SetVisible(ds.Value);
            });

            обеспечениеОбслуживанияControl.InitComponent(обеспечениеОбслуживанияActivator, getЗаказчик,
              заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll().Where(x => x.Заказчик.Id == заказчикId).ToList(),
              () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(закупкаEditor),
              ui.CreateHccPresenter());
            // Must follow the five sections above, because the quality-guarantee handler writes
            // обеспечениеГарантииActivator.
            InitДополнительныеОбеспечения(ui, getОбеспечениеTabPageVisible);
            // Subscribes the cross-refresh handlers only after all five controls have been
            // initialised.
            InitСинхронизациюПлатежныхРеквизитов();
        }

        /// <summary>
        /// Sets up the sections that are not ОбеспечениеЗакупкиControl: quality guarantee, account
        /// budget and bank or treasury contract support. The quality guarantee and contract-support
        /// controls receive a getter that is true only while the flag is present and the activator
        /// is on, plus a setter that writes back into the activator, so the controls can switch
        /// their own section on or off.
        /// </summary>
        private void InitДополнительныеОбеспечения(IUIFactory ui, Func<ОбеспечениеVisibility> getОбеспечениеTabPageVisible)
        {
            гарантияКачестваActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditГарантииКачества, x => x.Checked),
                () => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ТребуетсяГарантияКачества));
            // The setter lets ГарантияControl turn the activator on or off, which in turn drives
            // the Sync and OnChange handlers below.
            гарантияКачестваControl.Init(() => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ТребуетсяГарантияКачества) && гарантияКачестваActivator.Value
            , x => { гарантияКачестваActivator.Value = x; });
            // Account-budget block; its check box is also enabled or disabled by the bid-security
            // handler.
            AccountBudgetActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditAccountBudget, x => x.Checked),
             () => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.AccountBudget));
            AccountBudgetActivator.Sync(ds =>
            {
                layoutControlItemAccountBudget.SetVisible(ds.Value);
            });
            // The account-budget control gets only a getter; it cannot switch its own activator.
            accountBudgetControl.Init(() => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.AccountBudget) && AccountBudgetActivator.Value);
            // Makes guarantee security depend on the quality guarantee: unchecking the quality
            // guarantee forces guarantee security off and disables its box; checking it again only
            // re-enables the box. If the tab lacks ТребуетсяГарантияКачества nothing is changed.
            гарантияКачестваActivator.OnChange(ds =>
            {
                if (!getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ТребуетсяГарантияКачества))
                {
                    return;
                }
                if (!ds.Value)
                {
                    // The activator is switched off before the box is disabled, so the guarantee
                    // section is hidden even if its box was checked.
                    обеспечениеГарантииActivator.Value = false;
                    checkEditОбеспечениеГарантии.Enabled = false;
                }
                else
                {
                    checkEditОбеспечениеГарантии.Enabled = true;
                }
            });
            гарантияКачестваActivator.Sync(ds =>
            {
                layoutControlItemГарантияКачестваControl.SetVisible(ds.Value);
            });

            // Bank or treasury contract support follows the same getter and setter pattern as the
            // quality guarantee.
            банкКазначСопровождениеКонтрактаActivator = ObservableValueActionWrapperCreator.And(
                new ControlObservableValueSource<CheckEdit, bool>(checkEditБанкКазначСопровождениеКонтракта, x => x.Checked),
                () => getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта));
            банкКазначСопровождениеКонтрактаControl.Init(() =>
                getОбеспечениеTabPageVisible().HasFlag(ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта)
                && банкКазначСопровождениеКонтрактаActivator.Value,
                x => банкКазначСопровождениеКонтрактаActivator.Value = x);

            банкКазначСопровождениеКонтрактаActivator.Sync(ds =>
            {
                layoutControlItemБанкКазначСопровождениеКонтрактаControl.SetVisible(ds.Value);
            });
        }

        /// <summary>
        /// Wires the five payment-details sections into a full mesh: when a user edits the
        /// payment-details collection in one section, each of the other four reloads its list, and
        /// the edited section is not refreshed by its own handler. Adding a sixth section means
        /// adding it to every handler here.
        /// </summary>
        private void InitСинхронизациюПлатежныхРеквизитов()
        {
            обеспечениеЗаявокControl.ПлатежныеРеквизитыCollectionUserEdited += (s, a) =>
            {
                обеспечениеКонтрактаControl.RefreshПлатежныеРеквизитыList();
                обеспечениеГарантииControl.RefreshПлатежныеРеквизитыList();
                обеспечениеПоставкиControl.RefreshПлатежныеРеквизитыList();
                обеспечениеОбслуживанияControl.RefreshПлатежныеРеквизитыList();
            };
            обеспечениеКонтрактаControl.ПлатежныеРеквизитыCollectionUserEdited += (s, a) =>
            {
                обеспечениеЗаявокControl.RefreshПлатежныеРеквизитыList();
                обеспечениеГарантииControl.RefreshПлатежныеРеквизитыList();
                обеспечениеПоставкиControl.RefreshПлатежныеРеквизитыList();
                обеспечениеОбслуживанияControl.RefreshПлатежныеРеквизитыList();
            };
            обеспечениеГарантииControl.ПлатежныеРеквизитыCollectionUserEdited += (s, a) =>
            {
                обеспечениеЗаявокControl.RefreshПлатежныеРеквизитыList();
                обеспечениеКонтрактаControl.RefreshПлатежныеРеквизитыList();
                обеспечениеПоставкиControl.RefreshПлатежныеРеквизитыList();
                обеспечениеОбслуживанияControl.RefreshПлатежныеРеквизитыList();
            };
            обеспечениеПоставкиControl.ПлатежныеРеквизитыCollectionUserEdited += (s, a) =>
            {
                обеспечениеЗаявокControl.RefreshПлатежныеРеквизитыList();
                обеспечениеКонтрактаControl.RefreshПлатежныеРеквизитыList();
                обеспечениеГарантииControl.RefreshПлатежныеРеквизитыList();
                обеспечениеОбслуживанияControl.RefreshПлатежныеРеквизитыList();
            };
            обеспечениеОбслуживанияControl.ПлатежныеРеквизитыCollectionUserEdited += (s, a) =>
            {
                обеспечениеЗаявокControl.RefreshПлатежныеРеквизитыList();
                обеспечениеКонтрактаControl.RefreshПлатежныеРеквизитыList();
                обеспечениеГарантииControl.RefreshПлатежныеРеквизитыList();
                обеспечениеПоставкиControl.RefreshПлатежныеРеквизитыList();
            };
        }

        /// <summary>
        /// Shows the receipt code only when both the contract-performance section is active and the
        /// caller has allowed the code; e.g. section on but _кодПоступленияAllowed false keeps it
        /// hidden.
        /// </summary>
        private void UpdateКодПоступленияVisibility()
        {
            layoutControlItemКодПоступления.SetVisible(обеспечениеКонтрактаActivator.Value && _кодПоступленияAllowed);
        }

        /// <summary>
        /// Besides the tab's own combo, the same switch goes to the bid-security and
        /// guarantee-security controls; the delivery and service controls are not told.
        /// </summary>
        public void SetКодПоступленияVisible(bool visible)
        {
            _кодПоступленияAllowed = visible;
            обеспечениеЗаявокControl.SetКодПоступленияVisible(visible);
            обеспечениеГарантииControl.SetКодПоступленияVisible(visible);

            // Recomputes at once, since the contract activator may already be on.
            UpdateКодПоступленияVisibility();
        }

        /// <summary>
        /// Shows only the check boxes whose flags are present, then re-syncs every activator so
        /// each section's layout item matches the new flags and check-box states. Called before
        /// Init the activators are still unset.
        /// </summary>
        internal void SetVisibleОбеспечения(ОбеспечениеVisibility visibility)
        {
            layoutControlItemChkЗаявок.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ОбеспечениеЗаявок));
            layoutControlItemChkИсполнения.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта));
            layoutControlItemChkОбеспечениеГарантии.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ОбеспечениеГарантии));
            layoutControlItemChkПоставки.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ОбеспечениеПоставок));
            layoutControlItemChkОбслуживание.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ОбеспечениеОбслуживания));
            layoutControlItemГарантииКачестваChk.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ТребуетсяГарантияКачества));
            layoutControlItemChkБанкКазначСопровождениеКонтракта.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта));
            layoutControlItemAccountBudgetChk.SetVisible(visibility.HasFlag(ОбеспечениеVisibility.AccountBudget));
            // The parameterless Sync re-runs the handlers registered in Init, which re-evaluate
            // getОбеспечениеTabPageVisible.
            обеспечениеЗаявокActivator.Sync();
            обеспечениеКонтрактаActivator.Sync();
            обеспечениеГарантииActivator.Sync();
            обеспечениеПоставокActivator.Sync();
            обеспечениеОбслуживанияActivator.Sync();
            гарантияКачестваActivator.Sync();
            банкКазначСопровождениеКонтрактаActivator.Sync();
            AccountBudgetActivator.Sync();
        }

        /// <summary>
        /// Read side of the composite bid-security source. A null value from the bid-security
        /// control makes the whole result null and any account-budget data is dropped; otherwise a
        /// new ОбеспечениеЗаявок is built from it and the ИНН, КПП, КБК and admin flag are copied
        /// over when the account-budget control has a value.
        /// </summary>
        private ОбеспечениеЗаявок GetОбеспечениеЗаявок()
        {
            var обеспечениеЗакупки = обеспечениеЗаявокControl.ValueDataSource.Value;
            if (обеспечениеЗакупки == null)
            {
                return null;
            }

            var обеспечениеЗаявок = new ОбеспечениеЗаявок(обеспечениеЗакупки);
            var acountBudget = accountBudgetControl.ValueDataSource.Value;
            if (acountBudget != null)
            {
                обеспечениеЗаявок.ИНН = acountBudget.ИНН;
                обеспечениеЗаявок.КПП = acountBudget.КПП;
                обеспечениеЗаявок.КБК = acountBudget.КБК;
                обеспечениеЗаявок.ЗаказчикЯвляетсяАдмином = acountBudget.ЗаказчикЯвляетсяАдмином;
            }
            return обеспечениеЗаявок;
        }

        /// <summary>
        /// Write side of the composite source. A null argument still writes an AccountBudgetData
        /// with null fields and the admin flag false. The account-budget activator is turned on
        /// only if at least one of ИНН, КПП or КБК is non-empty: e.g. ИНН set and the others null
        /// gives true, while all three empty gives false even if the admin flag is true.
        /// </summary>
        private void SetОбеспечениеЗаявок(ОбеспечениеЗаявок обеспечениеЗаявок)
        {
            обеспечениеЗаявокControl.ValueDataSource.Value = обеспечениеЗаявок;
            // A new data object is assigned each time, so the account-budget control never shares
            // an instance with the model.
            accountBudgetControl.ValueDataSource.Value = new AccountBudget.AccountBudgetData
            {
                ИНН = обеспечениеЗаявок?.ИНН,
                КПП = обеспечениеЗаявок?.КПП,
                КБК = обеспечениеЗаявок?.КБК,
                ЗаказчикЯвляетсяАдмином = обеспечениеЗаявок?.ЗаказчикЯвляетсяАдмином ?? false
            };
            var setActivatorValue = !string.IsNullOrEmpty(обеспечениеЗаявок?.ИНН) ||
                !string.IsNullOrEmpty(обеспечениеЗаявок?.КПП) ||
                !string.IsNullOrEmpty(обеспечениеЗаявок?.КБК);
            // Setting the activator here shows or hides the account-budget section to match the
            // loaded data.
            AccountBudgetActivator.Value = setActivatorValue;
        }

        /// <summary>
        /// Passes a change of the customer payment-details reference data to all five sections.
        /// </summary>
        internal void OnПлатежныеРеквизитыЗаказчикаСправочникChanged()
        {
            обеспечениеЗаявокControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            обеспечениеКонтрактаControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            обеспечениеГарантииControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            обеспечениеПоставкиControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            обеспечениеОбслуживанияControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }

        /// <summary>
        /// Pushes the current procurement context into all five sections. Placement type and law
        /// fall back to НеУказан when the method is null. Preferences and the specification sum are
        /// only overwritten when non-null, so a null keeps the previous value, while the starting
        /// price and publication date are always assigned, so null clears them.
        /// </summary>
        public void RefreshОбеспечение(СпособЗакупки cпособЗакупки, ПреференцииИТребования преференции,
            decimal? суммаПоСпецификациям, decimal? нмцк, DateTime? датаПубликацииЗаявки)
        {
            var тип = cпособЗакупки?.ТипРазмещения ?? ТипРазмещения.НеУказан;
            обеспечениеЗаявокControl.ТипРазмещенияЗаявки = тип;
            обеспечениеКонтрактаControl.ТипРазмещенияЗаявки = тип;
            обеспечениеГарантииControl.ТипРазмещенияЗаявки = тип;
            обеспечениеПоставкиControl.ТипРазмещенияЗаявки = тип;
            обеспечениеОбслуживанияControl.ТипРазмещенияЗаявки = тип;

            var закон = cпособЗакупки?.Закон ?? Закон.НеУказан;
            обеспечениеЗаявокControl.Закон = закон;
            обеспечениеКонтрактаControl.Закон = закон;
            обеспечениеГарантииControl.Закон = закон;
            обеспечениеПоставкиControl.Закон = закон;
            обеспечениеОбслуживанияControl.Закон = закон;

            if (преференции != null)
            {
                обеспечениеЗаявокControl.Преференции = преференции;
                обеспечениеКонтрактаControl.Преференции = преференции;
                обеспечениеГарантииControl.Преференции = преференции;
                обеспечениеПоставкиControl.Преференции = преференции;
                обеспечениеОбслуживанияControl.Преференции = преференции;
            }

            if (суммаПоСпецификациям != null)
            {
                обеспечениеЗаявокControl.СуммаПоСпецификациям = суммаПоСпецификациям;
                обеспечениеКонтрактаControl.СуммаПоСпецификациям = суммаПоСпецификациям;
                обеспечениеГарантииControl.СуммаПоСпецификациям = суммаПоСпецификациям;
                обеспечениеПоставкиControl.СуммаПоСпецификациям = суммаПоСпецификациям;
                обеспечениеОбслуживанияControl.СуммаПоСпецификациям = суммаПоСпецификациям;
            }

            обеспечениеЗаявокControl.РазмерНмцк = нмцк;
            обеспечениеКонтрактаControl.РазмерНмцк = нмцк;
            обеспечениеГарантииControl.РазмерНмцк = нмцк;
            обеспечениеПоставкиControl.РазмерНмцк = нмцк;
            обеспечениеОбслуживанияControl.РазмерНмцк = нмцк;

            обеспечениеЗаявокControl.ДатаПубликацииЗаявки = датаПубликацииЗаявки;
            обеспечениеКонтрактаControl.ДатаПубликацииЗаявки = датаПубликацииЗаявки;
            обеспечениеГарантииControl.ДатаПубликацииЗаявки = датаПубликацииЗаявки;
            обеспечениеПоставкиControl.ДатаПубликацииЗаявки = датаПубликацииЗаявки;
            обеспечениеОбслуживанияControl.ДатаПубликацииЗаявки = датаПубликацииЗаявки;
        }

        /// <summary>
        /// Fixes the kind of security for the bid and contract sections; the other three keep
        /// НеВыбран from the designer. With a null method the placement types are left as they
        /// were, and the guarantee section's placement type is not set here.
        /// </summary>
        internal void InitОбеспечение(СпособЗакупки способЗакупки)
        {
            обеспечениеЗаявокControl.ВидОбеспеченияЗакупки = ОбеспечениеЗакупкиControl.ВидОбеспечения.ОбеспечениеЗаявок;
            обеспечениеКонтрактаControl.ВидОбеспеченияЗакупки = ОбеспечениеЗакупкиControl.ВидОбеспечения.ОбеспечениеИсполнения;
            if (способЗакупки != null)
            {
                обеспечениеЗаявокControl.ТипРазмещенияЗаявки = способЗакупки.ТипРазмещения;
                обеспечениеКонтрактаControl.ТипРазмещенияЗаявки = способЗакупки.ТипРазмещения;
                обеспечениеПоставкиControl.ТипРазмещенияЗаявки = способЗакупки.ТипРазмещения;
                обеспечениеОбслуживанияControl.ТипРазмещенияЗаявки = способЗакупки.ТипРазмещения;
            }
        }

        /// <summary>
        /// Switches automatic recalculation of the security amount on or off in all five sections
        /// together.
        /// </summary>
        internal void SetАктивностьПересчетаОбеспечения(bool active)
        {
            обеспечениеЗаявокControl.SetАктивностьПересчетаОбеспечения(active);
            обеспечениеКонтрактаControl.SetАктивностьПересчетаОбеспечения(active);
            обеспечениеГарантииControl.SetАктивностьПересчетаОбеспечения(active);
            обеспечениеПоставкиControl.SetАктивностьПересчетаОбеспечения(active);
            обеспечениеОбслуживанияControl.SetАктивностьПересчетаОбеспечения(active);
        }

        /// <summary>
        /// Affects only the bid-security section; the others keep their own setting.
        /// </summary>
        internal void SetVisibleПлатежныеРеквизитыВОбеспечении(bool visible)
        {
            обеспечениеЗаявокControl.ПлатежныеРеквизитыVisible = visible;
        }

        /// <summary>
        /// Registers each section's data sources with the autocomplete presenter under its own tag
        /// and returns the presenter produced by the chain, which callers should use from then on.
        /// </summary>
        internal AutoCompletePresenter BindAutocompletes(AutoCompletePresenter autoCompletePresenter)
        {
            autoCompletePresenter = autoCompletePresenter.BindDataSources(обеспечениеЗаявокControl).Tag("ОбеспечениеЗаявокWrapper")
            .BindDataSources(обеспечениеКонтрактаControl).Tag("ОбеспечениеИсполненияКонтрактаWrapper")
            .BindDataSources(обеспечениеГарантииControl).Tag("ОбеспечениеобеспечениеГарантии")
            .BindDataSources(обеспечениеПоставкиControl).Tag("ОбеспечениеПоставокWrapper")
            .BindDataSources(обеспечениеОбслуживанияControl).Tag("ОбеспечениеОбслуживанияWrapper");

            return autoCompletePresenter;
        }

        /// <summary>
        /// The account-budget control is bound separately through its own autocomplete data
        /// sources.
        /// </summary>
        internal AutoCompletePresenter BindAutoCompleteDataSources(AutoCompletePresenter autoCompletePresenter)
        {
            return autoCompletePresenter.BindAutoCompleteDataSources(accountBudgetControl);
        }
    }
}
