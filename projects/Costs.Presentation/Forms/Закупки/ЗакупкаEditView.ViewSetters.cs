/*
 * Wires the full and simplified contract editors and the execution-documents control into the
 * purchase editor form. It also exposes the setters the presenter calls to show, hide or enable
 * parts of those controls. Save, change and send events raised inside the nested controls are
 * relayed to the form's own events, such as SavePressed, so the presenter sees one editor.
 * Event-bus notifications about customers and suppliers are forwarded to the presenter. The four
 * "load part" checkboxes are combined into a PurchasePart flag set and reported through
 * PurchasePartChanged, with the handlers detached while the presenter changes the boxes. Switching
 * between the full and simplified contract modes changes which contract wrapper is live and which
 * tab can be shown.
 */
using Costs.Controls;
using Costs.Controls.Utilities;
using Costs.Domain;
using Costs.Domain.Services.Interfaces;
using Costs.Presentation;
using Costs.Presentation.Extensions;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using Mirivex.Domain;
using Mirivex.Presentation.DataSources;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Costs.Domain.Справочники;
using Costs.Domain.ЛекарственныеПрепараты;
using DevExpress.XtraEditors.DXErrorProvider;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;
using DevExpress.XtraTreeList.Columns;
using Mirivex.Presentation;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Models;
using Costs.Presentation.View;
using Costs.Presentation.View.ОтправкаНаООС;
using Costs.ClientApi.Core;


using Mirivex.Clr.Standard_1_2;

namespace Costs.Forms.Закупки
{
    public partial class ЗакупкаEditView : EditorViewBase, IЗакупкаEditView, IЗакупкаMappingView, IПланированиеЗакупкиView,
        IПланированиеЗакупкиMappingView, IПроведениеЗакупкиMappingView, IИнформацияОбИнтеграцииСООСEditView, IИнформацияОбИнтеграцииСООСMappingView,
        IBusEventListener<EntityChangedEventArgs<Заказчик>>, IBusEventListener<EntityChangedEventArgs<Поставщик>>,
        IBusEventListener<SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика>>, IBusEventListener<EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика>>,
        IBusEventListener<ValidationInfoRowEvent>
    {
        /// <summary>
        /// Initializes the full contract editor first, then the execution-documents control, which
        /// receives data sources the contract editor owns. Most arguments are lambdas, so each
        /// control reads the current value when it needs it, not the value at initialization time.
        /// </summary>
        private void InitКонтрактРасширенныйEditControl(IUIFactory ui)
        {
            // The flag is passed as a lambda, so later calls to
            // SetКодПоступленияПланОплатыКонтрактаVisible are seen by the control without
            // initializing it again.
            контрактEditControl.Init(ui, this, СпособЗакупки, КонтрактTabVisibleValueSource, Заказчик,
                ОснованиеЗаключенияКонтрактаЕПValueSource, () => _кодПоступленияПланОплатыКонтрактаAllowed,
                документыИсполненияControl.ИнформацияОбИсполненииDataSource, _закупкаEntityOpenerProvider, _контрактViewNavigator);
            // The first lambda returns false for a direct contract, as judged from the current
            // procurement method and single-supplier basis. The payment-details lambda passes only
            // entries whose purpose is Оплата to the documents control.
            документыИсполненияControl.Init(() => !ЕдинственныйПоставщикHelper.IsПрямойДоговор(СпособЗакупки.Value, ОснованиеЗаключенияКонтрактаЕПValueSource.Value),
                ui.ServiceFactory.GetFileService(), ui, контрактEditControl.ПланОплатыКонтрактаDataSource, () => законProvider(), () => Presenter.GetEntityFromUI(),
                СпособЗакупки, () => контрактEditControl.ValueDataSource.Value, ОснованиеЗаключенияКонтрактаЕПValueSource, () => НевозможноОпределитьКоличество.Value,
                () => контрактEditControl.ЭтапыИсполненияВКонтракте.Value, ui.FormManager, ui.GetOkeiService(), 
                () => контрактEditControl.Спецификации.Value.WithEnumerable(), () => контрактEditControl.СуммыБудутУменьшеныНаРазмерНалогов.Value, 
                () => контрактEditControl.УдержаниеНеустоек.Value, 
                () => контрактEditControl.УниверсальныеПлатежныеРеквизитыВКонтракте.Value.Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Оплата),
                ui.GetТипДокументаИсполненияКонтрактаService(), () => ui.GetВсеСтраны(), ui.GetLogger(), ui.GetClientConfig().ОплатаPreviewOff);
            // Configure runs after Init, with the module settings and the shared registry, and the
            // documents control is registered with that same registry.
            контрактEditControl.Configure(ui.ModuleSettings, ConfigurationRegistry, ui.ServiceFactory.GetОкпд2Service(), СпособЗакупки,
                new ЕдиницаИзмеренияЛекарстваHelper(ui.GetOkeiService()));
            ConfigurationRegistry.Register(документыИсполненияControl);

            // Changing the "quantity cannot be determined" value inside the contract editor is
            // re-raised as the form's own КонтрактНеКоличествоChanged.
            контрактEditControl.НевозможноОпределитьКоличество.ValueChanged += (_, __) => КонтрактНеКоличествоChanged.InvokeHandler(this);
            контрактEditControl.СсылкаНеКоличествоClicked += ReferenceInfoLinkКонтракт;
            контрактEditControl.СсылкаГдеВзятьНомерБгClicked += ReferenceInfoLinkГдеВзятьНомерБг;
            // Every save action inside the nested contract and documents editors is turned into
            // SavePressed, so a save there saves the whole purchase.
            контрактEditControl.СпецификацияSaved += (s, e) => SavePressed.InvokeHandler(this);
            контрактEditControl.ПланSaved += (s, e) => SavePressed.InvokeHandler(this);
            контрактEditControl.РеквизитыSaved += (s, e) => SavePressed.InvokeHandler(this);
            документыИсполненияControl.ИнформацияОбИсполненииSaved += (s, e) => SavePressed.InvokeHandler(this);
            документыИсполненияControl.ДокументMoved += (s, e) => SavePressed.InvokeHandler(this);
            // The send button on the execution tab becomes the form's
            // ВкладкаКонтрактИсполнениеОтправитьВЕисClicked event.
            документыИсполненияControl.ОтправитьClicked += (s, e) => ВкладкаКонтрактИсполнениеОтправитьВЕисClicked.InvokeHandler(this);
            // When a different execution-info record is selected, the send-to-OOS control
            // refreshes its view of it.
            документыИсполненияControl.ИнформацияОбИсполненииDataSource.ValueChanged += (s, e) => отправкаНаООСControl.UpdateИнформацияОбИсполнении();
            // The presenter recalculates the initial maximum price from the specifications before
            // SavePressed is raised, so the save sees the updated price.
            извещениеControl1.СпецификацияSaved += (s, e) =>
            {
                Presenter.ОбновитьНМЦКИзСпецификаций();
                SavePressed.InvokeHandler(this);
            };
            извещениеControl1.ПланОплатыЗакупкиControl.ПланSaved += (s, e) => SavePressed.InvokeHandler(this);
            извещениеControl1.КритерииОценкиControl.КритерииChanged += (s, e) => SavePressed.InvokeHandler(this);
            // The full editor starts as the live contract wrapper. SwitchсФормыПрямыхДоговоровMode
            // later replaces it or sets it to null.
            КонтрактWrapper = new DataSourceWrapper<Контракт>(контрактEditControl.ValueDataSource);
            // The send control gets lambdas for the current execution info, the stage count and
            // the stage list, so it always reads the contract editor's present state.
            отправкаНаООСControl.Init(() => документыИсполненияControl.ИнформацияОбИсполненииDataSource.Value, () => контрактEditControl.ЭтапыИсполненияВКонтракте.Value.Count, 
                ui.GetMessageView(), () => контрактEditControl.ЭтапыИсполненияВКонтракте.Value);
            // Every change to the contract's stage list pushes the new count to the documents
            // control through UpdateЭтапыCount.
            контрактEditControl.ЭтапыИсполненияВКонтракте.ValueChanged += (_, __) => UpdateЭтапыCount();
        }

        private IКонкурентныеПроцедурыЗакупкаMappingView CreateКонкурентныеПроцедурыView()
        {
            // Builds the mapping view over the notice's procedure control and the publication
            // date. A new DummyDataSource<DateTime> is passed as the third argument.
            return new КонкурентныеПроцедурыЗакупкаMappingView(извещениеControl1.ПроцедураControl, ДатаПубликации, new DummyDataSource<DateTime>());
        }

        void UpdateЭтапыCount()
        {
            // The stage list can change while the controls are still being set up. The count is
            // pushed only once both controls report Initialized.
            if (!контрактEditControl.Initialized ||
                !документыИсполненияControl.Initialized)
            {
                return;
            }
            документыИсполненияControl.UpdateЭтапыCount(контрактEditControl.ЭтапыИсполненияВКонтракте.Value.Count);
        }

        private void InitКонтрактУпрощенныйEditControl(IUIFactory ui)
        {
            контрактУпрощенныйEditControl.Init(ui, this, КонтрактУпрощенныйTabVisibleValueSource, документыИсполненияControl.ИнформацияОбИсполненииDataSource);
            КонтрактУпрощенныйWrapper = new DataSourceWrapper<Контракт>(контрактУпрощенныйEditControl.ValueDataSource);
        }

        /// <summary>
        /// First() throws if an editor has no buttons, so each registry-number editor needs at
        /// least one button. Only the first button's visibility is changed.
        /// </summary>
        public void SetКнопкиПереходаПоРеестровымНомерамVisible(Boolean извещениеVisible, Boolean контрактVisible)
        {
            реестровыйНомерTextBox.Properties.Buttons.First().Visible = извещениеVisible;
            реестровыйНомерКонтрактаTextEdit.Properties.Buttons.First().Visible = контрактVisible;
        }

        public void Handle(EntityChangedEventArgs<Заказчик> e)
        {
            // The presenter is notified first. Then the procedure control is updated with the
            // changed customer's ЧасоваяЗонаMsk, so e.Entity must not be null.
            Presenter.HandleExternalEventЗаказчикChanged(e);
            UpdateПроцедураЗакупки(e.Entity.ЧасоваяЗонаMsk);
        }

        public void Handle(EntityChangedEventArgs<Поставщик> e)
        {
            Presenter.HandleExternalEventПоставщикChanged(e);
        }

        public void Handle(ValidationInfoRowEvent e)
        {
            if (!контрактEditControl.Initialized)
                return;
        }

        /// <summary>
        /// Runs on every change of the procurement method.
        /// </summary>
        void СпособЗакупки_ValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<СпособЗакупки> e)
        {
            MoveДатаПубликации();
        }

        void MoveДатаПубликации()
        {
            var способ = СпособЗакупки.Value;
            if (способ == null || способ.ТипРазмещения == default)
                return;
            var закон = способ.Закон;
        }

        /// <summary>
        /// Exactly one of the two contract tabs is active after this call. Its visibility source is
        /// enabled and the other one's is disabled. The active tab's visibility follows the
        /// Контракт checkbox of the stage control, and the inactive tab is hidden. The wrapper of
        /// the inactive editor is set to null.
        /// </summary>
        void SwitchсФормыПрямыхДоговоровMode(Boolean показатьУпрощенныйКонтракт)
        {
            if (показатьУпрощенныйКонтракт)
            {
                (КонтрактУпрощенныйTabVisibleValueSource as PageVisibleDateSource).Enabled = true;
                (КонтрактTabVisibleValueSource as PageVisibleDateSource).Enabled = false;
                контрактУпрощенныйTabPage.PageVisible = этапЗакупкиControl.КонтрактCheckEdit.Checked;
                контрактTabPage.PageVisible = false;
                КонтрактУпрощенныйWrapper = new DataSourceWrapper<Контракт>(контрактУпрощенныйEditControl.ValueDataSource);
                КонтрактWrapper = null;
                mainTabControl.SelectedTabPage = контрактУпрощенныйTabPage;

                // In simplified mode the procurement-method selector is locked; the full mode
                // unlocks it again.
                способРазмещенияComboTreeBox.Enabled = false;
            }
            else
            {
                (КонтрактУпрощенныйTabVisibleValueSource as PageVisibleDateSource).Enabled = false;
                (КонтрактTabVisibleValueSource as PageVisibleDateSource).Enabled = true;
                контрактTabPage.PageVisible = этапЗакупкиControl.КонтрактCheckEdit.Checked;
                контрактУпрощенныйTabPage.PageVisible = false;
                КонтрактWrapper = new DataSourceWrapper<Контракт>(контрактEditControl.ValueDataSource);
                КонтрактУпрощенныйWrapper = null;
                mainTabControl.SelectedTabPage = контрактTabPage;

                способРазмещенияComboTreeBox.Enabled = true;
            }
        }

        public void SetСтатья15Visible(bool visible)
        {
            извещениеControl1.SetVisibleСтатья15(visible);
        }

        public void SetДатаПроведенияText(String text)
        {
            this.ПроведениеЗакупкиControl.SetДатаПроведенияText(text);
        }

        void ОтправкаНаООСControl_ВерсияНеПрошедшаяКонтрольChanged(object sender, System.EventArgs e)
        {
            // Re-raises the send control's event from the form, with null event arguments.
            ВерсияНеПрошедшаяКонтрольChanged?.Invoke(this, null);
        }

        public void SetОбязательноеОбсуждениеVisible(bool visible)
        {
            извещениеControl1.SetОбязательноеОбсуждениеVisible(visible);
        }

        public void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(bool visible)
        {
            извещениеControl1.SetVisibleУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(visible);
            контрактEditControl.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(visible);
        }

        public void SetСубподрядчикиСМСП223ФЗVisible(bool visible)
        {
            контрактEditControl.SetСубподрядчикиСМСП223ФЗVisible(visible);
        }

        void ОтправкаНаООСControl_ВыбранноеДействиеChanged(object sender, ВыгрузитьВЕисActionChangedEventArgs args)
        {
            // Passes the send control's arguments through unchanged, with the form as the sender.
            ВыбраннаяОтправкаChanged?.Invoke(this, args);
        }

        public void SetVisibleValidateButton(bool visible)
        {
            // The flag is stored before the refresh, so RefreshValidateButtonVisibility can read
            // it, both now and on later refreshes.
            validateButtonVisible = visible;
            RefreshValidateButtonVisibility();
        }

        public void SetФормулаЦеныEnabled(bool enabled)
        {
            извещениеControl1.SetФормулаЦеныEnabled(enabled);
        }

        public void SetБанковскоеИКазначейскоеСопровождениеВКонтрактеVisible(bool v)
        {
            // If GetFullКонтрактEditControl returns null, the call does nothing.
            GetFullКонтрактEditControl()?.SetБанковскоеИКазначейскоеСопровождениеVisible(v);
        }

        public void SetВерсияНеПрошедшаяКонтрольEnabled(bool enabled)
        {
            // The checkbox is cleared before it is disabled, so it is never left disabled while
            // still checked.
            if (!enabled)
            {
                SetВерсияНеПрошедшаяКонтрольChecked(false);
            }

            отправкаНаООСControl.SetВерсияНеПрошедшаяКонтрольEnabled(enabled);
        }

        public void SetИнформацияОбИсполненииLookupVisible(bool visible)
        {
            отправкаНаООСControl.SetИнформацияОбИсполненииLookupVisible(visible);
        }

        public void SetВерсияНеПрошедшаяКонтрольChecked(bool @checked)
        {
            отправкаНаООСControl.ВерсияНеПрошедшаяКонтроль = @checked;
        }

        /// <summary>
        /// Reports the old and new part sets together with the "planned" checkbox state, then
        /// stores the new set for the next change. For example, if only Извещение was checked and
        /// the user ticks Контракт, old is Извещение and current is Извещение|Контракт.
        /// </summary>
        void OnPurchasePartChanged(object sender, EventArgs e)
        {
            var current = GetNeededPurchasePart();
            var old = prevPurchasePart;
            var planChecked = этапЗакупкиControl.ПланируетсяCheckEdit.Checked;
            prevPurchasePart = current;
            PurchasePartChanged?.Invoke(this, new PurchasePartEventArgs(old, current, planChecked));
            // As soon as any part is selected, the "registry numbers and identifiers only" option
            // is cleared. It is left alone when the set becomes Ничего.
            if (current != default)
            {
                checkBoxТолькоРеестровыеНомераИИдентификаторы.Checked = false;
            }
        }

        public void SetКодПоступленияПланОплатыКонтрактаVisible(bool visible)
        {
            // Stored for the lambda passed to контрактEditControl.Init, and also applied to the
            // contract editor at once.
            _кодПоступленияПланОплатыКонтрактаAllowed = visible;
            контрактEditControl.SetКодПоступленияПланОплатыКонтрактаVisible(visible);
        }

        public void SetКодОКСОНИVisible(bool visible)
        {
            извещениеControl1.SetVisibleКодОКСОНИ(visible);
        }

        public void RefreshЭтапы()
        {
            извещениеControl1.ПериодИсполненияPresenter.RecalculateЭтапыИсполнения();
        }

        public void InitОбеспечение(Закупка закупка)
        {
            // A valid method in the UI takes precedence. Otherwise the method comes from the
            // entity, and it is null when закупка is null.
            var способЗакупки = СпособЗакупки.IsValid ? СпособЗакупки.Value : закупка?.СпособЗакупки;
            извещениеControl1.InitОбеспечение(способЗакупки);

            // Each call adds these five handlers again. Any later change to the method, estimated
            // price, preferences, specifications or publication date raises
            // ТребуетсяПересчитатьОбеспечение once for each subscription.
            СпособЗакупки.ValueChanged += (s, a) => GenerateNeedRefresh();
            ОриентировочнаяНМЦК.ValueChanged += (s, a) => GenerateNeedRefresh();
            ПреференцииИТребования.ValueChanged += (s, a) => GenerateNeedRefresh();
            Спецификации.ValueChanged += (s, a) => GenerateNeedRefresh();
            ДатаПубликации.ValueChanged += (s, a) => GenerateNeedRefresh();
            // The first refresh uses the entity's explicitly specified planning data. If закупка
            // or that planning is null, every value after the method is null.
            RefreshОбеспечение(способЗакупки, закупка?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования, закупка?.ExplicitSpecifiedПланированиеЗакупки?.GetСпецификацииСумма(),
                закупка?.ExplicitSpecifiedПланированиеЗакупки?.CalculateНМЦК(), закупка?.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации);
        }

        public void RefreshОбеспечение(СпособЗакупки cпособЗакупки, ПреференцииИТребования преференции, decimal? суммаПоСпецификациям, decimal? нмцк, DateTime? датаПубликацииЗаявки)
        {
            извещениеControl1.RefreshОбеспечение(cпособЗакупки, преференции, суммаПоСпецификациям, нмцк, датаПубликацииЗаявки);
        }

        public void FocusКонтрактУпрощенный()
        {
            mainTabControl.SelectedTabPage = контрактУпрощенныйTabPage;
        }

        public bool IsУпрощеннаяФормаКонтракта()
        {
            return упрощеннаяПанельКонтракта;
        }

        public void FocusКонтракт()
        {
            mainTabControl.SelectedTabPage = контрактTabPage;
        }

        public void FocusЗапросЦен()
        {
            mainTabControl.SelectedTabPage = запросЦенTabPage;
        }

        /// <summary>
        /// Both properties read and write the stage control's settings directly; the form keeps no
        /// copy.
        /// </summary>
        public bool ThrowExceptionFromAsk
        {
            get => этапЗакупкиControl.ThrowException;
            set => этапЗакупкиControl.ThrowException = value;
        }

        public bool SkipЭтапыЗакупкиQuestions
        {
            get => этапЗакупкиControl.SkipQuestions;
            set => этапЗакупкиControl.SkipQuestions = value;
        }

        /// <summary>
        /// Builds the flag set from the four load checkboxes. For example, with Извещение and
        /// Контракт checked the result is Извещение|Контракт, and with none checked it stays
        /// Ничего.
        /// </summary>
        public PurchasePart GetNeededPurchasePart()
        {
            var result = PurchasePart.Ничего;
            if (checkBoxЗагрузитьИзвещение.Checked)
                result = result | PurchasePart.Извещение;
            if (checkBoxЗагрузитьПроведение.Checked)
                result = result | PurchasePart.Проведение;
            if (checkBoxЗагрузитьКонтракт.Checked)
                result = result | PurchasePart.Контракт;
            if (checkBoxЗагрузитьИсполнение.Checked)
                result = result | PurchasePart.Исполнение;

            return result;
        }

        public bool ТолькоРеестровыеНомераИИдентификаторы
        {
            get => checkBoxТолькоРеестровыеНомераИИдентификаторы.Checked;
        }

        /// <summary>
        /// The handlers are detached first, so clearing boxes from code raises no
        /// PurchasePartChanged. A part missing from the set has its box disabled and unchecked.
        /// prevPurchasePart is not updated here, so the next user change reports the earlier value
        /// as old.
        /// </summary>
        public void SetEnabledPurchasePartForLoad(PurchasePart part)
        {
            PartsEventsUnbind();
            checkBoxЗагрузитьИзвещение.Enabled = part.ВыбраноИзвещение();
            if (!part.ВыбраноИзвещение())
                checkBoxЗагрузитьИзвещение.Checked = false;
            checkBoxЗагрузитьПроведение.Enabled = part.ВыбраноПроведение();
            if (!part.ВыбраноПроведение())
                checkBoxЗагрузитьПроведение.Checked = false;
            checkBoxЗагрузитьКонтракт.Enabled = part.ВыбранКонтракт();
            if (!part.ВыбранКонтракт())
                checkBoxЗагрузитьКонтракт.Checked = false;
            checkBoxЗагрузитьИсполнение.Enabled = part.ВыбраноИсполнение();
            if (!part.ВыбраноИсполнение())
                checkBoxЗагрузитьИсполнение.Checked = false;
            PartsEventsBind();
        }

        /// <summary>
        /// A box is checked only when it is enabled and its flag is in the set. prevPurchasePart
        /// still takes the whole set: for part Извещение|Контракт with Контракт disabled, only
        /// Извещение is checked, but prev holds both flags.
        /// </summary>
        public void SetCheckedPurchasePartForLoad(PurchasePart part)
        {
            PartsEventsUnbind();
            checkBoxЗагрузитьИзвещение.Checked = checkBoxЗагрузитьИзвещение.Enabled && (part & PurchasePart.Извещение) == PurchasePart.Извещение;
            checkBoxЗагрузитьПроведение.Checked = checkBoxЗагрузитьПроведение.Enabled && (part & PurchasePart.Проведение) == PurchasePart.Проведение;
            checkBoxЗагрузитьКонтракт.Checked = checkBoxЗагрузитьКонтракт.Enabled && (part & PurchasePart.Контракт) == PurchasePart.Контракт;
            checkBoxЗагрузитьИсполнение.Checked = checkBoxЗагрузитьИсполнение.Enabled && (part & PurchasePart.Исполнение) == PurchasePart.Исполнение;
            prevPurchasePart = part;
            PartsEventsBind();
        }

        /// <summary>
        /// Both setters detach and then re-attach the handlers, so each checkbox holds
        /// OnPurchasePartChanged at most once, provided that was true before the call.
        /// </summary>
        void PartsEventsBind()
        {
            checkBoxЗагрузитьИзвещение.CheckedChanged += OnPurchasePartChanged;
            checkBoxЗагрузитьПроведение.CheckedChanged += OnPurchasePartChanged;
            checkBoxЗагрузитьКонтракт.CheckedChanged += OnPurchasePartChanged;
            checkBoxЗагрузитьИсполнение.CheckedChanged += OnPurchasePartChanged;
        }

        void PartsEventsUnbind()
        {
            checkBoxЗагрузитьИзвещение.CheckedChanged -= OnPurchasePartChanged;
            checkBoxЗагрузитьПроведение.CheckedChanged -= OnPurchasePartChanged;
            checkBoxЗагрузитьКонтракт.CheckedChanged -= OnPurchasePartChanged;
            checkBoxЗагрузитьИсполнение.CheckedChanged -= OnPurchasePartChanged;
        }

        public void FocusКонтрактValidationError()
        {
            // The full contract tab is selected even in simplified mode. The validation error is
            // focused only when the full editor is in use.
            mainTabControl.SelectedTabPage = контрактTabPage;
            if (!упрощеннаяПанельКонтракта)
            {
                контрактEditControl.FocusOnValidationError();
            }
        }

        void GenerateNeedRefresh()
        {
            // Raised by the value-change handlers that InitОбеспечение attaches, so the presenter
            // can recalculate the security amounts.
            ТребуетсяПересчитатьОбеспечение(this, new EventArgs());
        }

        public void SetVisibleНомерТиповогоКонтракта(bool visible)
        {
            извещениеControl1.SetVisibleНомерТиповогоКонтракта(visible);
        }

        public void SetVisibleПроцедураЗакупкиДатаПубликации(bool visible)
        {
            извещениеControl1.SetVisibleДатаРазмещения(visible);
        }

        public void SetVisibleИзвещениеДополнительно(bool visible)
        {
            извещениеControl1.SetДополнительноPageVisible(visible);
        }

        public void SetВкладкаЕисVisible(bool visible)
        {
            // Hides or shows the ЕИС tab as a whole.
            xtraTabPageЕИС.PageVisible = visible;
        }

        public void SetИсполнениеЕисЗагрузитьVisible(bool visible)
        {
            // Both ЕИС setters are passed straight through to the execution-documents control.
            документыИсполненияControl.SetИсполнениеЕисЗагрузитьVisible(visible);
        }

        public void SetИсполнениеЕисВыгрузитьVisible(bool visible)
        {
            документыИсполненияControl.SetИсполнениеЕисВыгрузитьVisible(visible);
        }
    }
}
