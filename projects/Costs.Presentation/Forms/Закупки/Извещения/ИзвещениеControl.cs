/*
 * A composite procurement-notice editor: a DevExpress tab control whose pages each host a child
 * control for description, specification, execution stages, payment plan, requirements, evaluation
 * criteria, guarantees, documentation, extra data, procedure and conduct. Almost every member
 * forwards setup, mapper bindings, visibility switches or data-source access to one child, so
 * presenters see a single surface and never reach into the tabs themselves. Call Init once after
 * construction, then the AddMore…Bindings methods with the mappers. Two flags are set by
 * visibility methods and read later by children through lambdas handed over in Init. The
 * publication date lives in two children at once, and which one is read depends on whether the
 * procedure tab is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Forms;
using Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки;
using Costs.Presentation.Forms.Закупки.Извещения.Описание;
using Costs.Presentation.Forms.Закупки.Извещения.Дополнительно;
using Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии;
using Costs.Presentation.Forms.Закупки.Извещения.ПредоставлениеДок;
using Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.View.ListControls;
using Mirivex.Controls.Config;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls.AutoComplete;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.Editors;
using Mirivex.Controls;
using Costs.Presentation.Forms.Закупки.Извещения.Этапы;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public partial class ИзвещениеControl : XtraUserControl, IConfigurableContainer
    {
        /// <summary>
        /// Written only by SetКодПоступленияVisible. The stages tab reads it through the lambda
        /// given in Init, so it sees the current value at each call rather than the value at Init
        /// time.
        /// </summary>
        bool _кодПоступленияAllowed;
        /// <summary>
        /// The one publication-date source the mapper binds to. Its getter and setter choose
        /// between, or write to, the procedure tab and the description tab.
        /// </summary>
        readonly LambdaDataSource<DateTime?> _датаПубликацииDs;
        /// <summary>
        /// Tri-state. It stays null until SetПроцедураЗакупкиВisible first runs, then records
        /// whether the procedure tab is shown. GetДатаПубликации and SetVisibleДатаРазмещения
        /// branch on all three states.
        /// </summary>
        bool? _процедураЗакупкиVisible;
        /// <summary>
        /// Stored by SetVisibleОбеспечения and read lazily by the guarantees tab through the lambda
        /// passed in Init.
        /// </summary>
        ОбеспечениеVisibility обеспечениеTabPageVisible;

        public ИзвещениеControl()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because GetДатаПубликации and
            // SetДатаПубликации dereference child controls that InitializeComponent creates.
            _датаПубликацииDs = new LambdaDataSource<DateTime?>(GetДатаПубликации, SetДатаПубликации);
        }

        /// <summary>
        /// Hands services and callbacks to the specification, stages, Требования223, guarantees and
        /// Дополнительно tabs. Run it before the bindings and before any of these tabs is used.
        /// </summary>
        public void Init(IUIFactory ui, IНССPresenter нссPresenter, Func<IEnumerable<ПланОплатыЗакупки>> getПланыОплатыЗакупки,
            Func<Costs.Domain.Заказчик> getЗаказчик, ЗакупкаEditor закупкаEditor)
        {
            спецификацияЗакупкаTabPageControl1.Init(нссPresenter);
            // A lambda, not the current bool, is passed so later SetКодПоступленияVisible calls
            // reach the stages tab without running Init again.
            этапыИсполненияЗакупкиTabPageControl.Init(() => _кодПоступленияAllowed, getПланыОплатыЗакупки);
            требования223TabPageControl.Init(нссPresenter);
            // The same lazy pattern applies to guarantees visibility. Until SetVisibleОбеспечения
            // runs, the lambda yields the enum's default value.
            обеспечениеTabPageControl.Init(ui, () => обеспечениеTabPageVisible, getЗаказчик, закупкаEditor);
            извещениеДополнительноTabPageControl.Init(ui);
        }

        internal void AddMoreЗакупкаBindings(UIMapper<Domain.Закупки.Закупка> mapper)
        {
            // Only the Дополнительно tab binds fields of Закупка itself; every other tab binds
            // through the ПланированиеЗакупки mapper.
            извещениеДополнительноTabPageControl.AddBindingsЗакупка(mapper);
        }

        internal void AddMoreПланированиеЗакупкиBindings(UIMapper<ПланированиеЗакупки> mapper)
        {
            // Each child registers its own fields on the shared mapper. The order does not matter
            // here because no child reads another's bindings in this method.
            описаниеИзвещенияTabPageControl.AddBindings(mapper);
            спецификацияЗакупкаTabPageControl1.AddBindings(mapper);
            этапыИсполненияЗакупкиTabPageControl.AddBindings(mapper);
            обеспечениеTabPageControl.AddBindings(mapper);
            процедураЗакупкиTabPageControl.AddBindings(mapper);
            извещениеДополнительноTabPageControl.AddBindings(mapper);

            // The date is bound once, through the composite source, even though both the
            // description and procedure tabs show it. A value loaded from the model goes to both
            // tabs, and a value saved comes from whichever tab GetДатаПубликации picks.
            mapper.Bind(x => x.ДатаПубликации, ДатаПубликации);
        }

        /// <summary>
        /// This property and the ones below return a child's own data source or control unchanged,
        /// so presenters bind to it directly without knowing which tab holds the field.
        /// </summary>
        public IDataSource<ОрганизаторТоргов> ОрганизаторТоргов
        {
            get { return извещениеДополнительноTabPageControl.ОрганизаторТоргов; }
        }

        public IDataSource<СовместныеТорги> СовместныеТорги
        {
            get { return извещениеДополнительноTabPageControl.СовместныеТорги; }
        }

        public IDataSource<string> КодОКСОНИ
        {
            get { return извещениеДополнительноTabPageControl.КодОКСОНИDataSource; }
        }

        public ПроцедураЗакупки.ИнформацияОПроцедуреЗакупкиViewControl ПроцедураControl
        {
            get { return процедураЗакупкиTabPageControl.ПроцедураControl; }
        }

        internal void AddMoreПланированиеЗакупкиТребования223Bindings(UIMapper<Costs.Domain.Закупки.Требования223> mapperТребования223)
        {
            требования223TabPageControl.AddBindings(mapperТребования223);
        }

        /// <summary>
        /// The add and remove accessors attach handlers straight to the procedure tab's event; this
        /// control never raises it itself.
        /// </summary>
        internal event EventHandler СКПClick
        {
            add { процедураЗакупкиTabPageControl.СКПClick += value; }
            remove { процедураЗакупкиTabPageControl.СКПClick -= value; }
        }

        internal IAutoCompleteDataSourceContainer МестоПоставкиAutoCompleteDataSourceContainer
        {
            get { return описаниеИзвещенияTabPageControl.МестоПоставкиAutoCompleteDataSourceContainer; }
        }

        internal IDataSource<ICollection<МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр
        {
            get { return описаниеИзвещенияTabPageControl.МестаПоставкиИКодыКладр; }
        }

        internal DataSourceWrapperBad<string, КлассификаторSelectMultipleControl> ОКВЭДWrapper
        {
            get { return описаниеИзвещенияTabPageControl.ОКВЭДWrapper; }
        }

        internal IDataSource<string> Примечание
        {
            get { return описаниеИзвещенияTabPageControl.Примечание; }
        }

        internal IDataSource<bool> РазмещаетсяВЕдинойИнформационнойСистеме
        {
            get { return описаниеИзвещенияTabPageControl.РазмещаетсяВЕдинойИнформационнойСистеме; }
        }

        internal IDataSource<string> СрокиПоставки
        {
            get { return описаниеИзвещенияTabPageControl.СрокиПоставки; }
        }

        internal IDataSource<DateTime?> СрокИсполненияКонтракта
        {
            get { return описаниеИзвещенияTabPageControl.СрокИсполненияКонтракта; }
        }

        internal IDataSource<bool> ОбщественноеОбсуждениеОбязательно
        {
            get { return описаниеИзвещенияTabPageControl.ОбщественноеОбсуждениеОбязательно; }
        }

        internal IDataSource<bool?> NewВозможностьОдностороннегоОтказа
        {
            get { return описаниеИзвещенияTabPageControl.NewВозможностьОдностороннегоОтказа; }
        }

        internal DataSourceWrapperBad<ЭлектронноТорговаяПлощадка, System.Windows.Forms.ComboBox> ЭлектронноТорговаяПлощадкаWrapper
        {
            get { return описаниеИзвещенияTabPageControl.ЭлектронноТорговаяПлощадкаWrapper; }
        }

        internal IDataSource<bool> НевозможноОпределитьКоличество
        {
            get { return спецификацияЗакупкаTabPageControl1.НевозможноОпределитьКоличество; }
        }

        internal IDataSource<bool> УказатьФормулуЦены
        {
            get { return спецификацияЗакупкаTabPageControl1.УказатьФормулуЦены; }
        }

        internal IDataSource<decimal> ОриентировочнаяНМЦК
        {
            get { return спецификацияЗакупкаTabPageControl1.ОриентировочнаяНМЦК; }
        }

        internal IDataSource<ICollection<Costs.Domain.Закупки.СпецификацияЗакупки>> СпецификацииDataSource
        {
            get { return спецификацияЗакупкаTabPageControl1.СпецификацииDataSource; }
        }

        internal ПланОплатыЗакупкиListControl ПланОплатыЗакупкиControl
        {
            get { return планОплатыЗакупкиListControl; }
        }

        internal ПреимуществаТребованияЗапретыView ПреимуществаControl
        {
            get { return преимуществаТребованияЗапретыView; }
        }

        internal КритерииОценки.КонкурсКритерииОценкиControl КритерииОценкиControl
        {
            get { return извещениеКонкурсКритерииОценкиControl; }
        }

        /// <summary>
        /// The same pass-through as СКПClick: subscribers are attached to the specification tab's
        /// event.
        /// </summary>
        public event EventHandler СпецификацияSaved
        {
            add { спецификацияЗакупкаTabPageControl1.СпецификацияSaved += value; }
            remove { спецификацияЗакупкаTabPageControl1.СпецификацияSaved -= value; }
        }

        /// <summary>
        /// The result comes entirely from the stages tab's own check of the selected stages.
        /// </summary>
        internal bool CheckВыбранныеЭтапы()
        {
            return этапыИсполненияЗакупкиTabPageControl.CheckВыбранныеЭтапы();
        }

        internal void SetСрокПоставкиVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetСрокПоставкиVisible(visible);
        }

        /// <summary>
        /// Decides which tab shows the date field. If the procedure tab is shown, its placement
        /// date takes the requested visibility and the description tab's publication date is
        /// hidden. If the procedure tab is hidden, the reverse happens. Before
        /// SetПроцедураЗакупкиVisible has run, both are hidden no matter what the argument is.
        /// Example: flag false, visible true gives a hidden procedure field and a shown description
        /// date. Call this after SetПроцедураЗакупкиVisible to get a visible field.
        /// </summary>
        internal void SetVisibleДатаРазмещения(bool visible)
        {
            if (_процедураЗакупкиVisible == true)
            {
                процедураЗакупкиTabPageControl.SetVisibleДатаРазмещения(visible);
                описаниеИзвещенияTabPageControl.SetДатаПубликацииVisible(false);
            }
            else if (_процедураЗакупкиVisible == false)
            {
                процедураЗакупкиTabPageControl.SetVisibleДатаРазмещения(false);
                описаниеИзвещенияTabPageControl.SetДатаПубликацииVisible(visible);
            }
            else
            {
                процедураЗакупкиTabPageControl.SetVisibleДатаРазмещения(false);
                описаниеИзвещенияTabPageControl.SetДатаПубликацииVisible(false);
            }
        }

        internal void SetVisibleИнформацияОКонтрактнойСлужбе(bool visible)
        {
            процедураЗакупкиTabPageControl.SetVisibleИнформацияОКонтрактнойСлужбе(visible);
        }

        internal void AddМестоПоставки(string value)
        {
            описаниеИзвещенияTabPageControl.AddМестоПоставки(value);
        }

        internal void SetМестоПоставкиОктмоVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetМестоПоставкиОктмоVisible(visible);
        }

        internal void SetUseГар(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetUseГар(visible);
        }

        internal void SetUseПоставкаНеВРФ(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetUseПоставкаНеВРФ(visible);
        }

        internal void SetNewВозможностьОдностороннегоОтказаVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetNewВозможностьОдностороннегоОтказаVisible(visible);
        }

        internal void SetОбязательноеОбсуждениеVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetОбязательноеОбсуждениеVisible(visible);
        }

        internal void SetVisibleЭТП(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetVisibleЭТП(visible);
        }

        internal void SetОквэдVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetОквэдVisible(visible);
        }

        internal void SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(visible);
        }

        internal void SetОКВЭДPresenter(Func<КлассификаторPresenter> оквэдPresenterCreator)
        {
            описаниеИзвещенияTabPageControl.SetОКВЭДPresenter(оквэдPresenterCreator);
        }

        internal void SetНеВыгружаетсяВЕисMessageVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetНеВыгружаетсяВЕисMessageVisible(visible);
        }

        internal void СкрытьНекоторыеЭлементыПо44Фз(bool скрывать)
        {
            описаниеИзвещенияTabPageControl.СкрытьНекоторыеЭлементыПо44Фз(скрывать);
        }

        internal void SetСрокИсполненияКонтрактаVisible(bool visible)
        {
            описаниеИзвещенияTabPageControl.SetСрокИсполненияКонтрактаVisible(visible);
        }

        internal void SetСтатья42linkLabelVisible(bool v)
        {
            спецификацияЗакупкаTabPageControl1.SetСтатья42linkLabelVisible(v);
        }

        public ПериодИсполненияPresenter ПериодИсполненияPresenter
        {
            get { return этапыИсполненияЗакупкиTabPageControl.ПериодИсполненияPresenter; }
        }

        public ПроведениеЗакупкиControl ПроведениеЗакупкиControl
        {
            get { return проведениеЗакупкиControl; }
        }

        public CheckEdit ПредоставлятьДокументацию
        {
            get { return предоставлениеДокTabPageControl.ПредоставлятьДокументацию; }
        }

        public КонкурснаяДокументацияControl КонкурснаяДокументация
        {
            get { return предоставлениеДокTabPageControl.КонкурснаяДокументация; }
        }

        public IDataSource<DateTime?> ДатаПубликации
        {
            get { return _датаПубликацииDs; }
        }

        public IDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ
        {
            get { return извещениеДополнительноTabPageControl.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ; }
        }

        public XtraTabPage ПроведениеTabPage
        {
            get { return xtraTabPageПроведение; }
        }

        internal void SetПериодИсполненияState(bool абсолютныйПериодСДатыЗаключения, bool абсолютныйПериодСДатыНачалаИсполнения)
        {
            этапыИсполненияЗакупкиTabPageControl.SetПериодИсполненияState(абсолютныйПериодСДатыЗаключения, абсолютныйПериодСДатыНачалаИсполнения);
        }

        internal void SetФормулаЦеныEnabled(bool enabled)
        {
            спецификацияЗакупкаTabPageControl1.SetФормулаЦеныEnabled(enabled);
        }

        internal void ВозможностьРедактированиеОриентировочнойНМЦК(bool yes)
        {
            спецификацияЗакупкаTabPageControl1.ВозможностьРедактированиеОриентировочнойНМЦК(yes);
        }

        internal void SetОписаниеТРУVisible(bool visible)
        {
            спецификацияЗакупкаTabPageControl1.SetОписаниеТРУVisible(visible);
        }

        /// <summary>
        /// Yields only the specification tab's configurables. Because this is an iterator, the
        /// child's list is read when the caller enumerates, not when this method is called.
        /// </summary>
        public IEnumerable<IConfigurable> GetConfigurableObjects()
        {
            foreach (var configurable in спецификацияЗакупкаTabPageControl1.GetConfigurableObjects())
            {
                yield return configurable;
            }
        }

        internal СпецификацияЗакупкиListControl GetСпецификацияЗакупкиListControl()
        {
            return спецификацияЗакупкаTabPageControl1.GetСпецификацияЗакупкиListControl();
        }

        internal void UpdateСрокиControlsVisibilityToОтносительныйПериодИсполнения()
        {
            этапыИсполненияЗакупкиTabPageControl.UpdateСрокиControlsVisibilityToОтносительныйПериодИсполнения();
        }

        /// <summary>
        /// The field is stored first, so the lambda given to the guarantees tab in Init already
        /// returns the new value while that tab's SetVisibleОбеспечения runs. The page is hidden
        /// only for НеПоказывать; every other value shows it.
        /// </summary>
        internal void SetVisibleОбеспечения(ОбеспечениеVisibility visibility)
        {
            обеспечениеTabPageVisible = visibility;
            ОбеспечениеИГарантииXtraTabPage.PageVisible = visibility != ОбеспечениеVisibility.НеПоказывать;
            обеспечениеTabPageControl.SetVisibleОбеспечения(visibility);
        }

        internal void SetКодПоступленияVisible(bool visible)
        {
            // Storing the flag covers the stages tab, which reads it lazily. The guarantees tab is
            // told directly on the next line.
            _кодПоступленияAllowed = visible;
            обеспечениеTabPageControl.SetКодПоступленияVisible(visible);
        }

        /// <summary>
        /// Both places that show the customer's payment details are refreshed: the documentation
        /// control on the documentation tab and the guarantees tab.
        /// </summary>
        internal void OnПлатежныеРеквизитыЗаказчикаСправочникChanged()
        {
            КонкурснаяДокументация.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            обеспечениеTabPageControl.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }

        /// <summary>
        /// All five arguments are passed unchanged to the guarantees tab, which performs the
        /// recalculation.
        /// </summary>
        public void RefreshОбеспечение(СпособЗакупки cпособЗакупки, ПреференцииИТребования преференции,
            decimal? суммаПоСпецификациям, decimal? нмцк, DateTime? датаПубликацииЗаявки)
        {
            обеспечениеTabPageControl.RefreshОбеспечение(cпособЗакупки, преференции, суммаПоСпецификациям, нмцк, датаПубликацииЗаявки);
        }

        internal void InitОбеспечение(СпособЗакупки способЗакупки)
        {
            обеспечениеTabPageControl.InitОбеспечение(способЗакупки);
        }

        internal void SetАктивностьПересчетаОбеспечения(bool active)
        {
            обеспечениеTabPageControl.SetАктивностьПересчетаОбеспечения(active);
        }

        internal void SetVisibleПлатежныеРеквизитыВОбеспечении(bool visible)
        {
            обеспечениеTabPageControl.SetVisibleПлатежныеРеквизитыВОбеспечении(visible);
        }

        #region Автокомплиты

        /// <summary>
        /// This method and the next return the guarantees tab's result unchanged. Only that tab
        /// takes part in auto-complete binding here.
        /// </summary>
        internal Mirivex.Controls.AutoComplete.AutoCompletePresenter BindAutocompletes(AutoCompletePresenter autoCompletePresenter)
        {
            return обеспечениеTabPageControl.BindAutocompletes(autoCompletePresenter);
        }

        internal Mirivex.Controls.AutoComplete.AutoCompletePresenter BindAutoCompleteDataSources(AutoCompletePresenter autoCompletePresenter)
        {
            return обеспечениеTabPageControl.BindAutoCompleteDataSources(autoCompletePresenter);
        }

        #endregion Автокомплиты

        internal void RefreshПроцедура()
        {
            процедураЗакупкиTabPageControl.RefreshПроцедура();
        }

        internal void SetБюджетноеОбязательствоVisible(bool visible)
        {
            извещениеДополнительноTabPageControl.SetБюджетноеОбязательствоVisible(visible);
        }

        internal void ResetToDefaultFieldsПрямойДоговор()
        {
            извещениеДополнительноTabPageControl.ResetToDefaultFieldsПрямойДоговор();
        }

        internal void RefreshОрганизаторТорговState()
        {
            извещениеДополнительноTabPageControl.RefreshОрганизаторТорговState();
        }

        internal void SetVisibleНомерТиповогоКонтракта(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleНомерТиповогоКонтракта(visible);
        }

        internal void SetVisibleСтатья15(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleСтатья15(visible);
        }

        internal void SetVisibleУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(visible);
        }

        internal void SetVisibleГосОборонЗаказ(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleГосОборонЗаказ(visible);
        }

        internal void SetVisibleЛпВрачебнаяКомиссия(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleЛпВрачебнаяКомиссия(visible);
        }

        internal void SetVisibleВНацПроект(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleВНацПроект(visible);
        }

        internal void SetVisibleКодОКСОНИ(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleКодОКСОНИ(visible);
        }

        /// <summary>
        /// This method and SetЗакупкаИнновационнойПродукцииVisible below forward to the same child
        /// method with the same argument.
        /// </summary>
        internal void SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(visible);
        }

        internal void SetЗакупкаИнновационнойПродукцииVisible(bool visible)
        {
            извещениеДополнительноTabPageControl.SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(visible);
        }

        internal void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(bool enabled)
        {
            извещениеДополнительноTabPageControl.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(enabled);
        }

        /// <summary>
        /// It acts when the page state differs, when the flag has never been set, or when the flag
        /// differs. So the first call always runs, even if the page already matches the request.
        /// </summary>
        internal void SetПроцедураЗакупкиVisible(bool visible)
        {
            if (ПроцедураЗакупкиXtraTabPage.PageVisible != visible || !_процедураЗакупкиVisible.HasValue || _процедураЗакупкиVisible.Value != visible)
            {
                ПроцедураЗакупкиXtraTabPage.PageVisible = visible;
                // The flag is updated before the notifications fire, so anything that reads the
                // data source in response gets the tab that GetДатаПубликации now selects.
                _процедураЗакупкиVisible = visible;
                // The stored date has not changed, but its source tab has. Both notifications are
                // raised so listeners re-read the value from the newly chosen tab.
                _датаПубликацииDs.FireValueSet();
                _датаПубликацииDs.FireValueChanged();
                // This matches the false branch of SetVisibleДатаРазмещения: the description tab
                // shows its date only while the procedure tab is hidden.
                описаниеИзвещенияTabPageControl.SetДатаПубликацииVisible(!visible);
            }
        }

        /// <summary>
        /// The date is written to both tabs, so whichever one a later SetПроцедураЗакупкиVisible
        /// makes active already holds it.
        /// </summary>
        void SetДатаПубликации(DateTime? date)
        {
            процедураЗакупкиTabPageControl.ДатаПубликации.Value = date;
            описаниеИзвещенияTabPageControl.ДатаПубликации.Value = date;
        }

        /// <summary>
        /// Reads follow _процедураЗакупкиVisible. While the flag is null, the procedure tab wins
        /// and the description tab is the fallback. Example: flag null, procedure date null,
        /// description date set returns the description date.
        /// </summary>
        DateTime? GetДатаПубликации()
        {
            if (_процедураЗакупкиVisible == true)
            {
                return процедураЗакупкиTabPageControl.ДатаПубликации.Value;
            }

            if (_процедураЗакупкиVisible == false)
            {
                return описаниеИзвещенияTabPageControl.ДатаПубликации.Value;
            }

            var dateTime = процедураЗакупкиTabPageControl.ДатаПубликации.Value;
            return dateTime ?? описаниеИзвещенияTabPageControl.ДатаПубликации.Value;
        }


        /// <summary>
        /// xtraTabPage1 is the page that hosts этапыИсполненияЗакупкиTabPageControl. Hiding it
        /// removes the tab header but leaves the child and its bindings in place.
        /// </summary>
        internal void SetЭтапыИсполненияVisible(bool visible)
        {
            xtraTabPage1.PageVisible = visible;
        }

        /// <summary>
        /// This reflects the page flag only, so it returns the last value set here or the designer
        /// default.
        /// </summary>
        internal bool GetЭтапыИсполненияVisible()
        {
            return xtraTabPage1.PageVisible;
        }

        internal void SetДополнительноPageVisible(bool visible)
        {
            ДополнительноXtraTabPage.PageVisible = visible;
        }

        /// <summary>
        /// visible controls only whether the page is shown. запретыVisible changes only the
        /// caption, choosing between the designer's three-part caption and a two-part one.
        /// </summary>
        internal void SetVisibleТребованияПреимущества44фз(bool visible, bool запретыVisible)
        {
            ТребованияПреимуществаXtraTabPage.PageVisible = visible;
            if (запретыVisible)
            {
                ТребованияПреимуществаXtraTabPage.Text = "Преимущества/Требования/Запреты";
            }
            else
            {
                ТребованияПреимуществаXtraTabPage.Text = "Преимущества/Требования";
            }
        }

        /// <summary>
        /// This is separate from the 44фз page above. Both pages can be shown or hidden
        /// independently, and this one keeps its designer caption.
        /// </summary>
        internal void SetVisibleТребованияПреимущества223фз(bool visible)
        {
            Требования223XtraTabPage.PageVisible = visible;
        }

        internal void SetИзвещениеКритерииОценкиVisible(bool visible)
        {
            xtraTabPageКритерииОценки.PageVisible = visible;
        }

        internal void SetИнформацияОПредоставленииДокументацииVisible(bool visible)
        {
            предоставлениеКонкурснойДокументацииPage.PageVisible = visible;
        }
    }
}
