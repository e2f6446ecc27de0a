/*
 * A search dialog for picking medical-device kinds. Whoever handles НуженПоиск reads the text
 * through GetПоискText and passes the results back through FillData into the grid. Choosing, by
 * the button or by a double click, raises ЭлементChosen with the selected kinds, sets the OK
 * result and closes the window. The "Выбрать" button is enabled only while at least one row is
 * selected. Its state is recomputed on every selection change and after every fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.ПВХ;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх
{
	/// <summary>
	/// Search of medical-device kinds: the search text with "Найти" over the list of found kinds;
	/// "Выбрать" or a double click hands the selected kinds over and closes the window.
	/// </summary>
	public class ПоискИзделийПвхView : BaseView, IПоискИзделийПвхView
	{
		private PanelControl searchPanel;
		private TextEdit поискTextEdit;
		private SimpleButton найтиButton;
		private DXGridView gridView;
		private PanelControl buttonsPanel;
		private SimpleButton выбратьButton;
		private SimpleButton отменаButton;

		public event EventHandler НуженПоиск = delegate { };
		public event ObjectHandler<List<ВидМедИзделия>> ЭлементChosen = delegate { };

		public ПоискИзделийПвхView()
		{
			InitializeComponent();
			gridView.Init(new ColumnBuilder<ВидМедИзделия>()
					.String("Код вида", x => x.КодВидаМедИзделия)
					.String("Наименование вида", x => x.НаименованиеВидаМедИзделия).Width(300)
					.String("Наименование", x => x.Наименование).Width(250)
					.String("Группа", x => x.Группа)
					.Decimal("Средневзвешенная цена", x => x.СредневзвешеннаяЦена)
					.Decimal("Коэф. локализации", x => x.КоэффициентЛокализации, "{0:#,0.000}"),
				x => x);
			ConfigurationRegistry.Register(gridView);
			RegisterFormLocationAndSizeConfigurator();

			найтиButton.Click += (s, e) => НуженПоиск(this, EventArgs.Empty);
			поискTextEdit.KeyDown += (s, e) =>
			{
				// Other keys fall through untouched. Enter is marked handled and then starts the
				// same search as "Найти".
				if (e.KeyCode != Keys.Enter)
					return;
				e.Handled = true;
				НуженПоиск(this, EventArgs.Empty);
			};
			выбратьButton.Click += (s, e) => Choose();
			gridView.DoubleClicked += (s, e) => Choose();
			// This keeps the choose button in step with the selection.
			gridView.SelectionChanged += (s, e) => выбратьButton.Enabled = gridView.GetSelectedItems<ВидМедИзделия>().Any();
			// The grid is empty after construction, so the button starts disabled.
			выбратьButton.Enabled = false;
		}

		public string GetПоискText() => поискTextEdit.Text;

		public void SetПоискText(string text) => поискTextEdit.Text = text;

		public void FillData(IList<ВидМедИзделия> data)
		{
			// A null result shows an empty grid rather than failing.
			gridView.SetItems(data?.ToList() ?? new List<ВидМедИзделия>());
			// The new rows may leave a different selection, so the button state is recomputed here
			// as well.
			выбратьButton.Enabled = gridView.GetSelectedItems<ВидМедИзделия>().Any();
		}

		private void Choose()
		{
			var selected = gridView.GetSelectedItems<ВидМедИзделия>();
			// With nothing selected, for example after a double click while no row is selected,
			// nothing is raised and the window stays open.
			if (!selected.Any())
				return;
			// The event is raised before the result is set and the window closes, so handlers run
			// while the form is still open.
			ЭлементChosen(this, new ObjectEventArgs<List<ВидМедИзделия>>(selected));
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.searchPanel = new PanelControl();
			this.поискTextEdit = new TextEdit();
			this.найтиButton = new SimpleButton();
			this.gridView = new DXGridView();
			this.buttonsPanel = new PanelControl();
			this.выбратьButton = new SimpleButton();
			this.отменаButton = new SimpleButton();
			this.searchPanel.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// поискTextEdit
			// 
			this.поискTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.поискTextEdit.Location = new Point(8, 10);
			this.поискTextEdit.Name = "поискTextEdit";
			this.поискTextEdit.Size = new Size(660, 20);
			this.поискTextEdit.TabIndex = 0;
			// 
			// найтиButton
			// 
			this.найтиButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.найтиButton.Location = new Point(676, 8);
			this.найтиButton.Name = "найтиButton";
			this.найтиButton.Size = new Size(96, 24);
			this.найтиButton.TabIndex = 1;
			this.найтиButton.Text = "Найти";
			// 
			// searchPanel
			// 
			this.searchPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.searchPanel.Controls.Add(this.поискTextEdit);
			this.searchPanel.Controls.Add(this.найтиButton);
			this.searchPanel.Dock = DockStyle.Top;
			this.searchPanel.Name = "searchPanel";
			this.searchPanel.Size = new Size(780, 40);
			this.searchPanel.TabIndex = 0;
			// 
			// gridView
			// 
			this.gridView.Dock = DockStyle.Fill;
			this.gridView.Name = "gridView";
			this.gridView.TabIndex = 1;
			// 
			// выбратьButton
			// 
			this.выбратьButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.выбратьButton.Location = new Point(572, 8);
			this.выбратьButton.Name = "выбратьButton";
			this.выбратьButton.Size = new Size(96, 26);
			this.выбратьButton.TabIndex = 0;
			this.выбратьButton.Text = "Выбрать";
			// 
			// отменаButton
			// 
			this.отменаButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.отменаButton.DialogResult = DialogResult.Cancel;
			this.отменаButton.Location = new Point(676, 8);
			this.отменаButton.Name = "отменаButton";
			this.отменаButton.Size = new Size(96, 26);
			this.отменаButton.TabIndex = 1;
			this.отменаButton.Text = "Отмена";
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.buttonsPanel.Controls.Add(this.выбратьButton);
			this.buttonsPanel.Controls.Add(this.отменаButton);
			this.buttonsPanel.Dock = DockStyle.Bottom;
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new Size(780, 42);
			this.buttonsPanel.TabIndex = 2;
			// 
			// ПоискИзделийПвхView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.отменаButton;
			this.ClientSize = new Size(780, 480);
			this.Controls.Add(this.gridView);
			this.Controls.Add(this.searchPanel);
			this.Controls.Add(this.buttonsPanel);
			this.Controls.SetChildIndex(this.gridView, 0);
			this.MinimumSize = new Size(500, 300);
			this.Name = "ПоискИзделийПвхView";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Выбор вида медицинского изделия";
			this.searchPanel.ResumeLayout(false);
			this.buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
