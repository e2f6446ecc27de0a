/*
 * Grid control for specification positions that hides the add-item menu and adds a "load from
 * file" bar button. Clicking it raises ЗагрузкаИзExcelClicked, with this control as sender.
 */
using System;
using DevExpress.XtraBars;
using Mirivex.Controls.EditableDxGrid;
using Costs.Domain;
using Mirivex.Presentation.DataSources;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public partial class СпецификацияПозицииНацРежимListControl : EditableDXGridView
    {
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscriber does nothing.
        /// </summary>
        public event EventHandler ЗагрузкаИзExcelClicked = (a, b) => { };

        public СпецификацияПозицииНацРежимListControl()
        {
            InitializeComponent();
            InitButtons();
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent. Running it again would create
        /// another load button.
        /// </summary>
        public void InitButtons()
        {
            this.HideAddItemMenu();

            int i = 2;

            // i starts at 2 and is passed to CreateBarButton, then incremented for any later
            // button.
            загрузкаИзЭксельButton = CreateBarButton("Загрузить из файла", i++);
            загрузкаИзЭксельButton.Glyph = Costs.Presentation.Properties.Resources.excel_download_16x161;
            загрузкаИзЭксельButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            загрузкаИзЭксельButton.ItemClick += (s, a) =>
            {
                OnЗагрузкаИзЭксельClicked(this, EventArgs.Empty);
            };
        }

        void OnЗагрузкаИзЭксельClicked(object sender, EventArgs args)
        {
            if (ЗагрузкаИзExcelClicked != null)
                ЗагрузкаИзExcelClicked(this, new EventArgs());
        }
    }
}
