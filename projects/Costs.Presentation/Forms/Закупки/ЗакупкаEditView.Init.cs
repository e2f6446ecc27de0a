/*
 * Sets up the procurement edit form's child controls and wires them to the presenter, the UI
 * factory and back-end services, then forwards control events as the view's own events. Init runs
 * only once. It stores the presenter and the UI factory provider first, because lambdas handed to
 * child controls read them later. It then configures the price request, notice, tender
 * documentation, conduct, specification list and payment plan parts, and the autocomplete chain.
 * Finally it binds contract fields to read-only copies in the execution section. Other members
 * cover reference links, tab lookup, the stage delete guard and the paid-total display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CefSharp;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ServerInteraction;
using Costs.Domain.ПГ;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;
using Costs.NetUtils;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.Presentation.Presenters.Utilities;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Editors;
using Costs.Tools.СправочноПравоваяСистема;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Forms.Закупки
{
    public partial class ЗакупкаEditView
    {
        #region IЗакупкаMappingView Members

        /// <summary>
        /// Builds the data source for the single-supplier contract basis combo. Only bases returned
        /// by ЕдинственныйПоставщикHelper are allowed, and a hash set keeps each Contains check in
        /// the filter cheap. The typed source stays in its own field so
        /// SetСписокДоступныхОснованийЗаключенияКонтракта can refilter it later; the NotNull result
        /// goes into the other field.
        /// </summary>
        void InitОснованиеЗаключенияКонтрактаЕП()
        {
            var основания = Enumerable.ToHashSet(ЕдинственныйПоставщикHelper.АктуальныеОснованияЗаключенияКонтракта());

            основаниеЗаключенияКонтрактаЕПComboDataSourceEnum =
                new EnumDataSource<ОснованиеЗаключенияКонтрактаЕП>(comboBoxEditОснование, false,
                    x => основания.Contains(x));

            // The data source reads the layout item's visibility each time through this getter, so
            // it follows the item being shown or hidden.
            основаниеЗаключенияКонтрактаЕПComboDataSourceEnum.SetVisibilityInfo(() =>
                основаниеЗаключенияLayoutItem.GetVisible());

            основаниеЗаключенияКонтрактаЕПComboDataSource = основаниеЗаключенияКонтрактаЕПComboDataSourceEnum.NotNull();
        }

        /// <summary>
        /// Narrows the combo to the bases in the given list. InitОснованиеЗаключенияКонтрактаЕП
        /// must have run first, because it creates the field used here.
        /// </summary>
        public void SetСписокДоступныхОснованийЗаключенияКонтракта(List<ОснованиеЗаключенияКонтрактаЕП> list)
        {
            основаниеЗаключенияКонтрактаЕПComboDataSourceEnum.FilterList(list.Contains);
        }

        
        /// <summary>
        /// Re-raises the contract control's event with the same args and this view as sender; does
        /// nothing when there are no subscribers.
        /// </summary>
        private void контрактEditControl_ЗагрузитьИсполнениеСООСClicked(object sender, EventArgs args)
        {
            ЗагрузитьИсполнениеСООСClicked?.Invoke(this, args);
        }

        void антидемпинговыеМерыLabel_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(НеприкаянныеСсылки.Статья37фз44ОбАнтидемпинговыхМерах));
        }

        /// <summary>
        /// Compares tab pages by reference, and the first match wins. Any tab not listed here, or
        /// no selection, gives НеОпределено.
        /// </summary>
        public ЗакупкаEditor.ActivePage GetActivePage()
        {
            if ( xtraTabPageИзвещение == mainTabControl.SelectedTabPage)
                return ЗакупкаEditor.ActivePage.Извещение;

            if ( контрактTabPage == mainTabControl.SelectedTabPage)
                return ЗакупкаEditor.ActivePage.Контракт;

            if ( файлыXtraTabPage == mainTabControl.SelectedTabPage)
                return ЗакупкаEditor.ActivePage.Файлы;

            if ( xtraTabPageЕИС == mainTabControl.SelectedTabPage)
                return ЗакупкаEditor.ActivePage.ЕИС;

            if (xtraTabPageУведомления == mainTabControl.SelectedTabPage)
                return ЗакупкаEditor.ActivePage.Уведомления;

            return ЗакупкаEditor.ActivePage.НеОпределено;
        }

        private void типовойКонтрактURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a left click opens the link; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
                return;

            // string.Format turns a null LinkData into an empty string, so a link without data
            // stops at the next check instead of throwing.
            string url = string.Format("{0}", e.Link.LinkData);

            if (url.IsNullOrEmpty())
                return;
            UrlHelper.OpenUrl(url);
        }

        

        

        private void загрузитьButton_Click(object sender, EventArgs e)
        {
            // Sends a new empty EventArgs, so subscribers get no details of the button click.
            ЗагрузитьИзЕИСClicked?.Invoke(this, new EventArgs());
        }

        private void mainTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Subscribers learn only that the page changed; they must call GetActivePage to find
            // which one.
            SelectedPageChanged?.Invoke(this, new EventArgs());
        }

        
        #endregion

        #region IЗакупкаView Members

        /// <summary>
        /// Any call after the first returns at once. The ui instance created below is shared by the
        /// child controls set up in this method, while later lambdas call _uiProvider again each
        /// time they run.
        /// </summary>
        internal void Init(ЗакупкаEditor закупкаEditor, Func<IUIFactory> uiProvider)
        {
            if (initialized)
                return;

            Presenter = закупкаEditor;
            _uiProvider = uiProvider;

            var ui = uiProvider();

            
            #region Запрос Цен

            // The entity getter is a lambda, so the presenter builds the entity from the UI only
            // when the price request control asks for it, not during Init.
            запросЦенControl.Init(ui,
                СпособЗакупки, 
                () => Presenter.GetEntityFromUI(),
                this, 
                ЗапросЦенTabVisibleValueSource); //уже создали контекст запроса цен?

            ЗапросЦенWrapper = new DataSourceWrapper<ЗапросЦен>(запросЦенControl.ЗапросЦен);

            #endregion Запрос Цен


            #region Извещение67

            извещениеControl1.КритерииОценкиControl.Init(ui);

            // Assigning the ОКВЭД wrapper its own current value runs its set path again each time
            // the publication date changes.
            ДатаПубликации.ValueChanged += (a, b) =>
                {
                    ОКВЭДWrapper.Value = ОКВЭДWrapper.Value; //that's it, Captain!
                };
            
            #endregion Извещение67

            #region Конкурсная документация
            
            InitКонкурснаяДокументация(ui);

            #endregion // Конкурсная документация

            
            #region Проведение

            // The conduct data source maps through this view and follows the visibility of the
            // conduct tab.
            ПроведениеЗакупкиWrapper.InnerDataSource =
                new EntityDataSource<ПроведениеЗакупки>(new ПроведениеЗакупкиUIMapper(
                    this), ПроведениеTabVisibleValueSource);

            #endregion Проведение

            // The flag is set at this point, so the wiring that follows also runs only on the
            // first call.
            initialized = true;

            
            //уже создали контекст извещения67?
            извещениеControl1.GetСпецификацияЗакупкиListControl()
                .Init(ctx => ui.CreateСпецификацияEditor(this, НевозможноОпределитьКоличество, ДатаПубликации,
                        СпособЗакупки.Value, ОснованиеЗаключенияКонтрактаЕПValueSource.Value, ctx),
                    () => ui.CreateСпецификацияЗакупкиMultiEditor(ui, СпособЗакупки), //modifier
                    () => ui.CreateСпецификацияЗакупкиCustomizableImportFromExcelPresenter(СпособЗакупки),
                    () => НевозможноОпределитьКоличество.IsValid && НевозможноОпределитьКоличество.Value,
                    () => ui.ServiceFactory.GetПоискКТРУService(),
                    new ЕдиницаИзмеренияЛекарстваHelper(ui.GetOkeiService()),
                    ui.GetOkeiService(),
                    ui.GetClassifikatorsRuOkeiService(),
                    ui.ServiceFactory.GetОкпд2Service(),
                    () => ui.CreateОКПД2_КПЕС2008Presenter(),
                    () => ui.CreateПоискКТРУPresenter(),
                    ui.ServiceFactory.GetПоискКТРУService(),
                    ui.GetMessageView(),
                    ui.ServiceFactory.GetКатегорияРасходовService(),
                    ui.ServiceFactory.GetПодразделениеService(),
                    _закупкаEntityOpenerProvider,
                    _извещениеViewNavigator,
                    ui.ServiceFactory.CreateLogger(), () => закупкаEditor.GetEntityFromUI());
            
            // Configure is called after Init on the same specification list control. Its quantity
            // predicate checks IsValid before reading Value, so an invalid flag reads as false.
            извещениеControl1.GetСпецификацияЗакупкиListControl()
                .Configure(_moduleSettings,
                    () => this.НевозможноОпределитьКоличество.IsValid && this.НевозможноОпределитьКоличество.Value,
                    СпособЗакупки,
                    ui.ServiceFactory.GetОкпд2Service());

            // Payment plans are set up before the notice control's Init, which receives a getter
            // for the current plans.
            InitПланыОплаты();

            //Спецификации нужны для конфликтующих позиций в массовом добавлении у Проведения
            ПроведениеЗакупкиControl.Init(СпособЗакупки, Спецификации, НевозможноОпределитьКоличество, 
                ui.ServiceFactory.GetExternalConfigsRemoteService(), 
                ui.CreateПоставщикLookupController,
                ui.CreateСправочноПравоваяСистемаPresenter);
            
            //Спецификации нужны для фильтра выбора КБК
            извещениеControl1.Init(ui, ui.CreateHccPresenter()
#region для отображения списка КБК в подвале ПланОплатыЗакупки
                , () => GetПланыОплатыЗакупки()
                , () => Заказчик.Value
#endregion
                , Presenter);
            
            // The stage delete guard is subscribed before the stages are recalculated once for the
            // loaded data.
            извещениеControl1.ПериодИсполненияPresenter.ЭтапыBeforeDelete += ЭтапProvider_ЭтапыBeforeDelete;
            извещениеControl1.ПериодИсполненияPresenter.RecalculateЭтапыИсполнения();

            ИнформацияЗаказчиком.Init(ui);

            инфоОЗакупкеPageControl1.Init(ValidateРеестровыйНомерПланаГрафикаЯвный);
            // Both registry number link events are re-raised with this view as sender, so
            // subscribers do not depend on the page control.
            инфоОЗакупкеPageControl1.РеестровыйНомерИзвещенияLinkClick += (s, a) => РеестровыйНомерИзвещенияLinkClick?.Invoke(this, a);
            инфоОЗакупкеPageControl1.РеестровыйНомерКонтрактаLinkClick += (s, a) => РеестровыйНомерКонтрактаLinkClick?.Invoke(this, a);
            // The visibility getters are passed as delegates, so the manager reads the current
            // page visibility whenever it needs it.
            _оЗакупкеMan.Init(инфоОЗакупкеPageControl1, GetОЗакупкеPageVisible, GetЕИСPageVisible);

            // Each Bind call returns the presenter, which allows chaining. This binds the view's
            // own data sources and the autocomplete containers of the child controls.
            autoCompletePresenter = new AutoCompletePresenter(AutoCompleteControl)
                .BindDataSources(this)
                .BindAutoCompleteDataSources(этапИсполненияAutoCompleteDataSourceContainer)
                .BindAutoCompleteDataSources(запросЦенControl)
                .BindAutoCompleteDataSources(извещениеControl1.МестоПоставкиAutoCompleteDataSourceContainer)
                .BindAutoCompleteDataSources(контрактEditControl.МестоПоставкиListControl)
                .BindAutoCompleteDataSources(извещениеControl1.ПреимуществаControl)
                .BindAutoCompleteDataSources(НННControl.НННContainer);

            // The notice control's helpers return the presenter, so it is reassigned each time to
            // keep the result of the chain.
            autoCompletePresenter = извещениеControl1.BindAutoCompleteDataSources(autoCompletePresenter);
            autoCompletePresenter = извещениеControl1.BindAutocompletes(autoCompletePresenter);
            autoCompletePresenter = autoCompletePresenter
                .BindDataSources(ИнформацияОПроцедуреЗакупки)
                .BindDataSources(извещениеControl1.КонкурснаяДокументация);

            // Each time the management decision reporting start date is set or changed, the text
            // box shows "Да" when the date is present and is cleared when it is null.
            ДатаНачала_ОтчетностьЗаВыполнениеУправленческогоРешения.BindVallueSetAndValueChange(() =>
                textEditЗакупкаПроисходитИзЗакупкиЗаСчетСредствОрганизаций.EditValue =
                    ДатаНачала_ОтчетностьЗаВыполнениеУправленческогоРешения.Value != null ? "Да" : string.Empty);

            РеестровыйНомерКонтракта.BindVallueSetAndValueChange(() => 
                textEditИспРегНом.Text = РеестровыйНомерКонтракта.Value);
            // These bindings copy the number, conclusion date and internal number from the
            // contract control into read-only text boxes in the execution section.
            контрактEditControl.НомерДоговора.BindVallueSetAndValueChange(() =>
                textEditИспНомерКонтракта.Text = контрактEditControl.НомерДоговора.Value);
            контрактEditControl.ДатаЗаключения.BindVallueSetAndValueChange(() =>
                textEditИспДатаКонтракта.Text = контрактEditControl.ДатаЗаключения.Value.ToShortDateString());
            контрактEditControl.ВнутреннийНомер.BindVallueSetAndValueChange(() =>
                textEditИспВнутрНомер.Text = контрактEditControl.ВнутреннийНомер.Value);
            // Only the first supplier is shown. A null or empty supplier list sets both the name
            // box and the INN box to null.
            контрактEditControl.Поставщики.BindVallueSetAndValueChange(() =>
            {
                var поставщик = контрактEditControl.Поставщики.Value?.FirstOrDefault();
                textEditИспПоставщик.Text = поставщик?.Наименование;
                textEditИспИнн.Text = поставщик?.ИНН;
            });
        }

        private void InitПланыОплаты()
        {
            // Chooses the KBK list for payment plans. When the plan-schedule position number is
            // valid and not empty, the position is fetched by registry number and the KBKs of its
            // payment plans are returned, with duplicates removed by КБКEqualityComparer. If the
            // number is missing, or the position or its plans are null, the list falls back to
            // every KBK whose type is Операция. Services are called again on each invocation.
            Func<IList<КБК>> позицияProvider = () =>
            {
                if (НомерПозицииВПланГрафике.IsValid &&
                    !string.IsNullOrEmpty(НомерПозицииВПланГрафике.Value))
                {
                    var pos = _uiProvider().ServiceFactory
                        .GetTenderPlan20Service()
                        .GetPpgByReestrNumber(НомерПозицииВПланГрафике.Value);

                    if (pos?.ПланыОплаты != null)
                    {
                        return pos.ПланыОплаты.Select(x => x.КБК)
                            .Distinct(new КБКEqualityComparer())
                            .ToList();
                    }
                }
                var service = _uiProvider().ServiceFactory.GetКБКService();
                return service.GetAll().Where(x => x.ТипКБК == ТипКБК.Операция).ToList();
            };

            // The editor factory runs each time an editor is needed. The amount is the approximate
            // initial maximum price when the quantity cannot be determined, and the sum over
            // specifications otherwise. The law is 0 when the procurement method is invalid or
            // null. The last lambda finds the stage whose code matches, or gives null if none
            // does. The ЭтапИсполненияVisible() inside the factory is read per editor, but the one
            // passed as a direct argument is read once, here.
            извещениеControl1.ПланОплатыЗакупкиControl.Init(() => 
                                                                _uiProvider().CreateПланОплатыЗакупкиEditor(
                                                              позицияProvider,
                                                              () => НевозможноОпределитьКоличество.Value
                                                                        ? ОриентировочнаяНМЦК.Value
                                                                        : GetСуммаПоСпецификациям(),
                                                              извещениеControl1.ПланОплатыЗакупкиControl.ПланыОплаты,
                                                              () =>
                                                                  СпособЗакупки.IsValid
                                                                        ? СпособЗакупки.Value?.Закон ?? 0
                                                                        : 0,
                                                              извещениеControl1.ПериодИсполненияPresenter,
                                                              ЭтапИсполненияVisible()
                                                                    ),
                                            _uiProvider().ЭлементЛимитаTransformerProvider,
                                            _uiProvider().ModuleSettings, 
                                 ЭтапИсполненияVisible(),
                            //вот этот кусок нужен, так как календарный этап в plan_graph. надо тут подгрузить календарный элемент перед созданием плана оплат
                                           этапCode =>
                                               извещениеControl1.ПериодИсполненияPresenter.Value.FirstOrDefault(
                                                   x => x.ToCode() == этапCode));
        }

        /// <summary>
        /// Stage visibility comes from the notice control at the moment of the call.
        /// </summary>
        private bool ЭтапИсполненияVisible()
        {
            return извещениеControl1.GetЭтапыИсполненияVisible();
        }

        /// <summary>
        /// Cancels a stage deletion when any stage being deleted is used by a payment plan, matched
        /// by stage code. Invalid stages are skipped. All conflicts are gathered into one warning,
        /// so the user sees every blocking stage at once.
        /// </summary>
        private void ЭтапProvider_ЭтапыBeforeDelete(object sender, BeforeDeleteRowEventArgs args)
        {
            var list = args.ListToDelete.OfType<ЭтапИсполненияЗакупки>();
            StringBuilder sb = new StringBuilder();

            foreach (var этапИсполненияЗакупки in list)
            {
                if (!этапИсполненияЗакупки.IsValid()) continue;

                var этапCode = этапИсполненияЗакупки.ToCode();
                // When the payment plan source is invalid or null, no stage is reported and the
                // deletion goes ahead.
                if (ПланыОплаты.IsValid && ПланыОплаты.Value != null &&
                    ПланыОплаты.Value.Any(x => x.ЭтапCode == этапCode))
                {
                    sb.AppendLine($"Этап {этапИсполненияЗакупки} используется в плане оплаты.");
                }
            }

            if (sb.Length > 0)
            {
                XtraMessageBox.Show(sb.ToString(), @"Предупреждение", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                args.Cancel = true;
            }
        }

        private void InitКонкурснаяДокументация(IUIFactory ui)
        {
            // Payment details are loaded with GetAll and then filtered in memory by customer id
            // each time the control asks for them.
            извещениеControl1.КонкурснаяДокументация.Init(() => Заказчик.Value,
                заказчикId => ui.ServiceFactory.GetПлатежныеРеквизитыЗаказчикаService().GetAll()
                                .Where(x => x.Заказчик.Id == заказчикId).ToList(),
                () => ui.CreateПлатежныеРеквизитыЗаказчикаDictionary(Presenter)
            );
            
            // The tender documentation control is enabled only while the "provide documentation"
            // checkbox is checked and the page visibility flag is true. Sync pushes the combined
            // result into the control's Enabled property.
            var enableConditionForОтсрочка =
                new ControlObservableValueSource<CheckEdit, bool>(
                 извещениеControl1.ПредоставлятьДокументацию, x => x.Checked).And(() => предоставлениеКонкурснойДокументацииPageVisible)
                .Sync(извещениеControl1.КонкурснаяДокументация, x => x.Enabled);


            // The wrapper's data source uses the same enable condition, so the mapped
            // documentation follows the same rule.
            конкурснаяДокументацияWrapper =
                new DataSourceWrapper<КонкурснаяДокументация>(
                    new ComponentDataSource<КонкурснаяДокументация>(
                        new КонкурснаяДокументацияUIMapper(извещениеControl1.КонкурснаяДокументация),
                        enableConditionForОтсрочка));
        }

        public void SetFilter(PredefinedЗакупкаDtoFilter filter)
        {
           Presenter.SetFilter(filter);
        }

        public void SetUrlsToИнформацияОПроцедуреЗакупки(Uri часть18Статья34фз44ВозможностьИзменитьКоличествоUrl,
            Uri часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl)
        {
            извещениеControl1.ПроцедураControl.SetUrls(часть18Статья34фз44ВозможностьИзменитьКоличествоUrl,
                часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl);
        }

        #endregion

        #region IEventListener Members

        /// <summary>
        /// Deleting or changing customer payment details leads to the same refresh of the dependent
        /// lists.
        /// </summary>
        public void Handle(SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика> e)
        {
            OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }

        public void Handle(EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика> e)
        {
            OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }

        #endregion

        /// <summary>
        /// Trims whitespace from the edited value, for example "  123 " becomes "123". A null value
        /// is left as it is, and a non-string value comes back as its string form.
        /// </summary>
        private void удалятьПробелы_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null)
                return;
            e.Value = e.Value.ToString().Trim();
        }

        internal void SetCallingDictionaryPresenter(IDictionaryPresenter<Закупка> dictionaryPresenter)
        {
            Presenter.SetCallingDictionaryPresenter(dictionaryPresenter);
        }

        #region IЗакупкаView Members

        /// <summary>
        /// The paid total net of overpayment returns is rounded to two places, with midpoints away
        /// from zero. For example, 1500.255 paid with 500 returned gives 1000.255, which shows as
        /// 1000.26. The field is hidden when returns are zero or less, but its value is still set.
        /// </summary>
        public void SetИсполненоИПоставленоНаСуммуИВозвратыПереплат(decimal поставленоНаСумму, decimal оплаченоНаСумму, decimal возвратыПереплат)
        {
            контрактEditControl.SetИсполненоИПоставленоНаСумму(поставленоНаСумму, оплаченоНаСумму);

            ПоставленоНаСумму = поставленоНаСумму;
            ОплаченоНаСумму = оплаченоНаСумму;

            layoutControlItemОплаченоСУчетомВозвратов.SetVisible(возвратыПереплат > 0);
            decimal оплаченоСУчетомВозвратов = оплаченоНаСумму - возвратыПереплат;
            textEditОплаченоСУчетомВозвратов.EditValue =
                Math.Round(оплаченоСУчетомВозвратов, 2, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region private helpers

        /// <summary>
        /// A null payment plan list becomes an empty sequence, so callers can enumerate it without
        /// a check.
        /// </summary>
        private IEnumerable<ПланОплатыЗакупки> GetПланыОплатыЗакупки()
        {
            var planOplats = ПланыОплаты.Value;

            return planOplats ?? Enumerable.Empty<ПланОплатыЗакупки>();
        }

        bool CheckВыбранныеЭтапы()
        {
            return извещениеControl1.CheckВыбранныеЭтапы();
        }

        /// <summary>
        /// Each time a file editor is created, its type filters read the procurement method at the
        /// moment they are called, not when the presenter was built. CheckFileSize is set only when
        /// the method is valid and not null and the basis is valid; it is false for a direct
        /// contract and otherwise keeps the editor's default.
        /// </summary>
        SimpleFillValueObjectListPresenter<ПрикрепленныйФайлВЗакупке> GetПрикрепленныеФайлыPresenter(
            IUIFactory uIFactory, IValueObjectListView<ПрикрепленныйФайлВЗакупке> документListView,
            IDataSource<СпособЗакупки> способЗакупки, IDataSource<ОснованиеЗаключенияКонтрактаЕП> основание)
        {
            return new SimpleFillValueObjectListPresenter<ПрикрепленныйФайлВЗакупке>(документListView,
                () =>
                {
                    var uiEditor = new ПрикрепленныйФайлEditView(
                        тип => Costs.Domain.ТипыПрикрепленныхДокументов.ТипПрикрепленногоФайлаManager.IsAvailableForЗакупка(способЗакупки.Value, тип),
                        () => Costs.Domain.ТипыПрикрепленныхДокументов.ТипПрикрепленногоФайлаManager.IsИзвещенияAvailableForЗакупка(способЗакупки.Value));
                    if (способЗакупки.IsValid && способЗакупки.Value != null && основание.IsValid)
                    {
                        uiEditor.CheckFileSize = !ЕдинственныйПоставщикHelper.IsПрямойДоговор(способЗакупки.Value, основание.Value);
                    }
                    uiEditor.FileControl.FileService = uIFactory.ServiceFactory.GetFileService();
                    return new ПрикрепленныйФайлModalEditorPresenter(uiEditor,
                        new Presentation.Forms.Закупки.UIMappings.ФайлUIMapper(uiEditor));
                }, true);
        }

        #endregion private helpers

        /// <summary>
        /// This link and the next two open reference info for the ОГРН, КПП and legal address
        /// requirements.
        /// </summary>
        private void hyperlinkLabelControl2_Click(object sender, EventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(Требования223Enum.ОГРН));
        }

        private void hyperlinkLabelControl3_Click(object sender, EventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(Требования223Enum.КПП));
        }

        private void hyperlinkLabelControl4_Click(object sender, EventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(Требования223Enum.ЮридическийАдрес));
        }
    }
}
