/*
 * Adds an Excel export button and a totals button to the options toolbar before the base section
 * adds its own buttons. The totals button is enabled only when at least one column is grouped and
 * at least one has an aggregator. This state is recomputed whenever column data changes on the
 * PEGridView's control, and once more right after the buttons are added. Dispose removes the click
 * handlers and drops the buttons.
 */
namespace Mirivex.Controls
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using GroupList;
    using GroupList.ExportGrid;
    using GroupList.Sections;

    public class ExcelAndAggregationToolStripOptionsToolbarSection : CustomToolStripOptionsToolbarSection
    {
        private readonly GridViewControl _listControlControl;
        private ToolStripButton _excelButton;
        private ToolStripButton _analyzeButton;

        public ExcelAndAggregationToolStripOptionsToolbarSection(GridViewControl listControlControl, PEGridView peGridView) : base(listControlControl, peGridView)
        {
            _listControlControl = listControlControl;
            // This event can fire before AddButtons has run; UpdateActions returns early while the
            // button is still null.
            peGridView.GridViewControl.Columns.ColumnDataChanged += (sender, args) => UpdateActions();
        }

        private void UpdateActions()
        {
            if (_analyzeButton == null)
            {
                return;
            }
            
            // For example, one grouped column with no aggregator on any column leaves the button
            // disabled, and adding an aggregator to any column enables it.
            _analyzeButton.Enabled = _listControlControl != null
                                     && _listControlControl.Columns.Any(x => x.IsGrouped) && _listControlControl.Columns.Any(x => x.Aggregator != null);
        }

        protected override void AddButtons()
        {
            AddExcelButton();
            AddAnalyzeButton();
            
            // Both buttons must already exist here, which is why the two Add calls come first.
            AddToolStripItems(new ToolStripItem[]{_excelButton, _analyzeButton});
            
            base.AddButtons();
            // Sets the initial enabled state now that the button exists.
            UpdateActions();
        }

        private void AddAnalyzeButton()
        {
            _analyzeButton = new ToolStripButton();
            _analyzeButton.Name = "_analyze";
            _analyzeButton.Image = Resource1.open_16;
            _analyzeButton.Text = "Итоги";
            _analyzeButton.Click += AnalyzeButtonOnClick;
            _analyzeButton.ToolTipText = "Итоги по сгруппированным столбцам";
            _analyzeButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }

        private void AnalyzeButtonOnClick(object sender, EventArgs eventArgs)
        {
            ((pGridView as PEGridView)).AnalyzeAggregats();
        }
        
        private void AddExcelButton()
        {
            _excelButton = new ToolStripButton();
            _excelButton.Name = "_excel";
            _excelButton.Image = Resource1.excel;
            _excelButton.Text = "Excel";
            _excelButton.Click += _excelButton_Click;
            _excelButton.ToolTipText = "Нажмите, чтобы выгрузить данные в Excel";
            _excelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        private void _excelButton_Click(object sender, EventArgs e)
        {
            // Exports the control's rows, passes them as IGrid to the report presenter built by
            // AGReportsFactory, and gives the fixed caption string shown.
            new AGReportsFactory().СоздатьГенерацияУпрощенногоОтчетаPresenter().ЗапуститьГенерациюОтчета((_listControlControl.ExportGridRows() as IGrid), "Выгрузка");
        }

        /// <summary>
        /// Once the fields are null, later column-change notifications return early in
        /// UpdateActions instead of touching the disposed buttons.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (_excelButton != null)
            {
                _excelButton.Click -= _excelButton_Click;
                _excelButton = null;
            }
            if (_analyzeButton != null)
            {
                _analyzeButton.Click -= AnalyzeButtonOnClick;
                _analyzeButton = null;
            }
        }
    }
}
