/*
 * Supplies a DevExpress ChartControl and raises Transpose and Labels events.
 */
using DevExpress.XtraCharts;

using System;

namespace Mirivex.Controls.GridViewAggregator
{
    public interface IChartProvider
    {
        ChartControl GetChart();
        event EventHandler Transpose;
        event EventHandler Labels;
    }
}
