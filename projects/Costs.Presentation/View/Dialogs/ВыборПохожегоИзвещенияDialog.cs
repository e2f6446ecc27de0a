/*
 * A modal dialog lists notices from the database that a search found similar to a position's
 * notice, and lets the user pick one to replace, create a new one, or cancel. Fill wraps each
 * search result in a Record paired with the same position notice and binds the list to a banded
 * grid. The grid's focus and selection events keep the "selected" text box and the OK button in
 * step with the focused row. RowCellStyle compares each candidate's name, price and procurement
 * method with the position's and colors the ones that differ. The choice comes back as
 * DialogResult (OK, Retry or Cancel), plus Result, which only OK sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Costs.Domain.ПГ;
using Costs.Presentation.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;

namespace Costs.Presentation.View.Dialogs
{
	/// <summary>
	/// Fill must run before ShowDialog for the grid to have any rows. Afterwards the caller reads
	/// DialogResult to learn which of the three choices was made, and reads Result only after OK.
	/// </summary>
	public class ВыборПохожегоИзвещенияDialog : Mirivex.Controls.BaseView, IВыборПохожегоИзвещенияDialog, IDisposable

	{
		private IContainer components;

		private PanelControl buttonPanel;

		private SimpleButton cancelButton;

		private SimpleButton okButton;

		private LabelControl labelCaption;

		private LayoutControl bottomLayoutControl;

		private TextEdit selectedTextEdit;

		private LayoutControlGroup layoutControlGroup1;

		private LayoutControlItem layoutControlItem1;


		private DevExpress.XtraGrid.GridControl mainGridControl;

		private AdvBandedGridView mainGridView;

		private BandedGridColumn columnConformity;

		private BandedGridColumn columnCandidateНазвание;

		private BandedGridColumn columnCandidateНМЦК;

		private BandedGridColumn columnPositionНМЦК;

		private BandedGridColumn columnPositionНазвание;

		private BandedGridColumn columnCandidateСпособЗакупки;

		private BandedGridColumn columnPositionСпособЗакупки;

		private BindingSource bindingSource;

		private SimpleButton createButton;

		private BandedGridColumn columnCandidateТекст;

		private BandedGridColumn columnPositionТекст;

		private GridBand gridBandСовпадение;

		private GridBand gridBandSource;

		private GridBand gridBandНМЦК;

		private GridBand gridBandНазвание;

		private GridBand СпособЗакупки;

		/// <summary>
		/// Only OkClick assigns this, taking the candidate notice from the focused row. After
		/// Create or Cancel it keeps whatever value it had before, which is null on a fresh dialog.
		/// </summary>
		public Domain.Закупки.Закупка Result { get; private set; }

		public ВыборПохожегоИзвещенияDialog()
		{
			InitializeComponent();
			IsModal = true;

			mainGridView.SelectionChanged += GridViewOnSelectionChanged;
			// SelectedRecord reads the focused row, not the selection. Focus can move without the
			// selection changing, so both events must refresh the label and the OK button.
			mainGridView.FocusedRowChanged += GridViewOnSelectionChanged;
			mainGridView.DoubleClick += (sender, args) => GridViewOnDoubleClick();

			mainGridView.RowCellStyle += GridViewOnRowCellStyle;

			ConfigurationRegistry.Register(new FormSizeConfigurator(this));

			// Nothing is focused yet, so the OK button starts disabled.
			UpdateActions();
		}

		/// <summary>
		/// Colors a candidate cell dark red when it differs from the position's value, so the user
		/// sees what replacing it would change. Only candidate cells get this; position cells keep
		/// the default color.
		/// </summary>
		private void GridViewOnRowCellStyle(object sender, RowCellStyleEventArgs rowCellStyleEventArgs)
		{
			// The as-cast yields null for any row object that is not a Record, and such rows keep
			// the default styling.
			var record = mainGridView.GetRow(rowCellStyleEventArgs.RowHandle) as Record;
			if (record == null)
				return;

			if (rowCellStyleEventArgs.Column == columnCandidateНазвание)
			{
				// Both names have already had "(без названия)" substituted. So two unnamed notices
				// compare equal, and neither is highlighted.
				if (!Equals(record.Название_ИзвещениеИзБазы, record.Название_ИзвещениеИзПозиции))
				{
					rowCellStyleEventArgs.Appearance.ForeColor = Color.DarkRed;
				}
			}
			else if (rowCellStyleEventArgs.Column == columnCandidateНМЦК)
			{
				// A missing planning section yields 0, so "no price" and a price of 0 are not
				// highlighted against each other.
				if (!Equals(record.НМЦК_ИзвещениеИзБазы, record.НМЦК_ИзвещениеИзПозиции))
				{
					rowCellStyleEventArgs.Appearance.ForeColor = Color.DarkRed;
				}
			}
			else if (rowCellStyleEventArgs.Column == columnCandidateСпособЗакупки)
			{
				if (!Equals(record.ИзвещениеИзБазы.СпособЗакупки, record.ИзвещениеИзПозиции.СпособЗакупки))
				{
					rowCellStyleEventArgs.Appearance.ForeColor = Color.DarkRed;
				}
			}
		}

		private void createButton_Click(object sender, EventArgs e)
		{
			// Retry is how the caller learns the user chose "create new": OK means replace Result,
			// and Cancel means abort.
			DialogResult = DialogResult.Retry;
			Close();
		}

		void GridViewOnSelectionChanged(object sender, EventArgs args)
		{
			var record = SelectedRecord;
			// The box shows the candidate's name with "(без названия)" already substituted, never
			// the position's name.
			selectedTextEdit.Text = record == null ? "(не выбрано)" : record.Название_ИзвещениеИзБазы;
			UpdateActions();
		}

		void GridViewOnDoubleClick()
		{
			// This check guards OkClick, which dereferences SelectedRecord without checking it.
			// When the grid is empty, no row is focused.
			if (SelectedRecord != null)
				OkClick();
		}

		void UpdateActions()
		{
			// This is the only button whose state follows the focused row. The code never disables
			// Create or Cancel.
			okButton.Enabled = SelectedRecord != null;
		}

		public void Fill(IEnumerable<ПоискПохожегоИзвещенияResultItem> items, Domain.Закупки.Закупка извещениеИзПозиции)
		{
			// ToList builds every Record once, so the grid binds to a fixed list. Each Record
			// shares the same position notice.
			bindingSource.DataSource = items
				.Select(x => new Record(извещениеИзПозиции, x))
				.ToList();
			// Filling can move the focused row, so the OK button state is recomputed.
			UpdateActions();
		}

		Record SelectedRecord
		{
			// The as-cast turns anything that is not a Record, including the absence of a focused
			// row, into null. Every caller relies on this null to mean "nothing chosen".
			get { return mainGridView.GetFocusedRow() as Record; }
		}

		void okButton_Click(object sender, EventArgs e)
		{
			OkClick();
		}

		/// <summary>
		/// SelectedRecord must not be null here. The OK button is enabled only with a focused
		/// record, and double-click checks it first. Any new caller must do the same.
		/// </summary>
		private void OkClick()
		{
			Result = SelectedRecord.ИзвещениеИзБазы;
			// DialogResult is set before Close, so the modal ShowDialog call returns OK to the
			// caller.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// This method is declared with new, so it only hides the base method. A call made through
		/// a plain Form reference runs the base ShowDialog and skips the MDI owner.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			// Opens the dialog owned by the MDI parent form rather than by the dialog itself.
			return ShowDialog(this.GetMdiParentForm());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The bindingSource starts with the Record type as its DataSource, so the columns' field
		/// names resolve before Fill supplies a list. The field names include the nested paths
		/// "ИзвещениеИзБазы.СпособЗакупки". AcceptButton and CancelButton map Enter and Escape to
		/// OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ВыборПохожегоИзвещенияDialog));
			buttonPanel = new PanelControl();
			createButton = new SimpleButton();
			cancelButton = new SimpleButton();
			okButton = new SimpleButton();
			labelCaption = new LabelControl();
			bottomLayoutControl = new LayoutControl();
			selectedTextEdit = new TextEdit();
			layoutControlGroup1 = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			mainGridControl = new DevExpress.XtraGrid.GridControl();
			bindingSource = new BindingSource();
			mainGridView = new AdvBandedGridView();
			columnConformity = new BandedGridColumn();
			columnCandidateТекст = new BandedGridColumn();
			columnPositionТекст = new BandedGridColumn();
			columnCandidateНМЦК = new BandedGridColumn();
			columnPositionНМЦК = new BandedGridColumn();
			columnCandidateНазвание = new BandedGridColumn();
			columnPositionНазвание = new BandedGridColumn();
			columnCandidateСпособЗакупки = new BandedGridColumn();
			columnPositionСпособЗакупки = new BandedGridColumn();
			gridBandСовпадение = new GridBand();
			gridBandSource = new GridBand();
			gridBandНМЦК = new GridBand();
			gridBandНазвание = new GridBand();
			СпособЗакупки = new GridBand();
			((ISupportInitialize)(buttonPanel)).BeginInit();
			buttonPanel.SuspendLayout();
			((ISupportInitialize)(bottomLayoutControl)).BeginInit();
			bottomLayoutControl.SuspendLayout();
			((ISupportInitialize)(selectedTextEdit.Properties)).BeginInit();
			((ISupportInitialize)(layoutControlGroup1)).BeginInit();
			((ISupportInitialize)(layoutControlItem1)).BeginInit();
			((ISupportInitialize)(mainGridControl)).BeginInit();
			((ISupportInitialize)(bindingSource)).BeginInit();
			((ISupportInitialize)(mainGridView)).BeginInit();
			SuspendLayout();
			// 
			// buttonPanel
			// 
			buttonPanel.Controls.Add(createButton);
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Location = new Point(0, 371);
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Size = new Size(784, 53);
			buttonPanel.TabIndex = 6;
			// 
			// createButton
			// 
			createButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			createButton.Image = ((Image)(resources.GetObject("createButton.Image")));
			createButton.Location = new Point(594, 11);
			createButton.Name = "createButton";
			createButton.Size = new Size(86, 30);
			createButton.TabIndex = 1;
			createButton.Text = "Создать";
			createButton.Click += new EventHandler(createButton_Click);
			// 
			// cancelButton
			// 
			cancelButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Image = Resources.cancel;
			cancelButton.Location = new Point(686, 11);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(86, 30);
			cancelButton.TabIndex = 0;
			cancelButton.Text = "Отмена";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			// 
			// okButton
			// 
			okButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			okButton.Image = Resources.apply_24x24;
			okButton.Location = new Point(502, 11);
			okButton.Name = "okButton";
			okButton.Size = new Size(86, 30);
			okButton.TabIndex = 0;
			okButton.Text = "Выбрать";
			okButton.Click += new EventHandler(okButton_Click);
			// 
			// labelCaption
			// 
			labelCaption.Appearance.Image = Resources.checklist_32x32;
			labelCaption.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
			labelCaption.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			labelCaption.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelCaption.Dock = DockStyle.Top;
			labelCaption.ImageAlignToText = ImageAlignToText.LeftCenter;
			labelCaption.IndentBetweenImageAndText = 7;
			labelCaption.Location = new Point(0, 0);
			labelCaption.Name = "labelCaption";
			labelCaption.Size = new Size(784, 43);
			labelCaption.TabIndex = 7;
			labelCaption.Text = "Нам кажется, что в базе уже есть похожие извещения.\r\nВыберите извещение, которое " +
				"следует заменить, или нажмите \"Создать\", чтобы создать новое.";
			// 
			// bottomLayoutControl
			// 
			bottomLayoutControl.Controls.Add(selectedTextEdit);
			bottomLayoutControl.Dock = DockStyle.Bottom;
			bottomLayoutControl.Location = new Point(0, 347);
			bottomLayoutControl.Name = "bottomLayoutControl";
			bottomLayoutControl.Root = layoutControlGroup1;
			bottomLayoutControl.Size = new Size(784, 24);
			bottomLayoutControl.TabIndex = 11;
			bottomLayoutControl.Text = "layoutControl1";
			// 
			// selectedTextEdit
			// 
			selectedTextEdit.Location = new Point(58, 2);
			selectedTextEdit.Name = "selectedTextEdit";
			selectedTextEdit.Properties.ReadOnly = true;
			selectedTextEdit.Size = new Size(724, 20);
			selectedTextEdit.StyleController = bottomLayoutControl;
			selectedTextEdit.TabIndex = 4;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItem1});
			layoutControlGroup1.Location = new Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup1.Size = new Size(784, 24);
			layoutControlGroup1.Text = "layoutControlGroup1";
			layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = selectedTextEdit;
			layoutControlItem1.CustomizationFormText = "Выбрано:";
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 2, 2, 2);
			layoutControlItem1.Size = new Size(784, 24);
			layoutControlItem1.Text = "Выбрано:";
			layoutControlItem1.TextSize = new Size(48, 13);
			// 
			// mainGridControl
			// 
			mainGridControl.Cursor = Cursors.Default;
			mainGridControl.DataSource = bindingSource;
			mainGridControl.Dock = DockStyle.Fill;
			mainGridControl.Location = new Point(0, 43);
			mainGridControl.MainView = mainGridView;
			mainGridControl.Name = "mainGridControl";
			mainGridControl.Size = new Size(784, 304);
			mainGridControl.TabIndex = 13;
			mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            mainGridView});
			// 
			// bindingSource
			// 
			bindingSource.AllowNew = false;
			bindingSource.DataSource = typeof(ВыборПохожегоИзвещенияDialog.Record);
			// 
			// mainGridView
			// 
			mainGridView.Appearance.RowSeparator.BackColor = Color.FromArgb(224, 224, 224);
			mainGridView.Appearance.RowSeparator.Options.UseBackColor = true;
			mainGridView.Bands.AddRange(new GridBand[] {
            gridBandСовпадение,
            gridBandSource,
            gridBandНМЦК,
            gridBandНазвание,
            СпособЗакупки});
			mainGridView.Columns.AddRange(new BandedGridColumn[] {
            columnConformity,
            columnCandidateНазвание,
            columnPositionНазвание,
            columnCandidateНМЦК,
            columnPositionНМЦК,
            columnCandidateСпособЗакупки,
            columnPositionСпособЗакупки,
            columnCandidateТекст,
            columnPositionТекст});
			mainGridView.GridControl = mainGridControl;
			mainGridView.Name = "mainGridView";
			mainGridView.OptionsView.ShowColumnHeaders = false;
			mainGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
			mainGridView.OptionsView.ShowGroupPanel = false;
			mainGridView.RowSeparatorHeight = 1;
			// 
			// columnConformity
			// 
			columnConformity.AutoFillDown = true;
			columnConformity.Caption = "Совпадение";
			columnConformity.DisplayFormat.FormatString = "N2";
			columnConformity.DisplayFormat.FormatType = FormatType.Numeric;
			columnConformity.FieldName = "Совпадение";
			columnConformity.Name = "columnConformity";
			columnConformity.OptionsColumn.AllowEdit = false;
			columnConformity.Visible = true;
			columnConformity.Width = 100;
			// 
			// columnCandidateТекст
			// 
			columnCandidateТекст.Caption = "Извещение";
			columnCandidateТекст.FieldName = "Что_ИзвещениеИзБазы";
			columnCandidateТекст.Name = "columnCandidateТекст";
			columnCandidateТекст.OptionsColumn.AllowEdit = false;
			columnCandidateТекст.Visible = true;
			// 
			// columnPositionТекст
			// 
			columnPositionТекст.Caption = "Позиция";
			columnPositionТекст.FieldName = "Что_ИзвещениеИзПозиции";
			columnPositionТекст.Name = "columnPositionТекст";
			columnPositionТекст.OptionsColumn.AllowEdit = false;
			columnPositionТекст.RowIndex = 1;
			columnPositionТекст.Visible = true;
			// 
			// columnCandidateНМЦК
			// 
			columnCandidateНМЦК.Caption = "НМЦК (кандидат)";
			columnCandidateНМЦК.DisplayFormat.FormatString = "N2";
			columnCandidateНМЦК.DisplayFormat.FormatType = FormatType.Numeric;
			columnCandidateНМЦК.FieldName = "НМЦК_ИзвещениеИзБазы";
			columnCandidateНМЦК.Name = "columnCandidateНМЦК";
			columnCandidateНМЦК.OptionsColumn.AllowEdit = false;
			columnCandidateНМЦК.Visible = true;
			columnCandidateНМЦК.Width = 125;
			// 
			// columnPositionНМЦК
			// 
			columnPositionНМЦК.Caption = "НМЦК (позиция)";
			columnPositionНМЦК.DisplayFormat.FormatString = "N2";
			columnPositionНМЦК.DisplayFormat.FormatType = FormatType.Numeric;
			columnPositionНМЦК.FieldName = "НМЦК_ИзвещениеИзПозиции";
			columnPositionНМЦК.Name = "columnPositionНМЦК";
			columnPositionНМЦК.OptionsColumn.AllowEdit = false;
			columnPositionНМЦК.RowIndex = 1;
			columnPositionНМЦК.Visible = true;
			columnPositionНМЦК.Width = 125;
			// 
			// columnCandidateНазвание
			// 
			columnCandidateНазвание.Caption = "Название (кандидат)";
			columnCandidateНазвание.FieldName = "Название_ИзвещениеИзБазы";
			columnCandidateНазвание.Name = "columnCandidateНазвание";
			columnCandidateНазвание.OptionsColumn.AllowEdit = false;
			columnCandidateНазвание.Visible = true;
			columnCandidateНазвание.Width = 296;
			// 
			// columnPositionНазвание
			// 
			columnPositionНазвание.Caption = "Название (позиция)";
			columnPositionНазвание.FieldName = "Название_ИзвещениеИзПозиции";
			columnPositionНазвание.Name = "columnPositionНазвание";
			columnPositionНазвание.OptionsColumn.AllowEdit = false;
			columnPositionНазвание.RowIndex = 1;
			columnPositionНазвание.Visible = true;
			columnPositionНазвание.Width = 296;
			// 
			// columnCandidateСпособЗакупки
			// 
			columnCandidateСпособЗакупки.Caption = "Способ закупки (кандидат)";
			columnCandidateСпособЗакупки.FieldName = "ИзвещениеИзБазы.СпособЗакупки";
			columnCandidateСпособЗакупки.Name = "columnCandidateСпособЗакупки";
			columnCandidateСпособЗакупки.OptionsColumn.AllowEdit = false;
			columnCandidateСпособЗакупки.Visible = true;
			columnCandidateСпособЗакупки.Width = 166;
			// 
			// columnPositionСпособЗакупки
			// 
			columnPositionСпособЗакупки.Caption = "Способ закупки (позиция)";
			columnPositionСпособЗакупки.FieldName = "ИзвещениеИзПозиции.СпособЗакупки";
			columnPositionСпособЗакупки.Name = "columnPositionСпособЗакупки";
			columnPositionСпособЗакупки.OptionsColumn.AllowEdit = false;
			columnPositionСпособЗакупки.RowIndex = 1;
			columnPositionСпособЗакупки.Visible = true;
			columnPositionСпособЗакупки.Width = 166;
			// 
			// gridBandСовпадение
			// 
			gridBandСовпадение.Caption = "Совпадение";
			gridBandСовпадение.Columns.Add(columnConformity);
			gridBandСовпадение.Name = "gridBandСовпадение";
			gridBandСовпадение.VisibleIndex = 0;
			gridBandСовпадение.Width = 100;
			// 
			// gridBandSource
			// 
			gridBandSource.Caption = "Что?";
			gridBandSource.Columns.Add(columnCandidateТекст);
			gridBandSource.Columns.Add(columnPositionТекст);
			gridBandSource.Name = "gridBandSource";
			gridBandSource.VisibleIndex = 1;
			gridBandSource.Width = 75;
			// 
			// gridBandНМЦК
			// 
			gridBandНМЦК.Caption = "НМЦК";
			gridBandНМЦК.Columns.Add(columnCandidateНМЦК);
			gridBandНМЦК.Columns.Add(columnPositionНМЦК);
			gridBandНМЦК.Name = "gridBandНМЦК";
			gridBandНМЦК.VisibleIndex = 2;
			gridBandНМЦК.Width = 125;
			// 
			// gridBandНазвание
			// 
			gridBandНазвание.Caption = "Название";
			gridBandНазвание.Columns.Add(columnCandidateНазвание);
			gridBandНазвание.Columns.Add(columnPositionНазвание);
			gridBandНазвание.Name = "gridBandНазвание";
			gridBandНазвание.VisibleIndex = 3;
			gridBandНазвание.Width = 296;
			// 
			// СпособЗакупки
			// 
			СпособЗакупки.Caption = "Способ закупки";
			СпособЗакупки.Columns.Add(columnCandidateСпособЗакупки);
			СпособЗакупки.Columns.Add(columnPositionСпособЗакупки);
			СпособЗакупки.Name = "СпособЗакупки";
			СпособЗакупки.VisibleIndex = 4;
			СпособЗакупки.Width = 166;
			// 
			// ВыборПохожегоИзвещенияDialog
			// 
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(784, 424);
			Controls.Add(mainGridControl);
			Controls.Add(bottomLayoutControl);
			Controls.Add(labelCaption);
			Controls.Add(buttonPanel);
			MinimumSize = new Size(550, 400);
			Name = "ВыборПохожегоИзвещенияDialog";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Похожие извещения";
			((ISupportInitialize)(buttonPanel)).EndInit();
			buttonPanel.ResumeLayout(false);
			((ISupportInitialize)(bottomLayoutControl)).EndInit();
			bottomLayoutControl.ResumeLayout(false);
			((ISupportInitialize)(selectedTextEdit.Properties)).EndInit();
			((ISupportInitialize)(layoutControlGroup1)).EndInit();
			((ISupportInitialize)(layoutControlItem1)).EndInit();
			((ISupportInitialize)(mainGridControl)).EndInit();
			((ISupportInitialize)(bindingSource)).EndInit();
			((ISupportInitialize)(mainGridView)).EndInit();
			ResumeLayout(false);

		}
		/// <summary>
		/// One grid row per candidate. Candidate values sit in the first band row and the
		/// position's values in the second (RowIndex 1), so each pair lines up vertically.
		/// </summary>
		public class Record
		{
			public Domain.Закупки.Закупка ИзвещениеИзПозиции { get; private set; }
			public Domain.Закупки.Закупка ИзвещениеИзБазы { get; private set; }
			/// <summary>
			/// The score is copied unchanged from the search result's Conformity, and the grid
			/// shows it with two decimals (N2).
			/// </summary>
			public float Совпадение { get; private set; }

			public Record(Domain.Закупки.Закупка извещениеИзПозиции, ПоискПохожегоИзвещенияResultItem поискПохожегоИзвещенияResultItem)
			{
				ИзвещениеИзПозиции = извещениеИзПозиции;
				// This candidate notice is the object OkClick hands back as Result.
				ИзвещениеИзБазы = поискПохожегоИзвещенияResultItem.Закупка;
				Совпадение = поискПохожегоИзвещенияResultItem.Conformity;
			}

			/// <summary>
			/// These are fixed labels for the "Что?" band that tell the user which of the two
			/// stacked rows belongs to the position and which to the candidate.
			/// </summary>
			public string Что_ИзвещениеИзПозиции { get { return "Позиция"; } }

			public string Что_ИзвещениеИзБазы { get { return "Извещение"; } }

			/// <summary>
			/// Computed on every read. A missing planning section shows as "(без названия)".
			/// </summary>
			public string Название_ИзвещениеИзПозиции { get { return ИзвещениеИзПозиции.ExplicitSpecifiedПланированиеЗакупки.With(x => x.Название) ?? "(без названия)"; } }
			public string Название_ИзвещениеИзБазы { get { return ИзвещениеИзБазы.ExplicitSpecifiedПланированиеЗакупки.With(x => x.Название) ?? "(без названия)"; } }

			/// <summary>
			/// WithStruct yields a nullable value, and GetValueOrDefault turns a missing planning
			/// section into 0. CalculateНМЦК runs on every read, and both the grid display and the
			/// cell styling call it.
			/// </summary>
			public decimal НМЦК_ИзвещениеИзПозиции { get { return ИзвещениеИзПозиции.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.CalculateНМЦК()).GetValueOrDefault(); } }
			public decimal НМЦК_ИзвещениеИзБазы { get { return ИзвещениеИзБазы.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.CalculateНМЦК()).GetValueOrDefault(); } }
		}
	}
}
