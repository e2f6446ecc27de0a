/*
 * Edits one purchase specification item. Each field is exposed as an IDataSource bound to a
 * control from the designer part, so mapping code and presenters read and write values without
 * touching widgets. The constructor builds most data sources and ties their visibility predicates
 * to layout items. Init must run next: it creates the characteristics controller that UpdateLayout
 * and the Характеристики source dereference. The national-regime check boxes are folded into one
 * flags value, and AdjustНац and AdjustFormSize keep the form height in step with which layout
 * items are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Decree;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Закупки.Лп;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ListControls;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
	public partial class СпецификацияЗакупкиEditView : EditorView, IСпецификацияЗакупкиEditView, IСпецификацияЗакупкиMappingView, IЛекарственныйПрепаратContainerВИзвещенииMappingView
	{
		/// <summary>
		/// Backing source for the "Лекарственный препарат" check edit; published through ЭтоЛп.
		/// </summary>
		private CheckEditDataSource _этоЛп;
		/// <summary>
		/// Created in Init and null before it, so UpdateLayout and _характеристикиDs fail if Init
		/// has not run.
		/// </summary>
		private DialogDataSourceController<ХарактеристикиVm> _характеристикиDialogDataSourceController;
		/// <summary>
		/// Reads and writes the characteristics collection through the controller's current
		/// ХарактеристикиVm; see Init.
		/// </summary>
		private LambdaDataSource<ICollection<ХарактеристикаОбъектаЗакупки>> _характеристикиDs;
		/// <summary>
		/// Assigned in Init; called once per click of the change-drug button, so each search gets a
		/// fresh presenter.
		/// </summary>
		private Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> _поискЛекарственногоПрепаратаPresenterProvider;
		private ЛекарственныйПрепарат4ЗакупкаEditor _лекарственныйПрепарат4ЗакупкаEditor;
		/// <summary>
		/// Stored by Init and used later by CreateХарактеристикиVmEditor to build services and
		/// views.
		/// </summary>
		private IUIFactory ui;
		public IDataSource<string> ТоварныйЗнак_ТоварныйЗнак { get; private set;}
		public IDataSource<bool> ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента { get; private set;}

	    public IDataSource<bool> ЭтоЛп { get { return _этоЛп; } }
	    /// <summary>
	    /// _этоЛп's visibility predicate reads this same layout item, so hiding it also marks the
	    /// data source hidden.
	    /// </summary>
	    public void SetЭтоЛпVisible(bool v) { layoutControlItemCheckEditЛп.SetVisible(v); }

        public IDataSource<string> ТоварныйЗнак_ЗнакиОбслуживания { get; private set;}
        
	    

        /// <summary>
        /// Has no control of its own: GetНацРежим and SetНацРежим translate between the flags value
        /// and the three check edits.
        /// </summary>
        private LambdaDataSource<ОграниченияПоНацРежиму?> нацРежимDs;

        public IDataSource<ОграниченияПоНацРежиму?> НацРежим { get { return нацРежимDs; } }

        public IDataSource<bool?> ИсключенияНацРежим { get; }
        public IDataSource<string> ИсключенияНацРежимОбоснование { get; }
        public readonly IAutoCompleteControl AutoCompleteControl;
        private readonly IОкпд2Service _окпд2Service;

        /// <summary>
        /// SID and ExternalSid are dummy sources with no control behind them.
        /// </summary>
        public IDataSource<long?> SID { get; private set; }
		public IDataSource<string> ExternalSid { get; }

		public IDataSource<decimal?> Количество { get; private set;}
		public IDataSource<string> КоличествоТекстом { get; private set; }
		public IDataSource<bool> ИспользоватьКоличествоТекстом { get; private set; }
        
		/// <summary>
		/// Non-nullable view of the sum; an empty editor reads as 0 through NotNull(0.0M).
		/// </summary>
		public IDataSource<decimal> Сумма { get; private set; } 
	    public IDataSource<decimal?> ЦенаЗаЕдиницу { get; private set;}
        /// <summary>
        /// Kept as the concrete type so UpdateLayout can change its precision after construction.
        /// </summary>
        private DecimalDataSource ценаЗаЕдиницуDataSource;

        public DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl> КатегорияРасходов { get; set;}
		public IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        public IDataSource<string> УточнениеОКПД2 { get { return УточнениеОКПД2DataSourceAdapter; } }

		/// <summary>
		/// Returns the wrapper itself, so UpdateЕдиницаИзмеренияDataSource can swap the inner
		/// source while callers keep the same object.
		/// </summary>
		public DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl> ЕдиницаИзмерения { get { return ЕдиницаИзмеренияWrapper; } }
		public DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl> ЕдиницаИзмеренияWrapper { get; set; }

		/// <summary>
		/// Presents the combo's view-model items as plain code strings: reading yields vm.ОКПД2
		/// (null for no selection), writing builds a new vm through CreateУточнениеОкпд2Vm.
		/// </summary>
		private DataSourceAdapter<УточнениеОкпдVm,string> УточнениеОКПД2DataSourceAdapter { get; set;}
		/// <summary>
		/// Item shown in the clarification combo: a code plus a flag saying it is missing from the
		/// service's actual list.
		/// </summary>
		private class УточнениеОкпдVm
		{
			public string ОКПД2 { get; set; }
			public bool Obsolete { get; set; }
          
            /// <summary>
            /// Display text of the item; a code "10.1" flagged Obsolete shows as "10.1 исключен",
            /// otherwise the bare code.
            /// </summary>
            public override string ToString()
			{
				if (Obsolete)
				{
					return ОКПД2 + " исключен";
				}
				return ОКПД2;
			}

		    /// <summary>
		    /// Hashes only the code, matching Equals, so two vms for the same code agree whatever
		    /// their Obsolete flag.
		    /// </summary>
		    public override int GetHashCode()
		    {
		        return ОКПД2?.GetHashCode() ?? 0;
		    }

		    /// <summary>
		    /// Equality is by code alone, so a vm freshly built for a code equals the one already
		    /// in Items; null compares unequal.
		    /// </summary>
		    public override bool Equals(object obj)
		    {
		        if (ReferenceEquals(this, obj))
		        {
		            return true;
                }
                
                if (obj == null)
                {
                    return false;
                }

                var other = (УточнениеОкпдVm) obj;
                return Equals(other.ОКПД2, ОКПД2);
            }
		}

        /// <summary>
        /// Holds the combo items, replaced by FillУточнениеОКПД2; read and written from outside
        /// only through the string adapter.
        /// </summary>
        private ComboDataSource<УточнениеОкпдVm> УточнениеОКПД2DataSource { get; set; }
        
        public IDataSource<string> Описание { get; private set;}
		public IDataSource<ЛекарственныйПрепаратContainer4Извещение> ЛекарственныйПрепаратContainer
		{
			get { return ЛекарственныйПрепаратContainerWrapper; }
		}

        /// <summary>
        /// Wraps this view, which itself implements the container mapping view interface.
        /// </summary>
        public DataSourceWrapperBad<ЛекарственныйПрепаратContainer4Извещение, IЛекарственныйПрепаратContainerВИзвещенииMappingView> ЛекарственныйПрепаратContainerWrapper { get; private set; }
        /// <summary>
        /// This and the two drug properties below delegate to data sources owned by the list
        /// control.
        /// </summary>
        public IDataSource<ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант>> ДополнительныеВариантыПоставки { get { return лекарственныйПрепарат4ЗакупкаListControl.ВзаимозаменяемыеЛекарственныеПрепараты; } }

        public IDataSource<string> ОбоснованиеСведенийОбУпаковке { get; set; }
        public IDataSource<bool> НеобходимоУказатьСведенияОбУпаковке { get; set; }
	    public IDataSource<ЛекарственныйПрепарат4Закупка> ЛекарственныйПрепарат { get { return лекарственныйПрепарат4ЗакупкаListControl.ОсновнойЛекарственныйПрепарат; } }
        public IDataSource<ГруппаВзаимозаменяемости> ГруппаВзаимозаменяемости { get { return лекарственныйПрепарат4ЗакупкаListControl.ГруппаВзаимозаменяемости; } }

        /// <summary>
        /// Dummy source with no control; UpdateLayout writes the flag into it.
        /// </summary>
        public IDataSource<bool> НевозможноОпределитьКоличество { get; private set; } = new DummyDataSource<bool>();

        /// <summary>
        /// Starts with an empty handler, so the event is never null even with no subscribers.
        /// </summary>
        public event EventHandler НеобходимоУказатьСведенияОбУпаковкеChanged = (a, b) => { };

        public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> Подразделение { get; private set;}
		public IDataSource<string> МинимальныеТребования { get; private set; }

	    /// <summary>
	    /// Stores the ОКПД2 service, builds the controls, then creates data sources and wires
	    /// handlers; only the characteristics parts wait for Init.
	    /// </summary>
	    public СпецификацияЗакупкиEditView(
            IПоискКТРУService поискКтруService,
            OkeiService okeiService,
            IОкпд2Service окпд2Service
	    )
		{
            _окпд2Service = окпд2Service;
			InitializeComponent();

		    // Any change of the regime value reruns AdjustНац to show or hide the exception rows.
		    нацРежимDs = new LambdaDataSource<ОграниченияПоНацРежиму?>(GetНацРежим, SetНацРежим);
		    НацРежим.ValueChanged += (a, b) => { AdjustНац(); };

		    var исключенияНацРежимCheckEdit = new CheckEditNullableDataSource(checkEditНацИскл);
		    // The exception check box counts as visible only while both its group and its own row
		    // are shown.
		    исключенияНацРежимCheckEdit.SetVisibilityInfo(() => layoutControlGroupНац.GetVisible() && layoutControlItemНацИскл.GetVisible());
		    исключенияНацРежимCheckEdit.ValueChanged += (a, b) => { AdjustНац(); };
		    ИсключенияНацРежим = исключенияНацРежимCheckEdit;

		    var обоснованиеИсклDataSource = new StringDataSourceEx(memoEditОбоснованиеИскл);
		    // The rationale is treated as visible only when the group and its row are shown and
		    // the exception box is checked (true, not null).
		    обоснованиеИсклDataSource.SetVisibilityInfo(() => layoutControlGroupНац.GetVisible() && layoutControlItemОбоснованиеНацИскл.GetVisible() && ИсключенияНацРежим.Value == true);
		    memoEditОбоснованиеИскл.Properties.MaxLength = 2000;
		    ИсключенияНацРежимОбоснование = обоснованиеИсклDataSource;

		    _этоЛп = new CheckEditDataSource(checkEditЛп, false);
		    _этоЛп.SetVisibilityInfo(() => layoutControlItemCheckEditЛп.GetVisible());

            // Starts collapsed; the Load handler expands it again when trademark text is present.
            layoutControlGroupТоварныйЗнак.Expanded = false;
            // Each click gets a new search presenter, sets it to show equivalents, runs its dialog
            // and fills the list with the chosen drug.
            лекарственныйПрепарат4ЗакупкаListControl.ИзменитьЛекарственныйПрепаратButtonClicked += (s, e) =>
            {
                var поискLp = _поискЛекарственногоПрепаратаPresenterProvider();
                поискLp.НастроитьВыводЭквивалентов();

                var lp = поискLp.RunDialog(false, false, null);

                лекарственныйПрепарат4ЗакупкаListControl.Fill(lp);
            };

            // Edits the clicked row through the drug editor; a null result leaves the row
            // unchanged.
            лекарственныйПрепарат4ЗакупкаListControl.OpenForEdit += (s, e) =>
            {
                var lp = лекарственныйПрепарат4ЗакупкаListControl.GetЛекарственныйПрепарат4Закупка(e);
                var faceLp = _лекарственныйПрепарат4ЗакупкаEditor.StartEdit(lp);
                if (faceLp != null)
                {
                    лекарственныйПрепарат4ЗакупкаListControl.SetЛекарственныйПрепарат4Закупка(e, faceLp);
                }
            };

            классификаторКодаSwitchControl.Init(поискКтруService, окпд2Service);
            лекарственныйПрепарат4ЗакупкаListControl.Init(okeiService);
            SID = new DummyDataSource<long?>();
			ExternalSid = new DummyDataSource<string>();
			// Quantity defaults to 0, accepts only positive values and keeps 11 decimal places.
			Количество = new DecimalDataSource(textEditКоличествоЧислом, defaultValue: 0m).OnlyPositive().Precision(11);
			КоличествоТекстом = new StringDataSourceEx(textEditКоличествоТекстом);
			var ТоварныйЗнак_ТоварныйЗнакDataSource = new StringDataSourceEx(textEditТоварныйЗнак);
            ТоварныйЗнак_ТоварныйЗнакDataSource.SetVisibilityInfo(() => layoutControlGroupТоварныйЗнак.GetVisible());
			ТоварныйЗнак_ТоварныйЗнак = ТоварныйЗнак_ТоварныйЗнакDataSource;
            textEditТоварныйЗнак.Properties.MaxLength = 500;

            var ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента_DataSource = new CheckEditDataSource(checkEditДопускаетсяПоставкаЭквивалента);
		    ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента_DataSource.SetVisibilityInfo(() => layoutControlGroupТоварныйЗнак.GetVisible());
			ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента = ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента_DataSource;

			var ТоварныйЗнак_ЗнакиОбслуживания_DataSource = new StringDataSourceEx(textEditЗнакиОбслуживания );
            ТоварныйЗнак_ЗнакиОбслуживания_DataSource.SetVisibilityInfo(() => layoutControlGroupТоварныйЗнак.GetVisible());
			ТоварныйЗнак_ЗнакиОбслуживания = ТоварныйЗнак_ЗнакиОбслуживания_DataSource;
			textEditЗнакиОбслуживания.Properties.MaxLength = 500;

			ИспользоватьКоличествоТекстом = new CheckEditDataSource(checkEditКоличествоТекстом);
			ИспользоватьКоличествоТекстом.ValueChanged += ИспользоватьКоличествоТекстом_ValueChanged;

		    // The sum keeps 2 decimal places.
		    var сумма = new DecimalDataSource(textEditСтоимостьПозиции, defaultValue: 0.0M).OnlyPositive().Precision(2);
			Сумма = сумма.NotNull(0.0M);
			
			// Starts at 11 decimal places; UpdateLayout lowers this to 2 when no drug is shown.
			ценаЗаЕдиницуDataSource = new DecimalDataSource(textEditЦенаЗаЕдиницу).OnlyPositive().Precision(11);
			ЦенаЗаЕдиницу = ценаЗаЕдиницуDataSource;

			// Defaults to Товар; NotNull means the source never reports null.
			ТипОбъектаЗакупки = new EnumDataSource<ТипОбъектаЗакупки>(comboBoxEditТипОбъектаЗакупки, Domain.Контракты.ТипОбъектаЗакупки.Товар, false).NotNull();
			КатегорияРасходов = new DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl>(категорияРасходовLookupControl);

			Описание = new StringDataSourceEx(названиеTextBox);
			
			ЕдиницаИзмеренияWrapper = new DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
			Подразделение = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеLookupControl);
		    var минимальныеТребованияDataSource = new StringDataSourceEx(минимальныеТребованияTextBox);
            минимальныеТребованияDataSource.SetVisibilityInfo(() => минимальныеТребованияlayoutControlItem.GetVisible());
			МинимальныеТребования = минимальныеТребованияDataSource;
			
			// Gives the classifier search the item name as its starting text, but only when the
			// name is valid; otherwise args.Entity is left as it was.
			классификаторКодаSwitchControl.OnGetSearchText += (sender, args) =>
			{
				if (Описание.IsValid)
				{
					args.Entity = Описание.Value;
				}
			};

            // The combo's visibility predicate follows the clarification row, the same one
            // SetУточнениеОКПД2Visible toggles.
            УточнениеОКПД2DataSource = new ComboDataSource<УточнениеОкпдVm>(comboBoxEditУточнениеОКПД2);
		    УточнениеОКПД2DataSource.NotNull();
		    УточнениеОКПД2DataSource.SetVisibilityInfo(() => GetУточнениеОКПД2Visible());
		    УточнениеОКПД2DataSourceAdapter = new DataSourceAdapter<УточнениеОкпдVm, string>(УточнениеОКПД2DataSource, vm => vm?.ОКПД2, s => CreateУточнениеОкпд2Vm(s));

		    ОбоснованиеСведенийОбУпаковке = new AutoCompleteStringDataSource(textBoxОбоснованиеПрепарата);
			НеобходимоУказатьСведенияОбУпаковке = new CheckBoxDataSource(checkBoxНеобходимоУказатьСведенияОбУпаковке);

		    ЛекарственныйПрепаратContainerWrapper = new DataSourceWrapperBad<ЛекарственныйПрепаратContainer4Извещение, IЛекарственныйПрепаратContainerВИзвещенииMappingView>(this);
		    ОбоснованиеТекстовыхХарактеристик = new StringDataSourceEx(обоснованиеХарактеристикTextBox); 

			// Turns off automatic tab ordering, so the TabIndex values set in the designer part
			// decide focus order.
			rootLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
		    AutoCompleteControl = autoCompleteControl1;

		    ConfigurationRegistry.Register(AutoCompleteControl);
            ConfigurationRegistry.Register(лекарственныйПрепарат4ЗакупкаListControl);
            // Re-raises check-box changes as this view's own event with the view as sender.
            НеобходимоУказатьСведенияОбУпаковке.ValueChanged += (s, a) =>
            {
                НеобходимоУказатьСведенияОбУпаковкеChanged?.Invoke(this,new EventArgs());
            };

            // On load, expands the trademark group if either text is filled, and the regime group
            // unless the value equals Нет; a null value, returned while the group is hidden, is
            // compared as the enum's default.
            Load += (a, b) =>
            {
                layoutControlGroupТоварныйЗнак.Expanded = IsТоварныйЗнакFilled();
                layoutControlGroupНац.Expanded = НацРежим.Value.GetValueOrDefault() != ОграниченияПоНацРежиму.Нет;
                AdjustНац();
            };

            // Check-box handlers attach only once the form is shown, so check changes made
            // earlier, such as SetНацРежим during mapping, raise no ValueChanged from the boxes.
            Shown += (a, b) =>
            {
                checkEditНацЗапрет.CheckedChanged += (c, d) => нацРежимDs.FireValueChanged();
                checkEditНацОграничение.CheckedChanged += (e, f) => нацРежимDs.FireValueChanged();
                checkEditНацПреимущество.CheckedChanged += (g, h) => нацРежимDs.FireValueChanged();
            };

            // Expanding or collapsing any group recomputes the form height.
            rootLayoutControl.GroupExpandChanged += (a, b) => AdjustFormSize();
		}

	    /// <summary>
	    /// Null clears all three boxes; otherwise each box mirrors its flag, so Запрет|Преимущество
	    /// checks the first and third boxes.
	    /// </summary>
	    private void SetНацРежим(ОграниченияПоНацРежиму? f)
	    {
	        if (f == null)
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
        /// Null while the group is hidden; otherwise ORs the flags of the checked boxes, so only
        /// Ограничение gives Ограничение and none gives Нет.
        /// </summary>
        private ОграниченияПоНацРежиму? GetНацРежим()
	    {
	        if (!layoutControlGroupНац.GetVisible())
	        {
	            return null;
	        }

	        ОграниченияПоНацРежиму res = ОграниченияПоНацРежиму.Нет;

	        if (checkEditНацЗапрет.Checked)
	        {
                res |= ОграниченияПоНацРежиму.Запрет;
	        }

	        if (checkEditНацОграничение.Checked)
	        {
                res |= ОграниченияПоНацРежиму.Ограничение;
            }

	        if (checkEditНацПреимущество.Checked)
	        {
                res |= ОграниченияПоНацРежиму.Преимущество;
            }

	        return res;
	    }

        /// <summary>
        /// Shows the exception row only when ban or restriction is checked; preference alone never
        /// shows it. The rationale row appears only when the exception box is checked and its row
        /// is visible, so the exception row must be set first. The form is resized only if either
        /// visibility actually changed.
        /// </summary>
        private void AdjustНац()
	    {
            if (!layoutControlGroupНац.GetVisible())
            {
                return;
            }

            (bool, bool) oldState = (layoutControlItemОбоснованиеНацИскл.GetVisible(), layoutControlItemНацИскл.GetVisible());

	        layoutControlItemНацИскл.SetVisible(checkEditНацЗапрет.Checked || checkEditНацОграничение.Checked);
	        layoutControlItemОбоснованиеНацИскл.SetVisible(checkEditНацИскл.Checked && layoutControlItemНацИскл.GetVisible());

            (bool, bool) newState = (layoutControlItemОбоснованиеНацИскл.GetVisible(), layoutControlItemНацИскл.GetVisible());

            if (oldState.Item1 != newState.Item1 || oldState.Item2 != newState.Item2)
            {
                AdjustFormSize();
            }
        }

        /// <summary>
        /// Builds a combo item for a code, marking it obsolete when the service's actual list lacks
        /// it.
        /// </summary>
        private УточнениеОкпдVm CreateУточнениеОкпд2Vm(string s)
		{
			return new УточнениеОкпдVm
			{
				ОКПД2 = s,
				Obsolete = IsОкпд2Obsolete(s)
			};
		}

	    /// <summary>
	    /// Obsolete means the code is absent from the ОКПД2 service's Actual collection.
	    /// </summary>
	    private bool IsОкпд2Obsolete(string s)
	    {
	        return !_окпд2Service.Actual.Contains(s);
	    }

		/// <summary>
		/// Counts as filled when either the trademark or the service-marks text is non-empty.
		/// </summary>
		private bool IsТоварныйЗнакFilled()
		{
			return !string.IsNullOrEmpty(ТоварныйЗнак_ТоварныйЗнак.Value) || !string.IsNullOrEmpty(ТоварныйЗнак_ЗнакиОбслуживания.Value);
		}

		public void SetМедИзделиеIcon(bool visible)
		{
			классификаторКодаSwitchControl.SetМедИзделиеIcon(visible);
		}
		
		public void SetKtru(Domain.ReadonlyСправочники.КТРУ ктру)
		{
			классификаторКодаSwitchControl.SetKtru(ктру);
		}

        /// <summary>
        /// Replaces the combo items first, then selects through the adapter; the new vm it builds
        /// matches the listed item by code equality.
        /// </summary>
        public void FillУточнениеОКПД2(IEnumerable<string> классификацииКТРУ, string кодОкпд)
        {
            УточнениеОКПД2DataSource.Items = классификацииКТРУ.Select(s => CreateУточнениеОкпд2Vm(s));
            УточнениеОКПД2.Value = кодОкпд;
        }

        /// <summary>
        /// Switches between numeric and text quantity rows; exactly one is shown, and layout is
        /// suspended around the pair.
        /// </summary>
        private void ИспользоватьКоличествоТекстом_ValueChanged(object sender, ValueEventArgs<bool> e)
		{
			SuspendLayout();
			layoutControlItemКоличествоЧислом.SetVisible(!e.ValueState.Value);
			layoutControlItemКоличествоТекстом.SetVisible(e.ValueState.Value);
			ResumeLayout();
		}

		/// <summary>
		/// Saves the current unit, swaps the inner source, then writes the unit back, so the
		/// selection survives the swap.
		/// </summary>
		public void UpdateЕдиницаИзмеренияDataSource(IDataSource<ЕдиницаИзмерения> единицаИзмеренияDataSource)
		{
			var old = ЕдиницаИзмеренияWrapper.Value;
			ЕдиницаИзмеренияWrapper.InnerDataSource = единицаИзмеренияDataSource;
			ЕдиницаИзмеренияWrapper.Value = old;
		}

		public void SetНазваниеReadOnly(bool readOnly)
		{
			названиеTextBox.Properties.ReadOnly = readOnly;
		}

        public string GetОписаниеКлассификатора()
        {
            return классификаторКодаSwitchControl.GetОписание();
        }

		/// <summary>
		/// With the switch shown, the rows follow the current text-mode value; hiding it forces
		/// text mode off and shows only the numeric row.
		/// </summary>
		public void SetПереключательКоличествоТекстомVisible(bool visible)
		{
			SuspendLayout();
			layoutControlItemВыключательКоличествоТекстом.SetVisible(visible);
			if (visible)
			{
                layoutControlItemКоличествоЧислом.SetVisible(!ИспользоватьКоличествоТекстом.Value);
				layoutControlItemКоличествоТекстом.SetVisible(ИспользоватьКоличествоТекстом.Value);
			}
			else
			{
				ИспользоватьКоличествоТекстом.Value = false;
				layoutControlItemКоличествоЧислом.SetVisible(true);
				layoutControlItemКоличествоТекстом.SetVisible(false);
			}
			ResumeLayout();
		}

 
		/// <summary>
		/// Resets both quantity values and hides all three quantity rows; the text-mode flag itself
		/// is left unchanged.
		/// </summary>
		public void ОчиститьИСкрытьВсеКоличество()
		{
			SuspendLayout();
			Количество.ResetToDefault();
			КоличествоТекстом.ResetToDefault();
			layoutControlItemВыключательКоличествоТекстом.SetVisible(false);
			layoutControlItemКоличествоЧислом.SetVisible(false);
			layoutControlItemКоличествоТекстом.SetVisible(false);
			ResumeLayout();
		}

		public void ShowЕдиницаИзмеренияИзмененаMessage()
		{
			toolTipControllerBalloon.ShowHint("Мы изменили единицу измерения", null, единицаИзмеренияLookupControl, DevExpress.Utils.ToolTipLocation.BottomLeft);
		}

        /// <summary>
        /// Applies presenter and module-settings visibility in one pass, then resizes once; needs
        /// Init, because it refreshes the characteristics description.
        /// </summary>
        public void UpdateLayout(
            bool показыватьМинимальныеТребования, 
            bool показыватьОбоснование, 
            bool показыватьГалкуНеобходимыСведенияОбУпаковке,
            bool показыватьЛекарственныйПрепарат,
            bool невозможноОпределитьКоличество,
            bool показыватьТоварныйЗнак,
            IModuleSettings moduleSettings
        )
        {
            минимальныеТребованияlayoutControlItem.SetVisible(показыватьМинимальныеТребования);
            emptySpaceItemМинимальныеТребования.SetVisible(показыватьМинимальныеТребования);

            layoutControlItemОбоснованиеПрепарата.SetVisible(показыватьОбоснование);

            layoutControlGroupВариантыПоставки.SetVisible(показыватьЛекарственныйПрепарат);
            
            // Price per unit keeps 11 decimal places when a drug is shown, otherwise 2.
            ценаЗаЕдиницуDataSource.Precision(
                показыватьЛекарственныйПрепарат
                    ? 11
                    : 2
            );

            категорияlayoutControlItem.SetVisible(moduleSettings.КатегорииРасходов);
            подразделениеlayoutControlItem.SetVisible(moduleSettings.Подразделения);

            layoutControlItemНеобходимоУказатьСведенияОбУпаковке.SetVisible(показыватьГалкуНеобходимыСведенияОбУпаковке);

            НевозможноОпределитьКоличество.Value = невозможноОпределитьКоличество;
            // When quantity cannot be determined, the sum and numeric quantity rows hide and the
            // quantity is cleared to null.
            layoutControlItemСтоимость.SetVisible(!невозможноОпределитьКоличество);
            layoutControlItemКоличествоЧислом.SetVisible(!невозможноОпределитьКоличество);
            if (невозможноОпределитьКоличество)
            {
                Количество.Value = null;
            }
                
            _характеристикиDialogDataSourceController.UpdateDescription();

            // Must follow the category and department visibility calls above, since it reads those
            // two rows.
            ОбновитьВидимостьГруппыДополнительно();
            layoutControlGroupТоварныйЗнак.SetVisible(показыватьТоварныйЗнак);
            
            AdjustFormSize();
        }

		/// <summary>
		/// Sets the client height to the root group's minimum height plus 50, keeping the width; a
		/// minimum of 1000 gives 1050. Runs through Invoke, on the control's UI thread.
		/// </summary>
		private void AdjustFormSize()
		{
			Invoke((MethodInvoker) (() => { ClientSize = new Size(ClientSize.Width, layoutControlGroup1.MinSize.Height + 50); }));
		}

        /// <summary>
        /// The additional group stays visible while at least one of its two rows is set to Always.
        /// </summary>
        private void ОбновитьВидимостьГруппыДополнительно()
        {
            layoutControlGroupДополнительно.SetVisible(
                подразделениеlayoutControlItem.Visibility == LayoutVisibility.Always
                || категорияlayoutControlItem.Visibility == LayoutVisibility.Always
            );
        }

        public IDataSource<string> ОКПД2 { get { return классификаторКодаSwitchControl.ОКПД2; } }
		
		public IDataSource<string> ОбоснованиеТекстовыхХарактеристик { get; private set; }

		public IDataSource<string> КТРУ { get { return классификаторКодаSwitchControl.КТРУ; } }

		public IDataSource<КлассификаторКода> КлассификаторКода { get { return классификаторКодаSwitchControl.КлассификаторКодаDataSource; } }

		/// <summary>
		/// Explicit interface members expose the wrapper-typed properties as plain data sources for
		/// mapping.
		/// </summary>
		IDataSource<ICollection<ХарактеристикаОбъектаЗакупки>> IСпецификацияЗакупкиMappingView.Характеристики { get { return _характеристикиDs; } }
		IDataSource<КатегорияРасходов> IСпецификацияЗакупкиMappingView.КатегорияРасходов { get { return КатегорияРасходов; } }
		IDataSource<ЕдиницаИзмерения> IСпецификацияЗакупкиMappingView.ЕдиницаИзмерения { get { return ЕдиницаИзмерения; } }
		IDataSource<Подразделение> IСпецификацияЗакупкиMappingView.Подразделение { get { return Подразделение; } }
        public IЛекарственныйПрепаратContainerВИзвещенииMappingView ЛекарственныйПрепаратContainerВИзвещенииMappingView { get { return this; } }

        /// <summary>
        /// МедИзделие and НКМИ are dummy sources with no control on this form.
        /// </summary>
        public IDataSource<МедИзделиеEnum> МедИзделие { get; } = new DummyDataSource<МедИзделиеEnum>(default(МедИзделиеEnum));
        public IDataSource<string> НКМИ { get; } = new DummyDataSource<string>();

        public string GetКодТовара()
		{
			return классификаторКодаSwitchControl.GetКод();
		}

		public void SetКодPresenterCreators(Func<object, КлассификаторPresenter> окпд2PresenterCreator, Func<object, КлассификаторPresenter> ктруPresenterCreator)
		{
			классификаторКодаSwitchControl.ОКПД2PresenterCreator = окпд2PresenterCreator;
			классификаторКодаSwitchControl.КТРУPresenterCreator = ктруPresenterCreator;
		}

		public void SetОбоснованиеТекстовыхХарактеристикVisible(bool visible)
		{
			layoutControlItemОбоснованиеТекстовыхХарактеристик.SetVisible(visible);
		}

		protected override string EntityName { get { return "Спецификация"; } }

        /// <summary>
        /// Write-only switch for the red warning row saying the sum differs from quantity times
        /// price; the comparison itself is not done here.
        /// </summary>
        public bool СтоимостьWarningVisible
		{
			set { layoutControlСтоимостьНеСоответствует.SetVisible(value); }
		}

		public void SetХарактеристикиVisible(bool visible)
		{
			layoutControlItemХарактеристики.SetVisible(visible);
		}

		public void SetУточнениеОКПД2Visible(bool visible)
		{
			layoutControlItemУточнениеОКПД2.SetVisible(visible);
		}

		public bool GetУточнениеОКПД2Visible()
		{
			return layoutControlItemУточнениеОКПД2.GetVisible();
		}

		/// <summary>
		/// After the base focus logic, a read-only name field sends focus to the numeric quantity
		/// editor instead.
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

		/// <summary>
		/// Completes setup the constructor cannot do: it stores the UI factory, builds the
		/// characteristics controller and the source over it, and keeps the drug search and drug
		/// editor hooks.
		/// </summary>
		public void Init(
			IUIFactory ui,
			ЛекарственныйПрепарат4ЗакупкаEditor лекарственныйПрепарат4ЗакупкаEditor,
			bool инструкцияХарактеристикиОбязательна
		)
		{
			this.ui = ui;
			_характеристикиDialogDataSourceController = new DialogDataSourceController<ХарактеристикиVm>
				(
					dialogDataSourceViewХарактеристики,
					() => CreateХарактеристикиVmEditor(КТРУ, КлассификаторКода, инструкцияХарактеристикиОбязательна),
					x => СпецификацияЗакупкиEditor.GetОписаниеХарактеристик(x.Характеристики, true, КлассификаторКода.Value == Domain.КлассификаторКода.КТРУ)
				);
			// Reading returns the controller's current list; writing wraps the collection in a new
			// vm whose code is the ОКПД2 value when the classifier is ОКПД2 and the КТРУ value
			// otherwise.
			_характеристикиDs = new LambdaDataSource<ICollection<ХарактеристикаОбъектаЗакупки>>(
				() => _характеристикиDialogDataSourceController.Value.Характеристики,
				x => _характеристикиDialogDataSourceController.Value = new ХарактеристикиVm
				{
					Характеристики = x.ToList(),
					Классификатор = КлассификаторКода.Value,
					КодКтруИлиОкпд = КлассификаторКода.Value == Domain.КлассификаторКода.ОКПД2 ? ОКПД2.Value : КТРУ.Value
				}
			);
			_поискЛекарственногоПрепаратаPresenterProvider = ui.CreateПоискЛекарственныхПрепаратовВЕИСPresenter;
			_лекарственныйПрепарат4ЗакупкаEditor = лекарственныйПрепарат4ЗакупкаEditor;
			// Controller changes are re-raised on _характеристикиDs so mapping subscribers see
			// them.
			_характеристикиDialogDataSourceController.ValueChanged += (s, e) => _характеристикиDs.FireValueChanged();
		}

		/// <summary>
		/// Called through the controller's factory whenever a characteristics editor is needed; one
		/// КТРУ search service instance is shared by the view and the editor.
		/// </summary>
		private IEditor<ХарактеристикиVm> CreateХарактеристикиVmEditor(
			IDataSource<string> ктруDataSource, 
			IDataSource<Domain.КлассификаторКода> классификаторКодаDataSource,
			bool инструкцияОбязательна
		)
		{
            var service = ui.ServiceFactory.GetПоискКТРУService();

            return new ХарактеристикиЗакупкиEditor(
				new РедактированиеХарактеристикView(
					ui,
                    service,
					ктруDataSource,
					классификаторКодаDataSource,
					ui.GetMessageView(),
					ui.GetOkeiService(),
					инструкцияОбязательна
				),
                service);
		}
	}
}
