/*
 * Declares the state of a DevExpress XtraUserControl that implements IКонтрактEditorView,
 * IКонтрактMappingView and IГарантииКачестваТРУMappingView. It has three kinds of members: editor
 * widgets and layout items, presenter and data-source fields that drive them, and public
 * IDataSource<T> properties that expose one editable value each to whatever maps the Контракт. The
 * whole Контракт is reached through ValueDataSource, which needs контрактEditor assigned first. A
 * few properties start as DummyDataSource instances, so they are non-null from construction. The
 * others stay null until assigned inside the class.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.Закупки.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Поставщики;
using Costs.Presentation.Forms.Закупки.Shared.МестоПоставки;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Costs.Forms.Закупки
{
    public partial class КонтрактEditControl : DevExpress.XtraEditors.XtraUserControl,
		IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView
	{
		/// <summary>
		/// Presenter of the ЭтапыВКонтрактеControl shown on the tpПериодИсполнення tab. It is null
		/// until assigned.
		/// </summary>
		private ЭтапыВКонтрактеPresenter периодИсполненияPresenter;
		/// <summary>
		/// Backs ValueDataSource. While this field is null, any read of ValueDataSource throws
		/// InvalidOperationException.
		/// </summary>
		private КонтрактEditor контрактEditor;
		/// <summary>
		/// List source for the combo box, typed on the non-nullable enum. It is a separate object
		/// from типЦены, which holds the nullable value exposed by ТипЦеныКонтракта.
		/// </summary>
		private EnumDataSource<ТипЦеныКонтракта> типЦеныForComboBox;
		/// <summary>
		/// Returned as-is by the ТипЦеныКонтракта property. That property has no setter of its own,
		/// so this field is the only way to change what it returns.
		/// </summary>
		private LambdaDataSource<ТипЦеныКонтракта?> типЦены;
		/// <summary>
		/// Held as a delegate rather than a bool, so the answer is computed at each call and
		/// reflects the state at that moment, not the state when the field was set.
		/// </summary>
		private Func<bool> isПрямойДоговор;
		/// <summary>
		/// Read by IsFz44. IsFz44 checks this field for null and for IsValid before it touches
		/// Value.
		/// </summary>
		private IDataSource<СпособЗакупки> способЗакупки;
		/// <summary>
		/// Readonly, so it can only be assigned in its declaration or in a constructor of this
		/// class. It cannot be assigned afterwards.
		/// </summary>
		private readonly DateTimeDataSource датаЗаключенияDs;
		private СпецификацияКонтрактаListPresenter _спецификацииListPresenter;
		private ПоставщикиViewManager _поставщикиViewManager;
		/// <summary>
		/// Deferred accessor. Each call produces the Закупка at that moment, so callers never hold
		/// a stale copy.
		/// </summary>
		private Func<Закупка> закупкаProvider;
		/// <summary>
		/// Deferred predicate, evaluated on each call, in the same way as isПрямойДоговор.
		/// </summary>
		private Func<bool> кодПоступленияVisibleProvider;
		/// <summary>
		/// Created at field initialization. The Поставщики property therefore returns this same
		/// non-null object on every read, even before anything else is set up.
		/// </summary>
		private DataSourceWrapper<ICollection<ПоставщикВКонтракте>> _поставщикиDsWrapper = new DataSourceWrapper<ICollection<ПоставщикВКонтракте>>();
		/// <summary>
		/// Service typed on Поставщик. It is null until assigned.
		/// </summary>
		private IEntityService<Поставщик> поставщикService;
		private БюджетныеСредстваКонтрактаDataSource бюджетныеСредстваDataSource;
		/// <summary>
		/// Wrapper typed on БюджетныеСредстваКонтракта, kept next to бюджетныеСредстваDataSource.
		/// It is null until assigned, because it has no initializer.
		/// </summary>
		private DataSourceWrapper<БюджетныеСредстваКонтракта> бюджетныеСредстваDataSourceWrapper;
        /// <summary>
        /// Plain flag that defaults to false until set.
        /// </summary>
        private bool едПоставщик;

        /// <summary>
        /// IContainer that, by WinForms convention, gathers non-visual components so they are
        /// disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The fields from here on are the control's widgets: editors, tab pages, list controls and
        /// DevExpress layout items. In a LayoutControl, each LayoutControlItem hosts one control
        /// and sets its placement. Showing or hiding a field on screen therefore goes through its
        /// item, not the control alone.
        /// </summary>
        private System.Windows.Forms.TextBox номерДоговораTextBox;
        private System.Windows.Forms.TextBox регНомерTextBox;
        private Mirivex.Controls.MirivexTextBox поставленоНаСуммуTextBox;
        private Mirivex.Controls.MirivexTextBox оплаченоНаСуммуTextBox;
        private Mirivex.Controls.MirivexTextBox заключеноНаСуммуTextBox;
        private XtraTabControl xtraTabControl;
        private XtraTabPage спецификацииXtraTabPage;
        private XtraTabPage generalInfoTabPage;
        private XtraTabPage допСоглашенияTabPage;
        /// <summary>
        /// List control for the items carried by ДопСоглашенияWrapper. The two are typed on the
        /// same ДопСоглашение element.
        /// </summary>
        private ДопСоглашениеListControl допСоглашениеListControl1;
        private PanelControl panel4;
        private Mirivex.Controls.DecimalTextBox ценаКонтрактаDecimalTextBox;
        private XtraTabPage tpПланОплаты;
        private ПланОплатыКонтрактаListControl планОплатыКонтрактаListControl;
        private XtraTabPage tpПериодИсполнення;
        private ЭтапыВКонтрактеControl периодИсполненияControl;
        private ComboBoxEdit статусПоставщикаCombo;
        private Mirivex.Controls.DecimalTextBox процентРаботПоСубподрядуDecimalTextBox;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        private System.Windows.Forms.Button генерироватьРегНомер;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControl layoutControl4;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem процентПривлеченияlayoutControlItem;
        private MemoEdit примечаниеTextBox;
        private LayoutControlItem layoutControlItemПримечание;
        private Mirivex.Controls.NavBarChecker navBarChecker;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem12;
        private LayoutControl layoutControl7;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItemМаксимальнаяЦенаКонтракта;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private LayoutControl layoutControl8;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlItem layoutControlItem13;
        private SimpleSeparator simpleSeparator2;
        private CalcEdit начальнаяСуммаTextBox;
        private LayoutControlItem layoutControlItem18;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private TextEdit textEditРеквизитыОтчета;
        private TextEdit textEditОснованиеЗаключения;
        /// <summary>
        /// Combined combo box and button that sits beside the бюджетныеСредстваDataSource fields.
        /// Nothing declared here links them.
        /// </summary>
        private ComboBoxWithButtonControl бюджетныеСредстваControl;
        private ComboBoxEdit comboBoxОбеспечениеКонтракта;
        private TextEdit textEditРазмерАванса;
        private ComboBoxEdit comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт;
        private TextEdit textEditРеестровыйНомерБанковскойГарантии;
        private Mirivex.Controls.DateTimeControl dateTimeControlГарантияКачестваДо;
        private Mirivex.Controls.DateTimeControl dateTimeControlГарантияКачестваС;
        private TextEdit textEditТребованияКГарантииПроизводителяТовара;
        private TextEdit textEditТребованияКГарантийномуОбслуживаниюТовара;
        private Mirivex.Controls.NavBarChecker navBarChecker1;
        private CalcEdit textEditСуммаОбеспеченияКонтракта;
        private LayoutControlGroup layoutControlGroupУсловияГарантииКачестваТру;
        private LayoutControlItem layoutControlItemРеестровыйНомерГарантии;
        private LayoutControlGroup layoutGroupДополнительно;
        private LayoutControlItem layoutControlItemРеквизитыОтчетаEdit;
        private LayoutControlItem layoutControlItemОснованиеЗаключенияКонтракта;
        private LayoutControlItem layoutControlItemБюджетФинансирования;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItemРазмерАванса;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItemСуммаОбеспечения;
        private LayoutControlGroup layoutControlGroupОбщаяИнформация;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItemСрокГарантииС;
        private LayoutControlItem layoutControlItemСрокГарантииПо;
        private LayoutControlItem layoutControlItemТребованияКГарантийномуОбслуживанию;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup layoutControlGroupПараметрыГарантииКачества;
        private Mirivex.Controls.HintButton hintButtonРеквизитыОтчета;
        private LayoutControlItem layoutControlItemРеквизитыОтчетаHint;
        private LayoutControlGroup layoutControlGroupРеквизитыОтчета;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textEditГарантияКачестваСрокТекстом;
        private LayoutControlItem layoutControlItem9;
        private CheckEdit checkEditВвестиСрокТекстом;
        private LayoutControlItem layoutControlItem14;
        private EmptySpaceItem emptySpaceItem5;
        private TextEdit формулаЦеныКонтрактаTextEdit;
        private LayoutControlItem формулаЦеныКонтрактаLayoutControlItem;
        private ComboBoxEdit максимальнаяИлиОриентировочнаяComboBox;
        private LayoutControlItem layoutControlItemТипЦены;
        private MemoEdit textEditПредметКонтракта;
        private LayoutControlItem layoutControlItem15;
        private TextEdit икзTextEdit;
        private LayoutControlItem икзLayoutControlItem;
        private EmptySpaceItem emptySpaceItem7;
        private DateEdit датаЗаключенияDateTimePicker;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem икзEmptySpaceItem;
        private LayoutControl megalayoutControl;
        private LayoutControlGroup megaLayoutControlGroup;
        private EmptySpaceItem emptySpaceItemПоставщикSecond;
        private EmptySpaceItem emptySpaceItem11;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem3;
        private ComboBoxEdit comboBoxОбеспечениеГарантии;
        private LayoutControlItem layoutControlItem17;
        private CalcEdit textEditСуммаОбеспеченияГарантииТру;
        private LayoutControlItem layoutСуммаОбеспеченияГарантии;
        private TextEdit textEditРеестровыйНомерБГДляОбеспеченияГарантии;
        private LayoutControlItem layoutРеестровыйНомерБГДляОбеспеченияГарантии;
        private CheckEdit невозможноОпределитьКоличествоCheckEdit;
        private HyperlinkLabelControl НеКоличествоLinkLabel;
        private LayoutControlItem layoutControlItemНеКоличествоCheckEdit;
        private LayoutControlItem layoutControlItemНеКоличествоLabel;
        private EmptySpaceItem emptySpaceItemНеКоличество;
        private CalcEdit textEditСуммаОбеспеченияБанковскойГарантииКонтракта;
        private LayoutControlItem layoutControlItemСуммаОбеспеченияБанковскойГарантии;
        private HyperlinkLabelControl linkГдеВзятьНомерБг;
        private LayoutControlItem layoutControlItemГдеВзятьНомерБг;
        private TextEdit textEditНомерОборонногоКонтракта;
        private LayoutControlItem layoutControlItemНомерОборонногоКонтракта;
        private LayoutControlGroup layoutControlGroupОбеспечениеИсполнения;
        /// <summary>
        /// Two lookups of the same type sit side by side here and at
        /// поставщикВКонтрактеSecondLookupControl. Each is paired with its own layout item and
        /// spacer, so the two can be laid out independently.
        /// </summary>
        private ПоставщикВКонтрактеLookupControl поставщикВКонтрактеLookupControl;
        private LayoutControlItem layoutControlItemПоставщикВКонтракте;
        private EmptySpaceItem emptySpaceItemНеколичество223;
        private CheckEdit checkEditУдержаниеНеустоек;
        private CheckEdit checkEditСуммыБудутУменьшеныНаРазмерНалогов;
        private LayoutControlItem layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов;
        private LayoutControlItem layoutControlItemУдержаниеНеустоек;
        private CheckEdit checkEditВНацПроект;
        private CheckEdit checkEditБезБумажногоДоговора;
        private CheckEdit checkEditЗакрытНаСайтеГосЗакупок;
        private LayoutControlItem layoutControlItemЗакрытНаСайтеГосЗакупок;
        private LayoutControlItem layoutControlItemБезБумажногоДоговора;
        private LayoutControlItem layoutControlItemВНацПроект;
        private CheckEdit checkEditТребуетсяОбеспечениеИсполненияОбязательств;
        private LayoutControlItem layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств;
        private EmptySpaceItem emptySpaceItem2;
        private CheckEdit isUnilateralRefusalCheckEdit;
        private LayoutControlItem isUnilateralRefusalLayoutControlItem;
        private XtraTabPage TabPageПлатежныеРеквизиты;
        private УниверсальныеПлатежныеРеквизитыВКонтрактеListControl универсальныеПлатежныеРеквизитыВКонтрактеListControl;
        private System.Windows.Forms.Label labelSetMaxPriceWarn;
        private LayoutControlItem setMaxPriceWarnLayoutControl;
        private CheckEdit checkEditЗакупкаМедизделий;
        private LayoutControlItem layoutControlItem1;
        private ПоставщикВКонтрактеLookupControl поставщикВКонтрактеSecondLookupControl;
        private LayoutControlItem layoutControlItemПоставщикВКонтрактеSecond;
        private SimpleButton simpleButtonAddПоставщик;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem10;
        /// <summary>
        /// Spec list on the спецификацииXtraTabPage tab. Its presenter is held in
        /// _спецификацииListPresenter.
        /// </summary>
        private СпецификацияКонтрактаListControl спецификацияКонтрактаListControl1;
        private LayoutControlItem layoutControlItem11;
        private ComboBoxEdit comboBoxEditЧ16С4223ФЗ;
        private LayoutControlItem layoutControlItemComboBoxEditЧ16С4223ФЗ;
        private TextEdit textEditСтатусИсполнения;
        private LayoutControlItem layoutControlItemСтатусИсполнения;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem12;
        private CheckEdit checkEditЧ16С4223ФЗ;
        private LayoutControlItem layoutControlItemCheckBoxЧ16С4223ФЗ;
        private CheckEdit checkEditБанковскоеСопровождение;
        private ComboBoxEdit comboBoxEditКазначСопровождение;
        private CheckEdit checkEditКазначСопровождение;
        private LayoutControlItem layoutControlItemChkКазначСопровождение;
        private LayoutControlItem layoutControlItemКазначСопровождение;
        private LayoutControlItem layoutControlItemБанковскоеСопровождение;
        private EmptySpaceItem emptySpaceItemКазначСопровождение;
        /// <summary>
        /// Also exposed directly through the МестоПоставкиListControl property. Its data source is
        /// exposed through МестаПоставкиИКодыКладр, so this field must be set before either
        /// property is read.
        /// </summary>
        private МестоПоставкиListControl местоПоставкиListControl;
        private LayoutControlItem layoutControlItem21;
        private TextEdit textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ;
        private CheckEdit checkEditЕстьСубподрядчикиСМСП223ФЗ;
        private LayoutControlItem layoutControlItemЕстьСубподрядчикиСМСП223ФЗ;
        private LayoutControlItem layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ;

        /// <summary>
        /// Always returns the same wrapper instance created in the field initializer. Bindings made
        /// against it therefore keep pointing at one object.
        /// </summary>
        public IDataSource<ICollection<ПоставщикВКонтракте>> Поставщики => _поставщикиDsWrapper;
        /// <summary>
        /// Starts as a DummyDataSource, so reads never see null. The private setter means only this
        /// class can replace it.
        /// </summary>
        public IDataSource<КонтрактCache> КонтрактCache { get; private set; }
            = new DummyDataSource<КонтрактCache>();
        /// <summary>
        /// Returns контрактEditor, which must therefore be an IDataSource&lt;Контракт&gt;. While
        /// the field is null, the ?? throw raises InvalidOperationException("call init first")
        /// instead of handing back null. A read before assignment fails immediately rather than
        /// later with a NullReferenceException.
        /// </summary>
        public IDataSource<Контракт> ValueDataSource => контрактEditor ?? throw new InvalidOperationException("call init first");
		
        /// <summary>
        /// This and the following private-set auto-properties have no initializer. They stay null
        /// until this class assigns them, and code outside the class can only read them.
        /// </summary>
        public IDataSource<bool> НевозможноОпределитьКоличество { get;  private set; }
        /// <summary>
        /// Nullable decimal. A null value is possible here, as distinct from zero.
        /// </summary>
        public IDataSource<decimal?> ЯвноУказаннаяСуммаДоДопСоглашений { get; private set; }
        public IDataSource<string> НомерДоговора { get; private set; }
        public IDataSource<string> ВнутреннийНомер { get; private set; }
        /// <summary>
        /// Non-nullable DateTime, unlike УведомлятьСДаты below, which can hold null.
        /// </summary>
        public IDataSource<DateTime> ДатаЗаключения { get; private set; }
        public IDataSource<string> Примечания { get; private set; }
		public IDataSource<string> ОснованиеЗаключения { get; private set; }
        public IDataSource<DateTime?> УведомлятьСДаты { get; private set; }
        public IDataSource<string> Уведомление { get; private set; }
		public IDataSource<bool> ЗакрытНаСайтеГосЗакупок { get; private set; }

		public IDataSource<bool> СуммыБудутУменьшеныНаРазмерНалогов { get; private set; }
        public IDataSource<bool> УдержаниеНеустоек { get; private set; }
		public IDataSource<bool> ОдностороннийОтказ { get; private set; }

        public IDataSource<bool> ЗакупкаМедизделий { get; private set; }

        public IDataSource<bool> БезБумажногоДоговора { get; private set; }
        public IDataSource<bool> ВНацПроект { get; private set; }
        /// <summary>
        /// Public setter with a DummyDataSource default. Outside code may replace this source,
        /// unlike most properties here, and reads are non-null until then.
        /// </summary>
        public IDataSource<string> UrlEis223 { get; set; } =
            new DummyDataSource<string>();
        public IDataSource<DateTime?> ДатаПубликации { get; private set; }

        /// <summary>
        /// Same pattern as UrlEis223: a publicly settable source that starts as a DummyDataSource
        /// over a nullable long.
        /// </summary>
        public IDataSource<long?> EisXmlId { get; set; } =
            new DummyDataSource<long?>();

        // Цена
        public IDataSource<decimal> ЦенаКонтракта { get; private set; }

        public IDataSource<string> ФормулаЦеныКонтракта { get; private set; }

        /// <summary>
        /// Read-only view of the типЦены field. It returns null until that field is assigned,
        /// because the property adds no fallback.
        /// </summary>
        public IDataSource<ТипЦеныКонтракта?> ТипЦеныКонтракта
        {
            get { return типЦены; }
        }

        // Предмет
        public IDataSource<string> ПредметКонтракта { get; private set; }

        public IDataSource<string> НомерОборонногоКонтракта { get; private set; }

        /// <summary>
        /// These are field-like events. They are null while nothing is subscribed, so raising one
        /// needs a null check or the ?. operator.
        /// </summary>
        public event EventHandler ГенерироватьРегНомерClicked;
        public event EventHandler СсылкаНеКоличествоClicked;
        public event EventHandler СсылкаГдеВзятьНомерБгClicked;
        public event EventHandler СпецификацияSaved;
        public event EventHandler ПланSaved;
		public event EventHandler РеквизитыSaved;

        /// <summary>
        /// Get-only auto-property without an initializer. It can be assigned only inside a
        /// constructor of this class and is null otherwise; the same applies to
        /// БанковскоеСопровождение.
        /// </summary>
        public IDataSource<Costs.Domain.Закупки.ТипКазначейскогоСопровождения?> ТипКазначейскогоСопровождения { get; }
        public IDataSource<bool> БанковскоеСопровождение { get; }

		/// <summary>
		/// Wrapper that pairs the ДопСоглашение collection with an IValueObjectListView of the same
		/// element type. Outside readers get the wrapper object itself, but only this class can
		/// replace it.
		/// </summary>
		public DataSourceWrapperBad<ICollection<ДопСоглашение>, IValueObjectListView<ДопСоглашение>> ДопСоглашенияWrapper { get; private set; }
        /// <summary>
        /// Private property. Unlike the public wrappers, it is visible only inside this class.
        /// </summary>
        private DataSourceWrapper<ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>> УниверсальныеПлатежныеРеквизитыВКонтрактеWrapper { get; set; }
		

        /// <summary>
        /// Nullable enum source. Null can stand for no choice, separately from any СтатусПоставщика
        /// value.
        /// </summary>
        public IDataSource<СтатусПоставщика?> СтатусПоставщика { get; private set; }
        public IDataSource<decimal?> ПроцентРаботПоСубподряду { get; private set; }

        public IDataSource<string> РеквизитыОтчета { get; private set; }

        public IDataSource<string> GUID { get; private set; }
        public IDataSource<ВидОбеспеченияКонтракта?> ВидОбеспеченияКонтракта { get; private set; }
        public IDataSource<string> РеестровыйНомерБанковскойГарантии { get; private set; }
        public IDataSource<decimal?> СуммаОбеспеченияКонтракта { get; private set; }
        public IDataSource<decimal?> РазмерАванса { get; private set; }
        public IDataSource<ЕдиницаИзмеренияРазмераАванса> ЕдиницаИзмеренияРазмераАвансаКонтракт { get; private set; }

        public IDataSource<string> ИКЗ { get; private set; }

        /// <summary>
        /// Has a public setter, so callers outside the class may replace this source. Most
        /// neighbouring properties keep their setter private.
        /// </summary>
        public IDataSource<ВидОбеспеченияГарантии?> ВидОбеспеченияГарантии { get; set; }
        public IDataSource<string> РеестровыйНомерБГДляОбеспеченияГарантии { get; private set; }
        public IDataSource<decimal?> СуммаОбеспеченияБанковскойГарантииТРУ { get; private set; }
        /// <summary>
        /// Typed like СуммаОбеспеченияБанковскойГарантииТРУ but kept as a separate source, so the
        /// two amounts are bound and stored independently.
        /// </summary>
        public IDataSource<decimal?> СуммаОбеспеченияБанковскойГарантииКонтракта { get; private set; }
        public IDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; private set; }

        /// <summary>
        /// Goes to местоПоставкиListControl on every read instead of caching the result. If that
        /// field is null, the read throws NullReferenceException, and if the control's source
        /// changes, the next read sees the new one.
        /// </summary>
        public IDataSource<ICollection<МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр => местоПоставкиListControl.МестаПоставкиDataSource;

	    /// <summary>
	    /// Exposes the list control itself. Callers can reach its members beyond
	    /// МестаПоставкиDataSource.
	    /// </summary>
	    public МестоПоставкиListControl МестоПоставкиListControl => местоПоставкиListControl;

	    public IDataSource<bool> ЕстьСубподрядчикиСМСП223ФЗ { get; private set; }
        /// <summary>
        /// String-typed source. The amount is held as text here, not as a decimal like the other
        /// sums in this class.
        /// </summary>
        public IDataSource<string> СуммаДоговоровССубподрядчикамиСМСП223ФЗ { get; private set; }
        /// <summary>
        /// True only when способЗакупки is non-null, reports IsValid, and its Value has Закон equal
        /// to ФЗ_44. The &amp;&amp; chain stops early, so Value is never read when the source is
        /// missing or invalid. A null Value makes ?.Закон null, and that compares unequal to ФЗ_44,
        /// giving false. For example, a source holding a ФЗ_44 value but with IsValid false still
        /// yields false.
        /// </summary>
        private bool IsFz44 => способЗакупки != null && способЗакупки.IsValid && способЗакупки.Value?.Закон == Закон.ФЗ_44;
    } 
}
