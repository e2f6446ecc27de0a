/*
 * Shows imported value objects in a grid and can add a "Загрузить из файла" toolbar button whose
 * clicks go to ExcelImportClicked with the button caption. While the multiselect toggle is down,
 * that button is disabled. RefreshList re-reads the grid data after the subscriber changes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Класс предназначен для отображения загруженных из экселя данных
    /// и представлениия пользователю
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DXValueObjectImportedListControlWithExcel<T> : DXValueObjectListControl<T>, ISimpleFillValueObjectImportedListView<T>
    {
        public delegate void MultiEditClickedHandler(List<T> selectedItems);

        public event EventHandler<string> ExcelImportClicked;

        public event EventHandler<string> ExportClicked;

        /// <summary>
        /// Passing false leaves the toolbar without the import button, so ExcelImportClicked is
        /// never raised from this control.
        /// </summary>
        public DXValueObjectImportedListControlWithExcel(bool createЗагрузитьИзФайлаButton = true)
        {
            InitializeComponent();

            if (createЗагрузитьИзФайлаButton)
            {
                var загрузитьИзФайлаButton = CreateToolButton(
                    5,
                    "Загрузить из файла",
                    false,
                    false);
                загрузитьИзФайлаButton.Glyph = Resources.excel_download_16x16;
                загрузитьИзФайлаButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                загрузитьИзФайлаButton.ItemClick += OnImportClick;
                MultiselectButtonDown += (s, e) =>
                {
                    // A missing multiselect button counts as not pressed, so the import button
                    // stays enabled.
                    загрузитьИзФайлаButton.Enabled = !(multiselectButton?.Down ?? false);
                };
            }
        }

        protected void OnImportClick(object sender, ItemClickEventArgs e)
        {
            // Importing needs a subscriber; with none, a click raises ApplicationException instead
            // of doing nothing.
            if (ExcelImportClicked == null)
                throw new ApplicationException(
                    "Необходимо использовать ValueObjectImportedListPresenter");

            // The control itself is the sender and the clicked item's caption is the argument.
            ExcelImportClicked(this, e.Item.Caption);
        }

        protected void OnExportClick(object sender, ItemClickEventArgs e)
        {
            ExportClicked(this, e.Item.Caption);
        }

        public void RefreshList()
        {
            dxGridView.RefreshData();
        }

        #region Component Designer generated code

        /// <summary>
        /// The grid starts 31 pixels down, and 31 plus its height of 387 gives the control height
        /// of 418.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // dxGridView
            // 
            this.dxGridView.Location = new System.Drawing.Point(0, 31);
            this.dxGridView.Size = new System.Drawing.Size(816, 387);
            this.dxGridView.TopBarVisible = false;
            // 
            // DXValueObjectImportedListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.Name = "DXValueObjectImportedListControl";
            this.Size = new System.Drawing.Size(816, 418);
            this.Controls.SetChildIndex(this.dxGridView, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
