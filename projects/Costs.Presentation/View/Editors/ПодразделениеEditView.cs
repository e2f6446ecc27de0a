/*
 * Shows a dialog for editing a unit's name and its parent unit. The constructor builds the
 * controls in InitializeComponent, then wraps the name text box in a string data source. The
 * parent lookup control is exposed directly as a lookup view. The layout stacks the name row above
 * the parent row, with the button panel below.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.UICommon;
using Costs.Domain.Справочники;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;

namespace Costs.Presentation.View.Editors
{
	/// <summary>
	/// Editor dialog for a unit: a name field and a parent-unit lookup, in a window of fixed size.
	/// </summary>
	public class ПодразделениеEditView : EditorView
	{
		private IContainer components;

		private DXLookupControlПодразделение родительскоеПодразделениеLookupControl;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraEditors.TextEdit названиеTextBox;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		public IDataSource<string> Название { get; private set; }

		/// <summary>
		/// The cast goes through object, so a control that lacks this interface fails at each read
		/// rather than at compile time.
		/// </summary>
		public ILookupView<Подразделение> ГлавноеПодразделение => (ILookupView<Подразделение>)(object)родительскоеПодразделениеLookupControl;

		public ПодразделениеEditView()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because the text box is created there and is
			// null before it.
			Название = new StringDataSource(названиеTextBox, false);
		}

		protected override string EntityName => "Подразделение";

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base dispose runs whether or not components is null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Minimum and maximum sizes are both 565 by 160, and the border is fixed, so the dialog
		/// cannot be resized.
		/// </summary>
		private void InitializeComponent()
		{
			родительскоеПодразделениеLookupControl = new DXLookupControlПодразделение();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			названиеTextBox = new DevExpress.XtraEditors.TextEdit();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((ISupportInitialize)buttonPanel).BeginInit();
			((Control)(object)buttonPanel).SuspendLayout();
			((ISupportInitialize)layoutControl1).BeginInit();
			((Control)(object)layoutControl1).SuspendLayout();
			((ISupportInitialize)названиеTextBox.Properties).BeginInit();
			((ISupportInitialize)layoutControlGroup1).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlItem3).BeginInit();
			((Control)(object)this).SuspendLayout();
			((Control)(object)buttonPanel).Location = new System.Drawing.Point(0, 77);
			((Control)(object)buttonPanel).Size = new System.Drawing.Size(549, 45);
			((Control)(object)родительскоеПодразделениеLookupControl).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)(object)родительскоеПодразделениеLookupControl).Location = new System.Drawing.Point(173, 43);
			((Control)(object)родительскоеПодразделениеLookupControl).Margin = new System.Windows.Forms.Padding(0);
			((Control)(object)родительскоеПодразделениеLookupControl).Name = "родительскоеПодразделениеLookupControl";
			родительскоеПодразделениеLookupControl.SelectedItem = null;
			((Control)(object)родительскоеПодразделениеLookupControl).Size = new System.Drawing.Size(364, 20);
			((Control)(object)родительскоеПодразделениеLookupControl).TabIndex = 27;
			((Control)(object)layoutControl1).Controls.Add((Control)(object)названиеTextBox);
			((Control)(object)layoutControl1).Controls.Add((Control)(object)родительскоеПодразделениеLookupControl);
			((Control)(object)layoutControl1).Dock = DockStyle.Fill;
			((Control)(object)layoutControl1).Location = new System.Drawing.Point(0, 0);
			((Control)(object)layoutControl1).Name = "layoutControl1";
			layoutControl1.Root = layoutControlGroup1;
			((Control)(object)layoutControl1).Size = new System.Drawing.Size(549, 77);
			((Control)(object)layoutControl1).TabIndex = 1000;
			((Control)(object)layoutControl1).Text = "layoutControl1";
			((Control)(object)названиеTextBox).Location = new System.Drawing.Point(173, 14);
			((Control)(object)названиеTextBox).Name = "названиеTextBox";
			((Control)(object)названиеTextBox).Size = new System.Drawing.Size(364, 20);
			((DevExpress.XtraEditors.BaseControl)(object)названиеTextBox).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
			((Control)(object)названиеTextBox).TabIndex = 28;
			((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).GroupBordersVisible = false;
			((DevExpress.XtraLayout.Utils.BaseItemCollection)layoutControlGroup1.Items).AddRange((DevExpress.XtraLayout.BaseLayoutItem[])(object)new DevExpress.XtraLayout.BaseLayoutItem[2]
			{
				(DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2,
				(DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3
			});
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Name = "layoutControlGroup1";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Size = new System.Drawing.Size(549, 77);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).TextVisible = false;
			layoutControlItem2.Control = родительскоеПодразделениеLookupControl;
			layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			layoutControlItem2.FillControlToClientArea = false;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Location = new System.Drawing.Point(0, 29);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).MinSize = new System.Drawing.Size(166, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Name = "layoutControlItem2";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Size = new System.Drawing.Size(529, 28);
			layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Text = "Родительское подразделение:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).TextSize = new System.Drawing.Size(158, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).AppearanceItemCaption.Options.UseFont = true;
			layoutControlItem3.Control = названиеTextBox;
			layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			layoutControlItem3.FillControlToClientArea = false;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).MinSize = new System.Drawing.Size(216, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Name = "layoutControlItem3";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Size = new System.Drawing.Size(529, 29);
			layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Text = "Наименование:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).TextSize = new System.Drawing.Size(158, 13);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((Form)(object)this).ClientSize = new System.Drawing.Size(549, 122);
			((Control)(object)this).Controls.Add((Control)(object)layoutControl1);
			((Form)(object)this).FormBorderStyle = FormBorderStyle.FixedDialog;
			((Form)(object)this).MaximizeBox = false;
			((Form)(object)this).MaximumSize = new System.Drawing.Size(565, 160);
			((Form)(object)this).MinimumSize = new System.Drawing.Size(565, 160);
			((Control)(object)this).Name = "ПодразделениеEditView";
			((Control)(object)this).Text = "";
			((Control)(object)this).Controls.SetChildIndex((Control)(object)buttonPanel, 0);
			((Control)(object)this).Controls.SetChildIndex((Control)(object)layoutControl1, 0);
			((ISupportInitialize)buttonPanel).EndInit();
			((Control)(object)buttonPanel).ResumeLayout(false);
			((Control)(object)buttonPanel).PerformLayout();
			((ISupportInitialize)layoutControl1).EndInit();
			((Control)(object)layoutControl1).ResumeLayout(false);
			((ISupportInitialize)названиеTextBox.Properties).EndInit();
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlItem3).EndInit();
			((Control)(object)this).ResumeLayout(false);
		}
	}
}
