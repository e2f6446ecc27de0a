/*
 * A list-selection dialog over ПозицияПланаЗакупок223 rows, with a bottom panel added that holds a
 * year combo box. InitГоды must run before ВыбранныйГод is read. It stores the base year and fills
 * the two choices that the property maps back to a year.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.ПЗ223;
using Mirivex.Controls.GenericListView;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
  public class ПозицииПланаЗакупок223КопированиеDialog : GenericListView<ПозицияПланаЗакупок223>
  {
    private IContainer components;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.ComboBoxEdit годComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl labelControl1;

    #region Свойства

    private int финансовыйГод;

    public int ВыбранныйГод
    {
      get
      {
        // Maps the combo index back to a year, in the same order InitГоды adds the items. With
        // финансовыйГод 2024, index 0 gives 2025 and index 1 gives 2026.
        return годComboBoxEdit.SelectedIndex + финансовыйГод + 1;
      }
    }

    #endregion

    public ПозицииПланаЗакупок223КопированиеDialog()
    {
      InitializeComponent();
    }

    public void InitГоды(int финансовыйГод)
    {
      this.финансовыйГод = финансовыйГод;
      годComboBoxEdit.Properties.Items.Clear();
      годComboBoxEdit.Properties.Items.Add(String.Format("Первый плановый год ({0})", финансовыйГод + 1));
      годComboBoxEdit.Properties.Items.Add(String.Format("Второй плановый год ({0})", финансовыйГод + 2));
      годComboBoxEdit.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing)
    {

      if (disposing && (components != null))
      {
        components.Dispose();
      }



      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ПозицииПланаЗакупок223КопированиеDialog));
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.годComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.годComboBoxEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // bottomLayoutControl
      // 
      this.bottomLayoutControl.Location = new System.Drawing.Point(0, 463);
      this.bottomLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3018, 225, 650, 511);
      this.bottomLayoutControl.Size = new System.Drawing.Size(800, 24);
      // 
      // gridView
      // 
      this.gridView.Size = new System.Drawing.Size(800, 382);
      // 
      // labelCaption
      // 
      this.labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelCaption.Appearance.Options.UseImage = true;
      this.labelCaption.Appearance.Options.UseImageAlign = true;
      this.labelCaption.Appearance.Options.UseTextOptions = true;
      this.labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.labelCaption.Size = new System.Drawing.Size(800, 43);
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.labelControl1);
      this.panelControl1.Controls.Add(this.годComboBoxEdit);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 425);
      this.panelControl1.MaximumSize = new System.Drawing.Size(0, 38);
      this.panelControl1.MinimumSize = new System.Drawing.Size(0, 38);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(800, 38);
      this.panelControl1.TabIndex = 13;
      // 
      // годComboBoxEdit
      // 
      this.годComboBoxEdit.Location = new System.Drawing.Point(101, 9);
      this.годComboBoxEdit.MaximumSize = new System.Drawing.Size(174, 20);
      this.годComboBoxEdit.MinimumSize = new System.Drawing.Size(174, 20);
      this.годComboBoxEdit.Name = "годComboBoxEdit";
      this.годComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.годComboBoxEdit.Size = new System.Drawing.Size(174, 20);
      this.годComboBoxEdit.TabIndex = 0;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(13, 12);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(82, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "Скопировать на";
      // 
      // ПозицииПланаЗакупок223КопированиеDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 540);
      this.Controls.Add(this.panelControl1);
      this.MinimumSize = new System.Drawing.Size(556, 407);
      this.Name = "ПозицииПланГрафикаЗакупокКопированиеDialog";
      this.ShowCaption = true;
      this.Text = "";
      this.ViewTitle = "ПозицииПланГрафикаЗакупокКопированиеDialog";
      this.Controls.SetChildIndex(this.labelCaption, 0);
      this.Controls.SetChildIndex(this.bottomLayoutControl, 0);
      this.Controls.SetChildIndex(this.panelControl1, 0);
      this.Controls.SetChildIndex(this.gridView, 0);
      ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.годComboBoxEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
