// ReSharper disable RedundantNameQualifier
namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	internal partial class
		ПрекращениеОбязательствViewModelView : Mirivex.Controls.EditorView,
		IПрекращениеОбязательствViewModelView
	{
		#region Поля

		private Mirivex.Presentation.DataSources.LookupEditDataSource<
			Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem> _информацияОбИсполненииLookupControlDs;

		private Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПрикрепленныйДокументFileLoader
			_прикрепленныйДокументFileLoader;

		private Mirivex.UICommon.LambdaDataSource<System.Collections.Generic.ICollection<
			Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>> _файлыDataSource;

		private Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControlAdapter<
			Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>
			_файлListControlAdapter;

		private Costs.ClientApi.ExternalServices.Interfaces.IFileService _fileService;

		#endregion

		#region Свойства

		internal ПрекращениеОбязательствViewModelPresenter Presenter { get; private set; }
		private Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ИИLookupControl информацияОбИсполненииLookupControl;


		#endregion

		#region Конструктор

		public ПрекращениеОбязательствViewModelView(
			bool многоЭтапов,
			System.Func<(Costs.Domain.Контракты.ИнформацияОбИсполнении, bool)> getИИForNewDocument,
			System.Func<Costs.Domain.Контракты.ИнформацияОбИсполнении, string> getЭтапCaption,
			System.Func<System.Collections.Generic.IList<
				Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem>> ииComboItemsProvider,
			Costs.ClientApi.ExternalServices.Interfaces.IFileService fileService,
			bool checkFileSize)
		{
			InitializeComponent();
			Presenter = new ПрекращениеОбязательствViewModelPresenter(getИИForNewDocument, this, многоЭтапов,
				getЭтапCaption);
			_информацияОбИсполненииLookupControlDs = new Mirivex.Presentation.DataSources.LookupEditDataSource<
				Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem>(ииComboItemsProvider,
				информацияОбИсполненииLookupControl);

			ПричинаПрекращенияОбязательств = new Mirivex.Controls.ControlWrappers.EnumDataSource<
				Costs.Domain.Контракты.ПричинаПрекращенияОбязательств>(причинаПрекращенияComboBoxEdit,
				default(Costs.Domain.Контракты.ПричинаПрекращенияОбязательств), false).NotNull();
			ДатаПрекращения = new Mirivex.Controls.ControlWrappers.DateTimeWrappers.DateTimeDataSource(
				датаПрекращенияDateTimeControl).NotNull();
			Примечание = new Mirivex.Controls.ControlWrappers.StringDataSourceEx(примечаниеMemoEdit).ValidateMaxLength(
				2000, "Максимальная длина примечания 2000 символов.");

			_файлListControlAdapter = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControlAdapter<
				Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>(файлListBarControl,
				createFileViewModel:
				x => new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl.RowViewModel()
				{
					Description = x.Description,
					Name = x.Name,
					SizeBytes = x.Size,
					Tag = x,
				},
				createFile:
				x =>
				{
					var e = _прикрепленныйДокументFileLoader.LoadFile(
						x.Item1.Path, x.Item1.Description, x.Item2);

					return
						new Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств(e.Item1, e.Item2);
				},
				extractPersistentFile:
				vm => (Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств)vm.Tag,
				updateFileFromViewModel:
				(f, vm) =>
				{
					f.Description = vm.Description;
				},
				ф => GetFileData(ф),
				null);


			файлListBarControl.ТипVisible = false;
			файлListBarControl.SaveFileVisible = true;
			файлListBarControl.ViewFileVisible = true;
			файлListBarControl.Configure();

			_файлыDataSource = new Mirivex.UICommon.LambdaDataSource<System.Collections.Generic.ICollection<
				Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>>(
				_файлListControlAdapter.GetФайлы,
				_файлListControlAdapter.SetФайлы);

			_fileService = fileService;

			файлListBarControl.CheckFileSize = checkFileSize;
			_прикрепленныйДокументFileLoader = new
				Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПрикрепленныйДокументFileLoader(fileService);
			_файлListControlAdapter.BindFileClicks(_прикрепленныйДокументFileLoader, saveFileDialog1);
		}

		private byte[] GetFileData(Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств f)
		{
			return string.IsNullOrEmpty(f.FileInfo?.Hash)
				? null
				: _fileService.GetFileByOwner(f.OwnerType, f.Id);
		}

		#endregion
	}

	internal partial class

		ПрекращениеОбязательствViewModelView : Mirivex.Controls.EditorView,
		IПрекращениеОбязательствViewModelView
	{
		#region Реквизиты

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem>
			ИнформацияОбИсполнении => _информацияОбИсполненииLookupControlDs;

		/// <inheritdoc />
		protected override string EntityName => "Прекращение обязательств";

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<
			Costs.Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>> Файлы => _файлыDataSource;

		#endregion
	}

	internal partial class ПрекращениеОбязательствViewModelView
	{
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.MemoEdit примечаниеMemoEdit;
		private Mirivex.Controls.DateTimeControl датаПрекращенияDateTimeControl;
		private DevExpress.XtraEditors.ComboBoxEdit причинаПрекращенияComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl файлListBarControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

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
			this.информацияОбИсполненииLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ИИLookupControl();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.файлListBarControl = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl();
			this.примечаниеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.датаПрекращенияDateTimeControl = new Mirivex.Controls.DateTimeControl();
			this.причинаПрекращенияComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.причинаПрекращенияComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
			this.buttonPanel.Location = new System.Drawing.Point(0, 326);
			this.buttonPanel.Size = new System.Drawing.Size(584, 45);
			this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
			// 
			// информацияОбИсполненииLookupControl
			// 
			this.информацияОбИсполненииLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(9, 16);
			this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
			this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
			this.информацияОбИсполненииLookupControl.SelectedItem = null;
			this.информацияОбИсполненииLookupControl.ShowToolTips = true;
			this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(344, 20);
			this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
			this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
			this.информацияОбИсполненииLookupControl.TabIndex = 1;
			this.информацияОбИсполненииLookupControl.ToolTipController = null;
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.файлListBarControl);
			this.layoutControl.Controls.Add(this.примечаниеMemoEdit);
			this.layoutControl.Controls.Add(this.датаПрекращенияDateTimeControl);
			this.layoutControl.Controls.Add(this.причинаПрекращенияComboBoxEdit);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(584, 326);
			this.layoutControl.TabIndex = 1000;
			this.layoutControl.Text = "layoutControl1";
			// 
			// файлListBarControl
			// 
			this.файлListBarControl.CheckFileSize = false;
			this.файлListBarControl.FileTypes = null;
			this.файлListBarControl.Location = new System.Drawing.Point(24, 184);
			this.файлListBarControl.Name = "файлListBarControl";
			this.файлListBarControl.Size = new System.Drawing.Size(536, 118);
			this.файлListBarControl.TabIndex = 8;
			this.файлListBarControl.ТипColumnCaption = null;
			this.файлListBarControl.ТипVisible = false;
			// 
			// примечаниеMemoEdit
			// 
			this.примечаниеMemoEdit.Location = new System.Drawing.Point(130, 72);
			this.примечаниеMemoEdit.Name = "примечаниеMemoEdit";
			this.примечаниеMemoEdit.Size = new System.Drawing.Size(442, 78);
			this.примечаниеMemoEdit.StyleController = this.layoutControl;
			this.примечаниеMemoEdit.TabIndex = 7;
			// 
			// датаПрекращенияDateTimeControl
			// 
			this.датаПрекращенияDateTimeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.датаПрекращенияDateTimeControl.Location = new System.Drawing.Point(130, 12);
			this.датаПрекращенияDateTimeControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.датаПрекращенияDateTimeControl.MinValue = new System.DateTime(((long)(0)));
			this.датаПрекращенияDateTimeControl.Name = "датаПрекращенияDateTimeControl";
			this.датаПрекращенияDateTimeControl.Size = new System.Drawing.Size(442, 32);
			this.датаПрекращенияDateTimeControl.TabIndex = 6;
			this.датаПрекращенияDateTimeControl.Value = null;
			// 
			// причинаПрекращенияComboBoxEdit
			// 
			this.причинаПрекращенияComboBoxEdit.Location = new System.Drawing.Point(130, 48);
			this.причинаПрекращенияComboBoxEdit.Name = "причинаПрекращенияComboBoxEdit";
			this.причинаПрекращенияComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.причинаПрекращенияComboBoxEdit.Size = new System.Drawing.Size(442, 20);
			this.причинаПрекращенияComboBoxEdit.StyleController = this.layoutControl;
			this.причинаПрекращенияComboBoxEdit.TabIndex = 5;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.layoutControlItem4,
			this.layoutControlItem3,
			this.layoutControlGroup2});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(584, 326);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.причинаПрекращенияComboBoxEdit;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(564, 24);
			this.layoutControlItem2.Text = "Причина прекращения";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.примечаниеMemoEdit;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 60);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(564, 82);
			this.layoutControlItem4.Text = "Примечание";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.датаПрекращенияDateTimeControl;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(564, 36);
			this.layoutControlItem3.Text = "Дата прекращения";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 142);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(564, 164);
			this.layoutControlGroup2.Text = "Прикрепленные файлы";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.файлListBarControl;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(540, 122);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// ПрекращениеОбязательствViewModelView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(584, 371);
			this.Controls.Add(this.layoutControl);
			this.Name = "ПрекращениеОбязательствViewModelView";
			this.OKVisible = true;
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.layoutControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.причинаПрекращенияComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
