/*
 * Defines the central factory contract of the presentation layer, one object through which callers
 * obtain presenters, editors, dictionary presenters, lookup controllers, report views and shared
 * services. Most Create methods build a new UI object from the inputs given. Get methods and the
 * read-only properties hand out shared things such as the event bus, form manager, settings,
 * loggers and reference-data services. Some creators take an IUIFactory back as a parameter, so
 * the caller decides which factory the created editor uses. The two enums after the interface list
 * the main-form ribbon pages and the customer limit modes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Domain.Лимиты;
using Costs.Domain.Security;
using Costs.Domain.ИнтеграцияООС;
using Costs.Forms.Закупки;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.LuceneSearch;
using Costs.Presentation.Ads;
using Costs.Presentation.Forms;
using Costs.Presentation.Forms.Аналитики;
using Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.Отчеты.ДоляРосТоваров;
using Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок;
using Costs.Domain.ПланыОплат;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Presentation.Forms.Справочники;
using Costs.Presentation.Forms.ВыборИспользуемыхФункций;
using Costs.Presentation.Forms.ИмпортЗакупокИзЕис;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Dialogs;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.Presentation.View.ВводИсполненияLight;
using Costs.Presentation.Контроль44;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Tools.Калькуляторы;
using Costs.Tools.СправочноПравоваяСистема;
using Costs.Presentation.Licensing;
using Costs.Presentation.Forms.НМЦК.АнализРынка;
using Costs.Presentation.НсиServices;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel.NPOI;
using Mirivex.Helpers;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Presentation.Forms.Обновление;

using DevExpress.Data;
using DevExpress.Charts.Native;
using Costs.Presentation.Forms.WebInstruments.WebОкпд;
using Costs.Presentation.Forms.WebInstruments.WebНмцкАР;
using Costs.Presentation.Forms.WebInstruments.WebНмцкГсм;
using Costs.Presentation.Forms.WebInstruments.WebНмцкЛп;
using Costs.Presentation.Forms.WebInstruments.WebНмцкОхрана;
using Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок;
using Costs.Presentation.Forms.WebInstruments.WebИИЭкспертПоЗакону;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Presentation.Forms.WebInstruments.WebНмцкМед;
using Costs.Presentation.Forms.WebInstruments.WebСкп;
using Costs.Presentation.Forms.WebInstruments.WebПроверкаКонтрагента;
using Costs.Presentation.Forms.WebInstruments.WebСуммаПрописьюИндс;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebПоискДокументации;
using DevExpress.XtraEditors.Controls;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.РасчетПеней;
using Costs.Domain.НпаПоСтатье14;

namespace Costs.Presentation
{
    public interface IUIFactory
    {
        /// <summary>
        /// Takes no arguments, so the implementation alone decides which Заказчик it returns.
        /// </summary>
        Заказчик GetDefaultЗаказчик();
        /// <summary>
        /// T must be a reference type. Instead of void, the method returns an Action delegate to
        /// the caller after connecting the lookup data source to the event bus.
        /// </summary>
        Action SubscribeLookupControllerToEventBus<T>(LookupEditDataSource<T> lookupController) where T:class;
        /// <summary>
        /// Same shape as the lookup subscription, but it takes a listener for
        /// EntityChangedEventArgs&lt;T&gt;. T again must be a reference type, and an Action is
        /// returned.
        /// </summary>
        Action SubscribeToEntityChangedEvent<T>(IBusEventListener<EntityChangedEventArgs<T>> listener) where T : class;
        /// <summary>
        /// The return type is written with its full Costs.Infrastructure.Tools namespace, and the
        /// method needs no inputs.
        /// </summary>
        Costs.Infrastructure.Tools.ГенераторРегНомераКонтракта CreateГенераторНомераКонтракта(); 
        ICustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight> CreateСпецификацияКонтрактаCustomizableImportFromExcelPresenter();
        /// <summary>
        /// Unlike the contract-specification import creator just above it, this one needs an
        /// IDataSource of СпособЗакупки.
        /// </summary>
        ICustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight> CreateСпецификацияЗакупкиCustomizableImportFromExcelPresenter(IDataSource<СпособЗакупки> способЗакупки);
        /// <summary>
        /// This is a member of IUIFactory that also takes an IUIFactory ui. The factory the editor
        /// works with is therefore whatever the caller passes, not necessarily the one called.
        /// </summary>
        IModalExtendedEditor<MultiСпецификацияЗакупки> CreateСпецификацияЗакупкиMultiEditor(IUIFactory ui, IDataSource<СпособЗакупки> способЗакупкиProvider);
        /// <summary>
        /// Needs the edit view, two data sources, the СпособЗакупки value and a validation context.
        /// ОснованиеЗаключенияКонтрактаЕП is marked nullable, so callers may pass null when there
        /// is no basis.
        /// </summary>
        IModalExtendedEditor<СпецификацияЗакупки> CreateСпецификацияEditor(ЗакупкаEditView editView, IDataSource<bool> невозможноОпределитьКоличествоValueProvider, IDataSource<DateTime?> датаПубликацииValueProvider, СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП? основаниеЕп, СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext);
        /// <summary>
        /// The purchase comes as a Func&lt;Закупка&gt;, so the editor gets the purchase whenever it
        /// invokes the delegate rather than receiving one fixed object. The basis comes through an
        /// IDataSource, while СпособЗакупки is a plain value.
        /// </summary>
        IModalExtendedEditor<СпецификацияКонтракта> CreateСпецификацияКонтрактаEditor(Func<Закупка> закупкаProvider, КонтрактEditControl контрактEditControl, СпособЗакупки способЗакупки, bool известнаТолькоМаксимальнаяЦенаКонтракта, IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider);
        /// <summary>
        /// Multi-row form of the contract specification editor. It takes the same inputs, except
        /// that СпособЗакупки comes through a data source and the factory is passed in as ui.
        /// </summary>
        IModalExtendedEditor<MultiСпецификацияКонтракта> CreateСпецификацияКонтрактаMultiEditor(IUIFactory ui, Func<Закупка> закупкаProvider, КонтрактEditControl контрактEditControl, IDataSource<СпособЗакупки> способЗакупкиProvider, bool известнаТолькоМаксимальнаяЦенаКонтракта, IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider);
        /// <summary>
        /// Despite the Presenter suffix in its name, it returns an IDataSource over a collection of
        /// ДопСоглашение, built for the given list view.
        /// </summary>
        IDataSource<ICollection<ДопСоглашение>> GetДопСоглашениеPresenter(IValueObjectListView<ДопСоглашение> допСоглашениеListView);
        /// <summary>
        /// Both generic lookup controller creators pair a lookup control with an IView and return
        /// LookupEditDataSource&lt;T&gt; for their entity type.
        /// </summary>
        LookupEditDataSource<Поставщик> CreateПоставщикLookupController(ILookupView<Поставщик> lookupControl, IView view);
        LookupEditDataSource<ОтветственноеЛицо> CreateОтветственноеЛицоLookupController(ILookupView<ОтветственноеЛицо> lookupControl, IView view);

        /// <summary>
        /// Generic over T, so the presenter comes back with its own static type after registration.
        /// The caller presenter is passed alongside it.
        /// </summary>
        T RegisterInFormManager<T>(T presenter, IPresenter callerPresenter) where T : IPresenter;
        /// <summary>
        /// Returns void. It configures the given DataSourceWrapper&lt;Статья&gt; for the given
        /// lookup control instead of creating a new one.
        /// </summary>
        void SetupNullableСтатьяDataSourceWrapper(DataSourceWrapper<Статья> dataSourceWrapper, ILookupView<Статья> control);

        /// <summary>
        /// Returns the Подразделение tree as a List of TreeNode&lt;Подразделение&gt;.
        /// </summary>
        List<TreeNode<Подразделение>> GetПодразделениеDictionaryTree();

        ServiceFactory ServiceFactory { get; }

        List<TreeNode<ИсточникФинансирования>> GetИсточникиФинансированияTree();
        /// <summary>
        /// Unlike the parameterless tree method above it, this one takes an ИсточникФинансирования
        /// argument. Both return List&lt;TreeNode&lt;ИсточникФинансирования&gt;&gt;.
        /// </summary>
        List<TreeNode<ИсточникФинансирования>> GetИсточникиФинансированияTreeEmbedder(ИсточникФинансирования источникФинансирования);
        Forms.Аналитики.АнализПоставок.АналитикаПоПоставкеPresenter CreateАналитикаПоПоставкеPresenter();
        /// <summary>
        /// The method name and the return type differ: CreateАналитикаПоЛимитам2Presenter returns
        /// АналитикаПоЛимитамPresenter from the АналитикаЭкономия namespace.
        /// </summary>
        Forms.Аналитики.АналитикаЭкономия.АналитикаПоЛимитамPresenter CreateАналитикаПоЛимитам2Presenter();
        Forms.Аналитики.АналитикаПоОплатам.АналитикаПоОплатамPresenter CreateАнализПоОплатам2Presenter();
        АналитикаПоПоставкамИОплатамPresenter CreateАналитикаПоПоставкамИОплатам();
        OosCredentialsConverterPresenter CreateOosCredentialsConverterPresenter();
        IКонтроль44Presenter CreateКонтроль44Presenter();

        /// <summary>
        /// The dictionary creators return IDictionaryPresenter&lt;T&gt; for their entity type, and
        /// most of them take no arguments.
        /// </summary>
        IDictionaryPresenter<ИсточникФинансирования> CreateИсточникФинансированияDictionary();
        IDictionaryPresenter<Подразделение> CreateПодразделениеDictionary();
        IDictionaryPresenter<КБК> CreateКБКDictionary();
        IDictionaryPresenter<ЛимитРасходов> CreateЛимитРасходовDictionary();
        IDictionaryPresenter<Статья> CreateСтатьяDictionary();
        IDictionaryPresenter<СпособЗакупки> CreateСпособзакупкиDictionary();
        /// <summary>
        /// modal has no default value, so every caller must choose it explicitly.
        /// </summary>
        IDictionaryPresenter<SecurityUser> CreateSecurityUserDictionary(bool modal);
        IDictionaryPresenter<КатегорияРасходов> CreateКатегорияРасходовDictionary();
        IDictionaryPresenter<Закупка> CreateЗакупкаDictionary();
        /// <summary>
        /// filter and readOnlyMode are required. The extra Func&lt;IEntity, bool&gt; filter and the
        /// PresenterId default to null.
        /// </summary>
        IDictionaryPresenter<Закупка> CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter filter, bool readOnlyMode, Func<IEntity, bool> закупкаDtoFilter = null, PresenterId presenterId = null);
        IDictionaryPresenter<Заказчик> CreateЗаказчикDictionary();
        
        IDictionaryPresenter<ОтветственноеЛицо> CreateОтветственноеЛицоDictionary();
        IDictionaryPresenter<ОрганизаторТоргов> CreateОрганизаторТорговDictionary();
        IDictionaryPresenter<Поставщик> CreateПоставщикDictionary();
        /// <summary>
        /// The return types for the ПГ20 and ПЗ223 plans are written with their full domain
        /// namespaces.
        /// </summary>
        IDictionaryPresenter<Costs.Domain.ПГ20.ПланГрафикЗакупок> CreateTenderPlan20Dictionary();
        IDictionaryPresenter<Costs.Domain.ПЗ223.ПланЗакупок223> CreatePurchasePlan223Dictionary();

        /// <summary>
        /// Some classifier creators take an optional PresenterId that defaults to null. The ОКАТО,
        /// ОКФС, ОКСМ and ТипОрганизации creators require one, and the ОКВЭД2 creator takes none.
        /// </summary>
        КлассификаторPresenter CreateОКПД2_КПЕС2008Presenter(PresenterId id = null);
        КлассификаторPresenter CreateОргПравоваяФормаPresenter(PresenterId id = null);
        КлассификаторPresenter CreateОКВЭД2Presenter();
        КлассификаторPresenter CreateПоискКТРУPresenter(PresenterId id = null);
        КлассификаторPresenter CreateОКАТОPresenter(PresenterId id);
        КлассификаторPresenter CreateОКФСPresenter(PresenterId id);
        КлассификаторPresenter CreateОКСМPresenter(PresenterId id);
        /// <summary>
        /// The element types differ: it takes a lookup view of РегионКЛАДР but returns
        /// IDataSource&lt;Регион&gt;.
        /// </summary>
        IDataSource<Регион> CreateРегионController(ILookupView<РегионКЛАДР> view);
        КлассификаторPresenter CreateТипОрганизацииPresenter(PresenterId id);
        IDictionaryPresenter<РасчетНМЦКДляЛекарств> CreateРасчетНМЦКДляЛекарствDictionary();
        WebНмцкЛпPresenter CreateWebНмцкЛпPresenter();
        IDictionaryPresenter<РасчетНМЦКАнализРынка> CreateРасчетНМЦКАнализРынкаDictionary();
        IDictionaryPresenter<РасчетНМЦКМедИзделия> CreateРасчетНМЦКМедИзделияDictionary();
        /// <summary>
        /// Returns an IAggregateRootEditor for РасчетНМЦКАнализРынка rather than a dictionary
        /// presenter like the creators around it.
        /// </summary>
        IAggregateRootEditor<РасчетНМЦКАнализРынка> CreateРасчетНмцкАнализРынкаPresenter();
        IDictionaryPresenter<РасчетНМЦКПвх> CreateРасчетНМЦКПвхDictionary();
        НастройкиPresenter CreateНастройкиPresenter();
        /// <summary>
        /// The result is typed only as IRunable, so callers see nothing beyond what IRunable
        /// declares. Several report and tool creators below do the same.
        /// </summary>
        IRunable CreateРекламаBackupStorageService();
        ИсторияВыгрузокPresenter CreateИсторияВыгрузокPresenter();
        ВыборИспользуемыхФункцийPresenter CreateВыборИспользуемыхФункцийPresenter();
        СправочноПравоваяСистемаPresenter CreateСправочноПравоваяСистемаPresenter();

        КонкурентныеПроцедурыPresenter CreateКонкурентныеПроцедурыPresenter();
        /// <summary>
        /// The year год is the only input.
        /// </summary>
        ПланЗакупок223ReportPresenter CreateПланЗакупок223ReportPresenter(int год);

        /// <summary>
        /// Both quarterly report creators return Presenters.КвартальныйОтчетPresenter with no
        /// parameters. Only their method names tell them apart.
        /// </summary>
        Presenters.КвартальныйОтчетPresenter Create1КонтрактReportPresenter();
        
        IRunable CreateСМПReportPresenter();
        IRunable CreateСМП223ReportPresenter();

        Presenters.КвартальныйОтчетPresenter Create1ЗакупкиReportPresenter();

        /// <summary>
        /// Returns a view interface, IРеестрЗакупокReportView, not a presenter.
        /// </summary>
        IРеестрЗакупокReportView CreateРеестрЗакупокReportView();
        IRunable CreateИмпортОплатИзExcelPresenter();
        ИнформацияОПрограммеPresenter CreateИнформацияОПрограммеPresenter();
        IFirstRunImportPresenter CreateFirstRunImportPresenter();
        Forms.WebNews.WebNewsPresenter CreateNewsPresenter(); 
        /// <summary>
        /// Both documentation-search creators default their filter to null. The old one returns
        /// IRunable, and the web one returns the concrete WebПоискДокPresenter.
        /// </summary>
        IRunable CreateСтарыйПоискДокументацииВЕИСPresenter(ПоискДокументацииВЕисФильтр filter = null);
        WebПоискДокPresenter CreateWebПоискДокументацииPresenter(ПоискДокументацииВЕисФильтр поискТзФильтр = null);
        IRunable CreateПодключенияPresenter();
        IRunable CreateПоискПоставщиковАнализРынкавЕИСPresenter();
        /// <summary>
        /// Overload of the parameterless creator above. It is bound to an edited
        /// РасчетНМЦКАнализРынка and row, with an edit callback and the int выбратьЦенНеБолее.
        /// isModal and showOkpd default to false.
        /// </summary>
        IRunable CreateПоискПоставщиковАнализРынкавЕИСPresenter(РасчетНМЦКАнализРынка editedEntity, СтрокаРасчетаНМЦКАнализРынка editedRow, НМЦКСтрокаРасчетаАнализРынкаEditHandler onEdited, int выбратьЦенНеБолее, bool isModal = false, bool showOkpd = false);
        IRunable CreateОтчетАктСверкиИсполненияPresenter();
        IRunable CreateЕжемесячныйОтчет223ФЗPresenter();
        IRunable CreateBrowserPresenter();

        /// <summary>
        /// isModal is required, and the result is typed as IРасчетПенейRunable.
        /// </summary>
        IРасчетПенейRunable CreateРасчетПенейPresenter(bool isModal);

        /// <summary>
        /// Returns the view itself, created for the presenter passed as caller.
        /// </summary>
        ЗагрузкаЗакупокИзЕисView CreateИмпортЗакупокИзЕисView(IPresenter caller);

        IModalEditor<ИсточникФинансирования> CreateИсточникФинансированияEditor();
        /// <summary>
        /// All four parameters are optional. A plain call gets modal false, filter null,
        /// упрощеннаяПанельКонтракта false and dictionaryPresenter null.
        /// </summary>
        IЗакупкаEditor CreateЗакупкаEditor(bool modal = false, PredefinedЗакупкаDtoFilter filter = null, bool упрощеннаяПанельКонтракта = false, IDictionaryPresenter<Закупка> dictionaryPresenter = null);
        ЗаказчикEditor CreateЗаказчикEditor();
        /// <summary>
        /// Takes the UpdateInfo to present and returns Forms.Обновление.UpdateInformationPresenter.
        /// </summary>
        Forms.Обновление.UpdateInformationPresenter CreateUpdateForm(UpdateInfo updateInfo);

        /// <summary>
        /// These read-only properties expose shared objects instead of creating new ones on each
        /// call.
        /// </summary>
        IRightVerifer RightVerifer { get; }
        IModuleSettings ModuleSettings { get; }
        FormManager FormManager { get; }
        Presenters.LicenseRequestPresenter CreateЛицензияPresenter();
        Forms.PaperDocsGenerator.PaperDocsGeneratorPresenter CreatePaperDocsGeneratorPresenter();
        IПоискЛекарственногоПрепаратаВЕИСPresenter CreateПоискЛекарственныхПрепаратовВЕИСPresenter();
        /// <summary>
        /// Runs the editor itself and returns void, where the Create members hand back an object.
        /// </summary>
        void RunОсновнойЗаказчикEditor();
        /// <summary>
        /// All three inputs are required: the input mode, a Func&lt;Закупка&gt; supplying the
        /// purchase, and the открылиИзКонтракта flag.
        /// </summary>
        IВводИсполненияLightPresenter CreateВводИсполненияLightPresenter(View.ВводИсполнения.Альтернативный.РежимАльтернативногоВводаИсполнения режимВвода,
            Func<Закупка> закупкаДляДобавленияИсполненияProvider, bool открылиИзКонтракта);

        СправочноПравоваяСистемаНССPresenter CreateHccPresenter();
        /// <summary>
        /// Returns the concrete ЗаказчикLookupEditDataSource rather than the generic
        /// LookupEditDataSource&lt;T&gt; that the other lookup creators use.
        /// </summary>
        ЗаказчикLookupEditDataSource CreateЗаказчикLookupController(ILookupView<Заказчик> lookupControl, IView view);

        ПоискЗаказчикаPresenter CreateПоискЗаказчикаPresenter();

        /// <summary>
        /// T must be a reference type with a public parameterless constructor, and the string name
        /// is the only argument.
        /// </summary>
        IPersister<T> GetConfigPersister<T>(string name) where T: class, new();
        IAggregateRootEditor<Costs.Domain.ПГ20.ПланГрафикЗакупок> CreateCurrentTenderPlanPresenter();

        IAggregateRootEditor<Costs.Domain.ПЗ223.ПланЗакупок223> CreatePurchasePlan223Presenter();
        /// <summary>
        /// The IEventBus exposed here is the bus that the subscription methods near the top of the
        /// interface work with.
        /// </summary>
        IEventBus EventBus { get; }
        /// <summary>
        /// Most inputs are providers: Func delegates for the КБК list, the nullable decimal total
        /// and the Закон, a data source of ПланОплатыЗакупки collections, and an IЭтапыПровider...
        /// an IЭтапыProvider. A final bool sets этапИсполненияVisible.
        /// </summary>
        IModalExtendedEditor<ПланОплатыЗакупки> CreateПланОплатыЗакупкиEditor(Func<IList<КБК>> кбкFunc, Func<decimal?> общаяСуммаProvider, IDataSource<ICollection<ПланОплатыЗакупки>> планыОплатыDataSource, Func<Закон> законProvider, IЭтапыProvider этапыProvider, bool этапИсполненияVisible);

        IЭлементЛимитаTransformerProvider ЭлементЛимитаTransformerProvider { get; }
        IНастройкиЕИС НастройкиЕИС { get; }

        /// <summary>
        /// Returns the concrete ДоляРоссийскихТоваров44Form, not an interface.
        /// </summary>
        ДоляРоссийскихТоваров44Form CreateОтчетДоляРоссийскихТоваров44();
        IMessageView GetMessageView();
        Forms.ЗагрузкаЗакупокИзЕис.IIntegrationCredentialsUiRetriever GetIntegrationCredentialsUiRetriever();

        /// <summary>
        /// detachedWeb is required and is the only input.
        /// </summary>
        WebОкпдPresenter CreateWebОкпдPresenter(bool detachedWeb);
        WebНмцкАнализРынкаPresenter CreateWebНмцкАнализРынкаPresenter();
        WebНмцкГсмPresenter CreateWebНмцкГсмPresenter();
        WebНмцкОхранаPresenter CreateWebНмцкОхранаPresenter();
        WebФормированиеЗакупокPresenter CreateWebФормированиеЗакупокPresenter();
        WebИИЭкспертПоЗаконуPresenter CreateWebИИЭкспертПоЗаконуPresenter();
        IЗакупкаИзНМЦКМедВебаHandler CreateЗакупкаИзНМЦКМедВебаHandler();
        WebНмцкМедИзделияPresenter CreateWebНмцкМедИзделияPresenter();
        /// <summary>
        /// только223 is required and is the only input.
        /// </summary>
        WebСкпPresenter CreateWebСкпPresenter(bool только223);
        WebПроверкаКонтрагентаPresenter CreateПроверкаКонтрагентаPresenter();
        WebСуммаПрописьюИндсPresenter CreateWebСуммаПрописьюИндсPresenter();
        /// <summary>
        /// Для локального использования внутри слоя формы/контроллеры. В остальных местах использовать через конструктор со скрытыми зависимостями
        /// </summary>
        ILog GetLogger();
        /// <summary>
        /// Для локального использования внутри слоя формы/контроллеры. В остальных местах использовать через конструктор со скрытыми зависимостями
        /// </summary>
        ILog GetLogger(string name);
        /// <summary>
        /// The reference-data service getters from here to GetРегионыWarehouseService each take no
        /// arguments. Some return concrete service classes and some return interfaces.
        /// </summary>
        ТипОрганизацииНсиService GetТипОрганизацииНсиService();
        Оквэд2НсиService GetОквэд2НсиService();
        ОкатоНсиService GetОкатоНсиService();
        ОкфсНсиService GetОкфсНсиService();
        OksmНсиService GetOksmНсиService();
        ТипДокументаИсполненияКонтрактаService GetТипДокументаИсполненияКонтрактаService();
        РегионыНсиService GetРегионыНсиService();
        OkeiService GetOkeiService();
        ClassifikatorsRuOkeiService GetClassifikatorsRuOkeiService();
        
        IПоискКТРУService GetПоискКТРУService();
        IОкпд2Service GetОкпд2Service();
        ОргПравоваяФормаWarehouseНсиService GetОргПравоваяФормаWarehouseНсиService();
        ОргПравоваяФормаСправочникLookupService GetОргПравоваяФормаСправочникLookupService();
        ВидРасходаService GetВидРасходаService();
        IТиповойКонтрактAggregator GetТиповойКонтрактAggregator();
        DrugOkeiНсиWarehouseService GetDrugOkeiНсиWarehouseService();
        ОкфсWarehouseService GetОкфсWarehouseService();
        OksmWarehouseService GetOksmWarehouseService();
        Оквэд2WarehouseService GetОквэд2WarehouseService();
        РегионыWarehouseService GetРегионыWarehouseService();
        /// <summary>
        /// Binds an editable list of НпаПоСтатье14Base to the given EditableDXGridView. A
        /// Func&lt;string&gt; supplies реестровыйНомер when invoked.
        /// </summary>
        EditableObjectListPresenter<НпаПоСтатье14Base> CreateНпаПоСтатье14InGridEditedListPresenter(
            EditableDXGridView gridView,
            Func<string> реестровыйНомерProvider);
        /// <summary>
        /// Needs a ТипЗагрузки value to build the DemoLicenseManager.
        /// </summary>
        DemoLicenseManager CreateDemoLicenseManager(ТипЗагрузки типЗагрузки);
        /// <summary>
        /// Returns an IList&lt;Страна&gt; and takes no filter arguments.
        /// </summary>
        IList<Страна> GetВсеСтраны();
        /// <summary>
        /// caller defaults to null.
        /// </summary>
        IПлатежныеРеквизитыЗаказчикаDictionaryPresenter CreateПлатежныеРеквизитыЗаказчикаDictionary(IPresenter caller=null);
        /// <summary>
        /// allowNull has no default. The lookup control is a TreeComboLookupControl of
        /// ЕдиницаИзмеренияTreeElementBase, and the result is IDataSource&lt;ЕдиницаИзмерения&gt;.
        /// </summary>
        IDataSource<ЕдиницаИзмерения> CreateЕдиницаИзмеренияController(
            Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase> lookupControl, 
            bool allowNull);
        ClientConfig GetClientConfig();
        IОтчетыNpoiService GetОтчетыNpoiService();
        /// <summary>
        /// Takes a string tag as its only argument.
        /// </summary>
        IDataFromLogsExtractor GetDataFromLogsExtractor(string tag);
        DateTimeNowSource GetDateTimeSource();
        СтатьяCachedService GetСтатьяCachedService();
        /// <summary>
        /// Needs кодКтру, a КлассификаторКода, the инструкцияОбязательна flag, a validation context
        /// and the СпецификацияЗакупки being edited.
        /// </summary>
        IEditor<ХарактеристикиVm> CreateХарактеристикиVmEditor(string кодКтру, КлассификаторКода классификаторКода, bool инструкцияОбязательна, СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext, СпецификацияЗакупки спецификацияЗакупки);
        IЗакупкаИзНМЦКВебаHandler CreateЗакупкаИзНМЦКВебаHandler();
        IЗакупкаИзНМЦКЛекарстваВебаHandler CreateЗакупкаИзНМЦКЛекарстваВебаHandler();
        Forms.WebInstruments.WebФормированиеЗакупок.IЗакупкаИзФормированиеЗакупкиHandler CreateЗакупкаИзФормированиеЗакупкиHandler();
        /// <summary>
        /// Unlike the other lookup controller creators, it takes only the lookup control and no
        /// IView.
        /// </summary>
        ОрганизаторТорговLookupController CreateОрганизаторТорговLookupController(ILookupView<ОрганизаторТоргов> lookupControl);
        /// <summary>
        /// Has the same signature and return type as CreateЗакупкаDictionary under a different
        /// name.
        /// </summary>
        IDictionaryPresenter<Закупка> CreatorЗакупкаDictinary01();
    }
    /// <summary>
    /// Values are implicit, so they run from 0 in declaration order and РаботаСЗакупками is the
    /// default.
    /// </summary>
    public enum MainFormRibbonPages
    {
        РаботаСЗакупками,
        Инструменты,
        КлассификаторыИСправочники,
        Аналитика,
        Отчеты,
        Помощь,
        Настройки
    }

    /// <summary>
    /// The explicit values 0, 1 and 2 make Old the default value of this enum.
    /// </summary>
    public enum LimitCustomersModeEnum
    {
        Old = 0,
        SingleCustomer = 1,
        MultipleCustomers = 2
    }
}
