/*
 * Declares the contract a presenter uses to drive the Закупка editing form. The view hands out
 * bindable IDataSource values, observable tab-visibility sources and nested views or presenters,
 * and it raises events for user actions. In return the presenter pushes state through many
 * Set…Visible and Set…Enabled calls that show or hide parts of the form, and through setters that
 * write values directly. The interface fixes no order of calls and no state shared between
 * members, so any such rules belong to the implementing form.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.Закупки
{
    /// <summary>
    /// Any implementation must satisfy IEditorView, IEditorViewOk and IЗакупкаMappingView as well,
    /// so a class typed as this interface can also be handed to code that expects only one of
    /// those.
    /// </summary>
    public interface IЗакупкаEditView :
        IEditorView,
        IEditorViewOk,
        IЗакупкаMappingView
    {
        /// <summary>
        /// The interface only declares the event; the implementing form decides when LoadStart is
        /// raised.
        /// </summary>
        event EventHandler LoadStart;

        /// <summary>
        /// These two members expose objects the view already holds, so a presenter can reach them
        /// through the view instead of building its own.
        /// </summary>
        Presenters.Editors.IЗакупкаEntityOpenerProvider ЗакупкаEntityOpenerProvider { get; }
        Presenters.ПреимуществаТребованияЗапретыPresenter ПреимуществаТребованияЗапретыPresenter { get; }

        /// <summary>
        /// These three bool sources are declared independently of one another; nothing in the
        /// contract ties them together or makes them mutually exclusive.
        /// </summary>
        IDataSource<bool> ЗакупкаПланируется { get; }
        IDataSource<bool> ЗакупкаПроводится { get; }
        IDataSource<bool> ЗаключенКонтракт { get; }

        IDataSource<System.Collections.Generic.ICollection<СпецификацияЗакупки>> Спецификации { get; }

        IDataSource<ПреференцииИТребования> ПреференцииИТребования { get; }

        /// <summary>
        /// A value with this name is also written through SetНевозможноОпределитьКоличество; the
        /// interface does not say whether both routes share one backing value.
        /// </summary>
        IDataSource<bool> НевозможноОпределитьКоличество { get; }

        /// <summary>
        /// ОриентировочнаяНМЦК can also be written through SetОриентировочнаяНМЦК, and its
        /// editability is switched through ВозможностьРедактированиеОриентировочнойНМЦК.
        /// </summary>
        IDataSource<decimal> ОриентировочнаяНМЦК { get; }

        IИнформацияОПроцедуреЗакупкиView ИнформацияОПроцедуреЗакупки { get; }

        /// <summary>
        /// Returns an entity rather than a data source, so the result reflects the selection at the
        /// moment of the call.
        /// </summary>
        Costs.Domain.Контракты.ИнформацияОбИсполнении GetSelectedИИВкладкаИсполнение();

        /// <summary>
        /// SetНачальнаяЦена writes a value of the same name, and IПроведениеЗакупкиDataSources
        /// declares its own НачальнаяЦена source.
        /// </summary>
        IDataSource<decimal> НачальнаяЦена { get; }
        IDataSource<DateTime?> ДатаПубликации { get; }
        IDataSource<System.Collections.Generic.ICollection<ИнформацияОбИсполнении>> ИнформацияОбИсполнении { get; }

        IDataSource<System.Collections.Generic.ICollection<ЭтапИсполненияВКонтракте>> ЭтапыИсполненияВКонтракте { get; }

        IDataSource<bool> ЗакрытНаСайтеГосЗакупок { get; }

        IКонкурентныеПроцедурыЗакупкаMappingView КонкурентныеПроцедурыЗакупкаMappingView { get; }

        /// <summary>
        /// These sources are observable, so subscribers can react when a tab's visibility changes.
        /// SetVisibleЗапросЦенTabPage is a separate setter for the request tab.
        /// </summary>
        IObservableValueSource<bool> КонтрактTabVisibleValueSource { get; }
        IObservableValueSource<bool> ПроведениеTabVisibleValueSource { get; }
        IObservableValueSource<bool> ПланированиеTabVisibleValueSource { get; }
        IObservableValueSource<bool> ЗапросЦенTabVisibleValueSource { get; }

        void SetПроведениеCheckerEnabled(bool enabled);
        void SetНачальнаяЦена(decimal начальнаяЦена);
        void SetVisibleValidateButton(bool visible);

        void SetVisibleНеобходимыАнтидемпинговыеМеры(bool visible);
        void SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(bool visible);
        void SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(bool visible);
        void SetVisibleЭтапЗакупкиПроведение(bool visible);
        /// <summary>
        /// Takes two separate flags, so the запреты part can be shown or hidden independently of
        /// the rest.
        /// </summary>
        void SetVisibleТребованияПреимущества44фз(bool visible, bool запретыVisible);
        void SetVisibleТребованияПреимущества223фз(bool visible);
        void SetVisibleЗапросЦенTabPage(bool visible);
        void SetVisibleОснованиеЗаключенияКонтрактаЕП(bool visible);
        void SetОбязательноеОбсуждениеVisible(bool visible);
        void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(bool visible);
        void SetСубподрядчикиСМСП223ФЗVisible(bool visible);
        void SetСтатья15Visible(bool visible);
        void SetФинальноеВскрытиеVisible(bool visible);
        void SetИнформацияОЗапросеКотировокVisible(bool visible);
        void SetИнформацияОКонтрактнойСлужбеVisible(bool visible);
        void SetПредквалификационныйОтборVisible(bool visible);
        void SetЗакрытНаСайтеГосЗакупокVisible(bool visible);
        void SetЗакрытВЕИСMessageVisible(bool visible);
        /// <summary>
        /// Receives a factory rather than a ready presenter, so the presenter is created only when
        /// the view invokes the Func.
        /// </summary>
        void SetОКВЭДPresenter(Func<Mirivex.Presentation.КлассификаторPresenter> оквэдPresenterCreator);

        void SetДатаПодачиОкончательныхПредложенийVisible(bool visible);
        void SetДатаРассмотренияВторыхЧастейVisible(bool visible);

        void SetБанковскоеИКазначейскоеСопровождениеВКонтрактеVisible(bool v);

        void SetVisibleНомерТиповогоКонтракта(bool visible);

        void SetФормулаЦеныEnabled(bool enabled);

        /// <summary>
        /// Each of the two link buttons gets its own flag, so either one can be shown alone.
        /// </summary>
        void SetКнопкиПереходаПоРеестровымНомерамVisible(bool извещениеVisible, bool контрактVisible);

        event EventHandler РасчетСроковКонкурентныхПроцедурClicked;
        event EventHandler<Costs.Presentation.Presenters.Editors.ReferenceInfoArgs> ShowReferenceInfo;
        void SetVisibleИзвещениеДополнительно(bool visible);
        void SetVisibleПроцедураЗакупкиДатаПубликации(bool visible);
        void ResetToDefaultFieldsПрямойДоговор();

        /// <summary>
        /// ОбеспечениеVisibility is a Flags enum, so several sections can be combined in one call.
        /// For example, ОбеспечениеИсполненияКонтракта | ОбеспечениеЗаявок gives 3, and
        /// НеПоказывать gives 0.
        /// </summary>
        void SetVisibleОбеспечения(ОбеспечениеVisibility visibility);
        void RenameПланирование(string основание);
        void SetVisibleПлатежныеРеквизитыВОбеспечении(bool visible);
        void SetVisibleЭТП(bool visible);

        void SetОтправкаВЕисVisible(bool visible);
        void SetОтправкаЗапросаЦенВЕисVisible(bool visible);
        void SetВкладкаЕисVisible(bool visible);
        void SetИсполнениеЕисЗагрузитьVisible(bool visible);
        void SetИсполнениеЕисВыгрузитьVisible(bool visible);

        void SetСвязьСПгVisible(bool visible);
        void SetСвязьСПзVisible(bool visible);
        void SetПроцедураЗакупкиVisible(bool visible);
        void SetРассмотрениеЗаявокVisible(bool visible);
        void SetИнформацияОПредоставленииДокументацииVisible(bool visible);
        void SetПроведениеАукционаVisible(bool visible);

        void SetРеквизитыНевозможностиИныхСпособовОпределенияПоставщикаVisible(bool visible);
        void SetРеквизитыДокументаДляОснованияКонтрактаVisible(bool visible);
        void SetБюджетVisible(bool visible);
        void SetМестоРассмотренияЗаявокVisible(bool visible);
        void SetМестоПроведенияАукционаVisible(bool visible);
        void SetИнформацияОРассмотренииЗаявокVisible(bool visible);
        void SetИнформацияОПодачеЗаявокVisible(bool visible);
        void SetВскрытиеЗаявокVisible(bool visible);
        void SetПредоставлениеРазъясненийVisible(bool visible);
        void SetОквэдVisible(bool visible);
        void SetНеВыгружаетсяВЕисMessageVisible(bool visible);
        void SetИнформацияОМноголотовойЗакупкеVisible(bool visible);
        void SetБюджетноеОбязательствоVisible(bool visible);
        void UpdateСпособыЗакупки(СпособыЗакупкиTreeMode mode);
        void SetГосОборонЗаказVisible(bool visible);
        void SetЛпВрачебнаяКомиссияVisible(bool visible);
        void SetВНацПроектVisible(bool visible);
        void SetОдностороннийОтказVisible(bool visible);
        void SetМестоПодачиЗаявокVisible(bool visible);
        void SetПорядокПодачиЗаявокVisible(bool visible);
        void SetДопИнформацияОПроведенииVisible(bool visible);
        void SetВозможностьОдностороннегоОтказаVisible(bool visible);
        void SetNewВозможностьОдностороннегоОтказаVisible(bool visible);
        void SetДопИнформацияОЗаключенииКонтрактаVisible(bool visible);
        void SetПодведениеИтоговVisible(bool visible);
        void SetКонкурсЧ19Ст48Visible(bool visible);
        void SetОписаниеТРУVisible(bool visible);

        /// <summary>
        /// Takes a concrete List of ОснованиеЗаключенияКонтрактаЕП rather than an interface type.
        /// </summary>
        void SetСписокДоступныхОснованийЗаключенияКонтракта(System.Collections.Generic.List<Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП> list);


        void AddМестоПоставки(string value);

        event EventHandler ЗагрузитьИсполнениеСООСClicked;
        event EventHandler ВкладкаКонтрактИсполнениеОтправитьВЕисClicked;
        event EventHandler ValidateClicked;
        event EventHandler ЗагрузитьИзЕИСClicked;
        /// <summary>
        /// Uses a custom delegate type from View.ОтправкаНаООС instead of EventHandler, so handlers
        /// must match that signature.
        /// </summary>
        event View.ОтправкаНаООС.ВыгрузитьВЕисActionChangedEventHandler ВыбраннаяОтправкаChanged;
        event EventHandler SelectedPageChanged;
        event EventHandler РеестровыйНомерИзвещенияLinkClick;
        event EventHandler РеестровыйНомерКонтрактаLinkClick;
        event EventHandler OnПланированиеЗакупкиChecked;
        void SetПериодИсполненияState(bool абсолютныйПериодСДатыЗаключения, bool абсолютныйПериодСДатыНачалаИсполнения);
        void SetВерсияНеПрошедшаяКонтрольToolTip(string title, string text);
        void SetВерсияНеПрошедшаяКонтрольEnabled(bool enabled);
        void SetИнформацияОбИсполненииLookupVisible(bool visible);
        void SetВерсияНеПрошедшаяКонтрольChecked(bool @checked);
        void SetЗаказчикEnable(bool enabled);

        void ВозможностьРедактированиеОриентировочнойНМЦК(bool yes);

        void SetОриентировочнаяНМЦК(decimal value);

        Presenters.Editors.IИнформацияОбИнтеграцииСООСEditView ИнформацияОбИнтеграцииСООСEditView { get; }

        View.ОтправкаНаООС.IОтправкаНаООСControl ОтправкаНаООСView { get; }

        /// <summary>
        /// These four members work as a group: InitОбеспечение receives the whole Закупка,
        /// RefreshОбеспечение receives individual values, ТребуетсяПересчитатьОбеспечение signals
        /// that a refresh is needed, and SetАктивностьПересчетаОбеспечения toggles recalculation.
        /// </summary>
        void InitОбеспечение(Закупка закупка);

        void SetАктивностьПересчетаОбеспечения(bool active);

        /// <summary>
        /// The sums and the publication date are nullable, so a caller can pass no value for any of
        /// them.
        /// </summary>
        void RefreshОбеспечение(СпособЗакупки cпособЗакупки, ПреференцииИТребования преференции, decimal? суммаПоСпецификациям, decimal? нмцк, DateTime? датаПубликацииЗаявки);

        event EventHandler ТребуетсяПересчитатьОбеспечение;

        /// <summary>
        /// PurchasePart is both read here and written through SetEnabledPurchasePartForLoad and
        /// SetCheckedPurchasePartForLoad, while PurchasePartChanged reports changes to it.
        /// </summary>
        PurchasePart GetNeededPurchasePart();

        bool ТолькоРеестровыеНомераИИдентификаторы { get; }

        void SetEnabledPurchasePartForLoad(PurchasePart part);

        void SetCheckedPurchasePartForLoad(PurchasePart part);

        event Presenters.Editors.PurchasePartEventHandler PurchasePartChanged;

        void FocusКонтракт();

        void FocusЗапросЦен();

        void FocusКонтрактУпрощенный();

        bool IsУпрощеннаяФормаКонтракта();

        /// <summary>
        /// This flag and SkipЭтапыЗакупкиQuestions are settable by the caller, unlike most members
        /// here; how the view reacts to them is left to the implementation.
        /// </summary>
        bool ThrowExceptionFromAsk { get; set; }

        bool SkipЭтапыЗакупкиQuestions { get; set; }

        void FocusКонтрактValidationError();

        void SetГарантииКачестваТРУVisible(bool visible);

        void SetДатаПроведенияText(string text);

        void СкрытьНекоторыеЭлементыПо44Фз(bool скрывать);

        /// <summary>
        /// The same listener shape is declared on IПроведениеЗакупкиDataSources, and
        /// HandleExternalEventПоставщикChanged offers a direct call that takes the same event args.
        /// </summary>
        Mirivex.Domain.IBusEventListener<Mirivex.Presentation.EntityChangedEventArgs<Costs.Domain.Справочники.Поставщик>> ЗаявкиListControlПоставщикHandler { get; }

        Presenters.Editors.ЗакупкаEditor.ActivePage GetActivePage();

        string РеестровыйНомерКонтрактаText { get; }

        void SetНевозможноОпределитьКоличество(bool v);

        void SetИКЗVisibleУпрощенный(bool visible);

        void SetИКЗVisibleНеупрощенный(bool visible);

        event EventHandler КонтрактНеКоличествоChanged;
        event EventHandler SavePressed;

        /// <summary>
        /// The value is a nullable bool, so it has three states: true, false and null.
        /// КонтрактНеКоличествоChanged is declared alongside it.
        /// </summary>
        bool? КонтрактНеКоличество { get; set; }

        bool IsClosed { get; }

        IDataSource<bool> УказатьФормулуЦены { get; }

        /// <summary>
        /// Both parameters are Uri objects rather than strings, so callers pass parsed addresses.
        /// </summary>
        void SetUrlsToИнформацияОПроцедуреЗакупки(Uri часть18Статья34фз44ВозможностьИзменитьКоличествоUrl, Uri часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl);

        void OnЗаказчикChanged(Заказчик value);

        void SetРезультатПроведенияExclusions(System.Collections.Generic.IEnumerable<РезультатПроведения> exclusions);

        void HandleExternalEventПоставщикChanged(Mirivex.Presentation.EntityChangedEventArgs<Costs.Domain.Справочники.Поставщик> e);

        /// <summary>
        /// All three amounts arrive in a single call as plain decimals, with no nullable form.
        /// </summary>
        void SetИсполненоИПоставленоНаСуммуИВозвратыПереплат(decimal поставленоНаСумму, decimal оплаченоНаСумму, decimal возвратыПереплат);

        void SetЭтапыИсполненияВИзвещенииVisible(bool visible);

        void SetЗакупкиС1Июля2022VisibilityState(bool visible);

        void SetСуммыБудутУменьшеныНаРазмерНалоговVisible(bool visible);

        void SetУдержаниеНеустоекVisible(bool visible);

        void SetМестоПоставкиОктмоВИзвещении(bool visible);

        void SetПланированиеСрокПоставкиFieldVisibilities(bool visible);

        void SetМестоПоставкиОктмоВКонтракте(bool visible);

        /// <summary>
        /// Takes one ИсполнениеFieldsVisibility value rather than separate bools, so several fields
        /// are set in a single call.
        /// </summary>
        void SetИсполнениеFieldVisibilities(ИсполнениеFieldsVisibility исполнениеFieldsVisibility);

        void SetИзвещениеКритерииОценкиVisible(bool visible);

        void SetUseГарВИзвещении(bool visible);

        void OnПлатежныеРеквизитыЗаказчикаСправочникChanged();

        void SetФормулаЦеныВКонтрактеVisible(bool visible);

        void SetUseГарВКонтракте(bool visible);

        void SetUseПоставкаНеВРФВИзвещении(bool visible);

        void SetUseПоставкаНеВРФВКонтракте(bool visible);

        void UpdateИсполнениеGrid();

        void RecalculateЦенаКонтракта();

        void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(bool enabled);

        /// <summary>
        /// The enum is nullable, so passing null clears the status.
        /// </summary>
        void SetСтатусИсполнения(СтатусИсполнения? v);

        void SetКодПоступленияПланОплатыКонтрактаVisible(bool visible);

        void SetКодОКСОНИVisible(bool visible);
    }
}
