/*
 * Runs a reusable modal dialog for sending a contract, a change to it or a correction of its
 * details, together with the purchase files the user picks. ShowDialogView resets wasOk, fills the
 * file list, and lets UpdateVisibility arrange the layout and set ТипИзменений. It then blocks in
 * ShowDialog and returns wasOk. The data sources built in the constructor wrap the editors and tie
 * their visibility to layout state, so the fields that count as visible follow the chosen send
 * type. OK only raises OkClicked; a handler confirms by calling CloseDialogView, and the
 * FormClosing handler turns every close request into Hide.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using МКПС = Costs.Domain.Закупки.ПричинаИзмененияУсловийКонтракта;

#endregion

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public class ОтправкаИзменениеВКонтрактеView : BaseView, IОтправкаИзменениеВКонтрактеView

    {
        #region Fields

        private bool wasOk;
        private IContainer components;
        private ListView filesListView;
        private ColumnHeader описаниеColumnHeader;
        private ColumnHeader имяФайлаColumnHeader;
        private ColumnHeader типФайлаColumnHeader;
        private SimpleButton ОкSimpleButton;
        private SimpleButton отменаSimpleButton;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private SpinEdit версияИзмененияSpinEdit;
        private LayoutControlItem версияИзмененияControlItem;
        private DateTimeControl датаДокументаControl;
        private LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Holds the reason, document-details and date items; those three data sources test this
        /// group's visibility rather than their own items'.
        /// </summary>
        private LayoutControlGroup изменениеКонтрактаLayoutGroup;
        private ComboBoxEdit причинаИзмененияComboBox;
        private LayoutControlItem причинаИзмененияControlItem;
        private MemoEdit реквизитыДокументаMemoEdit;
        private LayoutControlItem layoutControlItem5;
        private MemoEdit основаниеДляИсправленияСведенийTextBox;
        private LayoutControlItem основаниеДляИсправленияСведенийControlItem;

        #endregion

        public ОтправкаИзменениеВКонтрактеView()
        {
            // Must run first, because every data source below wraps a control that
            // InitializeComponent creates, and those fields are null until it runs.
            InitializeComponent();

            // The version starts at 1. The spin editor limits it to 1..999.
            ВерсияИзмененияКонтракта = new IntDataSource(версияИзмененияSpinEdit, 1);
            var реквизитыДокументаDataSource = new StringDataSourceEx(реквизитыДокументаMemoEdit);
            // The document details count as visible only while the change group is Always. The
            // other change fields use the same check.
            реквизитыДокументаDataSource.SetVisibilityInfo(()=>изменениеКонтрактаLayoutGroup.Visibility == LayoutVisibility.Always);
            РеквизитыДокументаОбИзмененииКонтракта = реквизитыДокументаDataSource.NotNull();
            var датаДокументаDataSource = new DateTimeDataSource(датаДокументаControl)
                .OnlyDate();
            датаДокументаDataSource.SetVisibilityInfo(()=>изменениеКонтрактаLayoutGroup.Visibility == LayoutVisibility.Always);
            ДатаДокумента = датаДокументаDataSource.NotNull();

            var основаниеDataSource = new StringDataSourceEx(основаниеДляИсправленияСведенийTextBox);
            // The correction grounds depend on their own item's visibility, not on the change
            // group.
            основаниеDataSource.SetVisibilityInfo(() => основаниеДляИсправленияСведенийControlItem.Visibility == LayoutVisibility.Always);
            ОснованиеДляИсправленияСведений = основаниеDataSource.NotNull();
            var причинаИзмененияDataSource = new EnumDataSource<Domain.Закупки.ПричинаИзмененияУсловийКонтракта>(причинаИзмененияComboBox,
                    Domain.Закупки.ПричинаИзмененияУсловийКонтракта.ИзменениеУсловийКонтрактаНаОснованииРешенияСуда,
                    false,
                    null,
                    КодПричиныИзмененияКонтрактаMapper.ContainsActual);
            причинаИзмененияDataSource.SetVisibilityInfo(()=>изменениеКонтрактаLayoutGroup.Visibility == LayoutVisibility.Always);
            ПричинаИзменения = причинаИзмененияDataSource.NotNull();
            // ТипИзменений has no editor. It is set only in UpdateVisibility and drives the two
            // activators below.
            ТипИзменений = new DummyDataSource<ТипИзмененияКонтракта>();
            // The document name is fixed to "-" because this dialog has no field for it.
            НаименованиеДокументаОбИзмененииКонтракта = new DummyDataSource<string>("-");

            // Each activator reports true when ТипИзменений holds the given value. For example,
            // after ОтправкаИсправленияСведенийКонтракта only ИсправлениеСведенийActivator is
            // true.
            ИзменениеУсловийКонтрактаActivator =
                new DataSourceValueObserver<ТипИзмененияКонтракта>(ТипИзменений, ТипИзмененияКонтракта.ИзменениеУсловийКонтракта);
            ИсправлениеСведенийActivator =
                new DataSourceValueObserver<ТипИзмененияКонтракта>(ТипИзменений, ТипИзмененияКонтракта.ИсправлениеСведений);

            ConfigurationRegistry.Register(new FormSizeConfigurator(this));
        }

        public IDataSource<int> ВерсияИзмененияКонтракта { get; private set; }
        public IDataSource<ТипИзмененияКонтракта> ТипИзменений { get; private set; }
        public IDataSource<Domain.Закупки.ПричинаИзмененияУсловийКонтракта> ПричинаИзменения { get; private set; }
        public IDataSource<string> НаименованиеДокументаОбИзмененииКонтракта { get; private set; }
        public IDataSource<DateTime> ДатаДокумента { get; private set; }
        public IDataSource<string> РеквизитыДокументаОбИзмененииКонтракта { get; private set; }
        public IDataSource<string> ОснованиеДляИсправленияСведений { get; private set; }
        public IObservableValueSource<bool> ИзменениеУсловийКонтрактаActivator { get; private set; }
        public IObservableValueSource<bool> ИсправлениеСведенийActivator { get; private set; }


        public void SetИзменениеКонтрактаView()
        {
            // Shows the change group and hides the correction field with Never; the version item
            // keeps whatever ShowChangesControl set.
            изменениеКонтрактаLayoutGroup.Visibility = Visibility(true);
            основаниеДляИсправленияСведенийControlItem.Visibility = Visibility(false);
        }

        public void SetИсправлениеСведенийView()
        {
            // The mirror of SetИзменениеКонтрактаView: of the two parts, only the correction field
            // stays visible.
            изменениеКонтрактаLayoutGroup.Visibility = Visibility(false);
            основаниеДляИсправленияСведенийControlItem.Visibility = Visibility(true);
        }

        /// <summary>
        /// Raised from OnShown after the base handler has run.
        /// </summary>
        public event EventHandler ViewShown;

        #region IOkCancelView Members

        /// <summary>
        /// Событие "Действие подтверждено"
        /// </summary>
        public event Action OkClicked;

        /// <summary>
        /// Событие "Добавление файла"
        /// </summary>
        public event EventHandler OnAddFile;

        /// <summary>
        /// Метод, отображающий диалог
        /// </summary>
        public bool ShowDialogView(ICollection<ПрикрепленныйФайлВЗакупке> allFiles,
            КонтрактSendTypeEnum sendType)
        {
            // This reset is needed because the instance is reused. Otherwise an earlier confirmed
            // call would make a cancelled one return true.
            wasOk = false;
            InitFiles(allFiles);
            UpdateVisibility(sendType);
            // The DialogResult returned by ShowDialog is ignored; only wasOk decides the answer.
            ShowDialog();
            return wasOk;
        }

        public void CloseDialogView()
        {
            // This is the only place that sets wasOk to true, so it is the only way ShowDialogView
            // returns true. Hide ends the ShowDialog call in ShowDialogView.
            wasOk = true;
            Hide();
        }

        /// <summary>
        /// Возвращает выбранные пользователем файлы
        /// </summary>
        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles()
        {
            // The cast relies on AddFileItem putting the file in Tag. Only checked rows are
            // returned, so the list is empty if nothing is checked.
            return filesListView.Items.OfType<ListViewItem>().Where(z => z.Checked).Select(z => (ПрикрепленныйФайлВЗакупке) z.Tag).ToList();
        }

        #endregion


        #region Implementation details

        /// <summary>
        /// Worked case for ОтправкаИсправленияСведенийКонтракта: ShowChangesControl(true) sets the
        /// version, change group and correction item to Always. SetИсправлениеСведенийView then
        /// sets the group to Never, which leaves the version and correction visible, and
        /// ТипИзменений becomes ИсправлениеСведений.
        /// </summary>
        private void UpdateVisibility(КонтрактSendTypeEnum sendType)
        {
            switch (sendType)
            {
                // ТипИзменений is not assigned in this case. It keeps whatever an earlier call on
                // this reused instance set.
                case КонтрактSendTypeEnum.ОтправкаКонтракта:
                    // All three items, the version included, become OnlyInCustomization, so every
                    // visibility check set up in the constructor reports hidden.
                    ShowChangesControl(false);
                    break;
                case КонтрактSendTypeEnum.ОтправкаИзмененийКонтракта:
                    // Order matters here. ShowChangesControl(true) makes every change item Always,
                    // then SetИзменениеКонтрактаView switches the correction field to Never.
                    // Swapping the two calls would leave both parts visible.
                    ShowChangesControl(true);
                    SetИзменениеКонтрактаView();
                    // From here on, ИзменениеУсловийКонтрактаActivator reports true and
                    // ИсправлениеСведенийActivator reports false.
                    ТипИзменений.Value = ТипИзмененияКонтракта.ИзменениеУсловийКонтракта;
                    break;
                case КонтрактSendTypeEnum.ОтправкаИсправленияСведенийКонтракта:
                    ShowChangesControl(true);
                    SetИсправлениеСведенийView();
                    ТипИзменений.Value = ТипИзмененияКонтракта.ИсправлениеСведений;
                    break;
                default:
                    // An unknown send type throws before the dialog is shown.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// allFiles must not be null, since the foreach would throw before the dialog opens.
        /// </summary>
        private void InitFiles(ICollection<ПрикрепленныйФайлВЗакупке> allFiles)
        {
            // Rows from an earlier call are removed so files are not listed twice.
            filesListView.Items.Clear();
            foreach (var file in allFiles)
            {
                AddFileItem(file);
            }
        }

        /// <summary>
        /// Public, so rows can also be added after InitFiles, for instance while the dialog is
        /// open.
        /// </summary>
        public void AddFileItem(ПрикрепленныйФайлВЗакупке file)
        {
            // The subitem order must match the columns: description, name, type.
            var listItem = filesListView.Items.Add(file.Description);
            listItem.SubItems.Add(file.Name);
            listItem.SubItems.Add(file.Тип.GetDescription());
            listItem.Tag = file;
        }

        /// <summary>
        /// Unlike the Set…View methods, this also sets the version item, whose visibility nothing
        /// else changes. The version is therefore shown for both change types and hidden for a
        /// plain contract send.
        /// </summary>
        public void ShowChangesControl(bool visisble)
        {
            // A hidden state here uses OnlyInCustomization, while the Set…View methods use Never.
            // Both differ from Always, so the visibility checks in the constructor treat both as
            // hidden.
            LayoutVisibility visibility = visisble ? LayoutVisibility.Always : LayoutVisibility.OnlyInCustomization;
            основаниеДляИсправленияСведенийControlItem.Visibility = visibility;
            версияИзмененияControlItem.Visibility = visibility;
            изменениеКонтрактаLayoutGroup.Visibility = visibility;
        }

        /// <summary>
        /// Only raises OkClicked. With no subscriber a press does nothing, and the dialog stays
        /// open until CloseDialogView is called.
        /// </summary>
        private void ОкSimpleButton_Click(object sender, EventArgs e)
        {
            if (OkClicked != null) OkClicked();
        }

        private void CheckedФайлыView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form is only hidden, so one instance is reused across
            // calls. Hiding still ends the modal loop started by ShowDialog. Closing with the
            // window button or Cancel leaves wasOk false.
            e.Cancel = true;
            Hide();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (ViewShown != null)
                ViewShown(e, null);
        }

        /// <summary>
        /// Maps true to Always and false to Never, for the Set…View methods.
        /// </summary>
        private LayoutVisibility Visibility(bool visible)
        {
            if (!visible)
            {
                return LayoutVisibility.Never;
            }
            return LayoutVisibility.Always;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.filesListView = new System.Windows.Forms.ListView();
            this.описаниеColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.имяФайлаColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.типФайлаColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ОкSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.основаниеДляИсправленияСведенийTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.реквизитыДокументаMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.причинаИзмененияComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.датаДокументаControl = new Mirivex.Controls.DateTimeControl();
            this.версияИзмененияSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.отменаSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.версияИзмененияControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.изменениеКонтрактаLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.причинаИзмененияControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.основаниеДляИсправленияСведенийControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.основаниеДляИсправленияСведенийTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.реквизитыДокументаMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.версияИзмененияSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.версияИзмененияControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.изменениеКонтрактаLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.основаниеДляИсправленияСведенийControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // filesListView
            // 
            this.filesListView.CheckBoxes = true;
            this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.описаниеColumnHeader,
            this.имяФайлаColumnHeader,
            this.типФайлаColumnHeader});
            this.filesListView.FullRowSelect = true;
            this.filesListView.GridLines = true;
            this.filesListView.HideSelection = false;
            this.filesListView.Location = new System.Drawing.Point(12, 204);
            this.filesListView.MultiSelect = false;
            this.filesListView.Name = "filesListView";
            this.filesListView.Size = new System.Drawing.Size(503, 113);
            this.filesListView.TabIndex = 3;
            this.filesListView.UseCompatibleStateImageBehavior = false;
            this.filesListView.View = System.Windows.Forms.View.Details;
            // 
            // описаниеColumnHeader
            // 
            this.описаниеColumnHeader.Text = "Описание";
            this.описаниеColumnHeader.Width = 120;
            // 
            // имяФайлаColumnHeader
            // 
            this.имяФайлаColumnHeader.Text = "Имя файла";
            this.имяФайлаColumnHeader.Width = 220;
            // 
            // типФайлаColumnHeader
            // 
            this.типФайлаColumnHeader.Text = "Тип файла";
            this.типФайлаColumnHeader.Width = 158;
            // 
            // ОкSimpleButton
            // 
            this.ОкSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ОкSimpleButton.Location = new System.Drawing.Point(324, 327);
            this.ОкSimpleButton.MaximumSize = new System.Drawing.Size(140, 0);
            this.ОкSimpleButton.Name = "ОкSimpleButton";
            this.ОкSimpleButton.Size = new System.Drawing.Size(124, 22);
            this.ОкSimpleButton.StyleController = this.layoutControl1;
            this.ОкSimpleButton.TabIndex = 8;
            this.ОкSimpleButton.Text = "Продолжить отправку";
            this.ОкSimpleButton.Click += new System.EventHandler(this.ОкSimpleButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.основаниеДляИсправленияСведенийTextBox);
            this.layoutControl1.Controls.Add(this.реквизитыДокументаMemoEdit);
            this.layoutControl1.Controls.Add(this.причинаИзмененияComboBox);
            this.layoutControl1.Controls.Add(this.датаДокументаControl);
            this.layoutControl1.Controls.Add(this.версияИзмененияSpinEdit);
            this.layoutControl1.Controls.Add(this.ОкSimpleButton);
            this.layoutControl1.Controls.Add(this.filesListView);
            this.layoutControl1.Controls.Add(this.отменаSimpleButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(980, 310, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(527, 361);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // основаниеДляИсправленияСведенийTextBox
            // 
            this.основаниеДляИсправленияСведенийTextBox.Location = new System.Drawing.Point(12, 160);
            this.основаниеДляИсправленияСведенийTextBox.MaximumSize = new System.Drawing.Size(3000, 40);
            this.основаниеДляИсправленияСведенийTextBox.MinimumSize = new System.Drawing.Size(0, 40);
            this.основаниеДляИсправленияСведенийTextBox.Name = "основаниеДляИсправленияСведенийTextBox";
            this.основаниеДляИсправленияСведенийTextBox.Size = new System.Drawing.Size(503, 40);
            this.основаниеДляИсправленияСведенийTextBox.StyleController = this.layoutControl1;
            this.основаниеДляИсправленияСведенийTextBox.TabIndex = 245;
            // 
            // реквизитыДокументаMemoEdit
            // 
            this.реквизитыДокументаMemoEdit.Location = new System.Drawing.Point(12, 76);
            this.реквизитыДокументаMemoEdit.MaximumSize = new System.Drawing.Size(3000, 40);
            this.реквизитыДокументаMemoEdit.MinimumSize = new System.Drawing.Size(0, 40);
            this.реквизитыДокументаMemoEdit.Name = "реквизитыДокументаMemoEdit";
            this.реквизитыДокументаMemoEdit.Size = new System.Drawing.Size(503, 40);
            this.реквизитыДокументаMemoEdit.StyleController = this.layoutControl1;
            this.реквизитыДокументаMemoEdit.TabIndex = 244;
            // 
            // причинаИзмененияComboBox
            // 
            this.причинаИзмененияComboBox.Location = new System.Drawing.Point(152, 36);
            this.причинаИзмененияComboBox.Name = "причинаИзмененияComboBox";
            this.причинаИзмененияComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.причинаИзмененияComboBox.Properties.PopupSizeable = true;
            this.причинаИзмененияComboBox.Size = new System.Drawing.Size(363, 20);
            this.причинаИзмененияComboBox.StyleController = this.layoutControl1;
            this.причинаИзмененияComboBox.TabIndex = 242;
            // 
            // датаДокументаControl
            // 
            this.датаДокументаControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаДокументаControl.Location = new System.Drawing.Point(152, 120);
            this.датаДокументаControl.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаДокументаControl.MinValue = new System.DateTime(((long)(0)));
            this.датаДокументаControl.Name = "датаДокументаControl";
            this.датаДокументаControl.Size = new System.Drawing.Size(363, 20);
            this.датаДокументаControl.TabIndex = 240;
            this.датаДокументаControl.Value = null;
            // 
            // версияИзмененияSpinEdit
            // 
            this.версияИзмененияSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.версияИзмененияSpinEdit.Location = new System.Drawing.Point(152, 12);
            this.версияИзмененияSpinEdit.MaximumSize = new System.Drawing.Size(104, 0);
            this.версияИзмененияSpinEdit.Name = "версияИзмененияSpinEdit";
            this.версияИзмененияSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.версияИзмененияSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.версияИзмененияSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.версияИзмененияSpinEdit.Size = new System.Drawing.Size(104, 20);
            this.версияИзмененияSpinEdit.StyleController = this.layoutControl1;
            this.версияИзмененияSpinEdit.TabIndex = 237;
            // 
            // отменаSimpleButton
            // 
            this.отменаSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.отменаSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.отменаSimpleButton.Location = new System.Drawing.Point(456, 327);
            this.отменаSimpleButton.MaximumSize = new System.Drawing.Size(80, 0);
            this.отменаSimpleButton.Name = "отменаSimpleButton";
            this.отменаSimpleButton.Size = new System.Drawing.Size(59, 22);
            this.отменаSimpleButton.StyleController = this.layoutControl1;
            this.отменаSimpleButton.TabIndex = 7;
            this.отменаSimpleButton.Text = "Отменить";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.версияИзмененияControlItem,
            this.изменениеКонтрактаLayoutGroup,
            this.основаниеДляИсправленияСведенийControlItem});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(527, 361);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.filesListView;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(507, 117);
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ОкSimpleButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(312, 309);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(128, 32);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.отменаSimpleButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(440, 309);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 8, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(67, 32);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 309);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(312, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // версияИзмененияControlItem
            // 
            this.версияИзмененияControlItem.Control = this.версияИзмененияSpinEdit;
            this.версияИзмененияControlItem.Location = new System.Drawing.Point(0, 0);
            this.версияИзмененияControlItem.Name = "версияИзмененияControlItem";
            this.версияИзмененияControlItem.Size = new System.Drawing.Size(507, 24);
            this.версияИзмененияControlItem.Text = "Версия изменения:";
            this.версияИзмененияControlItem.TextSize = new System.Drawing.Size(137, 13);
            // 
            // изменениеКонтрактаLayoutGroup
            // 
            this.изменениеКонтрактаLayoutGroup.GroupBordersVisible = false;
            this.изменениеКонтрактаLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.причинаИзмененияControlItem,
            this.layoutControlItem5});
            this.изменениеКонтрактаLayoutGroup.Location = new System.Drawing.Point(0, 24);
            this.изменениеКонтрактаLayoutGroup.Name = "изменениеКонтрактаLayoutGroup";
            this.изменениеКонтрактаLayoutGroup.Size = new System.Drawing.Size(507, 108);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.датаДокументаControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(224, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(507, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Дата документа:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(137, 13);
            // 
            // причинаИзмененияControlItem
            // 
            this.причинаИзмененияControlItem.Control = this.причинаИзмененияComboBox;
            this.причинаИзмененияControlItem.Location = new System.Drawing.Point(0, 0);
            this.причинаИзмененияControlItem.Name = "причинаИзмененияControlItem";
            this.причинаИзмененияControlItem.Size = new System.Drawing.Size(507, 24);
            this.причинаИзмененияControlItem.Text = "Причина:";
            this.причинаИзмененияControlItem.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.реквизитыДокументаMemoEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(507, 60);
            this.layoutControlItem5.Text = "Реквизиты документа:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(137, 13);
            // 
            // основаниеДляИсправленияСведенийControlItem
            // 
            this.основаниеДляИсправленияСведенийControlItem.Control = this.основаниеДляИсправленияСведенийTextBox;
            this.основаниеДляИсправленияСведенийControlItem.CustomizationFormText = "Основание для изменений:";
            this.основаниеДляИсправленияСведенийControlItem.Location = new System.Drawing.Point(0, 132);
            this.основаниеДляИсправленияСведенийControlItem.Name = "основаниеДляИсправленияСведенийControlItem";
            this.основаниеДляИсправленияСведенийControlItem.Size = new System.Drawing.Size(507, 60);
            this.основаниеДляИсправленияСведенийControlItem.Text = "Основание для изменений:";
            this.основаниеДляИсправленияСведенийControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.основаниеДляИсправленияСведенийControlItem.TextSize = new System.Drawing.Size(137, 13);
            // 
            // ОтправкаИзменениеВКонтрактеView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 361);
            this.Controls.Add(this.layoutControl1);
            this.MinimumSize = new System.Drawing.Size(542, 390);
            this.Name = "ОтправкаИзменениеВКонтрактеView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отправка информации о контракте";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckedФайлыView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.основаниеДляИсправленияСведенийTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.реквизитыДокументаMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.версияИзмененияSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.версияИзмененияControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.изменениеКонтрактаLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.основаниеДляИсправленияСведенийControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
