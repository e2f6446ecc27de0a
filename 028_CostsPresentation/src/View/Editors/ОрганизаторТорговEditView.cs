using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.UICommon;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.View.Editors
{
	/// <summary>
	/// Editor dialog for a tender organiser: name, ИНН, КПП and the registry number in the
	/// procurement system, with a button that asks the editor to load the details from the portal
	/// by ИНН (SearchClick).
	/// </summary>
	public class ОрганизаторТорговEditView : EditorView, IОрганизаторТорговMappingView
	{
		private IContainer components;

		private TableLayoutPanel fieldsPanel;

		private DevExpress.XtraEditors.TextEdit наименованиеTextEdit;

		private DevExpress.XtraEditors.TextEdit иннTextEdit;

		private DevExpress.XtraEditors.TextEdit кппTextEdit;

		private DevExpress.XtraEditors.TextEdit реестровыйНомерTextEdit;

		private DevExpress.XtraEditors.SimpleButton searchButton;

		public event EventHandler SearchClick;

		public IDataSource<string> Наименование { get; private set; }

		public IDataSource<string> ИНН { get; private set; }

		public IDataSource<string> КПП { get; private set; }

		public IDataSource<string> РеестровыйНомерВСПЗ { get; private set; }

		public ОрганизаторТорговEditView()
		{
			InitializeComponent();
			// The text boxes exist only after InitializeComponent.
			Наименование = new StringDataSource(наименованиеTextEdit, false);
			ИНН = new StringDataSource(иннTextEdit, false);
			КПП = new StringDataSource(кппTextEdit, true);
			РеестровыйНомерВСПЗ = new StringDataSource(реестровыйНомерTextEdit, true);
			searchButton.Click += (sender, args) => SearchClick?.Invoke(this, EventArgs.Empty);
		}

		protected override string EntityName => "Организатор торгов";

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			fieldsPanel = new TableLayoutPanel { Name = "fieldsPanel", Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4, Padding = new Padding(8) };
			наименованиеTextEdit = new DevExpress.XtraEditors.TextEdit { Name = "наименованиеTextEdit", Dock = DockStyle.Fill };
			иннTextEdit = new DevExpress.XtraEditors.TextEdit { Name = "иннTextEdit", Dock = DockStyle.Fill };
			кппTextEdit = new DevExpress.XtraEditors.TextEdit { Name = "кппTextEdit", Dock = DockStyle.Fill };
			реестровыйНомерTextEdit = new DevExpress.XtraEditors.TextEdit { Name = "реестровыйНомерTextEdit", Dock = DockStyle.Fill };
			searchButton = new DevExpress.XtraEditors.SimpleButton { Name = "searchButton", Text = "Заполнить по ИНН из ЕИС", AutoSize = true };
			fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
			fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			AddRow(0, "Наименование:", наименованиеTextEdit);
			AddRow(1, "ИНН:", иннTextEdit);
			fieldsPanel.Controls.Add(searchButton, 2, 1);
			AddRow(2, "КПП:", кппTextEdit);
			AddRow(3, "Реестровый номер в СПЗ:", реестровыйНомерTextEdit);
			Controls.Add(fieldsPanel);
			Controls.SetChildIndex(fieldsPanel, 0);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(600, 190);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "ОрганизаторТорговEditView";
			Text = "";
		}

		private void AddRow(int row, string caption, Control editor)
		{
			fieldsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			fieldsPanel.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			fieldsPanel.Controls.Add(editor, 1, row);
		}
	}
}
