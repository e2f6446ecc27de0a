/*
 * A selection dialog over a grid of schedule positions, used when creating a purchase. The
 * designer part adds a top panel with two radio buttons, "Извещение" (preselected) and "Контракт",
 * and a "Без привязки к ППГ" checkbox. Callers can first restrict the choice with SetMode. After
 * the dialog closes, they read ВыбраноИзвещение and БезПривязкиКППГ together with the grid
 * selection. Toggling the checkbox enables or disables the grid and switches the OK caption.
 */
using System;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Закупки;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	/// <summary>
	/// Grid base for the selection dialog; the selected-object text falls back to "(Не выбрано)"
	/// when nothing is picked.
	/// </summary>
	public class GeneriCListViewППГDto : Mirivex.Controls.GenericListView.GenericListView<ВыборПпгViewModel>
    {
        public GeneriCListViewППГDto()
        {
            // Null covers both an empty selection and no selection yet, so the summary never
            // dereferences a missing row.
            SelectedObjectFormatter = x => x == null ? "(Не выбрано)" : x.Наименование;
        }
    }
}

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
    partial class ВыборПпгДляСозданияЗакупкиListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns toolTipController1, so disposing it here releases the radio
                // buttons' tooltips.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ВыборПпгДляСозданияЗакупкиListView));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkEditБезПривязкиКППГ = new DevExpress.XtraEditors.CheckEdit();
            this.rbКонтракт = new System.Windows.Forms.RadioButton();
            this.rbИзвещение = new System.Windows.Forms.RadioButton();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditБезПривязкиКППГ.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomLayoutControl
            // 
            this.bottomLayoutControl.Location = new System.Drawing.Point(0, 373);
            this.bottomLayoutControl.Size = new System.Drawing.Size(800, 24);
            // 
            // gridView
            // 
            this.gridView.Location = new System.Drawing.Point(0, 97);
            this.gridView.Size = new System.Drawing.Size(800, 276);
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelCaption.Appearance.Image")));
            this.labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCaption.Appearance.Options.UseImage = true;
            this.labelCaption.Appearance.Options.UseImageAlign = true;
            this.labelCaption.Appearance.Options.UseTextOptions = true;
            this.labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelCaption.Size = new System.Drawing.Size(800, 43);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkEditБезПривязкиКППГ);
            this.panel1.Controls.Add(this.rbКонтракт);
            this.panel1.Controls.Add(this.rbИзвещение);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 54);
            this.panel1.TabIndex = 13;
            // 
            // checkEditБезПривязкиКППГ
            // 
            this.checkEditБезПривязкиКППГ.Location = new System.Drawing.Point(12, 29);
            this.checkEditБезПривязкиКППГ.Name = "checkEditБезПривязкиКППГ";
            this.checkEditБезПривязкиКППГ.Properties.Caption = "Без привязки к ППГ";
            this.checkEditБезПривязкиКППГ.Size = new System.Drawing.Size(124, 19);
            this.checkEditБезПривязкиКППГ.TabIndex = 2;
            // 
            // rbКонтракт
            // 
            this.rbКонтракт.AutoSize = true;
            this.rbКонтракт.Location = new System.Drawing.Point(114, 6);
            this.rbКонтракт.Name = "rbКонтракт";
            this.rbКонтракт.Size = new System.Drawing.Size(74, 17);
            toolTipItem2.Text = "Для закупок у единственного поставщика";
            superToolTip2.Items.Add(toolTipItem2);
            this.toolTipController1.SetSuperTip(this.rbКонтракт, superToolTip2);
            this.rbКонтракт.TabIndex = 1;
            this.rbКонтракт.Text = "Контракт";
            this.rbКонтракт.UseVisualStyleBackColor = true;
            // 
            // rbИзвещение
            // 
            this.rbИзвещение.AutoSize = true;
            this.rbИзвещение.Checked = true;
            this.rbИзвещение.Location = new System.Drawing.Point(12, 6);
            this.rbИзвещение.Name = "rbИзвещение";
            this.rbИзвещение.Size = new System.Drawing.Size(82, 17);
            toolTipItem1.Text = "Для конкурентных способов закупки";
            superToolTip1.Items.Add(toolTipItem1);
            this.toolTipController1.SetSuperTip(this.rbИзвещение, superToolTip1);
            this.rbИзвещение.TabIndex = 0;
            this.rbИзвещение.TabStop = true;
            this.rbИзвещение.Text = "Извещение";
            this.rbИзвещение.UseVisualStyleBackColor = true;
            // 
            // ВыборПпгДляСозданияЗакупкиListView
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(556, 407);
            this.Name = "ВыборПпгДляСозданияЗакупкиListView";
            this.ShowCaption = true;
            this.Text = "ВыборПпгДляСозданияЗакупкиListView";
            this.Title = "ВыборПпгДляСозданияЗакупкиListView";
            this.ViewTitle = "ВыборПпгДляСозданияЗакупкиListView";
            this.Controls.SetChildIndex(this.labelCaption, 0);
            this.Controls.SetChildIndex(this.bottomLayoutControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.gridView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditБезПривязкиКППГ.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbКонтракт;
        /// <summary>
        /// The designer makes this button checked, so the notice option is the default until
        /// SetMode or the user changes it.
        /// </summary>
        private System.Windows.Forms.RadioButton rbИзвещение;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.CheckEdit checkEditБезПривязкиКППГ;
    }
}

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
    public partial class ВыборПпгДляСозданияЗакупкиListView : GeneriCListViewППГDto
    {
        /// <summary>
        /// Handler is attached before Checked is set, so the grid and OK caption are initialised
        /// through the same path as a user toggle.
        /// </summary>
        public ВыборПпгДляСозданияЗакупкиListView()
        {
            InitializeComponent();
            checkEditБезПривязкиКППГ.CheckedChanged += checkEditБезПривязкиКППГ_CheckedChanged;
            checkEditБезПривязкиКППГ.Checked = false;
        }

        public bool ВыбраноИзвещение()
        {
            // Both radio buttons sit in panel1 and are mutually exclusive, so false means the
            // contract option is selected.
            return rbИзвещение.Checked;
        }

        /// <summary>
        /// Assumes CancelButton is a Control; if it is not, the cast yields null and both accessors
        /// throw.
        /// </summary>
        public string CancelButtonText
        {
            get { return (CancelButton as Control).Text; }
            set { (CancelButton as Control).Text = value; }
        }

        /// <summary>
        /// When true, the caller ignores the grid selection and creates a purchase with no schedule
        /// position.
        /// </summary>
        public bool БезПривязкиКППГ
        {
            // Read-only; only the user's checkbox toggle changes this value.
            get { return checkEditБезПривязкиКППГ.Checked; }
        }

        /// <summary>
        /// ТолькоКонтракты forces and locks the contract option, ТолькоИзвещения locks out
        /// contracts, НеВажно leaves both enabled with the notice preselected.
        /// </summary>
        public void SetMode(ВыборПпгДляСозданияЗакупкиMode mode)
        {
            // The else branch serves both ТолькоИзвещения and НеВажно. For ТолькоИзвещения, the
            // notice option is checked and stays enabled while the contract option is disabled.
            // For НеВажно, both options stay enabled with the notice option checked.
            if (mode == ВыборПпгДляСозданияЗакупкиMode.ТолькоКонтракты) { rbКонтракт.Checked = true; }
            else { rbИзвещение.Checked = true; }
            rbИзвещение.Enabled = !(mode == ВыборПпгДляСозданияЗакупкиMode.ТолькоКонтракты);
            rbКонтракт.Enabled = !(mode == ВыборПпгДляСозданияЗакупкиMode.ТолькоИзвещения);
        }

        /// <summary>
        /// Disabling the grid keeps the user from picking a row that would be ignored; the OK
        /// caption then reads "Создать" instead of "Выбрать".
        /// </summary>
        private void checkEditБезПривязкиКППГ_CheckedChanged(object s, EventArgs e)
        {
            // The grid is disabled only while the checkbox is checked; unchecking it restores
            // selection.
            gridView.Enabled = !checkEditБезПривязкиКППГ.Checked;
            OkButtonCaption = checkEditБезПривязкиКППГ.Checked ? "Создать" : "Выбрать";          
        }
    }
}
