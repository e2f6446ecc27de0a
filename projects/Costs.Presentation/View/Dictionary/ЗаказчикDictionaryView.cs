/*
 * Lists customer organizations in a grid whose columns come from ЗаказчикColumnBuilder, and tints
 * rows light red when the license helper reports the customer as not permitted. The license
 * arrives later through SetLicense, which stores it and invalidates the grid, so the CellStyle
 * handler attached in the constructor repaints every row against it. The view also shows the
 * warning that the last customer cannot be deleted.
 */
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.UICommon;
using Costs.Tools;
using Costs.Licensing;
using Costs.Presentation.Presenters.Dictionary;
using Costs.Presentation.Forms.Справочники;
using Mirivex.Controls.GroupList;
using Costs.Domain;
using Costs.Controls.DXGrid;
using System.Drawing;

namespace Costs.Presentation.View.Dictionary
{
    public class ЗаказчикDictionaryView : SimpleDxGridDictionaryView<Заказчик>, IЗаказчикDictionaryView
    {
        /// <summary>
        /// Null until SetLicense is called; the style handler passes it to the helper unchanged.
        /// </summary>
        private License license;
        private System.ComponentModel.IContainer components;

        public ЗаказчикDictionaryView()
        {
            InitializeComponent();
            pGridView.CellStyle += gridViewOnCellStyle;
        }

        private void gridViewOnCellStyle(DXGridView sender, DXGridViewCellStyleEventArgs args)
        {
            var заказчик = args.RowData as Заказчик;
            // Rows whose data is not a Заказчик keep their default appearance.
            if (заказчик == null)
                return;

            if (!LicenseCustomerLimitsClientSideHelper.IsЗаказчикРазрешенный(заказчик, license))
                args.Appearance.BackColor = Color.FromArgb(255, 235, 235);
        }

        protected sealed override ColumnBuilder<Заказчик> CreateColumnBuilder()
        {
            return ЗаказчикColumnBuilder.Create();
        }

        public void ПредупредитьОНевозможностиУдаленияПоследнегоЗаказчика()
        {
            ExceptionDialog.ShowWarning("Удаление невозможно",
                "Для работы программы требуется хотя бы одна организация-заказчик");
        }

        public void SetLicense(License license)
        {
            this.license = license;
            // Without the invalidate, rows already drawn would keep the colours computed for the
            // previous license.
            pGridView.InvalidateAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            pGridView.Size = new System.Drawing.Size(581, 241);

            panelControl1.Size = new System.Drawing.Size(591, 248);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(589, 312);
            MinimumSize = new System.Drawing.Size(600, 350);
            Name = "ЗаказчикDictionaryView";
            Text = "Организации-заказчики";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
