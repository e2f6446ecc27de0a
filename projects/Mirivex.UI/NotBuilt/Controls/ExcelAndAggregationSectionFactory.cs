/*
 * Supplies the options toolbar section that carries the Excel export and totals buttons, giving
 * each section it creates the PEGridView passed to the constructor.
 */
namespace Mirivex.Controls
{
    using AggregateGrids;
    using AnalyticsGrids;
    using GroupList;
    using GroupList.ExportGrid;
    using GroupList.Sections;

    public class ExcelAndAggregationSectionFactory : SectionFactory
    {
        private readonly PEGridView peGridView;

        public ExcelAndAggregationSectionFactory(PEGridView peGridView)
        {
            this.peGridView = peGridView;
        }

        public override OptionsToolbarSection CreateOptionsToolbarSection(GridViewControl listControlControl)
        {
            return new ExcelAndAggregationToolStripOptionsToolbarSection(listControlControl, peGridView);
        }
    }
}
