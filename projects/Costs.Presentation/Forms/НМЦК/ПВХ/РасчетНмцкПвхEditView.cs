/*
 * An editor form for a PVC price calculation. The name and the date are exposed as data sources
 * over their editors. The rows go through a wrapper around the rows grid. The report button only
 * raises СформироватьОтчетClicked and leaves the work to whoever subscribes. The form is set to be
 * non-modal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.ПВХ;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
	/// <summary>
	/// Editor of a PVC price calculation: its name and date over the grid of its rows, and the
	/// report button beside OK / Cancel.
	/// </summary>
	public class РасчетНмцкПвхEditView : EditorView, IРасчетНМЦКПвхView
	{
		private PanelControl headerPanel;
		private LabelControl названиеLabel;
		private TextEdit названиеTextEdit;
		private LabelControl датаРасчетаLabel;
		private DateEdit датаРасчетаDateEdit;
		private СтрокаРасчетаНмцкПвхListView gridView;
		private SimpleButton createReportButton;

		protected override string EntityName
		{
			get { return "Расчет НМЦК"; }
		}

		public IDataSource<string> Название { get; private set; }

		public IDataSource<DateTime?> ДатаРасчета { get; private set; }

		public IDataSource<ICollection<СтрокаРасчетаНМЦКПвх>> СтрокиРасчета
		{
			// Reads and writes of the rows go through the wrapper, not the grid directly.
			get { return СтрокиРасчетаWrapper; }
		}

		/// <summary>
		/// The rows grid; its list presenter becomes the inner data source once it is built.
		/// </summary>
		public DataSourceWrapperBad<ICollection<СтрокаРасчетаНМЦКПвх>, СтрокаРасчетаНмцкПвхListView> СтрокиРасчетаWrapper { get; private set; }

		public event EventHandler СформироватьОтчетClicked = delegate { };

		public РасчетНмцкПвхEditView()
		{
			InitializeComponent();

			// The rows grid is registered through its IConfigurable interface so that the
			// configuration registry manages its settings.
			ConfigurationRegistry.Register((IConfigurable)gridView);

			Название = new StringDataSourceEx(названиеTextEdit);
			// The calculation date shows today's date when nothing else is set.
			ДатаРасчета = new DateTimeDataSource(датаРасчетаDateEdit, DateTime.Today);
			СтрокиРасчетаWrapper = new DataSourceWrapperBad<ICollection<СтрокаРасчетаНМЦКПвх>, СтрокаРасчетаНмцкПвхListView>(gridView);

			createReportButton.Click += (s, e) => СформироватьОтчетClicked(this, EventArgs.Empty);
			// This runs after all wiring, so the editor is flagged as non-modal.
			IsModal = false;
		}

		/// <summary>
		/// buttonPanel comes from EditorView, and the report button is docked left inside it. The
		/// grid is moved to child index 0, so its Fill docking takes the space left below the
		/// header panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new PanelControl();
			this.названиеLabel = new LabelControl();
			this.названиеTextEdit = new TextEdit();
			this.датаРасчетаLabel = new LabelControl();
			this.датаРасчетаDateEdit = new DateEdit();
			this.gridView = new СтрокаРасчетаНмцкПвхListView();
			this.createReportButton = new SimpleButton();
			this.headerPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// названиеLabel
			// 
			this.названиеLabel.Location = new Point(12, 15);
			this.названиеLabel.Name = "названиеLabel";
			this.названиеLabel.Text = "Название:";
			// 
			// названиеTextEdit
			// 
			this.названиеTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.названиеTextEdit.Location = new Point(110, 12);
			this.названиеTextEdit.Name = "названиеTextEdit";
			this.названиеTextEdit.Size = new Size(762, 20);
			this.названиеTextEdit.TabIndex = 0;
			// 
			// датаРасчетаLabel
			// 
			this.датаРасчетаLabel.Location = new Point(12, 41);
			this.датаРасчетаLabel.Name = "датаРасчетаLabel";
			this.датаРасчетаLabel.Text = "Дата расчета:";
			// 
			// датаРасчетаDateEdit
			// 
			this.датаРасчетаDateEdit.Location = new Point(110, 38);
			this.датаРасчетаDateEdit.Name = "датаРасчетаDateEdit";
			this.датаРасчетаDateEdit.Size = new Size(150, 20);
			this.датаРасчетаDateEdit.TabIndex = 1;
			// 
			// headerPanel
			// 
			this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.headerPanel.Controls.Add(this.названиеLabel);
			this.headerPanel.Controls.Add(this.названиеTextEdit);
			this.headerPanel.Controls.Add(this.датаРасчетаLabel);
			this.headerPanel.Controls.Add(this.датаРасчетаDateEdit);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new Size(884, 68);
			this.headerPanel.TabIndex = 0;
			// 
			// gridView
			// 
			this.gridView.Dock = DockStyle.Fill;
			this.gridView.Name = "gridView";
			this.gridView.TabIndex = 2;
			// 
			// createReportButton
			// 
			this.createReportButton.Dock = DockStyle.Left;
			this.createReportButton.Name = "createReportButton";
			this.createReportButton.Size = new Size(160, 45);
			this.createReportButton.TabIndex = 1;
			this.createReportButton.Text = "Сформировать отчет";
			this.buttonPanel.Controls.Add(this.createReportButton);
			// 
			// РасчетНмцкПвхEditView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(884, 520);
			this.Controls.Add(this.gridView);
			this.Controls.Add(this.headerPanel);
			this.Controls.SetChildIndex(this.gridView, 0);
			this.MinimumSize = new Size(640, 400);
			this.Name = "РасчетНмцкПвхEditView";
			this.Text = "Расчет НМЦК (ПВХ)";
			this.headerPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
