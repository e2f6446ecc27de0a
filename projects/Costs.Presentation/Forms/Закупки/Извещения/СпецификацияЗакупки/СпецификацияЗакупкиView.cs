/*
 * Edits one position of a purchase specification. Each editor is wrapped in a data source and
 * exposed through the mapping interfaces, so the presenter reads and writes values without
 * touching the controls. Many data sources get a visibility predicate, so a hidden layout item or
 * group decides whether its value counts. A change of the ОКПД2/КТРУ code refreshes the ОКПД2
 * refinement list, the ПП 1875 list and the characteristics control. Load sets which groups start
 * expanded, and Shown attaches the national-regime checkbox handlers and runs the first sync of
 * the medicine and medical-device flags. Any change in visible items ends in AdjustFormSize, which
 * recomputes the window height.
 */
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Controls.Editors;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.Forms.Закупки.Shared.УточненияОкпд2ДляКтру;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики;
using Costs.Presentation.Forms.Закупки.Лп;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.ListControls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки;

/// <summary>
/// One instance serves as the edit view, the specification mapping view and the drug-container
/// mapping view; ЛекарственныйПрепаратContainerWrapper wraps this same object.
/// </summary>
public class СпецификацияЗакупкиView : ValidatingViewBase, IСпецификацияЗакупкиEditView, IСпецификацияЗакупкиMappingView, IЛекарственныйПрепаратContainerВИзвещенииMappingView, IEditorViewOk
{
	/// <summary>
	/// Read inside the characteristics editor factory built in Init (Presenter.GetEditedObject()),
	/// so it must be assigned before that factory first runs.
	/// </summary>
	internal СпецификацияЗакупкиEditor Presenter;

	/// <summary>
	/// The same control as autoCompleteControl1; the constructor registers it with
	/// ConfigurationRegistry.
	/// </summary>
	public readonly IAutoCompleteControl AutoCompleteControl;

	private readonly IОкпд2Service _окпд2Service;
	
	/// <summary>
	/// Medicine flag; together with _медИзд it is kept mutually exclusive by the ValueChanged
	/// handlers and ЕслиВключеныМедИздИЛп.
	/// </summary>
	private CheckEditDataSource _этоЛп;

	private CheckEditDataSource _медИзд;

	/// <summary>
	/// Null until Init assigns it; the drug list's button handler calls it without a check.
	/// </summary>
	private Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> _поискЛекарственногоПрепаратаPresenterProvider;

	/// <summary>
	/// Null until Init assigns it; the drug list's OpenForEdit handler calls it without a check.
	/// </summary>
	private Func<ЛекарственныйПрепарат4ЗакупкаEditor> _лекарственныйПрепарат4ЗакупкаEditorProvider;

	/// <summary>
	/// Has no control of its own: GetНацРежим composes the value from three checkboxes and
	/// SetНацРежим spreads it back.
	/// </summary>
	private LambdaDataSource<ОграниченияПоНацРежиму?> нацРежимDs;

	/// <summary>
	/// Kept apart from ЦенаЗаЕдиницу so UpdateLayout can change its precision later.
	/// </summary>
	private DecimalDataSource ценаЗаЕдиницуDataSource;
	
	private readonly УточнениеОкпд2Manager _уточнениеОкпд2Manager;

	private readonly IПП1875Service _пп1875Service;
	
	/// <summary>
	/// Switched to single selection in the constructor and wrapped by _нацРежимПереченьHelper,
	/// which fills its items.
	/// </summary>
	private readonly MultiselectSearchableLookupDataSource<Пп1875КодInfo> _наименованиеПеречняНацРежимDs;

	private readonly IПоискКТРУService _поискКтруService;

	private readonly МедИзделиеDataSourceFiller _медИзделиеFiller;
	
	private readonly НацРежимПереченьHelper _нацРежимПереченьHelper;

	private readonly Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП? основаниеЕп;

	/// <summary>
	/// Owns the bar manager, image collection and tooltip controller; Dispose releases it.
	/// </summary>
	private IContainer components;

	private DevExpress.XtraLayout.LayoutControl rootLayoutControl;

	private CheckEdit checkEditНацПреимущество;

	private CheckEdit checkEditНацОграничение;

	private CheckEdit checkEditНацЗапрет;

	private CheckEdit checkEditПредустановленоПО;

	private MultiselectSearchableLookup multiselectSearchableLookupНаименованиеПеречняНацРежим;

	private MemoEdit textBoxОбоснованиеПрепарата;

	private MemoEdit минимальныеТребованияTextBox;

	private MemoEdit обоснованиеХарактеристикTextBox;

	private MemoEdit memoEditОбоснованиеИскл;

	private CheckEdit checkEditНацИскл;

	private CheckEdit checkEditЛп;

	private TextEdit textEditЗнакиОбслуживания;

	private CheckEdit checkEditДопускаетсяПоставкаЭквивалента;

	private TextEdit textEditТоварныйЗнак;

	private CheckEdit checkEditКоличествоТекстом;

	private TextEdit textEditКоличествоТекстом;

	private LabelControl labelControlСтоимостьНеСоответствует;

	private TextEdit textEditСтоимостьПозиции;

	private TextEdit textEditЦенаЗаЕдиницу;

	private TextEdit textEditКоличествоЧислом;

	private ЛекарственныйПрепарат4ЗакупкаListControl лекарственныйПрепарат4ЗакупкаListControl;

	private System.Windows.Forms.CheckBox checkBoxНеобходимоУказатьСведенияОбУпаковке;

	private TextEdit названиеTextBox;

	private Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;

	private Costs.Presentation.View.Controls.ПодразделениеLookupControl подразделениеLookupControl;

	private Costs.Presentation.View.Controls.КатегорияРасходовLookupControl категорияРасходовLookupControl;

	private ComboBoxEdit comboBoxEditТипОбъектаЗакупки;

	private ComboBoxEdit comboBoxEditУточнениеОКПД2;

	private LayoutControlGroup layoutControlGroup1;

	private LayoutControlGroup layoutControlGroupОбщаяИнформация;

	private LayoutControlItem layoutControlItem3;

	private LayoutControlItem layoutControlItemНеобходимоУказатьСведенияОбУпаковке;

	private LayoutControlItem layoutControlItemКоличествоЧислом;

	private LayoutControlItem layoutControlItem2;

	private LayoutControlItem layoutControlItemЦенаЗаЕдиницу;

	private LayoutControlItem layoutControlItemСтоимость;

	private LayoutControlItem layoutControlСтоимостьНеСоответствует;

	private LayoutControlItem layoutControlItem7;

	private LayoutControlItem layoutControlItemУточнениеОКПД2;

	private LayoutControlItem layoutControlItemCheckEditЛп;

	private LayoutControlItem layoutControlItemВыключательКоличествоТекстом;

	private LayoutControlItem layoutControlItemКоличествоТекстом;

	private LayoutControlItem layoutControlItemОбоснованиеТекстовыхХарактеристик;

	private LayoutControlItem минимальныеТребованияlayoutControlItem;

	private LayoutControlItem layoutControlItemОбоснованиеПрепарата;

	private LayoutControlGroup layoutControlGroupДополнительно;

	private LayoutControlItem подразделениеlayoutControlItem;

	private LayoutControlItem категорияlayoutControlItem;

	private LayoutControlGroup layoutControlGroupВариантыПоставки;

	private LayoutControlItem layoutControlItem4;

	private LayoutControlGroup layoutControlGroupТоварныйЗнак;

	private LayoutControlItem layoutControlItemТоварныйЗнакЭквивалент;

	private LayoutControlItem layoutControlItemТоварныйЗнак;

	private LayoutControlItem layoutControlItemЗнаки;

	private LayoutControlGroup layoutControlGroupНац;

	private LayoutControlItem layoutControlItemНацИскл;

	private LayoutControlItem layoutControlItemОбоснованиеНацИскл;

	private LayoutControlItem layoutControlItemНацЗапрет;

	private LayoutControlItem layoutControlItemНацОграничение;

	private LayoutControlItem layoutControlItemНацПреимущество;

	private LayoutControlItem layoutControlItemНаименованиеПеречняНацРежим;

	private LayoutControlItem layoutControlItemПредустановленоПО;

	private DevExpress.Utils.ImageCollection imageCollection;

	private DevExpress.Utils.ToolTipController toolTipControllerBalloon;

	private AutoCompleteControl autoCompleteControl1;

	private DevExpress.XtraBars.BarManager barManager;

	private DevExpress.XtraBars.BarDockControl barDockControl1;

	private DevExpress.XtraBars.BarDockControl barDockControl2;

	private DevExpress.XtraBars.BarDockControl barDockControl3;

	private DevExpress.XtraBars.BarDockControl barDockControl4;

	private CheckEdit checkEditМедИзд;

	private LayoutControlItem layoutControlItemCheckEditМедИзд;

	private ОКПД2КТРУControl окпд2ктруControl;
	private LayoutControlItem layoutControlItem5;
	private Характеристики.ХарактеристикиТруControl характеристикиТруControl;
	private LayoutControlItem layoutControlItemХарактеристикиТру;
	private LayoutControlGroup layoutControlGroupХарактеристики;

	/// <summary>
	/// Builds the editor of one purchase specification: the data sources over the editors, the
	/// national-regime block (flags, exemptions, the ПП 1875 list), the medicine/medical-device
	/// switch, the ОКПД2 refinement for a КТРУ code and the drug list. Init must follow before the
	/// drug and characteristics buttons are used.
	/// </summary>
	public СпецификацияЗакупкиView(IПоискКТРУService поискКтруService, OkeiService okeiService, IОкпд2Service окпд2Service, IПП1875Service пп1875Service, СпособЗакупки способЗакупки, Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП? основаниеЕп)
	{
		// Must run first: every data source below wraps a control that InitializeComponent
		// creates.
		InitializeComponent();
		_поискКтруService = поискКтруService;
		_окпд2Service = окпд2Service;
		_пп1875Service = пп1875Service;
		this.основаниеЕп = основаниеЕп;

		// National regime: the flags live in the three check boxes; a change refreshes the
		// exemption fields and the ПП 1875 list, which depend on the prohibition and restriction.
		нацРежимDs = new LambdaDataSource<ОграниченияПоНацРежиму?>(GetНацРежим, SetНацРежим);
		// Fired by the three checkbox handlers attached in Shown, so the exemption items and the
		// list follow each change of the flags.
		нацРежимDs.ValueChanged += (a, b) =>
		{
			AdjustНац();
			UpdateНаименованиеПеречняНацРежимItems();
		};
		var исключенияDs = new CheckEditNullableDataSource(checkEditНацИскл);
		// The exemption flag counts only while both the national-regime group and its own item are
		// shown.
		исключенияDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupНац) && ControlHelper.GetVisible(layoutControlItemНацИскл));
		исключенияDs.ValueChanged += (a, b) => AdjustНац();
		ИсключенияНацРежим = исключенияDs;
		var обоснованиеИсклDs = new StringDataSourceEx(memoEditОбоснованиеИскл);
		// The justification also needs the exemption to be checked; an unchecked exemption makes
		// the text irrelevant even when it is typed.
		обоснованиеИсклDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupНац) && ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл) && ИсключенияНацРежим.Value == true);
		memoEditОбоснованиеИскл.Properties.MaxLength = 2000;
		ИсключенияНацРежимОбоснование = обоснованиеИсклDs;
		var предустановленоПОDs = new CheckEditNullableDataSource(checkEditПредустановленоПО);
		предустановленоПОDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupНац) && ControlHelper.GetVisible(layoutControlItemПредустановленоПО));
		ПредустановленоПО = предустановленоПОDs;
		// InitializeComponent sets these two the other way; the constructor overrides them so one
		// list entry is chosen and selection changes are reported.
		multiselectSearchableLookupНаименованиеПеречняНацРежим.MultiselectDisabled = true;
		multiselectSearchableLookupНаименованиеПеречняНацРежим.SelectionChangedEventEnabled = true;
		_наименованиеПеречняНацРежимDs = new MultiselectSearchableLookupDataSource<Пп1875КодInfo>(multiselectSearchableLookupНаименованиеПеречняНацРежим);
		_нацРежимПереченьHelper = new НацРежимПереченьHelper(_наименованиеПеречняНацРежимDs);

		// Medicine and medical device exclude each other: checking one clears the other.
		_этоЛп = new CheckEditDataSource(checkEditЛп, false);
		_этоЛп.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlItemCheckEditЛп));
		_медИзд = new CheckEditDataSource(checkEditМедИзд, false);
		_медИзд.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlItemCheckEditМедИзд));
		// Adapts the bool checkbox to the enum: true gives МедИзделие, false gives НеМедИзделие;
		// writing back is true only for МедИзделие.
		МедИзделие = new DataSourceAdapter<bool, МедИзделиеEnum>(_медИзд,
			медИзд => медИзд ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие,
			медИзделие => медИзделие == МедИзделиеEnum.МедИзделие);
		// A data source with no control; its value is set only through code, such as the filler
		// below.
		НКМИ = new DummyDataSource<string>();
		_этоЛп.ValueChanged += (a, b) =>
		{
			// ValueState.Value is true only when the box becomes checked, so unchecking skips the
			// conflict step and only re-enables the other box.
			if (b.ValueState.Value)
				ПереключениеПользователемМедИздИлиЛп(включилМедИзд: false);
			ВключитьМедИздИлиЛп();
		};
		_медИзд.ValueChanged += (a, b) =>
		{
			if (b.ValueState.Value)
				ПереключениеПользователемМедИздИлиЛп(включилМедИзд: true);
			ВключитьМедИздИлиЛп();
		};
		// The medical-device box starts hidden; SetМедИздVisible shows it when needed.
		SetМедИздVisible(false);

		окпд2ктруControl.Init(поискКтруService, окпд2Service);
		окпд2ктруControl.OnGetSearchText += (sender, args) =>
		{
			// The classifier search starts from the position's name while the name is valid.
			if (Описание.IsValid)
				args.Entity = Описание.Value;
		};
		// The filler receives the code, classifier and medical-device data sources and writes НКМИ
		// and МедИзделие from the КТРУ/ОКПД2 lookups; it runs in Shown.
		_медИзделиеFiller = new МедИзделиеDataSourceFiller(поискКтруService, окпд2Service, КТРУ, ОКПД2, МедИзделие, КлассификаторКода, НКМИ);
		// The manager gets a getter and setter for the visibility of its own layout item, the
		// purchase method, the sole-supplier basis and a getter for the current КТРУ code.
		_уточнениеОкпд2Manager = new УточнениеОкпд2Manager(comboBoxEditУточнениеОКПД2,
			() => ControlHelper.GetVisible(layoutControlItemУточнениеОКПД2),
			v => ControlHelper.SetVisible(layoutControlItemУточнениеОКПД2, v),
			окпд2Service,
			способЗакупки,
			основаниеЕп,
			поискКтруService,
			() => КТРУ.Value,
			() => true);
		// The code switches the refinement list, the ПП 1875 list and the characteristics button.
		окпд2ктруControl.Changed += (a, b) =>
		{
			_уточнениеОкпд2Manager.Update();
			// true keeps the current ПП 1875 selection when the new item list still allows it; the
			// handler on НацРежим rebuilds without that flag.
			UpdateНаименованиеПеречняНацРежимItems(true);
			UpdateХарактеристикиControl();
			AdjustFormSize();
		};

		// Drugs: the list's button picks a drug from the EIS catalogue, a row opens the drug editor.
		лекарственныйПрепарат4ЗакупкаListControl.ИзменитьЛекарственныйПрепаратButtonClicked += (s, e) =>
		{
			// The provider comes from Init; the returned drugs replace the list's content via
			// Fill.
			var поискLp = _поискЛекарственногоПрепаратаPresenterProvider();
			поискLp.НастроитьВыводЭквивалентов();
			var lp = поискLp.RunDialog(false, false, null);
			лекарственныйПрепарат4ЗакупкаListControl.Fill(lp);
		};
		лекарственныйПрепарат4ЗакупкаListControl.OpenForEdit += (s, index) =>
		{
			var lp = лекарственныйПрепарат4ЗакупкаListControl.GetЛекарственныйПрепарат4Закупка(index);
			var edited = _лекарственныйПрепарат4ЗакупкаEditorProvider().StartEdit(lp);
			// Cancel gives null and leaves the row as it was.
			if (edited != null)
				лекарственныйПрепарат4ЗакупкаListControl.SetЛекарственныйПрепарат4Закупка(index, edited);
		};

		// SID and ExternalSid have no control: they only carry values between the presenter and
		// the mapping.
		SID = new DummyDataSource<long?>();
		ExternalSid = new DummyDataSource<string>();
		// Quantity starts at 0, rejects negative input and keeps up to 11 decimal places.
		Количество = new DecimalDataSource(textEditКоличествоЧислом, defaultValue: 0m).OnlyPositive().Precision(11);
		КоличествоТекстом = new StringDataSourceEx(textEditКоличествоТекстом);
		ИспользоватьКоличествоТекстом = new CheckEditDataSource(checkEditКоличествоТекстом);
		ИспользоватьКоличествоТекстом.ValueChanged += ИспользоватьКоличествоТекстом_ValueChanged;
		// The sum never reads null: an empty field is 0.
		Сумма = new DecimalDataSource(textEditСтоимостьПозиции, defaultValue: 0.0m).OnlyPositive().Precision(2).NotNull(0.0m);
		// Price has no default, so an empty field reads null; its precision of 11 is changed to 2
		// by UpdateLayout when no drug block is shown.
		ценаЗаЕдиницуDataSource = new DecimalDataSource(textEditЦенаЗаЕдиницу, defaultValue: null).OnlyPositive().Precision(11);
		ЦенаЗаЕдиницу = ценаЗаЕдиницуDataSource;
		НевозможноОпределитьКоличество = new DummyDataSource<bool>();
		// Defaults to Товар and never reads null.
		ТипОбъектаЗакупки = new EnumDataSource<ТипОбъектаЗакупки>(comboBoxEditТипОбъектаЗакупки, Costs.Domain.Контракты.ТипОбъектаЗакупки.Товар, false).NotNull();
		Описание = new StringDataSourceEx(названиеTextBox);
		// A wrapper rather than a plain data source, so UpdateЕдиницаИзмеренияDataSource can swap
		// the inner source while keeping the value.
		ЕдиницаИзмеренияWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
		КатегорияРасходов = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.Справочники.КатегорияРасходов, Costs.Presentation.View.Controls.КатегорияРасходовLookupControl>(категорияРасходовLookupControl);
		Подразделение = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.Справочники.Подразделение, Costs.Presentation.View.Controls.ПодразделениеLookupControl>(подразделениеLookupControl);
		var минимальныеТребованияDs = new StringDataSourceEx(минимальныеТребованияTextBox);
		минимальныеТребованияDs.SetVisibilityInfo(() => ControlHelper.GetVisible(минимальныеТребованияlayoutControlItem));
		МинимальныеТребования = минимальныеТребованияDs;
		ОбоснованиеТекстовыхХарактеристик = new StringDataSourceEx(обоснованиеХарактеристикTextBox);

		// Trademark fields count only while their group is shown.
		var товарныйЗнакDs = new StringDataSourceEx(textEditТоварныйЗнак);
		товарныйЗнакDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupТоварныйЗнак));
		ТоварныйЗнак_ТоварныйЗнак = товарныйЗнакDs;
		// Both trademark text fields are capped at 500 characters.
		textEditТоварныйЗнак.Properties.MaxLength = 500;
		var эквивалентDs = new CheckEditDataSource(checkEditДопускаетсяПоставкаЭквивалента);
		эквивалентDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupТоварныйЗнак));
		ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента = эквивалентDs;
		var знакиОбслуживанияDs = new StringDataSourceEx(textEditЗнакиОбслуживания);
		знакиОбслуживанияDs.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlGroupТоварныйЗнак));
		ТоварныйЗнак_ЗнакиОбслуживания = знакиОбслуживанияDs;
		textEditЗнакиОбслуживания.Properties.MaxLength = 500;
		// Collapsed here; Load expands it when a trademark is filled.
		layoutControlGroupТоварныйЗнак.Expanded = false;

		ОбоснованиеСведенийОбУпаковке = new StringDataSourceEx(textBoxОбоснованиеПрепарата);
		НеобходимоУказатьСведенияОбУпаковке = new CheckBoxDataSource(checkBoxНеобходимоУказатьСведенияОбУпаковке);
		// Re-raised as the view's own event for the presenter.
		НеобходимоУказатьСведенияОбУпаковке.ValueChanged += (a, b) => НеобходимоУказатьСведенияОбУпаковкеChanged?.Invoke(this, EventArgs.Empty);
		// Wraps this view as the drug-container mapping view, whose members are the drug list, its
		// groups and the packaging fields.
		ЛекарственныйПрепаратContainerWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<ЛекарственныйПрепаратContainer4Извещение, IЛекарственныйПрепаратContainerВИзвещенииMappingView>(this);

		// Tab order is not computed from the layout; the controls' own TabIndex values apply.
		rootLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
		AutoCompleteControl = autoCompleteControl1;
		ConfigurationRegistry.Register(AutoCompleteControl);

		Load += (a, b) =>
		{
			// The trademark group opens only when a trademark is filled; the national-regime group
			// only when some restriction is set.
			layoutControlGroupТоварныйЗнак.Expanded = IsТоварныйЗнакFilled();
			// A null НацРежим (hidden group) gives the enum's default value, which is compared
			// with Нет.
			layoutControlGroupНац.Expanded = НацРежим.Value.GetValueOrDefault() != ОграниченияПоНацРежиму.Нет;
			AdjustНац();
		};
		Shown += (a, b) =>
		{
			// Attached only now, so loading the value does not raise НацРежим.ValueChanged.
			checkEditНацЗапрет.CheckedChanged += (c, d) => нацРежимDs.FireValueChanged();
			checkEditНацОграничение.CheckedChanged += (c, d) => нацРежимDs.FireValueChanged();
			checkEditНацПреимущество.CheckedChanged += (c, d) => нацРежимDs.FireValueChanged();
			// Order matters: resolve a both-checked state first, then set enabled state from the
			// result, then fill the medical-device data, then refresh lists that depend on the
			// code.
			ЕслиВключеныМедИздИЛп();
			ВключитьМедИздИлиЛп();
			_медИзделиеFiller.FillМедИзделиеIfNotSet();
			UpdateНаименованиеПеречняНацРежимItems(true);
			UpdateХарактеристикиControl();
		};
		// Collapsing or expanding a group changes the needed height.
		rootLayoutControl.GroupExpandChanged += (a, b) => AdjustFormSize();
	}

	public Mirivex.UICommon.IDataSource<string> ТоварныйЗнак_ТоварныйЗнак { get; private set; }

	public Mirivex.UICommon.IDataSource<bool> ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента { get; private set; }

	public Mirivex.UICommon.IDataSource<bool> ЭтоЛп => _этоЛп;

	/// <summary>
	/// Hides only the layout item; the checkbox's value is left as it is.
	/// </summary>
	public void SetЭтоЛпVisible(bool v)
	{
		ControlHelper.SetVisible(layoutControlItemCheckEditЛп, v);
	}

	public void SetМедИздVisible(bool v)
	{
		ControlHelper.SetVisible(layoutControlItemCheckEditМедИзд, v);
	}

	public Mirivex.UICommon.IDataSource<string> ТоварныйЗнак_ЗнакиОбслуживания { get; private set; }

	/// <summary>
	/// A value read while the national-regime group is hidden is null.
	/// </summary>
	public Mirivex.UICommon.IDataSource<ОграниченияПоНацРежиму?> НацРежим => нацРежимDs;

	public Mirivex.UICommon.IDataSource<bool?> ПредустановленоПО { get; }

	public Mirivex.UICommon.IDataSource<bool?> ИсключенияНацРежим { get; }

	public Mirivex.UICommon.IDataSource<string> ИсключенияНацРежимОбоснование { get; }

	/// <summary>
	/// The helper owns the data source and maps the single selected list entry to its string value.
	/// </summary>
	public Mirivex.UICommon.IDataSource<string> НаименованиеПеречняНацРежим => _нацРежимПереченьHelper.DataSource;

	public Mirivex.UICommon.IDataSource<long?> SID { get; private set; }

	public Mirivex.UICommon.IDataSource<string> ExternalSid { get; }

	public Mirivex.UICommon.IDataSource<decimal?> Количество { get; private set; }

	public Mirivex.UICommon.IDataSource<string> КоличествоТекстом { get; private set; }

	public Mirivex.UICommon.IDataSource<bool> ИспользоватьКоличествоТекстом { get; private set; }

	public Mirivex.UICommon.IDataSource<decimal> Сумма { get; private set; }

	public Mirivex.UICommon.IDataSource<decimal?> ЦенаЗаЕдиницу { get; private set; }

	public Mirivex.UICommon.IDataSource<bool> НевозможноОпределитьКоличество { get; private set; }

	public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.Справочники.КатегорияРасходов, Costs.Presentation.View.Controls.КатегорияРасходовLookupControl> КатегорияРасходов
	{
		get;
		set;
	}

	public Mirivex.UICommon.IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }

	/// <summary>
	/// Owned by the refinement manager, which fills the combo from the КТРУ code.
	/// </summary>
	public Mirivex.UICommon.IDataSource<string> УточнениеОКПД2 => _уточнениеОкпд2Manager.DataSource;

	/// <summary>
	/// The explicit interface members return the same wrappers typed as plain IDataSource.
	/// </summary>
	Mirivex.UICommon.IDataSource<Costs.Domain.Справочники.Подразделение> IСпецификацияЗакупкиMappingView.Подразделение
    {
        get
        {
			return Подразделение;
		}
    }

    Mirivex.UICommon.IDataSource<Costs.Domain.Справочники.КатегорияРасходов> IСпецификацияЗакупкиMappingView.КатегорияРасходов
    {
        get
        {
			return КатегорияРасходов;
		}
    }

    public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl> ЕдиницаИзмерения => ЕдиницаИзмеренияWrapper;

	public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl> ЕдиницаИзмеренияWrapper
	{
		get;
		set;
	}
	
	public Mirivex.UICommon.IDataSource<string> Описание { get; private set; }

	Mirivex.UICommon.IDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения> IСпецификацияЗакупкиMappingView.ЕдиницаИзмерения
    {
        get
        {
			return ЕдиницаИзмерения;
		}
    }

    public event EventHandler НеобходимоУказатьСведенияОбУпаковкеChanged;

	/// <summary>
	/// Returns the wrapper around this view, so reading it assembles the container from the
	/// drug-list data sources.
	/// </summary>
	public Mirivex.UICommon.IDataSource<ЛекарственныйПрепаратContainer4Извещение> ЛекарственныйПрепаратContainer => ЛекарственныйПрепаратContainerWrapper;

	public Mirivex.Presentation.DataSources.DataSourceWrapperBad<ЛекарственныйПрепаратContainer4Извещение, IЛекарственныйПрепаратContainerВИзвещенииMappingView> ЛекарственныйПрепаратContainerWrapper { get; private set; }

	public Mirivex.UICommon.IDataSource<ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант>> ДополнительныеВариантыПоставки => лекарственныйПрепарат4ЗакупкаListControl.ВзаимозаменяемыеЛекарственныеПрепараты;

	public Mirivex.UICommon.IDataSource<string> ОбоснованиеСведенийОбУпаковке
	{
		get;
		set;
	}

	public Mirivex.UICommon.IDataSource<bool> НеобходимоУказатьСведенияОбУпаковке
	{
		get;
		set;
	}

	public Mirivex.UICommon.IDataSource<ЛекарственныйПрепарат4Закупка> ЛекарственныйПрепарат => лекарственныйПрепарат4ЗакупкаListControl.ОсновнойЛекарственныйПрепарат;

	public Mirivex.UICommon.IDataSource<ГруппаВзаимозаменяемости> ГруппаВзаимозаменяемости => лекарственныйПрепарат4ЗакупкаListControl.ГруппаВзаимозаменяемости;

    public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.Справочники.Подразделение, Costs.Presentation.View.Controls.ПодразделениеLookupControl> Подразделение { get; private set; }

	public Mirivex.UICommon.IDataSource<string> МинимальныеТребования { get; private set; }

	/// <summary>
	/// Picks the ОКПД2 code for the ПП 1875 list. With a КТРУ classifier: a non-empty refinement
	/// wins, else the КодОКПД of the full КТРУ entry found by the service, else null. Any null
	/// falls back to ОКПД2.Value. Example: КТРУ set, refinement empty, lookup finds an entry: its
	/// КодОКПД is used; lookup finds nothing: ОКПД2.Value.
	/// </summary>
	private string ОКПД2ДляПП1875
	{
		get
		{
			string text = null;
			if (КлассификаторКода.Value == Costs.Domain.КлассификаторКода.КТРУ)
			{
				text = ((!string.IsNullOrEmpty(УточнениеОКПД2.Value)) ? УточнениеОКПД2.Value : ((!string.IsNullOrEmpty(КТРУ.Value)) ? _поискКтруService.FindFullКтру(КТРУ.Value)?.КодОКПД : null));
			}
			return text ?? ОКПД2.Value;
		}
	}

	public Mirivex.UICommon.IDataSource<string> ОКПД2 => окпд2ктруControl.ОКПД2;

	public Mirivex.UICommon.IDataSource<string> ОбоснованиеТекстовыхХарактеристик { get; private set; }

	public Mirivex.UICommon.IDataSource<МедИзделиеEnum> МедИзделие { get; }

	public Mirivex.UICommon.IDataSource<string> НКМИ { get; }

	public Mirivex.UICommon.IDataSource<string> КТРУ => окпд2ктруControl.КТРУ;

	public Mirivex.UICommon.IDataSource<КлассификаторКода> КлассификаторКода => окпд2ктруControl.КлассификаторКодаDataSource;

	public Mirivex.UICommon.IDataSource<ICollection<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки>> Характеристики => характеристикиТруControl.DataSource;

    public IЛекарственныйПрепаратContainerВИзвещенииMappingView ЛекарственныйПрепаратContainerВИзвещенииMappingView => this;

    /// <summary>
    /// Resolves both flags being set when the form opens. If the drug list has rows, medicine wins:
    /// medical device is cleared and its box disabled. Otherwise medicine is cleared and its box
    /// disabled.
    /// </summary>
    private void ЕслиВключеныМедИздИЛп()
	{
		if (_этоЛп.Value && _медИзд.Value)
		{
			if (лекарственныйПрепарат4ЗакупкаListControl.ItemsCount > 0)
			{
				checkEditМедИзд.Enabled = false;
				checkEditЛп.Enabled = true;
				_медИзд.Value = false;
				return;
			}
			checkEditМедИзд.Enabled = true;
			checkEditЛп.Enabled = false;
			_этоЛп.Value = false;
		}
	}

	/// <summary>
	/// Each box is disabled while the other is checked, so the user must uncheck one before
	/// checking the other.
	/// </summary>
	private void ВключитьМедИздИлиЛп()
	{
		checkEditМедИзд.Enabled = !_этоЛп.Value;
		checkEditЛп.Enabled = !_медИзд.Value;
	}

	/// <summary>
	/// Acts only when both flags are on: the box the user just checked stays on and the other is
	/// cleared.
	/// </summary>
	private void ПереключениеПользователемМедИздИлиЛп(bool включилМедИзд)
	{
		if (!_медИзд.Value || !_этоЛп.Value)
		{
			return;
		}
		if (включилМедИзд)
		{
			_этоЛп.Value = false;
			return;
		}
		_медИзд.Value = false;
	}

	/// <summary>
	/// Fills the list from an empty list, which removes all rows.
	/// </summary>
	public void УдалитьЛекарства()
	{
		лекарственныйПрепарат4ЗакупкаListControl.Fill(Enumerable.Empty<ЛекарственныйПрепаратDto>().ToList());
	}

	/// <summary>
	/// The characteristics control receives the editor factory, a getter for the classifier and a
	/// getter for the code: the КТРУ code under the КТРУ classifier, otherwise the ОКПД2 code.
	/// </summary>
	public void Init(IUIFactory ui, Func<ЛекарственныйПрепарат4ЗакупкаEditor> лекарственныйПрепарат4ЗакупкаEditorProvider, bool инструкцияХарактеристикиОбязательна, СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext)
	{
		_поискЛекарственногоПрепаратаPresenterProvider = ui.CreateПоискЛекарственныхПрепаратовВЕИСPresenter;
		_лекарственныйПрепарат4ЗакупкаEditorProvider = лекарственныйПрепарат4ЗакупкаEditorProvider;
		характеристикиТруControl.Init(инструкцияХарактеристикиОбязательна, new ХарактеристикиVmEditorFactory((кодКтру, классификаторКода, инструкцияОбязательна) => ui.CreateХарактеристикиVmEditor(кодКтру, классификаторКода, инструкцияХарактеристикиОбязательна, спецификацияЗакупкиValidationContext, Presenter.GetEditedObject())), () => КлассификаторКода.Value, () => КлассификаторКода.Value == Costs.Domain.КлассификаторКода.КТРУ ? КТРУ.Value : ОКПД2.Value);
	}

	/// <summary>
	/// Null clears all three boxes; otherwise each box mirrors one flag, e.g. Запрет|Преимущество
	/// checks the first and third.
	/// </summary>
	private void SetНацРежим(ОграниченияПоНацРежиму? f)
	{
		if (!f.HasValue)
		{
			checkEditНацЗапрет.Checked = false;
			checkEditНацОграничение.Checked = false;
			checkEditНацПреимущество.Checked = false;
			return;
		}
		checkEditНацЗапрет.Checked = f.Value.HasFlag(ОграниченияПоНацРежиму.Запрет);
		checkEditНацОграничение.Checked = f.Value.HasFlag(ОграниченияПоНацРежиму.Ограничение);
		checkEditНацПреимущество.Checked = f.Value.HasFlag(ОграниченияПоНацРежиму.Преимущество);
	}

	/// <summary>
	/// Hidden group gives null. Otherwise the checked boxes are OR-ed onto Нет: prohibition and
	/// advantage give Запрет|Преимущество, no box gives Нет.
	/// </summary>
	private ОграниченияПоНацРежиму? GetНацРежим()
	{
		if (!ControlHelper.GetVisible(layoutControlGroupНац))
		{
			return null;
		}
		ОграниченияПоНацРежиму oграниченияПоНацРежиму = ОграниченияПоНацРежиму.Нет;
		if (checkEditНацЗапрет.Checked)
		{
			oграниченияПоНацРежиму |= ОграниченияПоНацРежиму.Запрет;
		}
		if (checkEditНацОграничение.Checked)
		{
			oграниченияПоНацРежиму |= ОграниченияПоНацРежиму.Ограничение;
		}
		if (checkEditНацПреимущество.Checked)
		{
			oграниченияПоНацРежиму |= ОграниченияПоНацРежиму.Преимущество;
		}
		return oграниченияПоНацРежиму;
	}

	/// <summary>
	/// Does nothing while the group is hidden. The exemption item shows under prohibition or
	/// restriction, its justification only when the exemption is checked and shown, and the
	/// software item only under prohibition. Visibility is captured before and after so the form is
	/// resized only when one of the three changes.
	/// </summary>
	private void AdjustНац()
	{
		if (!ControlHelper.GetVisible(layoutControlGroupНац))
		{
			return;
		}
		(bool, bool, bool) tuple = (ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл), ControlHelper.GetVisible(layoutControlItemНацИскл), ControlHelper.GetVisible(layoutControlItemПредустановленоПО));
		ControlHelper.SetVisible(layoutControlItemНацИскл, checkEditНацЗапрет.Checked || checkEditНацОграничение.Checked);
		ControlHelper.SetVisible(layoutControlItemОбоснованиеНацИскл, checkEditНацИскл.Checked && ControlHelper.GetVisible(layoutControlItemНацИскл));
		ControlHelper.SetVisible(layoutControlItemПредустановленоПО, checkEditНацЗапрет.Checked);
		(bool, bool, bool) tuple2 = (ControlHelper.GetVisible(layoutControlItemОбоснованиеНацИскл), ControlHelper.GetVisible(layoutControlItemНацИскл), ControlHelper.GetVisible(layoutControlItemПредустановленоПО));
		if (tuple.Item1 != tuple2.Item1 || tuple.Item2 != tuple2.Item2 || tuple.Item3 != tuple2.Item3)
		{
			AdjustFormSize();
		}
	}

	/// <summary>
	/// True when either the trademark or the service marks field is non-empty.
	/// </summary>
	private bool IsТоварныйЗнакFilled()
	{
		if (string.IsNullOrEmpty(ТоварныйЗнак_ТоварныйЗнак.Value))
		{
			return !string.IsNullOrEmpty(ТоварныйЗнак_ЗнакиОбслуживания.Value);
		}
		return true;
	}

	public void SetМедИзделиеIcon(bool visible)
	{
		окпд2ктруControl.SetМедИзделиеIconVisible(visible);
	}

	/// <summary>
	/// Shows exactly one quantity editor: text when the switch is on, number when it is off.
	/// </summary>
	private void ИспользоватьКоличествоТекстом_ValueChanged(object sender, ValueEventArgs<bool> e)
	{
		SuspendLayout();
		ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, !e.ValueState.Value);
		ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, e.ValueState.Value);
		ResumeLayout();
	}

	/// <summary>
	/// Reads the value, swaps the inner source, then writes the value back so the selected unit
	/// survives the swap.
	/// </summary>
	public void UpdateЕдиницаИзмеренияDataSource(Mirivex.UICommon.IDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения> единицаИзмеренияDataSource)
	{
		Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения value = ЕдиницаИзмеренияWrapper.Value;
		ЕдиницаИзмеренияWrapper.InnerDataSource = единицаИзмеренияDataSource;
		ЕдиницаИзмеренияWrapper.Value = value;
	}

	public void SetНазваниеReadOnly(bool readOnly)
	{
		названиеTextBox.Properties.ReadOnly = readOnly;
	}

	public string GetОписаниеКлассификатора()
	{
		return окпд2ктруControl.GetОписание();
	}

	/// <summary>
	/// Hiding the switch also turns text mode off and shows the numeric field, so a hidden switch
	/// never leaves the text field in use.
	/// </summary>
	public void SetПереключательКоличествоТекстомVisible(bool visible)
	{
		SuspendLayout();
		ControlHelper.SetVisible(layoutControlItemВыключательКоличествоТекстом, visible);
		if (visible)
		{
			ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, !ИспользоватьКоличествоТекстом.Value);
			ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, ИспользоватьКоличествоТекстом.Value);
		}
		else
		{
			ИспользоватьКоличествоТекстом.Value = false;
			ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, true);
			ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, false);
		}
		ResumeLayout();
	}

	/// <summary>
	/// Resets both quantity values to their defaults and hides the switch and both fields.
	/// </summary>
	public void ОчиститьИСкрытьВсеКоличество()
	{
		SuspendLayout();
		Количество.ResetToDefault();
		КоличествоТекстом.ResetToDefault();
		ControlHelper.SetVisible(layoutControlItemВыключательКоличествоТекстом, false);
		ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, false);
		ControlHelper.SetVisible(layoutControlItemКоличествоТекстом, false);
		ResumeLayout();
	}

	/// <summary>
	/// The balloon appears under the unit lookup, using the info icon of the image collection.
	/// </summary>
	public void ShowЕдиницаИзмеренияИзмененаMessage()
	{
		toolTipControllerBalloon.ShowHint("Мы изменили единицу измерения", null, единицаИзмеренияLookupControl, ToolTipLocation.BottomLeft);
	}

	/// <summary>
	/// Applies the presenter's layout decisions. Price precision is 11 with drugs and 2 otherwise,
	/// so 1.123456 stays as typed in the first case and is held to two places in the second. When
	/// quantity cannot be set, the sum and quantity items are hidden and quantity is set to null.
	/// </summary>
	public void UpdateLayout(bool показыватьМинимальныеТребования, bool показыватьОбоснование, bool показыватьГалкуНеобходимыСведенияОбУпаковке, bool показыватьЛекарственныйПрепарат, bool невозможноОпределитьКоличество, bool показыватьТоварныйЗнак, Costs.Infrastructure.Настройки.IModuleSettings moduleSettings)
	{
		ControlHelper.SetVisible(минимальныеТребованияlayoutControlItem, показыватьМинимальныеТребования);
		ControlHelper.SetVisible(layoutControlItemОбоснованиеПрепарата, показыватьОбоснование);
		ControlHelper.SetVisible(layoutControlGroupВариантыПоставки, показыватьЛекарственныйПрепарат);
		ценаЗаЕдиницуDataSource.Precision(показыватьЛекарственныйПрепарат ? 11 : 2);
		ControlHelper.SetVisible(категорияlayoutControlItem, moduleSettings.КатегорииРасходов);
		ControlHelper.SetVisible(подразделениеlayoutControlItem, moduleSettings.Подразделения);
		ControlHelper.SetVisible(layoutControlItemНеобходимоУказатьСведенияОбУпаковке, показыватьГалкуНеобходимыСведенияОбУпаковке);
		НевозможноОпределитьКоличество.Value = невозможноОпределитьКоличество;
		ControlHelper.SetVisible(layoutControlItemСтоимость, !невозможноОпределитьКоличество);
		ControlHelper.SetVisible(layoutControlItemКоличествоЧислом, !невозможноОпределитьКоличество);
		if (невозможноОпределитьКоличество)
		{
			Количество.Value = null;
		}
		ОбновитьВидимостьГруппыДополнительно();
		ControlHelper.SetVisible(layoutControlGroupТоварныйЗнак, показыватьТоварныйЗнак);
		AdjustFormSize();
	}

	/// <summary>
	/// Runs through Invoke on the control's thread; keeps the width and sets the height to the root
	/// group's minimum height plus the bottom panel plus 10 pixels.
	/// </summary>
	private void AdjustFormSize()
	{
		Invoke(new MethodInvoker(delegate
		{
			ClientSize = new Size(ClientSize.Width, layoutControlGroup1.MinSize.Height + panelControlExtraBottom.Height + 10);
		}));
	}

	/// <summary>
	/// The group shows if either of its two items has Visibility Always, so hiding both hides the
	/// group header too.
	/// </summary>
	private void ОбновитьВидимостьГруппыДополнительно()
	{
		ControlHelper.SetVisible(layoutControlGroupДополнительно, подразделениеlayoutControlItem.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always || категорияlayoutControlItem.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
	}

	public void SetОбоснованиеТекстовыхХарактеристикVisible(bool visible)
	{
		ControlHelper.SetVisible(layoutControlItemОбоснованиеТекстовыхХарактеристик, visible);
	}

	/// <summary>
	/// Write-only: shows or hides the warning that the sum differs from quantity times price.
	/// </summary>
	public bool СтоимостьWarningVisible
	{
		set
		{
			ControlHelper.SetVisible(layoutControlСтоимостьНеСоответствует, value);
		}
	}

	/// <summary>
	/// Shows or hides both the characteristics item and its enclosing group.
	/// </summary>
	public void SetХарактеристикиVisible(bool visible)
	{
		ControlHelper.SetVisible(layoutControlItemХарактеристикиТру, visible);
		ControlHelper.SetVisible(layoutControlGroupХарактеристики, visible);
	}

	/// <summary>
	/// When the name is read-only, focus goes to the numeric quantity field instead.
	/// </summary>
	protected override void SetFocus2FirstControl()
	{
		base.SetFocus2FirstControl();
		if (названиеTextBox.Properties.ReadOnly)
		{
			textEditКоличествоЧислом.Select();
			textEditКоличествоЧислом.Focus();
		}
	}

	private void UpdateХарактеристикиControl()
	{
		характеристикиТруControl.UpdateView();
	}

	/// <summary>
	/// The list depends on the ПП 1875 code computed above and on the prohibition and restriction
	/// boxes, but not on the advantage box.
	/// </summary>
	private void UpdateНаименованиеПеречняНацРежимItems(bool preserveExistingSelection = false)
	{
		_нацРежимПереченьHelper.UpdateНаименованиеПеречняНацРежимItems(_пп1875Service, ОКПД2ДляПП1875, checkEditНацЗапрет.Checked, checkEditНацОграничение.Checked, preserveExistingSelection);
	}

	/// <summary>
	/// Releases components only on explicit disposal, then defers to the base class.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the root layout with five groups in this order: general information, additional, drug
	/// supply variants, trademark and national regime. The packaging checkbox, ОКПД2 refinement,
	/// department, category and drug-variant group start with Visibility Never, so they appear only
	/// when code shows them.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(СпецификацияЗакупкиView));
		this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
		this.характеристикиТруControl = new Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.ХарактеристикиТруControl();
		this.окпд2ктруControl = new Costs.Presentation.Forms.Закупки.Shared.ОКПД2КТРУControl();
		this.checkEditМедИзд = new DevExpress.XtraEditors.CheckEdit();
		this.barManager = new DevExpress.XtraBars.BarManager(this.components);
		this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
		this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
		this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
		this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
		this.autoCompleteControl1 = new Mirivex.Controls.AutoComplete.AutoCompleteControl();
		this.checkEditНацПреимущество = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditНацОграничение = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditНацЗапрет = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditПредустановленоПО = new DevExpress.XtraEditors.CheckEdit();
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим = new Costs.Controls.MultiselectSearchableLookup();
		this.textBoxОбоснованиеПрепарата = new DevExpress.XtraEditors.MemoEdit();
		this.минимальныеТребованияTextBox = new DevExpress.XtraEditors.MemoEdit();
		this.обоснованиеХарактеристикTextBox = new DevExpress.XtraEditors.MemoEdit();
		this.memoEditОбоснованиеИскл = new DevExpress.XtraEditors.MemoEdit();
		this.checkEditНацИскл = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditЛп = new DevExpress.XtraEditors.CheckEdit();
		this.textEditЗнакиОбслуживания = new DevExpress.XtraEditors.TextEdit();
		this.checkEditДопускаетсяПоставкаЭквивалента = new DevExpress.XtraEditors.CheckEdit();
		this.textEditТоварныйЗнак = new DevExpress.XtraEditors.TextEdit();
		this.checkEditКоличествоТекстом = new DevExpress.XtraEditors.CheckEdit();
		this.textEditКоличествоТекстом = new DevExpress.XtraEditors.TextEdit();
		this.labelControlСтоимостьНеСоответствует = new DevExpress.XtraEditors.LabelControl();
		this.textEditСтоимостьПозиции = new DevExpress.XtraEditors.TextEdit();
		this.textEditЦенаЗаЕдиницу = new DevExpress.XtraEditors.TextEdit();
		this.textEditКоличествоЧислом = new DevExpress.XtraEditors.TextEdit();
		this.лекарственныйПрепарат4ЗакупкаListControl = new Costs.Presentation.View.ListControls.ЛекарственныйПрепарат4ЗакупкаListControl();
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке = new System.Windows.Forms.CheckBox();
		this.названиеTextBox = new DevExpress.XtraEditors.TextEdit();
		this.единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
		this.подразделениеLookupControl = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
		this.категорияРасходовLookupControl = new Costs.Presentation.View.Controls.КатегорияРасходовLookupControl();
		this.comboBoxEditТипОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
		this.comboBoxEditУточнениеОКПД2 = new DevExpress.XtraEditors.ComboBoxEdit();
		this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemКоличествоЧислом = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemЦенаЗаЕдиницу = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemСтоимость = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlСтоимостьНеСоответствует = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemУточнениеОКПД2 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemCheckEditЛп = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemПредустановленоПО = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemВыключательКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик = new DevExpress.XtraLayout.LayoutControlItem();
		this.минимальныеТребованияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemОбоснованиеПрепарата = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemCheckEditМедИзд = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlGroupХарактеристики = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItemХарактеристикиТру = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlGroupДополнительно = new DevExpress.XtraLayout.LayoutControlGroup();
		this.подразделениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		this.категорияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlGroupВариантыПоставки = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlGroupТоварныйЗнак = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItemТоварныйЗнакЭквивалент = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemТоварныйЗнак = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemЗнаки = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlGroupНац = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItemНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemОбоснованиеНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemНацЗапрет = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemНацОграничение = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemНацПреимущество = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItemНаименованиеПеречняНацРежим = new DevExpress.XtraLayout.LayoutControlItem();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.toolTipControllerBalloon = new DevExpress.Utils.ToolTipController(this.components);
		((System.ComponentModel.ISupportInitialize)(this.panelControlExtraBottom)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControlMainContent)).BeginInit();
		this.panelControlMainContent.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
		this.rootLayoutControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.checkEditМедИзд.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацПреимущество.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацОграничение.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацЗапрет.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditПредустановленоПО.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxОбоснованиеПрепарата.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.минимальныеТребованияTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.обоснованиеХарактеристикTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.memoEditОбоснованиеИскл.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацИскл.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditЛп.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditЗнакиОбслуживания.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditДопускаетсяПоставкаЭквивалента.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditТоварныйЗнак.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditКоличествоТекстом.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоТекстом.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditСтоимостьПозиции.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditЦенаЗаЕдиницу.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоЧислом.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.названиеTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditУточнениеОКПД2.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоЧислом)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЦенаЗаЕдиницу)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимость)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlСтоимостьНеСоответствует)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнениеОКПД2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditЛп)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредустановленоПО)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыключательКоличествоТекстом)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоТекстом)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеТекстовыхХарактеристик)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.минимальныеТребованияlayoutControlItem)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеПрепарата)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditМедИзд)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupХарактеристики)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикиТру)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupВариантыПоставки)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupТоварныйЗнак)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТоварныйЗнакЭквивалент)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТоварныйЗнак)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗнаки)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНац)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацИскл)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеНацИскл)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацЗапрет)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацОграничение)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацПреимущество)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПеречняНацРежим)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
		this.SuspendLayout();
		// 
		// panelControlExtraBottom
		// 
		this.panelControlExtraBottom.Size = new System.Drawing.Size(521, 64);
		// 
		// panelControlMainContent
		// 
		this.panelControlMainContent.Controls.Add(this.rootLayoutControl);
		this.panelControlMainContent.Size = new System.Drawing.Size(715, 575);
		// 
		// rootLayoutControl
		// 
		this.rootLayoutControl.AllowCustomization = false;
		this.rootLayoutControl.Controls.Add(this.характеристикиТруControl);
		this.rootLayoutControl.Controls.Add(this.окпд2ктруControl);
		this.rootLayoutControl.Controls.Add(this.checkEditМедИзд);
		this.rootLayoutControl.Controls.Add(this.autoCompleteControl1);
		this.rootLayoutControl.Controls.Add(this.checkEditНацПреимущество);
		this.rootLayoutControl.Controls.Add(this.checkEditНацОграничение);
		this.rootLayoutControl.Controls.Add(this.checkEditНацЗапрет);
		this.rootLayoutControl.Controls.Add(this.checkEditПредустановленоПО);
		this.rootLayoutControl.Controls.Add(this.multiselectSearchableLookupНаименованиеПеречняНацРежим);
		this.rootLayoutControl.Controls.Add(this.textBoxОбоснованиеПрепарата);
		this.rootLayoutControl.Controls.Add(this.минимальныеТребованияTextBox);
		this.rootLayoutControl.Controls.Add(this.обоснованиеХарактеристикTextBox);
		this.rootLayoutControl.Controls.Add(this.memoEditОбоснованиеИскл);
		this.rootLayoutControl.Controls.Add(this.checkEditНацИскл);
		this.rootLayoutControl.Controls.Add(this.checkEditЛп);
		this.rootLayoutControl.Controls.Add(this.textEditЗнакиОбслуживания);
		this.rootLayoutControl.Controls.Add(this.checkEditДопускаетсяПоставкаЭквивалента);
		this.rootLayoutControl.Controls.Add(this.textEditТоварныйЗнак);
		this.rootLayoutControl.Controls.Add(this.checkEditКоличествоТекстом);
		this.rootLayoutControl.Controls.Add(this.textEditКоличествоТекстом);
		this.rootLayoutControl.Controls.Add(this.labelControlСтоимостьНеСоответствует);
		this.rootLayoutControl.Controls.Add(this.textEditСтоимостьПозиции);
		this.rootLayoutControl.Controls.Add(this.textEditЦенаЗаЕдиницу);
		this.rootLayoutControl.Controls.Add(this.textEditКоличествоЧислом);
		this.rootLayoutControl.Controls.Add(this.лекарственныйПрепарат4ЗакупкаListControl);
		this.rootLayoutControl.Controls.Add(this.checkBoxНеобходимоУказатьСведенияОбУпаковке);
		this.rootLayoutControl.Controls.Add(this.названиеTextBox);
		this.rootLayoutControl.Controls.Add(this.единицаИзмеренияLookupControl);
		this.rootLayoutControl.Controls.Add(this.подразделениеLookupControl);
		this.rootLayoutControl.Controls.Add(this.категорияРасходовLookupControl);
		this.rootLayoutControl.Controls.Add(this.comboBoxEditТипОбъектаЗакупки);
		this.rootLayoutControl.Controls.Add(this.comboBoxEditУточнениеОКПД2);
		this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
		this.rootLayoutControl.Name = "rootLayoutControl";
		this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-840, 182, 652, 552);
		this.rootLayoutControl.OptionsView.ControlDefaultMaxSizeCalcMode = DevExpress.XtraLayout.ControlMaxSizeCalcMode.CombineControlMaximumSizeAndIXtraResizableMaxSize;
		this.rootLayoutControl.Root = this.layoutControlGroup1;
		this.rootLayoutControl.Size = new System.Drawing.Size(715, 575);
		this.rootLayoutControl.TabIndex = 1;
		this.rootLayoutControl.Text = "layoutControl1";
		// 
		// характеристикиТруControl
		// 
		this.характеристикиТруControl.Location = new System.Drawing.Point(25, 301);
		this.характеристикиТруControl.MaximumSize = new System.Drawing.Size(0, 29);
		this.характеристикиТруControl.MinimumSize = new System.Drawing.Size(0, 29);
		this.характеристикиТруControl.Name = "характеристикиТруControl";
		this.характеристикиТруControl.Size = new System.Drawing.Size(648, 29);
		this.характеристикиТруControl.TabIndex = 46;
		// 
		// окпд2ктруControl
		// 
		this.окпд2ктруControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.окпд2ктруControl.Location = new System.Drawing.Point(24, 252);
		this.окпд2ктруControl.MaximumSize = new System.Drawing.Size(0, 20);
		this.окпд2ктруControl.MinimumSize = new System.Drawing.Size(0, 20);
		this.окпд2ктруControl.Name = "окпд2ктруControl";
		this.окпд2ктруControl.Size = new System.Drawing.Size(650, 20);
		this.окпд2ктруControl.TabIndex = 45;
		this.окпд2ктруControl.КТРУPresenterCreator = null;
		this.окпд2ктруControl.ОКПД2PresenterCreator = null;
		// 
		// checkEditМедИзд
		// 
		this.checkEditМедИзд.Location = new System.Drawing.Point(24, 335);
		this.checkEditМедИзд.MenuManager = this.barManager;
		this.checkEditМедИзд.Name = "checkEditМедИзд";
		this.checkEditМедИзд.Properties.Caption = "Мед. изделие";
		this.checkEditМедИзд.Size = new System.Drawing.Size(650, 19);
		this.checkEditМедИзд.StyleController = this.rootLayoutControl;
		this.checkEditМедИзд.TabIndex = 43;
		// 
		// barManager
		// 
		this.barManager.DockControls.Add(this.barDockControl1);
		this.barManager.DockControls.Add(this.barDockControl2);
		this.barManager.DockControls.Add(this.barDockControl3);
		this.barManager.DockControls.Add(this.barDockControl4);
		this.barManager.Form = this;
		this.barManager.MaxItemId = 0;
		this.barManager.MdiMenuMergeStyle = DevExpress.XtraBars.BarMdiMenuMergeStyle.Never;
		// 
		// barDockControl1
		// 
		this.barDockControl1.CausesValidation = false;
		this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControl1.Location = new System.Drawing.Point(0, 0);
		this.barDockControl1.Manager = this.barManager;
		this.barDockControl1.Size = new System.Drawing.Size(715, 0);
		// 
		// barDockControl2
		// 
		this.barDockControl2.CausesValidation = false;
		this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControl2.Location = new System.Drawing.Point(0, 639);
		this.barDockControl2.Manager = this.barManager;
		this.barDockControl2.Size = new System.Drawing.Size(715, 0);
		// 
		// barDockControl3
		// 
		this.barDockControl3.CausesValidation = false;
		this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControl3.Location = new System.Drawing.Point(0, 0);
		this.barDockControl3.Manager = this.barManager;
		this.barDockControl3.Size = new System.Drawing.Size(0, 639);
		// 
		// barDockControl4
		// 
		this.barDockControl4.CausesValidation = false;
		this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControl4.Location = new System.Drawing.Point(715, 0);
		this.barDockControl4.Manager = this.barManager;
		this.barDockControl4.Size = new System.Drawing.Size(0, 639);
		// 
		// autoCompleteControl1
		// 
		this.autoCompleteControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.autoCompleteControl1.FormMinimumSize = new System.Drawing.Size(30, 20);
		this.autoCompleteControl1.Location = new System.Drawing.Point(537, 10);
		this.autoCompleteControl1.Manager = this.barManager;
		this.autoCompleteControl1.MinimumSize = new System.Drawing.Size(10, 10);
		this.autoCompleteControl1.Name = "autoCompleteControl1";
		this.autoCompleteControl1.Size = new System.Drawing.Size(150, 125);
		this.autoCompleteControl1.TabIndex = 7;
		this.autoCompleteControl1.Visible = false;
		// 
		// checkEditНацПреимущество
		// 
		this.checkEditНацПреимущество.Location = new System.Drawing.Point(460, 1187);
		this.checkEditНацПреимущество.Name = "checkEditНацПреимущество";
		this.checkEditНацПреимущество.Properties.AutoWidth = true;
		this.checkEditНацПреимущество.Properties.Caption = "Преимущество";
		this.checkEditНацПреимущество.Size = new System.Drawing.Size(97, 19);
		this.checkEditНацПреимущество.StyleController = this.rootLayoutControl;
		this.checkEditНацПреимущество.TabIndex = 42;
		// 
		// checkEditНацОграничение
		// 
		this.checkEditНацОграничение.Location = new System.Drawing.Point(242, 1187);
		this.checkEditНацОграничение.Name = "checkEditНацОграничение";
		this.checkEditНацОграничение.Properties.AutoWidth = true;
		this.checkEditНацОграничение.Properties.Caption = "Ограничение";
		this.checkEditНацОграничение.Size = new System.Drawing.Size(89, 19);
		this.checkEditНацОграничение.StyleController = this.rootLayoutControl;
		this.checkEditНацОграничение.TabIndex = 41;
		// 
		// checkEditНацЗапрет
		// 
		this.checkEditНацЗапрет.Location = new System.Drawing.Point(24, 1187);
		this.checkEditНацЗапрет.Name = "checkEditНацЗапрет";
		this.checkEditНацЗапрет.Properties.AutoWidth = true;
		this.checkEditНацЗапрет.Properties.Caption = "Запрет";
		this.checkEditНацЗапрет.Size = new System.Drawing.Size(58, 19);
		this.checkEditНацЗапрет.StyleController = this.rootLayoutControl;
		this.checkEditНацЗапрет.TabIndex = 40;
		// 
		// checkEditПредустановленоПО
		// 
		this.checkEditПредустановленоПО.Location = new System.Drawing.Point(24, 381);
		this.checkEditПредустановленоПО.Name = "checkEditПредустановленоПО";
		this.checkEditПредустановленоПО.Properties.AutoWidth = true;
		this.checkEditПредустановленоПО.Properties.Caption = "Предустановлено ПО";
		this.checkEditПредустановленоПО.Size = new System.Drawing.Size(131, 19);
		this.checkEditПредустановленоПО.StyleController = this.rootLayoutControl;
		this.checkEditПредустановленоПО.TabIndex = 43;
		// 
		// multiselectSearchableLookupНаименованиеПеречняНацРежим
		// 
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.LocateFieldCaption = null;
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.LocateFieldName = "";
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Location = new System.Drawing.Point(147, 1210);
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.MultiselectDisabled = false;
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Name = "multiselectSearchableLookupНаименованиеПеречняНацРежим";
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.SelectionChangedEventEnabled = false;
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Size = new System.Drawing.Size(527, 20);
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.StyleController = this.rootLayoutControl;
		this.multiselectSearchableLookupНаименованиеПеречняНацРежим.TabIndex = 44;
		// 
		// textBoxОбоснованиеПрепарата
		// 
		this.textBoxОбоснованиеПрепарата.Location = new System.Drawing.Point(24, 596);
		this.textBoxОбоснованиеПрепарата.MaximumSize = new System.Drawing.Size(0, 50);
		this.textBoxОбоснованиеПрепарата.MinimumSize = new System.Drawing.Size(0, 50);
		this.textBoxОбоснованиеПрепарата.Name = "textBoxОбоснованиеПрепарата";
		this.textBoxОбоснованиеПрепарата.Size = new System.Drawing.Size(650, 50);
		this.textBoxОбоснованиеПрепарата.StyleController = this.rootLayoutControl;
		this.textBoxОбоснованиеПрепарата.TabIndex = 39;
		// 
		// минимальныеТребованияTextBox
		// 
		this.минимальныеТребованияTextBox.Location = new System.Drawing.Point(24, 496);
		this.минимальныеТребованияTextBox.MaximumSize = new System.Drawing.Size(0, 50);
		this.минимальныеТребованияTextBox.MinimumSize = new System.Drawing.Size(0, 50);
		this.минимальныеТребованияTextBox.Name = "минимальныеТребованияTextBox";
		this.минимальныеТребованияTextBox.Size = new System.Drawing.Size(650, 50);
		this.минимальныеТребованияTextBox.StyleController = this.rootLayoutControl;
		this.минимальныеТребованияTextBox.TabIndex = 38;
		// 
		// обоснованиеХарактеристикTextBox
		// 
		this.обоснованиеХарактеристикTextBox.Location = new System.Drawing.Point(24, 423);
		this.обоснованиеХарактеристикTextBox.MaximumSize = new System.Drawing.Size(0, 50);
		this.обоснованиеХарактеристикTextBox.MinimumSize = new System.Drawing.Size(0, 50);
		this.обоснованиеХарактеристикTextBox.Name = "обоснованиеХарактеристикTextBox";
		this.обоснованиеХарактеристикTextBox.Size = new System.Drawing.Size(650, 50);
		this.обоснованиеХарактеристикTextBox.StyleController = this.rootLayoutControl;
		this.обоснованиеХарактеристикTextBox.TabIndex = 37;
		// 
		// memoEditОбоснованиеИскл
		// 
		this.memoEditОбоснованиеИскл.Location = new System.Drawing.Point(42, 1282);
		this.memoEditОбоснованиеИскл.MaximumSize = new System.Drawing.Size(0, 50);
		this.memoEditОбоснованиеИскл.MinimumSize = new System.Drawing.Size(0, 50);
		this.memoEditОбоснованиеИскл.Name = "memoEditОбоснованиеИскл";
		this.memoEditОбоснованиеИскл.Size = new System.Drawing.Size(632, 50);
		this.memoEditОбоснованиеИскл.StyleController = this.rootLayoutControl;
		this.memoEditОбоснованиеИскл.TabIndex = 35;
		// 
		// checkEditНацИскл
		// 
		this.checkEditНацИскл.Location = new System.Drawing.Point(24, 1239);
		this.checkEditНацИскл.MaximumSize = new System.Drawing.Size(200, 0);
		this.checkEditНацИскл.Name = "checkEditНацИскл";
		this.checkEditНацИскл.Properties.Caption = "Допускается исключение";
		this.checkEditНацИскл.Size = new System.Drawing.Size(200, 19);
		this.checkEditНацИскл.StyleController = this.rootLayoutControl;
		this.checkEditНацИскл.TabIndex = 35;
		// 
		// checkEditЛп
		// 
		this.checkEditЛп.Location = new System.Drawing.Point(24, 358);
		this.checkEditЛп.Name = "checkEditЛп";
		this.checkEditЛп.Properties.Caption = "Лекарственный препарат";
		this.checkEditЛп.Size = new System.Drawing.Size(650, 19);
		this.checkEditЛп.StyleController = this.rootLayoutControl;
		this.checkEditЛп.TabIndex = 32;
		// 
		// textEditЗнакиОбслуживания
		// 
		this.textEditЗнакиОбслуживания.Location = new System.Drawing.Point(24, 1027);
		this.textEditЗнакиОбслуживания.Name = "textEditЗнакиОбслуживания";
		this.textEditЗнакиОбслуживания.Size = new System.Drawing.Size(650, 20);
		this.textEditЗнакиОбслуживания.StyleController = this.rootLayoutControl;
		this.textEditЗнакиОбслуживания.TabIndex = 31;
		// 
		// checkEditДопускаетсяПоставкаЭквивалента
		// 
		this.checkEditДопускаетсяПоставкаЭквивалента.Location = new System.Drawing.Point(24, 981);
		this.checkEditДопускаетсяПоставкаЭквивалента.Name = "checkEditДопускаетсяПоставкаЭквивалента";
		this.checkEditДопускаетсяПоставкаЭквивалента.Properties.Caption = "Допускается поставка эквивалента";
		this.checkEditДопускаетсяПоставкаЭквивалента.Size = new System.Drawing.Size(650, 19);
		this.checkEditДопускаетсяПоставкаЭквивалента.StyleController = this.rootLayoutControl;
		this.checkEditДопускаетсяПоставкаЭквивалента.TabIndex = 30;
		// 
		// textEditТоварныйЗнак
		// 
		this.textEditТоварныйЗнак.Location = new System.Drawing.Point(24, 954);
		this.textEditТоварныйЗнак.Name = "textEditТоварныйЗнак";
		this.textEditТоварныйЗнак.Size = new System.Drawing.Size(650, 20);
		this.textEditТоварныйЗнак.StyleController = this.rootLayoutControl;
		this.textEditТоварныйЗнак.TabIndex = 29;
		// 
		// checkEditКоличествоТекстом
		// 
		this.checkEditКоличествоТекстом.Location = new System.Drawing.Point(24, 92);
		this.checkEditКоличествоТекстом.Name = "checkEditКоличествоТекстом";
		this.checkEditКоличествоТекстом.Properties.Caption = "Указать количество в текстовом виде";
		this.checkEditКоличествоТекстом.Size = new System.Drawing.Size(650, 19);
		this.checkEditКоличествоТекстом.StyleController = this.rootLayoutControl;
		this.checkEditКоличествоТекстом.TabIndex = 27;
		// 
		// textEditКоличествоТекстом
		// 
		this.textEditКоличествоТекстом.Location = new System.Drawing.Point(139, 115);
		this.textEditКоличествоТекстом.Name = "textEditКоличествоТекстом";
		this.textEditКоличествоТекстом.Size = new System.Drawing.Size(535, 20);
		this.textEditКоличествоТекстом.StyleController = this.rootLayoutControl;
		this.textEditКоличествоТекстом.TabIndex = 26;
		// 
		// labelControlСтоимостьНеСоответствует
		// 
		this.labelControlСтоимостьНеСоответствует.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.labelControlСтоимостьНеСоответствует.Appearance.ForeColor = System.Drawing.Color.Red;
		this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseFont = true;
		this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseForeColor = true;
		this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseTextOptions = true;
		this.labelControlСтоимостьНеСоответствует.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.labelControlСтоимостьНеСоответствует.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlСтоимостьНеСоответствует.Location = new System.Drawing.Point(24, 235);
		this.labelControlСтоимостьНеСоответствует.Name = "labelControlСтоимостьНеСоответствует";
		this.labelControlСтоимостьНеСоответствует.Size = new System.Drawing.Size(650, 13);
		this.labelControlСтоимостьНеСоответствует.StyleController = this.rootLayoutControl;
		this.labelControlСтоимостьНеСоответствует.TabIndex = 25;
		this.labelControlСтоимостьНеСоответствует.Text = "Сумма не равна произведению количества на цену за единицу измерения\r\n";
		// 
		// textEditСтоимостьПозиции
		// 
		this.textEditСтоимостьПозиции.Location = new System.Drawing.Point(139, 187);
		this.textEditСтоимостьПозиции.MaximumSize = new System.Drawing.Size(200, 0);
		this.textEditСтоимостьПозиции.Name = "textEditСтоимостьПозиции";
		this.textEditСтоимостьПозиции.Properties.MaxLength = 21;
		this.textEditСтоимостьПозиции.Size = new System.Drawing.Size(200, 20);
		this.textEditСтоимостьПозиции.StyleController = this.rootLayoutControl;
		this.textEditСтоимостьПозиции.TabIndex = 24;
		// 
		// textEditЦенаЗаЕдиницу
		// 
		this.textEditЦенаЗаЕдиницу.Location = new System.Drawing.Point(139, 163);
		this.textEditЦенаЗаЕдиницу.MaximumSize = new System.Drawing.Size(200, 0);
		this.textEditЦенаЗаЕдиницу.Name = "textEditЦенаЗаЕдиницу";
		this.textEditЦенаЗаЕдиницу.Properties.MaxLength = 21;
		this.textEditЦенаЗаЕдиницу.Size = new System.Drawing.Size(200, 20);
		this.textEditЦенаЗаЕдиницу.StyleController = this.rootLayoutControl;
		this.textEditЦенаЗаЕдиницу.TabIndex = 23;
		// 
		// textEditКоличествоЧислом
		// 
		this.textEditКоличествоЧислом.Location = new System.Drawing.Point(139, 139);
		this.textEditКоличествоЧислом.MaximumSize = new System.Drawing.Size(200, 0);
		this.textEditКоличествоЧислом.Name = "textEditКоличествоЧислом";
		this.textEditКоличествоЧислом.Properties.MaxLength = 21;
		this.textEditКоличествоЧислом.Size = new System.Drawing.Size(200, 20);
		this.textEditКоличествоЧислом.StyleController = this.rootLayoutControl;
		this.textEditКоличествоЧислом.TabIndex = 22;
		// 
		// лекарственныйПрепарат4ЗакупкаListControl
		// 
		this.лекарственныйПрепарат4ЗакупкаListControl.AllowRowsReorder = false;
		this.лекарственныйПрепарат4ЗакупкаListControl.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.лекарственныйПрепарат4ЗакупкаListControl.ExportToExcelEnabled = true;
		this.лекарственныйПрепарат4ЗакупкаListControl.FocusedRowSourceIndex = null;
		this.лекарственныйПрепарат4ЗакупкаListControl.Location = new System.Drawing.Point(23, 691);
		this.лекарственныйПрепарат4ЗакупкаListControl.MaximumSize = new System.Drawing.Size(0, 200);
		this.лекарственныйПрепарат4ЗакупкаListControl.MinimumSize = new System.Drawing.Size(303, 200);
		this.лекарственныйПрепарат4ЗакупкаListControl.Multiselect = false;
		this.лекарственныйПрепарат4ЗакупкаListControl.Name = "лекарственныйПрепарат4ЗакупкаListControl";
		this.лекарственныйПрепарат4ЗакупкаListControl.RowPopupMenu = null;
		this.лекарственныйПрепарат4ЗакупкаListControl.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
		this.лекарственныйПрепарат4ЗакупкаListControl.ShowIndicator = false;
		this.лекарственныйПрепарат4ЗакупкаListControl.Size = new System.Drawing.Size(652, 200);
		this.лекарственныйПрепарат4ЗакупкаListControl.TabIndex = 21;
		this.лекарственныйПрепарат4ЗакупкаListControl.TopBarVisible = true;
		this.лекарственныйПрепарат4ЗакупкаListControl.УсловноеФорматированиеVisible = true;
		// 
		// checkBoxНеобходимоУказатьСведенияОбУпаковке
		// 
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Location = new System.Drawing.Point(24, 553);
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Name = "checkBoxНеобходимоУказатьСведенияОбУпаковке";
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Size = new System.Drawing.Size(650, 20);
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.TabIndex = 18;
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Text = "Необходимо указать сведения об упаковке";
		this.checkBoxНеобходимоУказатьСведенияОбУпаковке.UseVisualStyleBackColor = true;
		// 
		// названиеTextBox
		// 
		this.названиеTextBox.Location = new System.Drawing.Point(139, 42);
		this.названиеTextBox.Name = "названиеTextBox";
		this.названиеTextBox.Size = new System.Drawing.Size(535, 20);
		this.названиеTextBox.StyleController = this.rootLayoutControl;
		this.названиеTextBox.TabIndex = 0;
		// 
		// единицаИзмеренияLookupControl
		// 
		this.единицаИзмеренияLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.единицаИзмеренияLookupControl.CanSelectParents = false;
		this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(139, 66);
		this.единицаИзмеренияLookupControl.Margin = new System.Windows.Forms.Padding(0);
		this.единицаИзмеренияLookupControl.MaximumSize = new System.Drawing.Size(200, 0);
		this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
		this.единицаИзмеренияLookupControl.NodeEqualityComparer = null;
		this.единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		this.единицаИзмеренияLookupControl.SelectedValue = null;
		this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(200, 22);
		this.единицаИзмеренияLookupControl.TabIndex = 9;
		this.единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
		// 
		// подразделениеLookupControl
		// 
		this.подразделениеLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.подразделениеLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.подразделениеLookupControl.Appearance.Options.UseFont = true;
		this.подразделениеLookupControl.CanSelectParents = true;
		this.подразделениеLookupControl.Location = new System.Drawing.Point(139, 1093);
		this.подразделениеLookupControl.Margin = new System.Windows.Forms.Padding(0);
		this.подразделениеLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		this.подразделениеLookupControl.Name = "подразделениеLookupControl";
		this.подразделениеLookupControl.NodeEqualityComparer = null;
		this.подразделениеLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		this.подразделениеLookupControl.SelectedValue = null;
		this.подразделениеLookupControl.Size = new System.Drawing.Size(535, 22);
		this.подразделениеLookupControl.TabIndex = 13;
		this.подразделениеLookupControl.TreeNodesEmbedder = null;
		// 
		// категорияРасходовLookupControl
		// 
		this.категорияРасходовLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.категорияРасходовLookupControl.CanSelectParents = true;
		this.категорияРасходовLookupControl.Location = new System.Drawing.Point(139, 1119);
		this.категорияРасходовLookupControl.Margin = new System.Windows.Forms.Padding(0);
		this.категорияРасходовLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		this.категорияРасходовLookupControl.Name = "категорияРасходовLookupControl";
		this.категорияРасходовLookupControl.NodeEqualityComparer = null;
		this.категорияРасходовLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		this.категорияРасходовLookupControl.SelectedValue = null;
		this.категорияРасходовLookupControl.Size = new System.Drawing.Size(535, 22);
		this.категорияРасходовLookupControl.TabIndex = 14;
		this.категорияРасходовLookupControl.TreeNodesEmbedder = null;
		// 
		// comboBoxEditТипОбъектаЗакупки
		// 
		this.comboBoxEditТипОбъектаЗакупки.Location = new System.Drawing.Point(139, 211);
		this.comboBoxEditТипОбъектаЗакупки.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.comboBoxEditТипОбъектаЗакупки.MaximumSize = new System.Drawing.Size(200, 0);
		this.comboBoxEditТипОбъектаЗакупки.Name = "comboBoxEditТипОбъектаЗакупки";
		this.comboBoxEditТипОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.comboBoxEditТипОбъектаЗакупки.Size = new System.Drawing.Size(200, 20);
		this.comboBoxEditТипОбъектаЗакупки.StyleController = this.rootLayoutControl;
		this.comboBoxEditТипОбъектаЗакупки.TabIndex = 10;
		// 
		// comboBoxEditУточнениеОКПД2
		// 
		this.comboBoxEditУточнениеОКПД2.Location = new System.Drawing.Point(137, 274);
		this.comboBoxEditУточнениеОКПД2.MaximumSize = new System.Drawing.Size(200, 0);
		this.comboBoxEditУточнениеОКПД2.Name = "comboBoxEditУточнениеОКПД2";
		this.comboBoxEditУточнениеОКПД2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.comboBoxEditУточнениеОКПД2.Size = new System.Drawing.Size(200, 20);
		this.comboBoxEditУточнениеОКПД2.StyleController = this.rootLayoutControl;
		this.comboBoxEditУточнениеОКПД2.TabIndex = 28;
		// 
		// layoutControlGroup1
		// 
		this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
		this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		this.layoutControlGroup1.GroupBordersVisible = false;
		this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupОбщаяИнформация,
            this.layoutControlGroupДополнительно,
            this.layoutControlGroupВариантыПоставки,
            this.layoutControlGroupТоварныйЗнак,
            this.layoutControlGroupНац});
		this.layoutControlGroup1.Name = "Root";
		this.layoutControlGroup1.Size = new System.Drawing.Size(698, 1360);
		this.layoutControlGroup1.TextVisible = false;
		// 
		// layoutControlGroupОбщаяИнформация
		// 
		this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
		this.layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
		this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке,
            this.layoutControlItemКоличествоЧислом,
            this.layoutControlItem2,
            this.layoutControlItemЦенаЗаЕдиницу,
            this.layoutControlItemСтоимость,
            this.layoutControlСтоимостьНеСоответствует,
            this.layoutControlItem7,
            this.layoutControlItemУточнениеОКПД2,
            this.layoutControlItemCheckEditЛп,
            this.layoutControlItemПредустановленоПО,
            this.layoutControlItemВыключательКоличествоТекстом,
            this.layoutControlItemКоличествоТекстом,
            this.layoutControlItemОбоснованиеТекстовыхХарактеристик,
            this.минимальныеТребованияlayoutControlItem,
            this.layoutControlItemОбоснованиеПрепарата,
            this.layoutControlItemCheckEditМедИзд,
            this.layoutControlItem5,
            this.layoutControlGroupХарактеристики});
		this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
		this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
		this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(678, 650);
		this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
		// 
		// layoutControlItem3
		// 
		this.layoutControlItem3.Control = this.названиеTextBox;
		this.layoutControlItem3.CustomizationFormText = "Название";
		this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem3.Name = "layoutControlItem3";
		this.layoutControlItem3.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItem3.Text = "Название";
		this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItem3.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItem3.TextToControlDistance = 5;
		// 
		// layoutControlItemНеобходимоУказатьСведенияОбУпаковке
		// 
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Control = this.checkBoxНеобходимоУказатьСведенияОбУпаковке;
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Location = new System.Drawing.Point(0, 508);
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Name = "layoutControlItem5";
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Size = new System.Drawing.Size(654, 27);
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.TextVisible = false;
		this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// 
		// layoutControlItemКоличествоЧислом
		// 
		this.layoutControlItemКоличествоЧислом.Control = this.textEditКоличествоЧислом;
		this.layoutControlItemКоличествоЧислом.Location = new System.Drawing.Point(0, 97);
		this.layoutControlItemКоличествоЧислом.Name = "layoutControlItemКоличествоЧислом";
		this.layoutControlItemКоличествоЧислом.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemКоличествоЧислом.Text = "Количество";
		this.layoutControlItemКоличествоЧислом.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItemКоличествоЧислом.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItemКоличествоЧислом.TextToControlDistance = 5;
		// 
		// layoutControlItem2
		// 
		this.layoutControlItem2.Control = this.единицаИзмеренияLookupControl;
		this.layoutControlItem2.CustomizationFormText = "Единица измерения";
		this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
		this.layoutControlItem2.Name = "layoutControlItem2";
		this.layoutControlItem2.Size = new System.Drawing.Size(654, 26);
		this.layoutControlItem2.Text = "Единица измерения";
		this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItem2.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItem2.TextToControlDistance = 5;
		// 
		// layoutControlItemЦенаЗаЕдиницу
		// 
		this.layoutControlItemЦенаЗаЕдиницу.Control = this.textEditЦенаЗаЕдиницу;
		this.layoutControlItemЦенаЗаЕдиницу.Location = new System.Drawing.Point(0, 121);
		this.layoutControlItemЦенаЗаЕдиницу.Name = "layoutControlItemЦенаЗаЕдиницу";
		this.layoutControlItemЦенаЗаЕдиницу.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemЦенаЗаЕдиницу.Text = "Цена за единицу";
		this.layoutControlItemЦенаЗаЕдиницу.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItemЦенаЗаЕдиницу.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItemЦенаЗаЕдиницу.TextToControlDistance = 5;
		// 
		// layoutControlItemСтоимость
		// 
		this.layoutControlItemСтоимость.Control = this.textEditСтоимостьПозиции;
		this.layoutControlItemСтоимость.Location = new System.Drawing.Point(0, 145);
		this.layoutControlItemСтоимость.Name = "layoutControlItemСтоимость";
		this.layoutControlItemСтоимость.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemСтоимость.Text = "Сумма";
		this.layoutControlItemСтоимость.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItemСтоимость.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItemСтоимость.TextToControlDistance = 5;
		// 
		// layoutControlСтоимостьНеСоответствует
		// 
		this.layoutControlСтоимостьНеСоответствует.Control = this.labelControlСтоимостьНеСоответствует;
		this.layoutControlСтоимостьНеСоответствует.Location = new System.Drawing.Point(0, 193);
		this.layoutControlСтоимостьНеСоответствует.Name = "layoutControlСтоимостьНеСоответствует";
		this.layoutControlСтоимостьНеСоответствует.Size = new System.Drawing.Size(654, 17);
		this.layoutControlСтоимостьНеСоответствует.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlСтоимостьНеСоответствует.TextVisible = false;
		// 
		// layoutControlItem7
		// 
		this.layoutControlItem7.Control = this.comboBoxEditТипОбъектаЗакупки;
		this.layoutControlItem7.CustomizationFormText = "Тип объекта закупки";
		this.layoutControlItem7.Location = new System.Drawing.Point(0, 169);
		this.layoutControlItem7.Name = "layoutControlItem7";
		this.layoutControlItem7.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItem7.Text = "Тип объекта закупки";
		this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItem7.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItem7.TextToControlDistance = 5;
		// 
		// layoutControlItemУточнениеОКПД2
		// 
		this.layoutControlItemУточнениеОКПД2.Control = this.comboBoxEditУточнениеОКПД2;
		this.layoutControlItemУточнениеОКПД2.CustomizationFormText = "Уточнение ОКПД2";
		this.layoutControlItemУточнениеОКПД2.Location = new System.Drawing.Point(0, 234);
		this.layoutControlItemУточнениеОКПД2.Name = "layoutControlItemУточнениеОКПД2";
		this.layoutControlItemУточнениеОКПД2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 4);
		this.layoutControlItemУточнениеОКПД2.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemУточнениеОКПД2.Text = "Уточнение ОКПД2";
		this.layoutControlItemУточнениеОКПД2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItemУточнениеОКПД2.TextSize = new System.Drawing.Size(108, 13);
		this.layoutControlItemУточнениеОКПД2.TextToControlDistance = 5;
		this.layoutControlItemУточнениеОКПД2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// 
		// layoutControlItemCheckEditЛп
		// 
		this.layoutControlItemCheckEditЛп.Control = this.checkEditЛп;
		this.layoutControlItemCheckEditЛп.Location = new System.Drawing.Point(0, 316);
		this.layoutControlItemCheckEditЛп.Name = "layoutControlItemCheckEditЛп";
		this.layoutControlItemCheckEditЛп.Size = new System.Drawing.Size(654, 23);
		this.layoutControlItemCheckEditЛп.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemCheckEditЛп.TextVisible = false;
		// 
		// layoutControlItemПредустановленоПО
		// 
		this.layoutControlItemПредустановленоПО.Control = this.checkEditПредустановленоПО;
		this.layoutControlItemПредустановленоПО.Location = new System.Drawing.Point(0, 339);
		this.layoutControlItemПредустановленоПО.Name = "layoutControlItemПредустановленоПО";
		this.layoutControlItemПредустановленоПО.Size = new System.Drawing.Size(654, 23);
		this.layoutControlItemПредустановленоПО.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemПредустановленоПО.TextVisible = false;
		// 
		// layoutControlItemВыключательКоличествоТекстом
		// 
		this.layoutControlItemВыключательКоличествоТекстом.Control = this.checkEditКоличествоТекстом;
		this.layoutControlItemВыключательКоличествоТекстом.Location = new System.Drawing.Point(0, 50);
		this.layoutControlItemВыключательКоличествоТекстом.Name = "layoutControlItemВыключательКоличествоТекстом";
		this.layoutControlItemВыключательКоличествоТекстом.Size = new System.Drawing.Size(654, 23);
		this.layoutControlItemВыключательКоличествоТекстом.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemВыключательКоличествоТекстом.TextVisible = false;
		// 
		// layoutControlItemКоличествоТекстом
		// 
		this.layoutControlItemКоличествоТекстом.Control = this.textEditКоличествоТекстом;
		this.layoutControlItemКоличествоТекстом.Location = new System.Drawing.Point(0, 73);
		this.layoutControlItemКоличествоТекстом.Name = "layoutControlItemКоличествоТекстом";
		this.layoutControlItemКоличествоТекстом.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemКоличествоТекстом.Text = "Количество";
		this.layoutControlItemКоличествоТекстом.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItemКоличествоТекстом.TextSize = new System.Drawing.Size(110, 13);
		this.layoutControlItemКоличествоТекстом.TextToControlDistance = 5;
		// 
		// layoutControlItemОбоснованиеТекстовыхХарактеристик
		// 
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Control = this.обоснованиеХарактеристикTextBox;
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Location = new System.Drawing.Point(0, 362);
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Name = "layoutControlItemОбоснованиеТекстовыхХарактеристик";
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Size = new System.Drawing.Size(654, 73);
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Text = "Обоснование включения дополнительной информации в сведения о товаре, работе, усл" +
    "уге";
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItemОбоснованиеТекстовыхХарактеристик.TextSize = new System.Drawing.Size(472, 13);
		// 
		// минимальныеТребованияlayoutControlItem
		// 
		this.минимальныеТребованияlayoutControlItem.Control = this.минимальныеТребованияTextBox;
		this.минимальныеТребованияlayoutControlItem.Location = new System.Drawing.Point(0, 435);
		this.минимальныеТребованияlayoutControlItem.Name = "минимальныеТребованияlayoutControlItem";
		this.минимальныеТребованияlayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		this.минимальныеТребованияlayoutControlItem.Size = new System.Drawing.Size(654, 73);
		this.минимальныеТребованияlayoutControlItem.Text = "Характеристики";
		this.минимальныеТребованияlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
		this.минимальныеТребованияlayoutControlItem.TextSize = new System.Drawing.Size(472, 13);
		// 
		// layoutControlItemОбоснованиеПрепарата
		// 
		this.layoutControlItemОбоснованиеПрепарата.Control = this.textBoxОбоснованиеПрепарата;
		this.layoutControlItemОбоснованиеПрепарата.Location = new System.Drawing.Point(0, 535);
		this.layoutControlItemОбоснованиеПрепарата.Name = "layoutControlItemОбоснованиеПрепарата";
		this.layoutControlItemОбоснованиеПрепарата.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		this.layoutControlItemОбоснованиеПрепарата.Size = new System.Drawing.Size(654, 73);
		this.layoutControlItemОбоснованиеПрепарата.Text = "Обоснование необходимости указания сведений об упаковке лек. препарата";
		this.layoutControlItemОбоснованиеПрепарата.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItemОбоснованиеПрепарата.TextSize = new System.Drawing.Size(472, 13);
		// 
		// layoutControlItemCheckEditМедИзд
		// 
		this.layoutControlItemCheckEditМедИзд.Control = this.checkEditМедИзд;
		this.layoutControlItemCheckEditМедИзд.Location = new System.Drawing.Point(0, 293);
		this.layoutControlItemCheckEditМедИзд.Name = "layoutControlItemCheckEditМедИзд";
		this.layoutControlItemCheckEditМедИзд.Size = new System.Drawing.Size(654, 23);
		this.layoutControlItemCheckEditМедИзд.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemCheckEditМедИзд.TextVisible = false;
		// 
		// layoutControlItem5
		// 
		this.layoutControlItem5.Control = this.окпд2ктруControl;
		this.layoutControlItem5.Location = new System.Drawing.Point(0, 210);
		this.layoutControlItem5.Name = "layoutControlItem5";
		this.layoutControlItem5.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem5.TextVisible = false;
		// 
		// layoutControlGroupХарактеристики
		// 
		this.layoutControlGroupХарактеристики.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemХарактеристикиТру});
		this.layoutControlGroupХарактеристики.Location = new System.Drawing.Point(0, 258);
		this.layoutControlGroupХарактеристики.Name = "layoutControlGroupХарактеристики";
		this.layoutControlGroupХарактеристики.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		this.layoutControlGroupХарактеристики.Size = new System.Drawing.Size(654, 35);
		this.layoutControlGroupХарактеристики.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		this.layoutControlGroupХарактеристики.TextVisible = false;
		// 
		// layoutControlItemХарактеристикиТру
		// 
		this.layoutControlItemХарактеристикиТру.Control = this.характеристикиТруControl;
		this.layoutControlItemХарактеристикиТру.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItemХарактеристикиТру.Name = "layoutControlItemХарактеристикиТру";
		this.layoutControlItemХарактеристикиТру.Size = new System.Drawing.Size(652, 33);
		this.layoutControlItemХарактеристикиТру.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemХарактеристикиТру.TextVisible = false;
		// 
		// layoutControlGroupДополнительно
		// 
		this.layoutControlGroupДополнительно.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.layoutControlGroupДополнительно.AppearanceGroup.Options.UseFont = true;
		this.layoutControlGroupДополнительно.CustomizationFormText = "Дополнительно";
		this.layoutControlGroupДополнительно.ExpandButtonVisible = true;
		this.layoutControlGroupДополнительно.ExpandOnDoubleClick = true;
		this.layoutControlGroupДополнительно.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.подразделениеlayoutControlItem,
            this.категорияlayoutControlItem});
		this.layoutControlGroupДополнительно.Location = new System.Drawing.Point(0, 1051);
		this.layoutControlGroupДополнительно.Name = "layoutControlGroupДополнительно";
		this.layoutControlGroupДополнительно.Size = new System.Drawing.Size(678, 94);
		this.layoutControlGroupДополнительно.Text = "Дополнительно";
		// 
		// подразделениеlayoutControlItem
		// 
		this.подразделениеlayoutControlItem.Control = this.подразделениеLookupControl;
		this.подразделениеlayoutControlItem.CustomizationFormText = "Подразделение";
		this.подразделениеlayoutControlItem.Location = new System.Drawing.Point(0, 0);
		this.подразделениеlayoutControlItem.Name = "подразделениеlayoutControlItem";
		this.подразделениеlayoutControlItem.Size = new System.Drawing.Size(654, 26);
		this.подразделениеlayoutControlItem.Text = "Подразделение";
		this.подразделениеlayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.подразделениеlayoutControlItem.TextSize = new System.Drawing.Size(110, 13);
		this.подразделениеlayoutControlItem.TextToControlDistance = 5;
		this.подразделениеlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// 
		// категорияlayoutControlItem
		// 
		this.категорияlayoutControlItem.Control = this.категорияРасходовLookupControl;
		this.категорияlayoutControlItem.CustomizationFormText = "Категория";
		this.категорияlayoutControlItem.Location = new System.Drawing.Point(0, 26);
		this.категорияlayoutControlItem.Name = "категорияlayoutControlItem";
		this.категорияlayoutControlItem.Size = new System.Drawing.Size(654, 26);
		this.категорияlayoutControlItem.Text = "Категория";
		this.категорияlayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.категорияlayoutControlItem.TextSize = new System.Drawing.Size(110, 13);
		this.категорияlayoutControlItem.TextToControlDistance = 5;
		this.категорияlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// 
		// layoutControlGroupВариантыПоставки
		// 
		this.layoutControlGroupВариантыПоставки.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		this.layoutControlGroupВариантыПоставки.AppearanceGroup.Options.UseFont = true;
		this.layoutControlGroupВариантыПоставки.CustomizationFormText = "Варианты поставки лекарственных препаратов";
		this.layoutControlGroupВариантыПоставки.ExpandButtonVisible = true;
		this.layoutControlGroupВариантыПоставки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
		this.layoutControlGroupВариантыПоставки.Location = new System.Drawing.Point(0, 650);
		this.layoutControlGroupВариантыПоставки.Name = "layoutControlGroupВариантыПоставки";
		this.layoutControlGroupВариантыПоставки.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
		this.layoutControlGroupВариантыПоставки.Size = new System.Drawing.Size(678, 244);
		this.layoutControlGroupВариантыПоставки.Text = "Варианты поставки лекарственных препаратов";
		this.layoutControlGroupВариантыПоставки.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// 
		// layoutControlItem4
		// 
		this.layoutControlItem4.Control = this.лекарственныйПрепарат4ЗакупкаListControl;
		this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem4.Name = "layoutControlItem4";
		this.layoutControlItem4.Size = new System.Drawing.Size(656, 204);
		this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem4.TextVisible = false;
		// 
		// layoutControlGroupТоварныйЗнак
		// 
		this.layoutControlGroupТоварныйЗнак.AllowCustomizeChildren = false;
		this.layoutControlGroupТоварныйЗнак.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		this.layoutControlGroupТоварныйЗнак.AppearanceGroup.Options.UseFont = true;
		this.layoutControlGroupТоварныйЗнак.ExpandButtonVisible = true;
		this.layoutControlGroupТоварныйЗнак.ExpandOnDoubleClick = true;
		this.layoutControlGroupТоварныйЗнак.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemТоварныйЗнакЭквивалент,
            this.layoutControlItemТоварныйЗнак,
            this.layoutControlItemЗнаки});
		this.layoutControlGroupТоварныйЗнак.Location = new System.Drawing.Point(0, 894);
		this.layoutControlGroupТоварныйЗнак.Name = "layoutControlGroupТоварныйЗнак";
		this.layoutControlGroupТоварныйЗнак.ShowInCustomizationForm = false;
		this.layoutControlGroupТоварныйЗнак.Size = new System.Drawing.Size(678, 157);
		this.layoutControlGroupТоварныйЗнак.Text = "Товарный знак";
		// 
		// layoutControlItemТоварныйЗнакЭквивалент
		// 
		this.layoutControlItemТоварныйЗнакЭквивалент.Control = this.checkEditДопускаетсяПоставкаЭквивалента;
		this.layoutControlItemТоварныйЗнакЭквивалент.Location = new System.Drawing.Point(0, 42);
		this.layoutControlItemТоварныйЗнакЭквивалент.Name = "layoutControlItemТоварныйЗнакЭквивалент";
		this.layoutControlItemТоварныйЗнакЭквивалент.Size = new System.Drawing.Size(654, 26);
		this.layoutControlItemТоварныйЗнакЭквивалент.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
		this.layoutControlItemТоварныйЗнакЭквивалент.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemТоварныйЗнакЭквивалент.TextVisible = false;
		// 
		// layoutControlItemТоварныйЗнак
		// 
		this.layoutControlItemТоварныйЗнак.Control = this.textEditТоварныйЗнак;
		this.layoutControlItemТоварныйЗнак.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItemТоварныйЗнак.Name = "layoutControlItemТоварныйЗнак";
		this.layoutControlItemТоварныйЗнак.Size = new System.Drawing.Size(654, 42);
		this.layoutControlItemТоварныйЗнак.Text = "Товарный знак";
		this.layoutControlItemТоварныйЗнак.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		this.layoutControlItemТоварныйЗнак.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItemТоварныйЗнак.TextSize = new System.Drawing.Size(76, 13);
		this.layoutControlItemТоварныйЗнак.TextToControlDistance = 5;
		// 
		// layoutControlItemЗнаки
		// 
		this.layoutControlItemЗнаки.Control = this.textEditЗнакиОбслуживания;
		this.layoutControlItemЗнаки.Location = new System.Drawing.Point(0, 68);
		this.layoutControlItemЗнаки.Name = "layoutControlItemЗнаки";
		this.layoutControlItemЗнаки.Size = new System.Drawing.Size(654, 47);
		this.layoutControlItemЗнаки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
		this.layoutControlItemЗнаки.Text = "Знаки обслуживания, фирменные наименования, патенты, полезные модели, промышлен" +
    "ные образцы";
		this.layoutControlItemЗнаки.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		this.layoutControlItemЗнаки.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItemЗнаки.TextSize = new System.Drawing.Size(524, 13);
		this.layoutControlItemЗнаки.TextToControlDistance = 5;
		// 
		// layoutControlGroupНац
		// 
		this.layoutControlGroupНац.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		this.layoutControlGroupНац.AppearanceGroup.Options.UseFont = true;
		this.layoutControlGroupНац.ExpandButtonVisible = true;
		this.layoutControlGroupНац.ExpandOnDoubleClick = true;
		this.layoutControlGroupНац.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemНацИскл,
            this.layoutControlItemОбоснованиеНацИскл,
            this.layoutControlItemНацЗапрет,
            this.layoutControlItemНацОграничение,
            this.layoutControlItemНацПреимущество,
            this.layoutControlItemНаименованиеПеречняНацРежим});
		this.layoutControlGroupНац.Location = new System.Drawing.Point(0, 1145);
		this.layoutControlGroupНац.Name = "layoutControlGroupНац";
		this.layoutControlGroupНац.Size = new System.Drawing.Size(678, 195);
		this.layoutControlGroupНац.Text = "Нац. режим";
		// 
		// layoutControlItemНацИскл
		// 
		this.layoutControlItemНацИскл.Control = this.checkEditНацИскл;
		this.layoutControlItemНацИскл.Location = new System.Drawing.Point(0, 47);
		this.layoutControlItemНацИскл.Name = "layoutControlItemНацИскл";
		this.layoutControlItemНацИскл.Size = new System.Drawing.Size(654, 28);
		this.layoutControlItemНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
		this.layoutControlItemНацИскл.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemНацИскл.TextVisible = false;
		// 
		// layoutControlItemОбоснованиеНацИскл
		// 
		this.layoutControlItemОбоснованиеНацИскл.Control = this.memoEditОбоснованиеИскл;
		this.layoutControlItemОбоснованиеНацИскл.Location = new System.Drawing.Point(0, 75);
		this.layoutControlItemОбоснованиеНацИскл.Name = "layoutControlItemОбоснованиеНацИскл";
		this.layoutControlItemОбоснованиеНацИскл.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 4, 3);
		this.layoutControlItemОбоснованиеНацИскл.Size = new System.Drawing.Size(654, 78);
		this.layoutControlItemОбоснованиеНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 3);
		this.layoutControlItemОбоснованиеНацИскл.Text = "Обоснование невозможности соблюдения запрета, ограничения";
		this.layoutControlItemОбоснованиеНацИскл.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		this.layoutControlItemОбоснованиеНацИскл.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItemОбоснованиеНацИскл.TextSize = new System.Drawing.Size(330, 13);
		this.layoutControlItemОбоснованиеНацИскл.TextToControlDistance = 5;
		// 
		// layoutControlItemНацЗапрет
		// 
		this.layoutControlItemНацЗапрет.Control = this.checkEditНацЗапрет;
		this.layoutControlItemНацЗапрет.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItemНацЗапрет.Name = "layoutControlItemНацЗапрет";
		this.layoutControlItemНацЗапрет.Size = new System.Drawing.Size(218, 23);
		this.layoutControlItemНацЗапрет.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemНацЗапрет.TextVisible = false;
		// 
		// layoutControlItemНацОграничение
		// 
		this.layoutControlItemНацОграничение.Control = this.checkEditНацОграничение;
		this.layoutControlItemНацОграничение.FillControlToClientArea = false;
		this.layoutControlItemНацОграничение.Location = new System.Drawing.Point(218, 0);
		this.layoutControlItemНацОграничение.Name = "layoutControlItemНацОграничение";
		this.layoutControlItemНацОграничение.Size = new System.Drawing.Size(218, 23);
		this.layoutControlItemНацОграничение.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemНацОграничение.TextVisible = false;
		// 
		// layoutControlItemНацПреимущество
		// 
		this.layoutControlItemНацПреимущество.Control = this.checkEditНацПреимущество;
		this.layoutControlItemНацПреимущество.Location = new System.Drawing.Point(436, 0);
		this.layoutControlItemНацПреимущество.Name = "layoutControlItemНацПреимущество";
		this.layoutControlItemНацПреимущество.Size = new System.Drawing.Size(218, 23);
		this.layoutControlItemНацПреимущество.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItemНацПреимущество.TextVisible = false;
		// 
		// layoutControlItemНаименованиеПеречняНацРежим
		// 
		this.layoutControlItemНаименованиеПеречняНацРежим.Control = this.multiselectSearchableLookupНаименованиеПеречняНацРежим;
		this.layoutControlItemНаименованиеПеречняНацРежим.Location = new System.Drawing.Point(0, 23);
		this.layoutControlItemНаименованиеПеречняНацРежим.Name = "layoutControlItemНаименованиеПеречняНацРежим";
		this.layoutControlItemНаименованиеПеречняНацРежим.Size = new System.Drawing.Size(654, 24);
		this.layoutControlItemНаименованиеПеречняНацРежим.Text = "Наименование перечня";
		this.layoutControlItemНаименованиеПеречняНацРежим.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		this.layoutControlItemНаименованиеПеречняНацРежим.TextSize = new System.Drawing.Size(118, 13);
		this.layoutControlItemНаименованиеПеречняНацРежим.TextToControlDistance = 5;
		// 
		// imageCollection
		// 
		this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
		this.imageCollection.InsertGalleryImage("info_16x16.png", "images/support/info_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/support/info_16x16.png"), 0);
		this.imageCollection.Images.SetKeyName(0, "info_16x16.png");
		// 
		// toolTipControllerBalloon
		// 
		this.toolTipControllerBalloon.ImageIndex = 0;
		this.toolTipControllerBalloon.ImageList = this.imageCollection;
		this.toolTipControllerBalloon.ShowBeak = true;
		// 
		// СпецификацияЗакупкиView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(715, 639);
		this.Controls.Add(this.barDockControl3);
		this.Controls.Add(this.barDockControl4);
		this.Controls.Add(this.barDockControl2);
		this.Controls.Add(this.barDockControl1);
		this.Name = "СпецификацияЗакупкиView";
		this.Text = "СпецификацияЗакупкиView";
		this.Title = "СпецификацияЗакупкиView";
		this.Controls.SetChildIndex(this.barDockControl1, 0);
		this.Controls.SetChildIndex(this.barDockControl2, 0);
		this.Controls.SetChildIndex(this.barDockControl4, 0);
		this.Controls.SetChildIndex(this.barDockControl3, 0);
		((System.ComponentModel.ISupportInitialize)(this.panelControlExtraBottom)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControlMainContent)).EndInit();
		this.panelControlMainContent.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
		this.rootLayoutControl.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.checkEditМедИзд.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацПреимущество.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацОграничение.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацЗапрет.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditПредустановленоПО.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.multiselectSearchableLookupНаименованиеПеречняНацРежим.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxОбоснованиеПрепарата.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.минимальныеТребованияTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.обоснованиеХарактеристикTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.memoEditОбоснованиеИскл.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditНацИскл.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditЛп.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditЗнакиОбслуживания.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditДопускаетсяПоставкаЭквивалента.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditТоварныйЗнак.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditКоличествоТекстом.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоТекстом.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditСтоимостьПозиции.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditЦенаЗаЕдиницу.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditКоличествоЧислом.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.названиеTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипОбъектаЗакупки.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditУточнениеОКПД2.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоЧислом)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЦенаЗаЕдиницу)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтоимость)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlСтоимостьНеСоответствует)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнениеОКПД2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditЛп)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредустановленоПО)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыключательКоличествоТекстом)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоличествоТекстом)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеТекстовыхХарактеристик)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.минимальныеТребованияlayoutControlItem)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеПрепарата)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditМедИзд)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupХарактеристики)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикиТру)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.подразделениеlayoutControlItem)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.категорияlayoutControlItem)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupВариантыПоставки)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupТоварныйЗнак)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТоварныйЗнакЭквивалент)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТоварныйЗнак)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗнаки)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНац)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацИскл)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбоснованиеНацИскл)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацЗапрет)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацОграничение)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНацПреимущество)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПеречняНацРежим)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Returns the code control's current value, which follows the selected classifier.
	/// </summary>
	public string GetОкпд2OrКтруCode()
	{
		return окпд2ктруControl.DataSource.Value;
	}

	/// <summary>
	/// Replaces the null creators set by InitializeComponent with the ones that open the classifier
	/// pickers.
	/// </summary>
	public void SetКодPresenterCreators(Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator, Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator)
	{
		окпд2ктруControl.ОКПД2PresenterCreator = окпд2PresenterCreator;
		окпд2ктруControl.КТРУPresenterCreator = ктруPresenterCreator;
	}
}
