/*
 * User control that shows the records of a GridViewAggregator in a grid and plots them in the
 * chart below it. Setup builds grid columns for the aggregator's key parts and facts, fills the
 * grid with its records, then chooses which records to plot and draws the chart. Later grid
 * selection changes, column changes, and the chart's transpose and labels toggles all end in
 * RebuildChart. Selection, grouping and aggregator changes first recompute the list of plotted
 * records. RebuildChart reads _aggregator, so it depends on Setup having run.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Mirivex.Clr;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Column;
using Mirivex.Controls.GroupList.Sections;
using Mirivex.UICommon;

#endregion

namespace Mirivex.Controls.GridViewAggregator {
    public partial class AggregatorView : UserControl {
        /// <summary>
        /// Supplies the key columns, fact columns and records; assigned only in Setup.
        /// </summary>
        private GridViewAggregator _aggregator;
        /// <summary>
        /// The chart child, seen through IChartProvider; its Transpose and Labels events toggle the
        /// two flags below.
        /// </summary>
        private readonly IChartProvider _chartProvider;
        /// <summary>
        /// When true, the chart has one series per visible fact with one point per record. When
        /// false, it has one series per record with one point per visible fact.
        /// </summary>
        private bool _factsAsSeries = true;
        private bool _labels = true;
        /// <summary>
        /// Records plotted by RebuildChart: the records under the selected grid rows, else the
        /// grid's current list, else all aggregator items.
        /// </summary>
        private List<GridViewAggregator.Record> _toDisplay = new List<GridViewAggregator.Record>();

        /// <summary>
        /// Handlers are attached after InitializeComponent, because gvAggregate and
        /// aggregatorChart1 do not exist before it runs.
        /// </summary>
        public AggregatorView() {
            InitializeComponent();
            gvAggregate.SelectionChanged += gvAggregate_SelectionChanged;
            gvAggregate.GridViewControl.Columns.ColumnDataChanged += ColumnsOnColumnDataChanged;

            _chartProvider = aggregatorChart1;
            _chartProvider.Transpose += ChartProviderOnTranspose;
            _chartProvider.Labels += ChartProviderOnLabels;
        }

        /// <summary>
        /// A visibility change only alters which facts are plotted, so the record list is kept.
        /// Grouping or aggregator changes recompute the plotted records before redrawing. Any other
        /// kind of change is ignored.
        /// </summary>
        private void ColumnsOnColumnDataChanged(object sender, ColumnDataChangedEventArgs eventArgs) {
            switch (eventArgs.WhatChanged) {
                case WhatPropertyChanged.IsVisible:
                    RebuildChart();
                    break;
                case WhatPropertyChanged.IsGrouped:
                case WhatPropertyChanged.Aggregator:
                    ResetListToDisplay();
                    RebuildChart();
                    break;
            }
        }

        /// <summary>
        /// Each Transpose event flips between facts-as-series and records-as-series and redraws.
        /// </summary>
        private void ChartProviderOnTranspose(object sender, EventArgs eventArgs) {
            _factsAsSeries = !_factsAsSeries;
            RebuildChart();
        }

        private void ChartProviderOnLabels(object sender, EventArgs eventArgs) {
            _labels = !_labels;
            RebuildChart();
        }

        /// <summary>
        /// Key columns are added first and fact columns second. Index i from each Select lambda
        /// matches the position in Aggregats or Facts, which is the order in which Key and Record
        /// store their values.
        /// </summary>
        public void Setup(GridViewAggregator aggregator) {
            _aggregator = aggregator;

            var builder = new ColumnBuilder<GridViewAggregator.Record>();
            var itemType = typeof(GridViewAggregator.Record);

            foreach (var column in _aggregator.Aggregats.Select(
                (x, i) => {
                    // The closure captures this column's own i, so it reads Key[i] of the record
                    // it is given.
                    var column = new Column(x.Name, x.Caption, x.Width,
                        record => ((GridViewAggregator.Record) record).Key[i], itemType) {
                        IsGrouped = false,
                        IsVisible = true,
                        VerticalAlignment = x.VerticalAlignment,
                        Alignment = x.Alignment,
                        ValueToStringConverter = x.ValueToStringConverter,
                        CellType = x.CellType
                    };

                    // The filter is copied empty and pointed at this column's accessor, so it
                    // filters on values read from records rather than from the original items.
                    if (x.ColumnFilter != null) {
                        column.ColumnFilter = x.ColumnFilter.CreateEmptyCopy();
                        column.ColumnFilter.ColumnItemValueAccessor = column.ColumnItemAccessor;
                    }

                    return column;
                })
            ) {
                builder.Columns.Add(column);
            }

            // Only the first fact that is visible in the source starts visible, because
            // skipVisible is set after that column is built. For example, facts with visibility
            // false, true, true give columns false, true, false.
            var skipVisible = false;
            foreach (var column in _aggregator.Facts.Select(
                (x, i) => {
                    var column = new Column(x.Name, x.Caption, x.Width,
                        record => ((GridViewAggregator.Record) record)[i], itemType) {
                        ValueToStringConverter = x.ValueToStringConverter,
                        IsVisible = x.IsVisible && !skipVisible,
                        Aggregator = x.Aggregator,
                        VerticalAlignment = x.VerticalAlignment,
                        Alignment = x.Alignment,
                        CellType = x.CellType
                    };

                    if (x.ColumnFilter != null) {
                        column.ColumnFilter = x.ColumnFilter.CreateEmptyCopy();
                        column.ColumnFilter.ColumnItemValueAccessor = column.ColumnItemAccessor;
                    }

                    if (x.IsVisible) {
                        skipVisible = true;
                    }

                    return column;
                })
            ) {
                builder.Columns.Add(column);
            }

            // Rows compare through Key.CompareTo, which orders by key parts in column order and
            // puts nulls last.
            gvAggregate.Init(builder, (x, y) => x.Key.CompareTo(y.Key), x => x.Key, false);
            foreach (var grvItem in _aggregator.Items) {
                gvAggregate.AddItem(grvItem);
            }

            ResetListToDisplay();
            RebuildChart();
        }

        /// <summary>
        /// Only selected entries that are DataRowIdentifier count, and the records under each of
        /// them are flattened into one list. Other selected entries are ignored.
        /// </summary>
        private void ResetListToDisplay() {
            var selected =
                    gvAggregate.GridViewControl.SelectedItems
                            .Where(x => x is DataRowIdentifier)
                            .SelectMany(x => x.Items)
                            .Cast<GridViewAggregator.Record>()
                            .ToList()
                ;
            if (selected.Count > 0) {
                _toDisplay = selected;
            } else {
                // With nothing selected, the list section's current item list is plotted; when
                // that yields null, every aggregator record is used.
                var currentItemList = gvAggregate.GridViewControl.ListSection.With(x => x.CurrentItemList);
                _toDisplay = currentItemList != null
                    ? currentItemList.Cast<GridViewAggregator.Record>().ToList()
                    : _aggregator.Items.ToList();
            }
        }

        /// <summary>
        /// Selecting rows narrows the chart to their records; clearing the selection widens it
        /// again.
        /// </summary>
        private void gvAggregate_SelectionChanged(object sender, EntityIdSelectedEventArgs e) {
            ResetListToDisplay();
            RebuildChart();
        }

        /// <summary>
        /// Clears and refills the series between BeginUpdate and EndUpdate, and the finally block
        /// closes the update even if building a series throws. Each series gets its own clone of
        /// the chart's SeriesTemplate view.
        /// </summary>
        private void RebuildChart() {
            var chartControl = _chartProvider.GetChart();

            var seriesCollection = chartControl.Series;
            seriesCollection.BeginUpdate();
            try {
                seriesCollection.Clear();
                if (_factsAsSeries) {
                    // i tracks the fact's position in Facts and also advances for hidden facts, so
                    // record[i] stays aligned. For example, with fact A hidden and fact B visible,
                    // B's series reads record[1].
                    var i = 0;
                    foreach (var column in _aggregator.Facts) {
                        // Visibility comes from the grid column with the same name, so hiding a
                        // fact column in the grid also removes it from the chart.
                        if (!gvAggregate.GridViewControl.Columns.FromName(column.Name).IsVisible) {
                            i++;
                            continue;
                        }

                        // Для каждого факта - отдельная серия
                        var series = new Series();
                        series.Name = column.Caption;
                        // A qualitative scale is used because the arguments are key text, not
                        // numbers.
                        series.ArgumentScaleType = ScaleType.Qualitative;
                        series.LabelsVisibility = _labels ? DefaultBoolean.True : DefaultBoolean.False;
                        series.View = (SeriesViewBase) chartControl.SeriesTemplate.View.Clone();
                        series.Points.AddRange(
                            _toDisplay
                                .Select(record => new SeriesPoint(
                                    record.Key.ToString(" | ", "(пусто)"), record[i]
                                ))
                                .ToArray());

                        seriesCollection.Add(series);
                        i++;
                    }
                } else {
                    // Транспонированный режим
                    foreach (var record in _toDisplay) {
                        // Для каждой записи - отдельная серия
                        var series = new Series();
                        // The series is named by the key's default text, with parts joined by " -
                        // ".
                        series.Name = record.Key.ToString();
                        series.LabelsVisibility = _labels ? DefaultBoolean.True : DefaultBoolean.False;
                        series.View = (SeriesViewBase) chartControl.SeriesTemplate.View.Clone();

                        // i from Select is the fact's position before filtering. Hidden facts
                        // become null and are dropped afterwards, so record[i] never shifts.
                        series.Points.AddRange(
                            _aggregator.Facts
                                .Select((x, i) => {
                                    // Проверяем показывается ли колонка
                                    if (!gvAggregate.GridViewControl.Columns.FromName(x.Name).IsVisible)
                                        return null;
                                    return new SeriesPoint(x.Caption, record[i]);
                                })
                                .Where(x => x != null)
                                .ToArray());

                        seriesCollection.Add(series);
                    }
                }
            }
            finally {
                seriesCollection.EndUpdate();
            }
        }
    }
}
