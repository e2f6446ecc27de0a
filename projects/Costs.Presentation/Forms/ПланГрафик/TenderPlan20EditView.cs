/*
 * Editor view for a plan-schedule. It wraps its designer controls in IDataSource adapters and
 * re-raises button clicks as plain events for whoever subscribes. The constructor has to run
 * InitializeComponent first, because every wrapper it builds takes a designer-created control.
 * Along the way it fills two dictionaries, keyed by ТипОсобойЗакупки, with one list control and
 * one data source per special-purchase tab; ОсобыеЗакупки is later built over them.
 * InitAllОсобыеЗакупкиColumns is called from outside after construction, once an aggregator and
 * settings are available. Layout tab groups are mapped to TenderPlan20ViewTabs so that page
 * switches can be reported as enum values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Forms.ПланГрафик;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Mirivex.Controls.Config;
using Costs.Presentation.Properties;
using Costs.Presentation.View.ListControls;
using Costs.Presentation.Presenters.DataSources;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Costs.Domain;
using Costs.Domain.Services;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;
using Mirivex.Controls;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.View.Editors;

namespace Costs.Presentation.Forms.ПланГрафик {
    public partial class TenderPlan20EditView : EditorView, ITenderPlan20EditView {
	    /// <summary>
	    /// Each event starts with an empty delegate, so the handlers below can invoke it directly
	    /// without a null check even when nothing has subscribed.
	    /// </summary>
	    public event EventHandler RegNumLabelClicked = delegate { };
	    public event EventHandler ПроверитьНаОшибкиClicked = delegate { };
	    public event EventHandler ФормаОбоснованияClicked = delegate { };
	    public event EventHandler Export2EisClicked = delegate { };
	    public event EventHandler ЖурналВерсийClicked = delegate { };
	    public event EventHandler UpdateVersionClicked = delegate { };

	    public IDataSource<DateTime?> ДатаУтвержденияБазовойВерсии {get;}
	    public IDataSource<DateTime?> ДатаУтвержденияВерсии { get; }

	    /// <summary>
	    /// Filled only by CreateИтоговыеПозицииListDataSource. Dictionary.Add throws on a duplicate
	    /// key, so each ТипОсобойЗакупки can be registered only once.
	    /// </summary>
	    private readonly Dictionary<ТипОсобойЗакупки, ОсобыеЗакупкиListControl> суммыПоКБКListControls = new Dictionary<ТипОсобойЗакупки, ОсобыеЗакупкиListControl>();
	    /// <summary>
	    /// The instance is passed to ОсобыеЗакупкиDataSource at the end of the constructor, after
	    /// all CreateИтоговыеПозицииListDataSource calls have filled it.
	    /// </summary>
	    private readonly Dictionary<ТипОсобойЗакупки, IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>> суммыПоКБКDataSources = new Dictionary<ТипОсобойЗакупки, IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>>();

        public DataSourceWrapperBad<Заказчик,
            Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик> Заказчик { get;
	        private set;
        }

	    /// <summary>
	    /// The explicit interface member returns the same lookup wrapper, typed as
	    /// IDataSource&lt;Заказчик&gt;.
	    /// </summary>
	    IDataSource<Заказчик> ITenderPlan20MappingView.Заказчик => Заказчик;

        public IDataSource<НормативноПравовойАктПланаГрафикаЗакупок> НормативноПравовойАктПланаГрафика { get; }
        public IDataSource<string> РеестровыйНомерПГ { get; }
		public IDataSource<long> ExtId { get; }
	    public IDataSource<int> Год { get;}
        public IDataSource<int> ВерсияЕИС { get; }
        public IDataSource<ОтветственноеЛицо> Утвердил => УтвердилWrapper;

	    public IDataSource<bool> ОтправлятьВнешниеНомераПозиций {get;private set;}


        public IDataSource<ICollection<ПозицияПланаГрафикаЗакупок>> Позиции => ПозицииWrapper;

	    /// <summary>
	    /// Enum-to-group map, read in reverse by TabbedControlGroup2_SelectedPageChanged to turn
	    /// layout pages back into TenderPlan20ViewTabs values.
	    /// </summary>
	    private readonly IDictionary<TenderPlan20ViewTabs, LayoutGroup> tabs;

        public event EventHandler<TenderPlan20EditViewSelectedTabChangedEventArgs> SelectedTabChanged = delegate { };

	    public IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>> ОсобыеЗакупки {get; private set; }
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> МалыйОбъемДо600ЕПWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> МалыйОбъемДо600Wrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> УслугиПоРемонтуПомещенийWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> СлужебнаяКомандировкаWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> УслугиПреподавателяИЭкскурсоводаWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> ОбработкаСтатистическихДанныхWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> ДоступКБазамWrapper {get; private set;}
		public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> ЛекарственныеСредства2022Wrapper {get; private set;}
	    public DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> ЕдинственныйПоставщикWrapper {get; private set;}
		public DataSourceWrapperBad<ОтветственноеЛицо, 
            Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо> УтвердилWrapper {get; 
            private set;}
		public DataSourceWrapper<ICollection<ПозицияПланаГрафикаЗакупок>> ПозицииWrapper {get; private set;}

		public ПозицииПланГрафика20ListControl ПозицииПланГрафика20ListControl =>
			позицииПланГрафика20ListControl1;

	    public TenderPlan20EditView() {
		    InitializeComponent();
		    // Wired here rather than in the designer, unlike the other buttons.
		    btnUpdate.Click += btnUpdate_Click;
		    // панель кнопок (реализация IView)
		    IsModal = false;

		    // Must contain every page of tabbedControlGroup2. The tab-change handler looks pages
		    // up with First, which throws if a page is missing. The three entries match the three
		    // designer pages.
		    tabs = new Dictionary<TenderPlan20ViewTabs, LayoutGroup> {
			    { TenderPlan20ViewTabs.Общее, общееlayoutControlGroup },
			    { TenderPlan20ViewTabs.Позиции, позицииlayoutControlGroup },
			    { TenderPlan20ViewTabs.ОсобыеЗакупки, особыеlayoutControlGroup }
		    };


		    Заказчик = new DataSourceWrapperBad<Заказчик, Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик>(заказчикLookup);
			РеестровыйНомерПГ = new Mirivex.Controls.ControlWrappers.StringDataSourceEx(regNumLabel);
		    // Год and ExtId are DummyDataSource instances not tied to any control. The same Год
		    // instance is handed to every special-purchase list control.
		    Год = new DummyDataSource<int>();
		    ExtId = new DummyDataSource<long>();
		    // Adapts the label text to an int. Text that does not parse reads as 0, so the
		    // designer text "ver" gives 0. Writing 7 sets the text to "7".
		    ВерсияЕИС = new DataSourceAdapter<string, int>(new Mirivex.Controls.ControlWrappers.StringDataSource(labelВерсияЕИС, true), s => int.TryParse(s, out var v) ? v : 0, v => v.ToString());
		    НормативноПравовойАктПланаГрафика = new DummyDataSource<НормативноПравовойАктПланаГрафикаЗакупок>();



		    ДатаУтвержденияБазовойВерсии = new Mirivex.Controls.ControlWrappers.DateTimeWrappers.DateTimeDataSource(датаБазовойВерсииdateEdit);
		    ДатаУтвержденияВерсии = new Mirivex.Controls.ControlWrappers.DateTimeWrappers.DateTimeDataSource(датаВерсииdateEdit);

			ПозицииWrapper = new DataSourceWrapper<ICollection<ПозицияПланаГрафикаЗакупок>>();
			УтвердилWrapper = new DataSourceWrapperBad<ОтветственноеЛицо, Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо>(ответственныйЗаУтверждениеdxLookupControl);

			// Each call registers the control and its new wrapper under the given type in both
			// dictionaries, and returns that wrapper.
			МалыйОбъемДо600ЕПWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ЗакупкиДо600, малыйОбъемДо300ListControl);
			МалыйОбъемДо600Wrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ЗакупкиУчрежденийКультурыДо600, малыйОбъемДо600ListControl);
			УслугиПоРемонтуПомещенийWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.УслугиПоСодержаниюПомещений, услугиПоРемонтуПомещенийListControl);
			СлужебнаяКомандировкаWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.СлужебнаяКомандировка, служебнаяКомандировкаListControl);
			УслугиПреподавателяИЭкскурсоводаWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.УслугиПреподавателяИЭкскурсовода, преподавательскиеУслугиListControl);
			ОбработкаСтатистическихДанныхWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ОбработкаСтатистическихДанных, обработкаСтатистическихДанныхListControl);
			ДоступКБазамWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ДоступКСпециализированнымБазамДанных, итоговыеПозицииListControlДоступКБазам);
			ЛекарственныеСредства2022Wrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ЛекарстваПоМедицинскимПоказаниям2022, лекарственныеСредства2022ListControl);
		    ЕдинственныйПоставщикWrapper = CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки.ЕдинственныйПоставщикЧ12Ст93, единственныйПоставщикListControl);

			// Built after all registrations so it sees the complete type-to-source map.
			ОсобыеЗакупки = new ОсобыеЗакупкиDataSource(суммыПоКБКDataSources);

			tabbedControlGroup2.SelectedPageChanged += TabbedControlGroup2_SelectedPageChanged;

			// Binds the check item's checked state as a bool data source.
			ОтправлятьВнешниеНомераПозиций =
				new BarCheckItemDataSource(barCheckItemОтправлятьВнешниеНомераПозиций, true);

			// The designer places the check item in no bar, only in this popup menu. So the only
			// way to reach it is by right-clicking the button panel.
			barManager1.SetPopupContextMenu(this.buttonPanel, popupMenuСкрытоеМеню);

			InitОсобыеЗакупкиControls();

			ConfigurationRegistry.Register(_итоговыеПоказателиControl1);
			ConfigurationRegistry.Register(позицииПланГрафика20ListControl1);
		}

		/// <summary>
		/// Calls Init on each control registered through CreateИтоговыеПозицииListDataSource,
		/// passing the shared Год source each time.
		/// </summary>
		public void InitAllОсобыеЗакупкиColumns(ИспользованоФинОбеспечениеAggregator использованоФинОбеспечениеAggregator, IModuleSettings settings) {
			foreach (var ofserv in суммыПоКБКListControls.Values) {
				ofserv.Init(использованоФинОбеспечениеAggregator, Год, settings);
			}
		}

	    /// <summary>
	    /// Gives every special-purchase list control on the tabs the shared Год as its
	    /// financial-year source.
	    /// </summary>
	    private void InitОсобыеЗакупкиControls() {
	        var listControls = new[] {
	            малыйОбъемДо300ListControl, малыйОбъемДо600ListControl, услугиПоРемонтуПомещенийListControl,
	            служебнаяКомандировкаListControl, преподавательскиеУслугиListControl, обработкаСтатистическихДанныхListControl, 
                лекарственныеСредстваListControl, итоговыеПозицииListControlДоступКБазам, 
                лекарственныеСредства2022ListControl, единственныйПоставщикListControl
	        };

	    	foreach (var oserv in listControls) {
				oserv.SetФинансовыйГодDataSource(Год);
			}
	    }

	    protected override string EntityName {
		    get {
			    return "План-график";
			}
	    }

	    public void SetКопироватьНаДругойГодEnabled(bool enabled) {
	    	позицииПланГрафика20ListControl1.SetКопироватьНаДругойГодEnabled(enabled);
	    }

		private void TabbedControlGroup2_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e) {
			// Converts both the previous and the new layout page into enum keys by searching the
			// tabs values. First throws InvalidOperationException if either page is absent from
			// tabs.
			SelectedTabChanged(this, new TenderPlan20EditViewSelectedTabChangedEventArgs(tabs.First(x => x.Value == e.PrevPage).Key, tabs.First(x => x.Value == e.Page).Key));
		}

		public void SetTenderPlanHeader(int year, Заказчик customer, string regNum, string npa)
        {
            // For a year N this shows N, then N+1 and N+2 after the slash and dash.
            yearLabel.Text = string.Format("План-график на {0} / {1}-{2}", year, year + 1, year + 2);
            // The customer is formatted through its ToString.
            customerLabel.Text = string.Format("Заказчик: {0}", customer);
            regNumLabel.Text = regNum;
            npaLabel.Text = "НПА: " + npa;
        }

        public void UpdateИтоговыеПоказатели(ПланГрафикЗакупок пг)
        {
            _итоговыеПоказателиControl1.UpdateData(пг);
        }

        /// <summary>
        /// Shows or hides the update button and both EIS version items as one block. The designer
        /// starts the two version items hidden and the update button visible.
        /// </summary>
        public void SetEisVersionLabelBlockVisibility(bool visible) {
            layoutControlItemUpdateBtn.SetVisible(visible);
            layoutControlItemEisVersion.SetVisible(visible);
            layoutControlItemEisVersionText.SetVisible(visible);
        }                                                                                   

        public void SetEisVersion(string version) {
            labelControlEisVersion.Text = version;
        }

        public void SetUpdateBtnEnabled(bool enabled) {
            btnUpdate.Enabled = enabled;
        }

	    DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl>
	    CreateИтоговыеПозицииListDataSource(ТипОсобойЗакупки типИтоговойПозиции, ОсобыеЗакупкиListControl итоговыеПозицииListControl) {
		    суммыПоКБКListControls.Add(типИтоговойПозиции, итоговыеПозицииListControl);
			ConfigurationRegistry.Register(итоговыеПозицииListControl);

		    var ds = new DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl>(итоговыеПозицииListControl);
			суммыПоКБКDataSources.Add(типИтоговойПозиции, ds);

		    return (DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl>) суммыПоКБКDataSources[типИтоговойПозиции];
	    }

	    #region button handlers
	    /// <summary>
	    /// Handlers forward the original sender, which is the button, not this view.
	    /// </summary>
	    private void веисButton_Click(object sender, EventArgs e) {
            Export2EisClicked(sender, e);
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so ПроверитьНаОшибкиClicked is
        /// raised on every toggle of the check button.
        /// </summary>
        private void проверитьButton_CheckedChanged(object sender, EventArgs e) {
            ПроверитьНаОшибкиClicked(sender, e);
        }

        private void печатьButton_Click(object sender, EventArgs e) {
            ФормаОбоснованияClicked(sender, e);
        }

		private void журналверсийButton_Click(object sender, EventArgs e) {
			ЖурналВерсийClicked(sender, e);
		}

		private void btnUpdate_Click(object sender, EventArgs e) {
            UpdateVersionClicked(sender, e);
		}
        #endregion // button handlers

        private void TenderPlan20EditView_Load(object sender, EventArgs e) {
		    // Assigns ActiveControl to yearLabel on load instead of leaving it to the first
		    // editor.
		    this.ActiveControl = yearLabel;
		}

		private void regNumLabel_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
		    // Raised by the glyph button inside the registry-number editor; the designer gives it
		    // the tooltip "Открыть в ЕИС".
		    RegNumLabelClicked(sender, e);
	    }
	}
}
