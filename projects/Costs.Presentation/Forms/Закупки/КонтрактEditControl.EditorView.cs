/*
 * Wires the contract editor control to its sub-presenters and data sources, switches layout items
 * on and off from the chosen security and guarantee types, and exposes child data sources to the
 * contract presenter. CreateКонтрактEditor builds the specification list presenter and the
 * budget-funds and quality-guarantee data sources, then hooks handlers onto the specification
 * collection. It returns a КонтрактEditor that takes this control as both its view and its mapping
 * view. Many public members return early until Initialized is true, so calls made earlier do
 * nothing. Price state depends on НевозможноОпределитьКоличество: setting it updates the price
 * controls and recomputes the contract price from the specification sums.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Infrastructure.Настройки;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.UIMappings;
using Mirivex.Controls.Config;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;

namespace Costs.Forms.Закупки {
    public partial class КонтрактEditControl : XtraUserControl, IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView {
        #region Private methods

        /// <summary>
        /// Builds the child presenters and data sources, stores them in fields read by the
        /// properties below, and returns the editor. Only the two providers checked first are
        /// tested for null. The order matters: the specification presenter must exist before
        /// handlers are attached to Спецификации, because that getter returns a throwaway dummy
        /// source while the presenter field is still null.
        /// </summary>
        private КонтрактEditor CreateКонтрактEditor(
            IUIFactory ui,

            Func<Закупка> закупкаProvider,
            IЗакупкаEditView parentView,

            IObservableValueProvider<bool> контрактActiveProvider,
            Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,

            IDataSource<Заказчик> заказчикDataSourceProvider,
            IDataSource<СпособЗакупки> способЗакупкиProvider,
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider,
            IDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDs,

            ЗакупкаEntityOpenerProvider закупкаEntityOpenerProvider,
            LambdaViewNavigator контрактViewNavigator) {
            // Both providers are captured by the specification editor factories below and used
            // only when an editor is opened, so a null here is reported now rather than at that
            // later point.
            if (способЗакупкиProvider == null) throw new ArgumentNullException(nameof(способЗакупкиProvider));
            if (основаниеЗаключенияКонтрактаЕПProvider == null)
                throw new ArgumentNullException(nameof(основаниеЗаключенияКонтрактаЕПProvider));

            var uIMapper = new КонтрактUIMapper(this, информацияОбИсполненииDs, parentView);

            // The presenter is built around the wrapper's own view and then set as the wrapper's
            // inner source, so ДопСоглашения returns this wrapper backed by that presenter.
            ДопСоглашенияWrapper.InnerDataSource = ui.GetДопСоглашениеPresenter(ДопСоглашенияWrapper.View);

            // Two factories are passed, one for the multi-item editor and one for the single-item
            // editor. Both lambdas read известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider each
            // time an editor is created, not now. The single editor gets a snapshot of
            // способЗакупкиProvider.Value taken at that moment, while the multi-editor receives
            // the provider itself.
            _спецификацииListPresenter = new СпецификацияКонтрактаListPresenter(спецификацияКонтрактаListControl1,
                () => ui.CreateСпецификацияКонтрактаMultiEditor(ui, закупкаProvider, this, способЗакупкиProvider, известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider(), основаниеЗаключенияКонтрактаЕПProvider),
                () => ui.CreateСпецификацияКонтрактаEditor(закупкаProvider, this, способЗакупкиProvider.Value, известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider(), основаниеЗаключенияКонтрактаЕПProvider),
                ui.CreateСпецификацияКонтрактаCustomizableImportFromExcelPresenter,
                известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
                ui.GetПоискКТРУService(),
                ui.GetОкпд2Service());

            // Each navigation through this navigator puts the specification list into
            // PendingActivation.
            контрактViewNavigator.Add(() => _спецификацииListPresenter.EditsObjectActivity = ActivityState.PendingActivation);

            // The opener pairs the navigator with the list presenter, so a specification can be
            // opened from elsewhere in the purchase through the contract view.
            закупкаEntityOpenerProvider.СпецификацияКонтрактаOpener =
                new NavigatingEditableListPresenterOpener<СпецификацияКонтракта>(контрактViewNavigator, _спецификацииListPresenter);

            // When the collection goes from null to non-null, the universal payment details are
            // reset to their defaults. Changes between two non-null collections leave them as they
            // are. The price is recalculated only once the control is initialized.
            Спецификации.ValueChanged += (sender, args) => {
                if (args.OldValue == null && args.Value != null)
                    УниверсальныеПлатежныеРеквизитыВКонтракте.ResetToDefault();

                if (Initialized)
                    RecalculateЦенаКонтракта();
            };
            // The payment-plan list enables its Mkp mode only when the volume of at least one item
            // cannot be given as a quantity. A null list turns the mode off.
            Спецификации.ValueChanged += (sender, args) => {
                планОплатыКонтрактаListControl.IsMkpEnabled = args.Value != null && args.Value.Any(сп => сп.ОбъемМожетБытьУказанВКоличественномВыражении == false);
            };
            // Saving a payment plan and saving payment details both lead to the same reset of the
            // payment-details list, called with false.
            планОплатыКонтрактаListControl.ПланSaved += (sender, args) =>
                универсальныеПлатежныеРеквизитыВКонтрактеListControl.ResetToDefault(false);
            универсальныеПлатежныеРеквизитыВКонтрактеListControl.РеквизитыSaved += (sender, args) =>
                универсальныеПлатежныеРеквизитыВКонтрактеListControl.ResetToDefault(false);

            // The inner source is kept in its own field because OnЗаказчикChanged calls
            // RefreshList on it directly. The wrapper is what the БюджетныеСредства property hands
            // out.
            бюджетныеСредстваDataSource = new БюджетныеСредстваКонтрактаDataSource(
                бюджетныеСредстваControl, заказчикDataSourceProvider, ui.CreateЗаказчикEditor);
            бюджетныеСредстваDataSourceWrapper = new DataSourceWrapper<БюджетныеСредстваКонтракта>(бюджетныеСредстваDataSource);

            // The ConstantValueActivator is created with true, so the guarantee mapper does not
            // depend on any other field being set.
            ГарантииКачестваТРУWrapper.InnerDataSource =
                new ComponentDataSource<ГарантииКачестваТРУ>(
                    new ГарантииКачестваТРУUIMapper(ГарантииКачестваТРУWrapper.View),
                    new ConstantValueActivator(true));

            // isПрямойДоговор comes from a field of the control, not from the parameters.
            return new КонтрактEditor(ui,
                this, uIMapper,
                ui.CreateГенераторНомераКонтракта(),
                контрактActiveProvider,
                способЗакупкиProvider,
                isПрямойДоговор,
                основаниеЗаключенияКонтрактаЕПProvider);
        }

        /// <summary>
        /// Hiding the payment-details tab also resets its data to defaults. Showing it leaves the
        /// existing data untouched.
        /// </summary>
        public void SetПлатежныеРеквизитыTabPageVisible(bool visible) {
            TabPageПлатежныеРеквизиты.PageVisible = visible;
            if (!visible)
                УниверсальныеПлатежныеРеквизитыВКонтрактеWrapper.ResetToDefault();
        }

        /// <summary>
        /// Checks run in a fixed priority: specifications, then execution stages, then payment
        /// plan. Only the first invalid tab is selected. If all three are valid, the selected tab
        /// stays the same.
        /// </summary>
        public void FocusOnValidationError() {
            if (!Initialized)
                return;

            if (!Спецификации.IsValid) {
                xtraTabControl.SelectedTabPage = спецификацииXtraTabPage;
                return;
            }

            if (!ЭтапыИсполненияВКонтракте.IsValid) {
                xtraTabControl.SelectedTabPage = tpПериодИсполнення;
                return;
            }

            if (!ПланОплаты.IsValid)
                xtraTabControl.SelectedTabPage = tpПланОплаты;
        }

        /// <summary>
        /// Reloads the budget-funds list for the new customer, then keeps or replaces the current
        /// selection. For example, if the selection has code X and name N and the new list holds an
        /// item with the same X and N, the selection stays. Otherwise the first non-null item is
        /// chosen, or null if the list has no such item.
        /// </summary>
        public void OnЗаказчикChanged(Заказчик заказчик) {
            бюджетныеСредстваDataSource.RefreshList(заказчик);

            // The cast to DataSourceBase gives access to the selected Value.
            var бюджетныеСредства = ((DataSourceBase<БюджетныеСредстваКонтракта>) бюджетныеСредстваDataSource).Value;
            // With no current selection there is nothing to keep, so the value stays null after
            // the refresh.
            if (бюджетныеСредства == null)
                return;

            //ищем аналогичные бюджетные средства в новом списке и выбираем его
            // ИЛИ выбираем самый первый элемент
            if (бюджетныеСредстваDataSource.Items.Where(x => x != null).Any(x =>
                    x.КодБюджетныхСредств == бюджетныеСредства.КодБюджетныхСредств
                    && x.НаименованиеБюджетныхСредств == бюджетныеСредства.НаименованиеБюджетныхСредств)) {
                // A match is found by code and name rather than by reference, so the existing
                // Value object is kept even though the list now holds new instances.
                return;
            }

            ((DataSourceBase<БюджетныеСредстваКонтракта>) бюджетныеСредстваDataSource).Value =
                бюджетныеСредстваDataSource.Items.Where(x => x != null).FirstOrDefault();
        }

        #region КонтрактEditControl

        /// <summary>
        /// On load the additional group is collapsed and both security sections are laid out from
        /// the values already bound.
        /// </summary>
        private void КонтрактEditControl_Load(object sender, EventArgs e) {
            layoutGroupДополнительно.Expanded = false;

            DisplayОбеспечениеКонтракта();
            DisplayОбеспечениеГарантии();
        }

        public void ExpandГарантия(bool expand) {
            layoutControlGroupУсловияГарантииКачестваТру.Expanded = expand;
        }

        #endregion КонтрактEditControl
        
        #region ОбеспечениеГарантии

        /// <summary>
        /// Validation predicate: the registry number must be non-blank only when the guarantee type
        /// is БанковскаяГарантия. For example, a bank guarantee with "  " fails, while any other
        /// type, including null, passes with an empty value.
        /// </summary>
        private bool CheckРеестровыйНомерБГДляОбеспеченияГарантии(string arg) {
            return ВидОбеспеченияГарантии.Value != Costs.Domain.Контракты.ВидОбеспеченияГарантии.БанковскаяГарантия
                || !string.IsNullOrWhiteSpace(arg);
        }

        #endregion ОбеспечениеГарантии

        #region

        /// <summary>
        /// Three cases. With no type, the security amount is hidden and not required, and the
        /// bank-guarantee amount and registry number are shown disabled. With ВнесениеСредств, the
        /// amount stays hidden and the bank-guarantee amount and registry number are enabled. Any
        /// other type shows the amount, makes it required and hides the bank-guarantee amount.
        /// </summary>
        private void DisplayОбеспечениеКонтракта() {
            // The group is expanded when a type is chosen, but this method never collapses it.
            if (this.ВидОбеспеченияКонтракта.Value != null) {
                if (!layoutControlGroupОбеспечениеИсполнения.Expanded)
                    layoutControlGroupОбеспечениеИсполнения.Expanded = true;
            }
            if (this.ВидОбеспеченияКонтракта.Value == null) {
                this.layoutControlItemСуммаОбеспечения.Visibility = LayoutVisibility.Never;
                ((DecimalDataSource)this.СуммаОбеспеченияКонтракта).ValidateNotNull = false;
                this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Visibility = LayoutVisibility.Always;
                this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Enabled = false;

                this.layoutControlItemРеестровыйНомерГарантии.Enabled = false;
            } else {
                if (this.ВидОбеспеченияКонтракта.Value == Costs.Domain.Контракты.ВидОбеспеченияКонтракта.ВнесениеСредств) {
                    this.layoutControlItemСуммаОбеспечения.Visibility = LayoutVisibility.Never;
                    ((DecimalDataSource)this.СуммаОбеспеченияКонтракта).ValidateNotNull = false;
                    this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Visibility = LayoutVisibility.Always;
                    this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Enabled = true;

                    this.layoutControlItemРеестровыйНомерГарантии.Enabled = true;
                }
                else {
                    this.layoutControlItemСуммаОбеспечения.Visibility = LayoutVisibility.Always;
                    ((DecimalDataSource)this.СуммаОбеспеченияКонтракта).ValidateNotNull = true;
                    this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Enabled = false;

                    this.layoutControlItemРеестровыйНомерГарантии.Enabled = false;
                }
            }
        }

        /// <summary>
        /// With no guarantee type, both the amount and the registry number are hidden.
        /// БанковскаяГарантия shows only the registry number. Any other type shows only the amount
        /// and makes it required.
        /// </summary>
        private void DisplayОбеспечениеГарантии() {
            if (this.ВидОбеспеченияГарантии.Value == null) {
                this.layoutСуммаОбеспеченияГарантии.Visibility = LayoutVisibility.Never;
                ((DecimalDataSource)this.СуммаОбеспеченияБанковскойГарантииТРУ).ValidateNotNull = false;

                this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Visibility = LayoutVisibility.Never;
            } else {
                if (this.ВидОбеспеченияГарантии.Value == Costs.Domain.Контракты.ВидОбеспеченияГарантии.БанковскаяГарантия) {
                    this.layoutСуммаОбеспеченияГарантии.Visibility = LayoutVisibility.Never;
                    ((DecimalDataSource)this.СуммаОбеспеченияБанковскойГарантииТРУ).ValidateNotNull = false;

                    this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Visibility = LayoutVisibility.Always;
                }
                else {
                    this.layoutСуммаОбеспеченияГарантии.Visibility = LayoutVisibility.Always;
                    ((DecimalDataSource)this.СуммаОбеспеченияБанковскойГарантииТРУ).ValidateNotNull = true;

                    this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Visibility = LayoutVisibility.Never;
                }
            }
        }

        #endregion

        #endregion Private methods

        /// <summary>
        /// Registers the three list controls with the configuration registry, then configures the
        /// specification list. The lambda reads НевозможноОпределитьКоличество on every call, so
        /// the list sees the current flag rather than its value at configuration time.
        /// </summary>
        public void Configure(
            IModuleSettings moduleSettings,
            
            ConfigurationRegistry configurationRegistry,

            IОкпд2Service окпд2Service,
            IDataSource<СпособЗакупки> способЗакупкиProvider,
            ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper) {
            configurationRegistry.Register(спецификацияКонтрактаListControl1);
            configurationRegistry.Register(допСоглашениеListControl1);
            configurationRegistry.Register(планОплатыКонтрактаListControl);

            спецификацияКонтрактаListControl1.Configure(
                moduleSettings,
                () => НевозможноОпределитьКоличество.Value,
                окпд2Service,
                способЗакупкиProvider,
                _единицаИзмеренияЛекарстваHelper);
        }
        #region IКонтрактEditorView

        public void SetПроцентПривлеченияVisible(bool visible) {
            ControlHelper.SetVisible(процентПривлеченияlayoutControlItem, visible);
        }


        public void SetЗакрытНаСайтеГосЗакупокVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlItemЗакрытНаСайтеГосЗакупок, visible);
        }

        public void ShowWarning(string text) {
            XtraMessageBox.Show(text, "Предупреждение",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// All three totals are formatted with "N2" in the current culture. For example, 1234.5
        /// shows as "1,234.50" under en-US.
        /// </summary>
        public decimal ЦенаКонтрактаВИтогах {
            set { заключеноНаСуммуTextBox.Text = value.ToString("N2"); }
        }

        public decimal ОплаченоНаСумму {
            set { оплаченоНаСуммуTextBox.Text = value.ToString("N2"); }
        }

        public decimal ПоставленоНаСумму {
            set { поставленоНаСуммуTextBox.Text = value.ToString("N2"); }
        }

        /// <summary>
        /// When the quantity cannot be determined, the price is left to the user: that is the case
        /// in which the price text box is editable. Otherwise the price is the sum of the
        /// specification amounts. For example, 100.00 and 250.50 give 350.50, and an empty
        /// collection gives 0.
        /// </summary>
        public void RecalculateЦенаКонтракта() {
            if (!Initialized)
                return;

            if (НевозможноОпределитьКоличество.Value)
                return;
            ЦенаКонтракта.Value = Спецификации.Value.Sum(x => x.Сумма);
        }

        /// <summary>
        /// A null type is shown as Известная, and GetТипЦены maps null the same way, so neither
        /// direction ever yields null.
        /// </summary>
        private void SetТипЦены(ТипЦеныКонтракта? тип) {
            типЦеныForComboBox.Value = тип ?? Costs.Domain.Контракты.ТипЦеныКонтракта.Известная;
        }

        private ТипЦеныКонтракта? GetТипЦены() {
            return типЦеныForComboBox.Value ?? Costs.Domain.Контракты.ТипЦеныКонтракта.Известная;
        }

        /// <summary>
        /// The max-price warning is shown only when all four conditions hold: single-supplier mode,
        /// quantity determinable, price type ПоФормуле and a non-blank formula. The price type item
        /// is visible only when the quantity is determinable. The max-price caption is shown and
        /// the price box is editable only when it is not.
        /// </summary>
        private void UpdateМаксимальнаяЦенаКонтрактаControlState() {
            ControlHelper.SetVisible(setMaxPriceWarnLayoutControl,
                едПоставщик &&
                !НевозможноОпределитьКоличество.Value &&
                ТипЦеныКонтракта.Value == Costs.Domain.Контракты.ТипЦеныКонтракта.ПоФормуле &&
                !string.IsNullOrWhiteSpace(ФормулаЦеныКонтракта.Value));

            ControlHelper.SetVisible(layoutControlItemТипЦены, !НевозможноОпределитьКоличество.Value);

            layoutControlItemМаксимальнаяЦенаКонтракта.TextVisible = НевозможноОпределитьКоличество.Value;
            ценаКонтрактаDecimalTextBox.ReadOnly = !НевозможноОпределитьКоличество.Value;
        }

        public void SetФормулаЦеныVisible(bool isVisible) {
            ControlHelper.SetVisible(формулаЦеныКонтрактаLayoutControlItem, isVisible);
        }

        /// <summary>
        /// The event is raised only if it has subscribers, with a new EventArgs as the argument.
        /// </summary>
        private void генерироватьРегНомер_Click(object sender, EventArgs e) {
            if (ГенерироватьРегНомерClicked != null)
                ГенерироватьРегНомерClicked(this, new EventArgs());
        }

        #region IUnversalPaymentsQueryMaker

        /// <summary>
        /// Until the presenter exists, each call returns a new dummy source, so anything subscribed
        /// to it or written to it then is not kept.
        /// </summary>
        public IDataSource<ICollection<СпецификацияКонтракта>> Спецификации {
            get {
                return _спецификацииListPresenter?.CollectionDataSource ??
                    new DummyDataSource<ICollection<СпецификацияКонтракта>>();
            }
        }

        /// <summary>
        /// Falls back to a dummy when the list control is null. ПланОплатыКонтрактаDataSource reads
        /// the same control without that fallback.
        /// </summary>
        public IDataSource<ICollection<ПланОплатыКонтракта>> ПланОплаты {
            get {
                return планОплатыКонтрактаListControl?.ValueDataSource ??
                    new DummyDataSource<ICollection<ПланОплатыКонтракта>>();
            }
        }
        public IDataSource<ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>> УниверсальныеПлатежныеРеквизитыВКонтракте {
            get { return УниверсальныеПлатежныеРеквизитыВКонтрактеWrapper; }
        }
        #endregion

        #endregion IКонтрактEditorView

        /// <summary>
        /// Supplier changes made elsewhere reload the supplier list, but only after the control is
        /// initialized.
        /// </summary>
        internal void HandleExternalEventПоставщикChanged(EntityChangedEventArgs<Поставщик> e) {
            if (!Initialized)
                return;

            _поставщикиViewManager.RefreshПоставщикиList();
        }

        #region ViewContract

        public IDataSource<ICollection<ДопСоглашение>> ДопСоглашения {
            get { return ДопСоглашенияWrapper; }
        }

        public IDataSource<БюджетныеСредстваКонтракта> БюджетныеСредства {
            get {
                return бюджетныеСредстваDataSourceWrapper;
            }
        }

        /// <summary>
        /// The presenter is assigned to an interface-typed local so that the null-coalescing
        /// fallback to a dummy source has a common type.
        /// </summary>
        public IDataSource<ICollection<ЭтапИсполненияВКонтракте>> ЭтапыИсполненияВКонтракте {
            get {
                IDataSource<ICollection<ЭтапИсполненияВКонтракте>> этапы = периодИсполненияPresenter;
                return этапы ?? new DummyDataSource<ICollection<ЭтапИсполненияВКонтракте>>();
            }
        }

        public void SetVisibleРеквизитыНевозможностиИныхСпособовОпределенияПоставщика(bool value) {
            ControlHelper.SetVisible(layoutControlGroupРеквизитыОтчета, value);
        }

        public void SetБюджетФинансированияVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlItemБюджетФинансирования, visible);
        }

        public void SetVisibleРеквизитыДокументаДляОснованияКонтракта(bool value) {
            ControlHelper.SetVisible(layoutControlItemОснованиеЗаключенияКонтракта, value);
        }

        public void SetVisibleБюджет(bool value) {
            ControlHelper.SetVisible(layoutControlItemБюджетФинансирования, value);
        }

        /// <summary>
        /// Forwards the delivered and paid totals to the editor, which exists only after
        /// initialization.
        /// </summary>
        public void SetИсполненоИПоставленоНаСумму(decimal поставленоНаСумму, decimal оплаченоНаСумму) {
            if (!Initialized)
                return;

            контрактEditor.SetИсполненоИПоставленоНаСумму(поставленоНаСумму, оплаченоНаСумму);
        }

        public void SetГарантииКачестваТРУVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlGroupУсловияГарантииКачестваТру, visible);
        }

        #endregion ViewContract

        #region IContractView

        #region FormFields

        #region СрокГарантииКачестваТовара

        public IDataSource<DateTime?> СрокС { get; set; }

        public IDataSource<DateTime?> СрокДо { get; set; }

        public IDataSource<string> СрокТекстом { get; set; }

        #endregion СрокГарантииКачестваТовара

        #region УсловияГарантийногоОбслуживанияТРУ

        public IDataSource<string> ТребованияКГарантийномуОбслуживаниюТовара { get; set; }

        #endregion УсловияГарантийногоОбслуживанияТРУ

        #region УсловияГарантииПроизводителяТРУ

        public IDataSource<string> ТребованияКГарантииПроизводителяТовара { get; set; }

        #endregion УсловияГарантииПроизводителяТРУ

        #region Обеспечение

        public IDataSource<bool?> ТребуетсяОбеспечениеИсполненияОбязательств { get; set; }

        #endregion Обеспечение

        public DataSourceWrapperBad<ГарантииКачестваТРУ, IГарантииКачестваТРУMappingView> ГарантииКачестваТРУWrapper { get; private set; }

        public IDataSource<ГарантииКачестваТРУ> ГарантииКачестваТРУ => ГарантииКачестваТРУWrapper;

        #endregion FormFields

        public IDataSource<ICollection<ПланОплатыКонтракта>> ПланОплатыКонтрактаDataSource {
            get { return планОплатыКонтрактаListControl.ValueDataSource; }
        }

        #endregion IContractView

        /// <summary>
        /// The label text uses markup, so the visible variant adds a second, italic line under the
        /// caption.
        /// </summary>
        public void SetНеВыгружаетсяВЕисMessageVisible(bool visible) {
            if (visible)
                layoutControlItemПримечание.Text = "Примечание<br><i>(не выгружается в ЕИС)</i>";
            else
                layoutControlItemПримечание.Text = "Примечание";
        }

        public void SetЗакрытВЕИСMessageVisible(bool visible) {
            checkEditЗакрытНаСайтеГосЗакупок.Text = visible
                ? $"Закрыт в ЕИС"
                : $"Закрыт";
        }

        private void checkEditВвестиСрокТекстом_CheckedChanged(object sender, EventArgs e) {
            ВвестиСрокГарантииТекстом(checkEditВвестиСрокТекстом.Checked);
        }

        /// <summary>
        /// When shown, the label appears only if IsFz44 is true, and the 223 spacer appears
        /// otherwise. When hidden, both are hidden. The flag is also stored in едПоставщик, which
        /// UpdateМаксимальнаяЦенаКонтрактаControlState reads for the max-price warning.
        /// </summary>
        public void SetНевозможноОпределитьКоличествоVisible(bool visible) {
            ControlHelper.SetVisible(emptySpaceItemНеКоличество, visible);
            ControlHelper.SetVisible(layoutControlItemНеКоличествоCheckEdit, visible);
            if (visible) {
                ControlHelper.SetVisible(layoutControlItemНеКоличествоLabel, IsFz44);
                ControlHelper.SetVisible(emptySpaceItemНеколичество223, !IsFz44);
            }
            else {
                ControlHelper.SetVisible(layoutControlItemНеКоличествоLabel, false);
                ControlHelper.SetVisible(emptySpaceItemНеколичество223, false);
            }
            едПоставщик = visible;
        }

        public void SetВНацПроектVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlItemВНацПроект, visible);
        }
    
        public void SetОдностороннийОтказVisible(bool visible) {
            ControlHelper.SetVisible(isUnilateralRefusalLayoutControlItem, visible);
        }

        public void SetСуммыБудутУменьшеныНаРазмерНалоговVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов, visible);
        }

        public void SetУдержаниеНеустоекVisible(bool visible) {
            ControlHelper.SetVisible(layoutControlItemУдержаниеНеустоек, visible);
        }

        /// <summary>
        /// The value is set first so that the control-state update and the recalculation both read
        /// it. When true, the recalculation returns without touching the price.
        /// </summary>
        internal void SetНевозможноОпределитьКоличество(bool value) {
            НевозможноОпределитьКоличество.Value = value;
            UpdateМаксимальнаяЦенаКонтрактаControlState();
            RecalculateЦенаКонтракта();
        }
        /// <summary>
        /// The place-of-delivery list takes this flag, and the next two, directly as settings.
        /// </summary>
        internal void SetUseГар(bool visible) {
            местоПоставкиListControl.UseГар = visible;
        }

        public void SetUseПоставкаНеВРФ(bool visible) {
            местоПоставкиListControl.UseПоставкаНеВРФ = visible;
        }

        public void SetМестоПоставкиОктмоVisible(bool visible) {
            местоПоставкиListControl.UseОктмо = visible;
        }

        /// <summary>
        /// The checkbox and the combo box for this option are always shown or hidden together.
        /// </summary>
        internal void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(bool visible) {
            ControlHelper.SetVisible(layoutControlItemCheckBoxЧ16С4223ФЗ, visible);
            ControlHelper.SetVisible(layoutControlItemComboBoxEditЧ16С4223ФЗ, visible);
        }
    }
}
