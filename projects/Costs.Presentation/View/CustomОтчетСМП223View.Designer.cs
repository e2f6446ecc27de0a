using Costs.Presentation.View.Controls;
using Costs.Tools.Core;

namespace Costs.Presentation.View
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Costs.Presentation.Forms.Отчеты.СМП223;
	using Costs.Presentation.Presenters;
    using Costs.Presentation.Presenters.Editors;
    using Costs.Presentation.View.ListControls;
    using DevExpress.XtraEditors;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraTab;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Controls;
	using Mirivex.Controls.Config;
	using Mirivex.Helpers;
	using Mirivex.Presentation;
	using Mirivex.UICommon;
	using Properties;
	using Tools;

	public class CustomОтчетСМП223View : BaseView, ICustomОтчетСМП223View
	{
		private IDictionary<ПоказательОтчетаСМП223, Tab> controlMapping;
		private IDictionary<ПоказательОтчетаСМП223, IObservableValueProvider<bool>> ручныеActivators;
		private IDictionary<ПоказательОтчетаСМП223, NavBarGroupInfo> ручныеNavBarGroupInfos;

		private System.ComponentModel.IContainer components = null;
		private ГодЗаказчикFilterControl годЗаказчикFilterView;
		private LabelControl labelControl3;
		private NavBarChecker navBarChecker;
		private SimpleButton refreshButton;
		private SimpleButton okButton;
		private XtraTabPage xtraTabPageAuto;
		private ОтчетСМП223АвтоПоказателиControl отчетСМПАвтоПоказателиControl1;
		private XtraTabPage xtraTabPageExtraParams;
		private LabelControl labelControl1;
		private NavBarControl navBarControl1;
		private LabelControl labelControl8;
		private XtraTabControl tabControl;

		public IDataSource<Domain.Заказчик> Заказчик => годЗаказчикFilterView.Заказчик;

		public IDataSource<int> Год { get; private set; }

		public event EventHandler ИнструкцияClicked = delegate { };

		public event EventHandler ЭкспортироватьВExcelClicked;

		public event EventHandler ViewShown = delegate { };

		public event EventHandler UpdateClicked = delegate { };

		public event EventHandler TabPageSelectedChanged = delegate { };

		public CustomОтчетСМП223Presenter Presenter { get; private set; }

		public CustomОтчетСМП223View(IUIFactory ui, PresenterId presenterId)
		{
			InitializeComponent();

			IsModal = false;

			var serviceFactory = ui.ServiceFactory;

			годЗаказчикFilterView.Init(ui);
			Год = годЗаказчикFilterView.CreateГодDataSource(DateTime.Now.Year - 1);

			okButton.Click += (sender, args) => ЭкспортироватьВExcelClicked?.Invoke(this, args);
			Shown += (sender, args) => ViewShown(sender, args);
			tabControl.SelectedPageChanged += (sender, args) => TabPageSelectedChanged(this, EventArgs.Empty);

			InitNavBarGroupInfos();

			controlMapping = new Dictionary<ПоказательОтчетаСМП223, Tab>();

			foreach (ПоказательОтчетаСМП223 показательОтчетаСМП in АвтоПоказателиОтчетаСМП223())
			{
				var tab = new Tab
				{
					TabPage = tabControl.TabPages.Add(ПоказательОтчетаСМП223ТекстMapping.GetShortDescription(показательОтчетаСМП)),
					Control = new CustomОтчетСМП223ListControl()
					{
						Name = показательОтчетаСМП.ToString(),
						Description = ПоказательОтчетаСМП223ТекстMapping.GetLongDescription(показательОтчетаСМП),
						Caption = ПоказательОтчетаСМП223ТекстMapping.GetShortDescription(показательОтчетаСМП).Replace("\n", " "),
						Padding = new Padding(30, 35, 30, 10) // отступ снизу 10
					}
				};

				tab.TabPage.PageVisible = true;

				controlMapping.Add(показательОтчетаСМП, tab);

				tab.Control.InitGrid(CustomОтчетСМП223ColumnBuilderFactory.CreateColumnBuilder(показательОтчетаСМП));
				tab.Control.Parent = tab.TabPage;
				tab.Control.Dock = DockStyle.Fill;
				ConfigurationRegistry.Register(tab.Control);
			}

			ручныеActivators = new Dictionary<ПоказательОтчетаСМП223, IObservableValueProvider<bool>>();

			foreach (ПоказательОтчетаСМП223 показательОтчетаСМП in РучныеПоказателиОтчетаСМП223())
			{
				var navBarGroup = ручныеNavBarGroupInfos[показательОтчетаСМП].NavBarGroup;
				ручныеActivators.Add(показательОтчетаСМП, navBarChecker.GetNavBarGroupActivator(navBarGroup));

				CustomОтчетСМП223ListControl control = ручныеNavBarGroupInfos[показательОтчетаСМП].Control;
				controlMapping[показательОтчетаСМП] = new Tab()
				{
					Control = control,
					TabPage = xtraTabPageExtraParams
				};
			}

			WrapTabPagesText();

			OrganizeTabs();

			ConfigurationRegistry.Register(годЗаказчикFilterView);

			Presenter = new CustomОтчетСМП223Presenter(
				presenterId,
				this,
				new MessageView(this),
				serviceFactory.GetОтчетСМП223RemoteService(),
				() => ui.CreateЗакупкаEditor(false, Domain.ServerInteraction.PredefinedЗакупкаDtoFilter.Все, false, null),
				ui.CreateЗаказчикEditor,
				serviceFactory.GetUploadTaskService(),
				ui.CreateИсторияВыгрузокPresenter,
				ui.CreateDemoLicenseManager(Domain.ИнтеграцияООС.ТипЗагрузки.ПечатнаяФормаОтчетаСМП223),
				serviceFactory.GetFileService(),
				ui.НастройкиЕИС,
				ui.GetОргПравоваяФормаСправочникLookupService(),
				ui.GetOkeiService(),
				serviceFactory.GetTenderPlan20Service(),
				serviceFactory.GetЗагрузкаПланГрафикаService(),
				serviceFactory.GetСпособЗакупкиService(),
				serviceFactory.GetЗакупкаDtoService(),
                ui.GetОтчетыNpoiService());
		}

		private void OrganizeTabs()
		{
			int autoPokazTabsCount = tabControl.TabPages.Count;
			tabControl.TabPages.Move(0, xtraTabPageExtraParams);
			tabControl.TabPages.Move(autoPokazTabsCount, xtraTabPageAuto);
		}

		private void WrapTabPagesText()
		{
			using (Graphics g = this.tabControl.CreateGraphics())
			{
				foreach (XtraTabPage tabPage in this.tabControl.TabPages)
				{
					tabPage.Text = WrapText(tabPage.Text, tabPage.Appearance.Header.Font, this.tabControl.TabPageWidth, g);
				}
			}
		}

		private IEnumerable<ПоказательОтчетаСМП223> РучныеПоказателиОтчетаСМП223()
		{
			return EnumHelper<ПоказательОтчетаСМП223>.GetValues().Where(x => x.НетИнформацииЭЭ());
		}

		private IEnumerable<ПоказательОтчетаСМП223> АвтоПоказателиОтчетаСМП223()
		{
			return EnumHelper<ПоказательОтчетаСМП223>.GetValues().Where(x => !x.НетИнформацииЭЭ());
		}

		private void InitNavBarGroupInfos()
		{
			ручныеNavBarGroupInfos = new Dictionary<ПоказательОтчетаСМП223, NavBarGroupInfo>();

			foreach (ПоказательОтчетаСМП223 показательОтчетаСМП in РучныеПоказателиОтчетаСМП223())
				ручныеNavBarGroupInfos.Add(показательОтчетаСМП, new NavBarGroupInfo(navBarControl1, показательОтчетаСМП));
		}

		public ICustomОтчетСМП223ListControl GetПоказательControl(ПоказательОтчетаСМП223 показательОтчетаСМП) =>
			controlMapping[показательОтчетаСМП].Control;

		public bool IsАтомExcluded(ПоказательОтчетаСМП223 показательОтчетаСМП) =>
			ручныеActivators.ContainsKey(показательОтчетаСМП) ? !ручныеActivators[показательОтчетаСМП].Value : false;

		public void SetActivator(bool value, ПоказательОтчетаСМП223 показательОтчетаСМП)
		{
			if (!ручныеActivators.ContainsKey(показательОтчетаСМП))
				return;

			((NavBarGroupActivator)ручныеActivators[показательОтчетаСМП]).Value = value;
		}

		public IОтчетСМП223АвтоПоказателиView АвтоПоказателиView => отчетСМПАвтоПоказателиControl1;

		public void CloseView()
		{
			Close();
		}

		public void SetTabVisible(ПоказательОтчетаСМП223 показательОтчетаСМП, bool visible)
		{
			var tabPage = controlMapping[показательОтчетаСМП].TabPage;
			if (visible && !tabControl.TabPages.Contains(tabPage))
				tabControl.TabPages.Add(tabPage);
			if (!visible)
				tabControl.TabPages.Remove(tabPage);

			OrganizeTabs();
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			UpdateClicked?.Invoke(this, e);
		}

		private string WrapText(string text, Font font, int maxWidth, Graphics g)
		{
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			var words = text.Split(' ');
			var line = new System.Text.StringBuilder();
			var result = new System.Text.StringBuilder();

			foreach (var word in words)
			{
				string testLine = line.Length > 0 ? line.ToString() + " " + word : word;
				if (g.MeasureString(testLine, font).Width > maxWidth)
				{
					if (line.Length > 0)
					{
						result.AppendLine(line.ToString());
						line.Clear();
					}
					line.Append(word);
				}
				else
				{
					if (line.Length > 0)
						line.Append(" ");
					line.Append(word);
				}
			}

			if (line.Length > 0)
				result.Append(line.ToString());

			return result.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomОтчетСМП223View));
			годЗаказчикFilterView = new ГодЗаказчикFilterControl();
			labelControl3 = new LabelControl();
			navBarChecker = new NavBarChecker();
			navBarControl1 = new NavBarControl();
			refreshButton = new SimpleButton();
			okButton = new SimpleButton();
			xtraTabPageAuto = new XtraTabPage();
			отчетСМПАвтоПоказателиControl1 = new ОтчетСМП223АвтоПоказателиControl();
			xtraTabPageExtraParams = new XtraTabPage();
			labelControl1 = new LabelControl();
			labelControl8 = new LabelControl();
			tabControl = new XtraTabControl();
			((System.ComponentModel.ISupportInitialize)navBarControl1).BeginInit();
			xtraTabPageAuto.SuspendLayout();
			xtraTabPageExtraParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
			tabControl.SuspendLayout();
			SuspendLayout();
			// годЗаказчикFilterView
			годЗаказчикFilterView.Location = new Point(12, 12);
			годЗаказчикFilterView.MaximumSize = new Size(99999, 30);
			годЗаказчикFilterView.MinimumSize = new Size(0, 30);
			годЗаказчикFilterView.Name = "годЗаказчикFilterView";
			годЗаказчикFilterView.Size = new Size(631, 30);
			годЗаказчикFilterView.TabIndex = 0;
			// labelControl3
			labelControl3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelControl3.Appearance.Options.UseTextOptions = true;
			labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
			labelControl3.Location = new Point(407, 719);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new Size(259, 31);
			labelControl3.TabIndex = 22;
			labelControl3.Text = "Рекомендуем проверить все поля перед формированием отчета";
			// navBarControl1
			navBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			navBarControl1.Appearance.Background.BackColor = Color.Transparent;
			navBarControl1.Appearance.Background.Options.UseBackColor = true;
			navBarControl1.Appearance.GroupHeader.BackColor = Color.FromArgb(244, 244, 244);
			navBarControl1.Appearance.GroupHeader.Options.UseBackColor = true;
			navBarChecker.SetCheckable(navBarControl1, true);
			navBarControl1.Location = new Point(31, 98);
			navBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			navBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			navBarControl1.Name = "navBarControl1";
			navBarControl1.OptionsNavPane.ExpandedWidth = 622;
			navBarControl1.Size = new Size(622, 517);
			navBarControl1.TabIndex = 19;
			navBarControl1.Text = "navBarControl1";
			// refreshButton
			refreshButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.refresh_16_1;
			refreshButton.Location = new Point(15, 48);
			refreshButton.Name = "refreshButton";
			refreshButton.Size = new Size(84, 23);
			refreshButton.TabIndex = 26;
			refreshButton.Text = "Обновить";
			refreshButton.Click += new EventHandler(refreshButton_Click);
			// okButton
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			okButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.print_form_16x16;
			okButton.Location = new Point(287, 719);
			okButton.Name = "okButton";
			okButton.Size = new Size(114, 31);
			okButton.TabIndex = 28;
			okButton.Text = "Печатная форма";
			// xtraTabPageAuto
			xtraTabPageAuto.Controls.Add(отчетСМПАвтоПоказателиControl1);
			xtraTabPageAuto.Name = "xtraTabPageAuto";
			xtraTabPageAuto.Size = new Size(680, 630);
			xtraTabPageAuto.Text = "Поля, заполняемые автоматически";
			// отчетСМПАвтоПоказателиControl1
			отчетСМПАвтоПоказателиControl1.AutoScroll = true;
			отчетСМПАвтоПоказателиControl1.Dock = DockStyle.Fill;
			отчетСМПАвтоПоказателиControl1.Location = new Point(0, 0);
			отчетСМПАвтоПоказателиControl1.MinimumSize = new Size(362, 48);
			отчетСМПАвтоПоказателиControl1.Name = "отчетСМПАвтоПоказателиControl1";
			отчетСМПАвтоПоказателиControl1.Padding = new Padding(1, 1, 0, 3);
			отчетСМПАвтоПоказателиControl1.Size = new Size(680, 630);
			отчетСМПАвтоПоказателиControl1.TabIndex = 0;
			// xtraTabPageExtraParams
			xtraTabPageExtraParams.AutoScroll = true;
			xtraTabPageExtraParams.Controls.Add(labelControl1);
			xtraTabPageExtraParams.Controls.Add(navBarControl1);
			xtraTabPageExtraParams.Controls.Add(labelControl8);
			xtraTabPageExtraParams.Name = "xtraTabPageExtraParams";
			xtraTabPageExtraParams.Size = new Size(680, 630);
			xtraTabPageExtraParams.Text = "Поля, заполняемые вручную";
			// labelControl1
			labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelControl1.Appearance.Options.UseTextOptions = true;
			labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
			labelControl1.Location = new Point(31, 66);
			labelControl1.Margin = new Padding(10, 14, 10, 3);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(622, 26);
			labelControl1.TabIndex = 20;
			labelControl1.Text = "Заполните, если требуется, данные по следующим строкам отчета.";
			// labelControl8
			labelControl8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelControl8.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			labelControl8.Appearance.Options.UseFont = true;
			labelControl8.Appearance.Options.UseTextOptions = true;
			labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl8.AutoSizeMode = LabelAutoSizeMode.None;
			labelControl8.Location = new Point(31, 33);
			labelControl8.Margin = new Padding(10, 14, 10, 3);
			labelControl8.Name = "labelControl8";
			labelControl8.Size = new Size(622, 26);
			labelControl8.TabIndex = 18;
			labelControl8.Text = "Данные по договорам, являющимся исключениями при расчете объема закупок у СМСП.";
			// tabControl
			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl.AppearancePage.Header.Options.UseTextOptions = true;
			tabControl.AppearancePage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			tabControl.AppearancePage.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			tabControl.HeaderLocation = TabHeaderLocation.Left;
			tabControl.HeaderOrientation = TabOrientation.Horizontal;
			tabControl.Location = new Point(12, 77);
			tabControl.MaxTabPageWidth = 260;
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = xtraTabPageExtraParams;
			tabControl.Size = new Size(960, 636);
			tabControl.TabIndex = 21;
			tabControl.TabPages.AddRange(new XtraTabPage[] { xtraTabPageExtraParams, xtraTabPageAuto });
			tabControl.TabPageWidth = 260;
			// CustomОтчетСМП223View
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(984, 762);
			Controls.Add(okButton);
			Controls.Add(refreshButton);
			Controls.Add(labelControl3);
			Controls.Add(tabControl);
			Controls.Add(годЗаказчикFilterView);
			Icon = (Icon)resources.GetObject("$this.Icon");
			IsModal = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CustomОтчетСМП223View";
			Text = "Отчет об объеме закупок у СМСП по 223-ФЗ";
			Title = "Отчет об объеме закупок у СМСП по 223-ФЗ";
			((System.ComponentModel.ISupportInitialize)navBarControl1).EndInit();
			xtraTabPageAuto.ResumeLayout(false);
			xtraTabPageExtraParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
			tabControl.ResumeLayout(false);
			ResumeLayout(false);
		}

		private class Tab
		{
			public XtraTabPage TabPage { get; set; }
			public CustomОтчетСМП223ListControl Control { get; set; }
		}

		private class NavBarGroupInfo
		{
			public NavBarGroup NavBarGroup { get; }
			public CustomОтчетСМП223ListControl Control { get; set; }

			public NavBarGroupInfo(NavBarControl navBarControl, ПоказательОтчетаСМП223 показательОтчетаСМП)
			{
				InitCustomОтчетСМП223ListControl(показательОтчетаСМП);

				NavBarGroup = new NavBarGroup();
				NavBarGroup.GroupStyle = NavBarGroupStyle.ControlContainer;
				NavBarGroup.ControlContainer = new NavBarGroupControlContainer();
				NavBarGroup.Caption = ПоказательОтчетаСМП223ТекстMapping.GetNumberedShortDescription(показательОтчетаСМП);
				NavBarGroup.GroupClientHeight = 400;
				NavBarGroup.Name = $"navBarGroup{показательОтчетаСМП.ToString()}";
				NavBarGroup.Tag = CheckState.Unchecked;

				NavBarGroup.ControlContainer.Controls.Add(Control);

				navBarControl.Groups.Add(NavBarGroup);
				navBarControl.Controls.Add(NavBarGroup.ControlContainer);
			}

			private void InitCustomОтчетСМП223ListControl(ПоказательОтчетаСМП223 показательОтчетаСМП)
			{
				Control = new CustomОтчетСМП223ListControl()
				{
					Name = показательОтчетаСМП.ToString(),
					Description = ПоказательОтчетаСМП223ТекстMapping.GetLongDescription(показательОтчетаСМП),
					Caption = ПоказательОтчетаСМП223ТекстMapping.GetShortDescription(показательОтчетаСМП).Replace("\n", " "),
					Padding = new Padding(30, 35, 30, 10), // отступ снизу 10
					Dock = DockStyle.Fill,
					ShowDescription = false,
					ShowCaption = false
				};
				Control.InitGrid(CustomОтчетСМП223ColumnBuilderFactory.CreateColumnBuilder(показательОтчетаСМП));
			}
		}
	}
}
