/*
 * Shows limit and savings analytics as a grouped grid of records with a chart panel that follows
 * the selected row. Records come in through AddItems and ClearItems. Selecting a row calls
 * FillChart, which redraws a bar chart comparing planned and actual payments against the limit,
 * and a doughnut chart of savings. Double-clicking a row or pressing the open button raises
 * DrillDown with the first selected record. The chart code reads series by position, so it relies
 * on the series order set up in InitializeComponent.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Mirivex.Controls;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Presentation.View;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation;
using Mirivex.UICommon;


namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
  public partial class АналитикаПоЛимитамView : АналитикаWithEditorView, АналитикаПоЛимитамPresenter.IView
  {
    /// <summary>
    /// The empty delegate lets Drill raise the event without a null check, even when nothing has
    /// subscribed.
    /// </summary>
    public event EntityActionHandler<АналитикаЭкономияRecordDto> DrillDown = delegate { };

    public АналитикаПоЛимитамView(IModuleSettings moduleSettings, IUIFactory ui)
    {
      // This has to run first, because the steps below use the filter control that
      // InitializeComponent creates.
      InitializeComponent();
      годЗаказчикFilterView1.Init(ui);
      InitMirivexGroupList(moduleSettings);
      mirivexGroupList1.SelectedObjectChanged += mirivexGroupList1_SelectedObjectChanged;
      mirivexGroupList1.DoubleClicked += MirivexGroupList1OnDoubleClicked;
      openButton.ItemClick += (sender, args) => Drill();
      openButton.Caption = "Показать расшифровку по контрактам";
      openButton.Appearance.Font = new Font(openButton.Appearance.Font, FontStyle.Bold);

      // Passing null hides the dock panel and both charts, so the panel stays hidden until a row
      // is selected.
      FillChart(null);
    }

    private void InitMirivexGroupList(IModuleSettings moduleSettings)
    {
      mirivexGroupList1.OlapMode = true;
      mirivexGroupList1.ShowColumnsSection = true;
      // One row per limit line (customer, year, KBK, article, source); the sums add up in the
      // group rows, and a row over its limit is tinted by GetAlternatingRowColor.
      var columns = new ColumnBuilder<АналитикаЭкономияRecordDto>()
        .Object("Заказчик", x => x.Заказчик).HideByDefault()
        .Int("Год", x => x.Год).HideByDefault()
        .Object("КБК", x => x.КБК)
        .Object("Статья", x => x.Статья)
        .Object("Источник финансирования", x => x.ИсточникФинансирования)
        .Object("Подразделение", x => x.Подразделение).HideByDefault().ShowIf(moduleSettings.Подразделения)
        .DecimalSumm("Лимит", x => x.Лимит)
        .DecimalSumm("План оплаты по плану-графику", x => x.ПланОплатыВПГ)
        .DecimalSumm("План оплаты по извещениям", x => x.ПланОплатыВсехИзвещений)
        .DecimalSumm("План оплаты по контрактам", x => x.ПланОплатыПоКонтрактам)
        .DecimalSumm("Фактически оплачено", x => x.ФактическиОплачено)
        .DecimalSumm("Расторжение", x => x.Расторжение).HideByDefault()
        .DecimalSumm("Запланировано в плане-графике", x => x.ЗапланированоВПланеГрафике).HideByDefault()
        .DecimalSumm("Запланировано в закупках", x => x.ЗапланированоВЗакупках).HideByDefault()
        .DecimalSumm("Осталось выплатить по контракту", x => x.ОсталосьВыплатитьПоКонтракту).HideByDefault()
        .DecimalSumm("Использовано в закупках", x => x.ИспользованоВЗакупках)
        .DecimalSumm("Плановый остаток лимита по плану-графику", x => x.ПлановыйОстатокЛимитаПоПГ).HideByDefault()
        .DecimalSumm("Плановый остаток лимита по извещениям", x => x.ПлановыйОстатокЛимитаПоИзвещениям).HideByDefault()
        .DecimalSumm("Плановый остаток лимита по контрактам", x => x.ПлановыйОстатокЛимитаПоКонтрактам).HideByDefault()
        .DecimalSumm("Фактический остаток лимита по контрактам", x => x.ФактическийОстатокЛимитаПоКонтрактам).HideByDefault()
        .DecimalSumm("Экономия по отмененным закупкам", x => x.ЭкономияПоОтмененнымЗакупкам).HideByDefault()
        .DecimalSumm("Экономия по несостоявшимся закупкам", x => x.ЭкономияПоНесостояшимсяЗакупкам).HideByDefault()
        .DecimalSumm("Экономия при понижении цены закупки", x => x.ЭкономияПриПониженииЦеныЗакупки).HideByDefault()
        .DecimalSumm("Общая экономия", x => x.ЭкономияОбщая)
        .DecimalSumm("Остаток лимита с учетом экономии", x => x.ОстатокЛимитаСУчетомЭкономии);
      // Rows keep the order they come in (larger limits first); the record itself is the id.
      mirivexGroupList1.Init(columns, (x, y) => y.Лимит.CompareTo(x.Лимит), x => x, true);
      // The handler colours each row from its own record values.
      mirivexGroupList1.AlternatingRowColor += GetAlternatingRowColor;
    }

    /// <summary>
    /// A zero limit gives light grey. Spending above the limit gives red: with Лимит 100 and
    /// ИспользованоВЗакупках 120, дельта is -20. Spending exactly 100 gives дельта 0 and the normal
    /// window colour, because only a negative difference is marked. The cast assumes every row
    /// object is an АналитикаЭкономияRecordDto.
    /// </summary>
    private Color GetAlternatingRowColor(object o)
    {
      var аналитика = (АналитикаЭкономияRecordDto) o;
      if(аналитика.Лимит == 0) return Color.FromArgb(240, 240, 240);
      var дельта = аналитика.Лимит - аналитика.ИспользованоВЗакупках;
      if(дельта < 0)
      {
        return Color.FromArgb(255, 150, 150);
      }
      return Color.FromKnownColor(KnownColor.Window);
    }

    private void MirivexGroupList1OnDoubleClicked(object sender, EntityIdSelectedEventArgs args)
    {
      Drill();
    }

    /// <summary>
    /// Double-click and the open button both come here. If no record is selected, nothing is
    /// raised.
    /// </summary>
    private void Drill()
    {
      var record = SelectedRecord;
      if(record == null) return;
      DrillDown(this, new EntityEventArgs<АналитикаЭкономияRecordDto>(record));
    }

    private АналитикаЭкономияRecordDto SelectedRecord
    {
      get
      {
        // When several rows are selected, only the first counts. An empty selection, or an object
        // that is not a record, gives null.
        return mirivexGroupList1.SelectedObjects.FirstOrDefault() as АналитикаЭкономияRecordDto;
      }
    }

    /// <summary>
    /// Redraws the charts for the new first selected record, or hides them when there is none.
    /// </summary>
    private void mirivexGroupList1_SelectedObjectChanged(object sender, ObjectEventArgs<List<object>> e)
    {
      FillChart(SelectedRecord);
    }

    protected override void RefreshOpenButtonEnabling()
    {
      // Uses the same null test as Drill, so the button is only enabled when a drill-down can
      // actually happen.
      openButton.Enabled = SelectedRecord != null;
    }

    private void FillChart(АналитикаЭкономияRecordDto record)
    {
      chartФактическаяОплата.Visible = record != null;
      chartЭкономия.Visible = record != null;
      chartDockPanel.Visible = record != null;
      
      if(record == null)
      {
        return;
      }

      // Fills the key strip above the charts from the selected record.
      selectorControl.Setup(new АналитикаПоЛимитамKeyControl.Key(record));

      RedrawЛимиты(record);

      // When total savings are zero, the doughnut half is collapsed and the limit chart takes the
      // full width. The doughnut series is still rebuilt.
      chartSplitContainer.Panel2Collapsed = (record.ЭкономияОбщая == 0);
      RedrawЭкономия(record);
    }

    /// <summary>
    /// Series indexes follow the designer order: 0 is the schedule plan, 1 notices, 2 contracts, 3
    /// actual payment and 4 the limit line. Each bar sits at argument 1, the visible range fixed in
    /// the designer. The limit gets points at 0, 1 and 2 across the whole X range, so with Лимит
    /// 500 a flat dashed line at 500 runs through the bars.
    /// </summary>
    private void RedrawЛимиты(АналитикаЭкономияRecordDto record)
    {
      // The update lock batches all the changes into one redraw. The finally block releases the
      // lock even if adding a point throws.
      chartФактическаяОплата.Series.BeginUpdate();
      try
      {
        var лимиты = chartФактическаяОплата.Series[4].Points;
        лимиты.Clear();
        лимиты.Add(new SeriesPoint(0, new object[] {record.Лимит}));
        лимиты.Add(new SeriesPoint(1, new object[] {record.Лимит}));
        лимиты.Add(new SeriesPoint(2, new object[] {record.Лимит}));

        var закупки = chartФактическаяОплата.Series[0].Points;
        закупки.Clear();
        закупки.Add(new SeriesPoint(1, new object[] {record.ПланОплатыВПГ}));

        var закупки_факт = chartФактическаяОплата.Series[3].Points;
        закупки_факт.Clear();
        закупки_факт.Add(new SeriesPoint(1, new object[] {record.ФактическиОплачено}));

        var извещения = chartФактическаяОплата.Series[1].Points;
        извещения.Clear();
        извещения.Add(new SeriesPoint(1, new object[] {record.ПланОплатыВсехИзвещений}));

        var контракты = chartФактическаяОплата.Series[2].Points;
        контракты.Clear();
        контракты.Add(new SeriesPoint(1, new object[] {record.ПланОплатыПоКонтрактам}));
      }
      finally
      {
        chartФактическаяОплата.Series.EndUpdate();
      }
    }

    /// <summary>
    /// Only non-zero savings parts become slices, named by their argument text, which the label
    /// pattern shows next to the value and share. For example, parts of 30, 0 and 70 give two
    /// slices labelled 30% and 70%.
    /// </summary>
    private void RedrawЭкономия(АналитикаЭкономияRecordDto record)
    {
      var экономия = chartЭкономия.Series[0].Points;
      // Same batching as in RedrawЛимиты, here on the point collection itself.
      экономия.BeginUpdate();
      try
      {
        экономия.Clear();
        if (record.ЭкономияПоОтмененнымЗакупкам != 0)
        {
          экономия.Add(new SeriesPoint("Экономия по отмененным закупкам",
            new object[] { (record.ЭкономияПоОтмененнымЗакупкам) }));
        }
        if(record.ЭкономияПоНесостояшимсяЗакупкам != 0)
        {
          экономия.Add(new SeriesPoint("Экономия по несостоявшимся  закупкам",
            new object[] {(record.ЭкономияПоНесостояшимсяЗакупкам)}));
        }
        if(record.ЭкономияПриПониженииЦеныЗакупки != 0)
        {
          экономия.Add(new SeriesPoint("Экономия при понижении цены закупки",
            new object[] {(record.ЭкономияПриПониженииЦеныЗакупки)}));
        }
      }
      finally
      {
        экономия.EndUpdate();
      }
    }

    /// <summary>
    /// Items are added to the grid one at a time. The grid's sort comparer orders them by limit,
    /// largest first.
    /// </summary>
    public void AddItems(IEnumerable<АналитикаЭкономияRecordDto> items)
    {
      foreach (var item in items)
      {
        mirivexGroupList1.AddItem(item);
      }
    }

    public void ClearItems()
    {
      mirivexGroupList1.ClearItems();
    }

    /// <summary>
    /// Both properties return the same control, one through the filter interface and one as the
    /// concrete control type.
    /// </summary>
    public IГодЗаказчикFilter ГодЗаказчикFilter
    {
      get { return годЗаказчикFilterView1; }
    }
    public ГодЗаказчикFilterControl ГодЗаказчикFilterView
    {
      get { return годЗаказчикFilterView1; }
    }
  }
}
