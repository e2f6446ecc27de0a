/*
 * Search panel for supply records. The constructor wraps each editor in a data source that callers
 * read and write as search parameters, and results come back through ОбновитьРезультатыПоиска into
 * the grid. Mode decides which grid columns and which input rows are shown, and setting it
 * rebuilds both. The region dictionary and the unit service are only assigned in Init, so region
 * lookups depend on Init having run. Checking a row disables other rows with the same contract
 * number, and rows whose contract number came in through SetРанееВыбранныеКонтракты are disabled
 * too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.НсиServices;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.Properties;
using Costs.Statistic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
	public partial class ПоискПоставщиковControl : UserControl, IПоискПоставщиковControl
	{
		public ПоискПоставщиковControl()
		{
			// The data sources below wrap designer-created editors, so InitializeComponent has to
			// run before them. The mode field still holds its default, Обычный, so the prompt and
			// the columns set here are the Обычный ones.
			InitializeComponent();

			gridView.SelectionChanged += GridView_SelectionChanged;
			ОКПДWrapper = new DataSourceWrapperBad<string, КлассификаторКодаSwitchControl>(классификаторКодаSwitchControl1);
			КТРУWrapper = new DataSourceWrapperBad<string, КлассификаторКодаSwitchControl>(классификаторКодаSwitchControl1);
			// The switch control pulls its search text from the name field. If the name is not
			// valid, args.Entity is left as the control set it.
			классификаторКодаSwitchControl1.OnGetSearchText += (sender, args) =>
			                                              {
			                                              	if (Наименование.IsValid)
			                                              	{
																args.Entity = Наименование.Value;
			                                              	}
			                                              };

			классификаторКодаSwitchControl1.КлассификаторКодаDataSource.Value = Costs.Domain.КлассификаторКода.Unknown;

			Наименование = new StringDataSourceEx(textEditНаименование);
			РегионыDataSource = new CheckedComboDataSource<РегионКЛАДР>(checkedComboBoxEditРегионы);
			ИскатьВСмежных = new CheckEditDataSource(checkEditСмежныеРегионы);
			
			// These defaults (a year back up to now) are applied again by ResetDatesToDefault at
			// the end of the constructor.
			FromDate = new DateTimeDataSource(dateEditFromDate, DateTime.Now.AddYears(-1)).OnlyDate();
			ToDate = new DateTimeDataSource(dateEditToDate, DateTime.Now).OnlyDate();
			
			МНН = new StringDataSourceEx(textEditМнн);
			ЛекарственнаяФорма = new StringDataSourceEx(textEditЛекарственнаяФорма);
			Дозировка = new StringDataSourceEx(textEditДозировка);

			gridView.СтолбцыClicked += (s, e) => Statistics.Event(Name, "MenuClick", "Столбцы");
			// An export click with no value in its arguments is logged as "Export".
			gridView.ExportClicked += (s, e) => Statistics.Event(Name, "MenuClick", e?.Value ?? "Export");
			if (Mode == ColntrolMode.Обычный)
			{
				textEditНаименование.Properties.NullValuePrompt = "Например, бензин 95";
				textEditНаименование.Properties.NullValuePromptShowForEmptyValue = true;
			}
			InitColumns();
			ControlsVisible();
			ResetDatesToDefault();
		}

		/// <summary>
		/// The region dictionary is built lazily on first access from the НСИ list. It keeps only
		/// РегионКЛАДР entries, keyed by the first two characters of КодРегиона.
		/// </summary>
		public void Init(IПоискКТРУService поискКтруService, РегионыНсиService регионыНсиService, OkeiService okeiService, IОкпд2Service окпд2Service)
		{
			классификаторКодаSwitchControl1.Init(поискКтруService, окпд2Service);
			this.регионыНсиService = регионыНсиService;
			this._okeiService = okeiService;
			регионы = new Lazy<AutoDictionary<string, РегионКЛАДР>>(() => регионыНсиService.GetList().OfType<РегионКЛАДР>().ToAutoDictionary(x => x.КодРегиона.Substring(0,2)));
		}

		Lazy<AutoDictionary<string, РегионКЛАДР>> регионы;

		/// <summary>
		/// The event is forwarded first, then the disabled set is rebuilt from the current check
		/// state. Example: rows A and B carry contract "X" and row C carries "Y". Checking A
		/// disables B but leaves C enabled. Rows from earlier contracts are added to the set every
		/// time.
		/// </summary>
		private void GridView_SelectionChanged(object sender, EntityIdSelectedEventArgs args)
		{
			ЦеныSelectionChanged?.Invoke(this, args);

			var allReestrs = gridView.GetItems<SupplyRecordBase>();
			var selectedReestrs = gridView.GetCheckedItems<SupplyRecordBase>();
			var selectedContracts = selectedReestrs.Select(x => x.ContractRegNum).ToList();
			//Отключаем возможность выбора тех контрактов, которые уже выбраны
			var forDisabled = allReestrs.Except(selectedReestrs).Where(x => selectedContracts.Contains(x.ContractRegNum)).Union(СписокИзРанееВыбранныхКонтрактов()).ToList();
			gridView.SetDisabledItems<SupplyRecordBase>(x => forDisabled.Contains(x));
		}

		private List<string> ранееВыбранныеКонтракты = new List<string>();
		/// <summary>
		/// The list is replaced, not merged. It takes effect at the next ОбновитьРезультатыПоиска
		/// or selection change.
		/// </summary>
		public void SetРанееВыбранныеКонтракты(List<string> реестровыеНомера)
		{
			ранееВыбранныеКонтракты = реестровыеНомера;
		}

		private void DisableРанееВыбранныеКонтракты()
		{
			var rowsForDisabled = СписокИзРанееВыбранныхКонтрактов();
			gridView.SetDisabledItems<SupplyRecordBase>(x => rowsForDisabled.Contains(x));
		}

		/// <summary>
		/// Rows match on ContractRegNum against the list from SetРанееВыбранныеКонтракты.
		/// </summary>
		private List<SupplyRecordBase> СписокИзРанееВыбранныхКонтрактов()
		{
			return gridView.GetItems<SupplyRecordBase>().Where(x => ранееВыбранныеКонтракты.Contains(x.ContractRegNum)).ToList();
		}

	    public void SetDefaultRegion(string defaultRegionCode)
	    {
		    // The code is compared with the two-character dictionary keys built in Init. No match
		    // sets an empty region list.
		    РегионыDataSource.Value = регионы.Value.Where(x => x.Key.Equals(defaultRegionCode)).Select(x => x.Value).ToList();
	    }

	    public Mirivex.UICommon.IDataSource<string> ОКПД => ОКПДWrapper;
	    public Mirivex.UICommon.IDataSource<string> КТРУ => КТРУWrapper;
		public DataSourceWrapperBad<string, КлассификаторКодаSwitchControl> ОКПДWrapper { get; private set; }
		public DataSourceWrapperBad<string, КлассификаторКодаSwitchControl> КТРУWrapper { get; private set; }

		public IDataSource<КлассификаторКода> КлассификаторКода
			=> классификаторКодаSwitchControl1.КлассификаторКодаDataSource;

		public IDataSource<string> Наименование { get; private set; }
		public IDataSource<bool> ИскатьВСмежных { get; private set; }
		public IDataSource<DateTime?> FromDate { get; private set; }
		public IDataSource<DateTime?> ToDate { get; private set; }
		public IDataSource<string> МНН { get; private set; }
		public IDataSource<string> ЛекарственнаяФорма { get; private set; }
		public IDataSource<string> Дозировка { get; private set; }

	    public IDataSource<IList<РегионКЛАДР>> Регионы => РегионыDataSource;
		public CheckedComboDataSource<РегионКЛАДР> РегионыDataSource { get; private set; }
		public bool РасширенныйПоискState { get; private set; }

	    public List<SupplyRecordBase> GetВыбранныеПоставщики() 
			=> gridView.GetCheckedItems<SupplyRecordBase>();

	    public string GetОКПДDescription()
	    {
		    // Returns the ОКПД2 value only while the switch control is valid; otherwise it returns
		    // an empty string.
		    return классификаторКодаSwitchControl1.IsValid
				        ? классификаторКодаSwitchControl1.ОКПД2.Value
				        : string.Empty;
	    }

		public IDataSource<IList<SupplyRecordBase>> ВыбранныеПоставщики { get; set; }

		/// <summary>
		/// These are setter-only and pass straight to the switch control, which creates classifier
		/// presenters with them.
		/// </summary>
		public Func<PresenterId, КлассификаторPresenter> ОКПДPresenterCreator { set { классификаторКодаSwitchControl1.ОКПД2PresenterCreator = value; } }
		public Func<PresenterId, КлассификаторPresenter> КТРУPresenterCreator { set { классификаторКодаSwitchControl1.КТРУPresenterCreator = value; } }

	    public bool ShowOkpd { get; set; }

		public event EventHandler РасширенныйПоискClicked = delegate {  };
		public event ObjectHandler<SupplyRecordBase> РеестровыйНомерКонтрактаLinkClick = delegate { };
		public event EventHandler<EntityIdSelectedEventArgs> ЦеныSelectionChanged = delegate { };

	    public void ОбновитьРезультатыПоиска(IList<SupplyRecordBase> items)
	    {
		    // EndDataUpdate sits in finally so the grid leaves update mode even if AddItems
		    // throws.
		    gridView.BeginDataUpdate();
		    try
		    {
			    gridView.ClearItems();
			    gridView.AddItems(items);
		    }
		    finally
		    {
			    gridView.EndDataUpdate();
		    }

		    // Previously chosen contracts are disabled again because the rows were just replaced.
		    DisableРанееВыбранныеКонтракты();
		    
		    // The "not found" label shows only when the result is empty and the name or МНН field
		    // has text. An empty result with both fields blank keeps it hidden.
		    emptySpaceItemНеНайдено.SetVisible(!items.WithEnumerable().Any() && (!textEditНаименование.Text.IsNullOrEmpty() ||
		                                                                          !textEditМнн.Text.IsNullOrEmpty()));
	    }

	    public void SetИскатьВСмежныхEnabled(bool enabled)
	    {
		    // Disabling also unchecks the box, so the flag cannot stay true while the box is
		    // locked.
		    if (!enabled)
		    {
				checkEditСмежныеРегионы.Checked = false;
		    }
		    checkEditСмежныеРегионы.Enabled = enabled;
	    }

	    /// <summary>
	    /// Each mode has its own column builder. All three send contract-number link clicks to
	    /// OnРеестровыйНомерКонтрактаClick, resolve region codes through GetРегион, and take the
	    /// current _okeiService.
	    /// </summary>
	    private void InitColumns()
		{
			if (Mode == ColntrolMode.Обычный)
			{
				var columnsBuilder = SupplyRecordExtenstion.GetColumnBuilderRegular(
					(s, a) => OnРеестровыйНомерКонтрактаClick(a.Value), GetРегион, _okeiService);

				gridView.Init(columnsBuilder, x => 0, true, false, false);
			}
			else if (Mode == ColntrolMode.ДляЛекарств)
			{
				var columnsBuilder = SupplyRecordExtenstion.GetColumnBuilderDrugs(
					(s, a) => OnРеестровыйНомерКонтрактаClick(a.Value), GetРегион, _okeiService);

				gridView.Init(columnsBuilder, x => 0, true, false, false);
			}
			else if (Mode == ColntrolMode.МедИзделия)
			{
				var columnsBuilder = SupplyRecordExtenstion.GetColumnBuilderMedIzdelia(
					(s, a) => OnРеестровыйНомерКонтрактаClick(a.Value), GetРегион, _okeiService);

				gridView.Init(columnsBuilder, x => 0, true, false, false);
			}
		}

	    private OkeiService _okeiService;

	    private void OnРеестровыйНомерКонтрактаClick(SupplyRecordBase s)
		{
			РеестровыйНомерКонтрактаLinkClick?.Invoke(this, new ObjectEventArgs<SupplyRecordBase>(s));
		}

		private void ControlsVisible()
		{
			// The name row shows in Обычный and МедИзделия. The classifier row also needs
			// ShowOkpd, and changing ShowOkpd alone does not refresh this; the next Mode
			// assignment does.
			layoutControlItemНаименование.SetVisible(Mode == ColntrolMode.Обычный || Mode == ColntrolMode.МедИзделия);
			layoutControlItem1.SetVisible((Mode == ColntrolMode.Обычный || Mode == ColntrolMode.МедИзделия) && ShowOkpd);

			// The drug fields (МНН, form, dosage) appear only in ДляЛекарств.
			layoutControlItemМнн.SetVisible(Mode == ColntrolMode.ДляЛекарств);
			layoutControlItemЛекарственнаяФорма.SetVisible(Mode == ColntrolMode.ДляЛекарств);
			layoutControlItemДозировка.SetVisible(Mode == ColntrolMode.ДляЛекарств);
		}

		private ColntrolMode mode;

		public ColntrolMode Mode
		{
			get { return mode; }
			// Columns and visibility are rebuilt on every assignment, even when the value is
			// unchanged.
			set
			{
				mode = value;
				InitColumns();
				ControlsVisible();
			}
		}

		public enum ColntrolMode 
		{
			Обычный,
			ДляЛекарств,
			МедИзделия
		}

		/// <summary>
		/// Returns null for an empty code or a code missing from the two-character region keys.
		/// </summary>
		object GetРегион(string regionCode)
		{
			if (!string.IsNullOrEmpty(regionCode) && регионы.Value.ContainsKey(regionCode))
			{
				return регионы.Value[regionCode];
			}

			return null;
		}

		РегионыНсиService регионыНсиService;

		private void ResetDatesToDefault()
		{
			// The end date is set first, because the start date is derived from it.
			dateEditToDate.DateTime = DateTime.Now;
			dateEditFromDate.DateTime = dateEditToDate.DateTime.AddYears(-1);
		}

		/// <summary>
		/// If the start moves past the end, the start is pulled back to one year before the end.
		/// Example: end June 1, chosen start July 1 gives a start of June 1 of the previous year.
		/// The reassignment raises this event again, but the new value passes the check, so the
		/// handler does not loop.
		/// </summary>
		private void dateEditFromDate_DateTimeChanged(object sender, EventArgs e)
		{
			var dateFrom = (DateEdit)sender;

			if (dateFrom.DateTime > dateEditToDate.DateTime)
			{
				dateFrom.DateTime = dateEditToDate.DateTime.AddYears(-1);
			}
		}

		/// <summary>
		/// This mirrors the start-date handler: an end earlier than the start becomes the start
		/// plus one year, which then passes the check on re-entry.
		/// </summary>
		private void dateEditToDate_DateTimeChanged(object sender, EventArgs e)
		{
			var dateTo = (DateEdit) sender;

			if (dateTo.DateTime < dateEditFromDate.DateTime)
			{
				dateTo.DateTime = dateEditFromDate.DateTime.AddYears(1);
			}
		}
	}
}
