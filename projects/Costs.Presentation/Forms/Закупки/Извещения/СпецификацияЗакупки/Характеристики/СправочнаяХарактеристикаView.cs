/*
 * Edits one reference characteristic in a DevExpress dialog with a name box, a filling-instruction
 * combo, a qualitative/quantitative radio pair, and values picked from either a combo or a grid
 * that has a read-only "Выбрано" summary under it. Each field is exposed to a presenter as a data
 * source. The two value sources resolve the combo or grid manager on every access, using the mode
 * set by SetЗначенияMode. Edits in either manager raise a change on the value source chosen by the
 * radio type, and grid edits also rebuild the summary. The client height is recomputed when the
 * form is shown and whenever a mode switch changes which value control is visible.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.Характеристики;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.UICommon;
using System.Collections.Generic;
using System.ComponentModel;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Costs.NetUtils;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.UIMappings;


namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{

    /// <summary>
    /// Serves both view interfaces from one object. A presenter reads and writes the data source
    /// properties and calls the Set methods, and the form routes each call to the matching control
    /// or manager.
    /// </summary>
    public class СправочнаяХарактеристикаView : EditorView, IСправочнаяХарактеристикаView, IХарактеристикаОбъектаЗакупкиMappingView
    {
        public IDataSource<string> Code { get; private set; }
        public IDataSource<string> Наименование { get; private set; }
        public IDataSource<string> НаименованиеКакНаFtp { get; private set; }
        /// <summary>
        /// Besides binding the radio pair, this value decides in TriggerЗначенияChanged which of
        /// the two value sources reports a change.
        /// </summary>
        public IDataSource<ТипХарактеристикиКачественнаяКоличественная> Тип { get; private set; }

        public IDataSource<ВидИзмененияХарактеристики?> Вид { get; private set; }

        /// <summary>
        /// Returns the same lambda source on every call. The collection is read from the active
        /// manager only when Value is used, not when this property is read.
        /// </summary>
        public IDataSource<ICollection<ЗначениеКоличественнойХарактеристикиЗакупки>> КоличественныеЗначения
        {
            get { return _количественныеЗначенияCollectionDs; }
        }

        public IDataSource<ICollection<ЗначениеКачественнойХарактеристикиЗакупки>> КачественныеЗначения
        {
            get { return _качественныеЗначенияCollectionDs; }
        }

        /// <summary>
        /// The same object is also kept in the typed field _иds, which SetИнструкцияError uses to
        /// call ClearError and SetError.
        /// </summary>
        public IDataSource<ИнструкцияХарактеристики?> Инструкция { get; private set; }

        private readonly LambdaDataSource<ICollection<ЗначениеКоличественнойХарактеристикиЗакупки>>
            _количественныеЗначенияCollectionDs;

        private readonly LambdaDataSource<ICollection<ЗначениеКачественнойХарактеристикиЗакупки>>
            _качественныеЗначенияCollectionDs;

        /// <summary>
        /// Written only by SetЗначенияMode and read on every value access through
        /// GetЗначенияManager.
        /// </summary>
        private ВыборЗначенийMode _выборЗначенийMode;
        /// <summary>
        /// Both managers are created once and live as long as the form. Only the one matching the
        /// current mode is visible and used by the value sources.
        /// </summary>
        private readonly ComboЗначенияManager _значенияComboManager;
        /// <summary>
        /// Wraps the grid view, which holds qualitative or quantitative values depending on the
        /// manager's own Тип. ShowВыбранныеЗначения reads that Тип.
        /// </summary>
        private readonly GridViewЗначенияManager _gridViewЗначенияManager;
        private readonly EnumDataSource<ИнструкцияХарактеристики> _иds;
        private ТипХарактеристикиКачественнаяКоличественная _качественнаяКоличественная;

        /// <summary>
        /// SetЗначенияMode must be called before any value is read or written, or before reference
        /// values are set, because until then GetЗначенияManager may throw.
        /// </summary>
        public СправочнаяХарактеристикаView(IUIFactory ui)
        {
            // Must run first, because the managers and data sources below wrap controls that
            // InitializeComponent creates.
            InitializeComponent();

            OkCaption = OkButtonCaption.OK;

            _значенияComboManager = new ComboЗначенияManager(comboBoxEditComboЗначения);
            _gridViewЗначенияManager = new GridViewЗначенияManager(gridViewКачественныеЗначения);
            // The summary is refreshed before the change is reported, so listeners see an
            // up-to-date "Выбрано" text. Combo changes do not touch the summary.
            _gridViewЗначенияManager.ValueChanged += (sender, e) => ShowВыбранныеЗначения();
            _gridViewЗначенияManager.ValueChanged += (sender, e) => TriggerЗначенияChanged();
            // A combo change fires the same value source as a grid change but leaves the hidden
            // summary as it was.
            _значенияComboManager.ValueChanged += (sender, e) => TriggerЗначенияChanged();

            // The data sources do not capture a manager. Each get or set asks GetЗначенияManager,
            // so a later mode switch redirects them to the other control.
            _количественныеЗначенияCollectionDs = new LambdaDataSource<ICollection<ЗначениеКоличественнойХарактеристикиЗакупки >>(
                () => GetЗначенияManager().КоличественныеЗначения,
                (collection) => { GetЗначенияManager().КоличественныеЗначения = collection; });

            _качественныеЗначенияCollectionDs = new LambdaDataSource<ICollection<ЗначениеКачественнойХарактеристикиЗакупки>>(
                 () => GetЗначенияManager().КачественныеЗначения,
                (collection) => { GetЗначенияManager().КачественныеЗначения = collection; });

            // Code is fixed at null. The same holds for Вид, which is never edited in this dialog.
            Code = new DummyDataSource<string>(null);

            // NotNull is applied to the name source, so an empty text box is not reported as null.
            Наименование = new StringDataSourceEx(названиеTextEdit).NotNull();
            // The FTP name has no control in this dialog.
            НаименованиеКакНаFtp = new DummyDataSource<string>();

            // Качественная is passed as the fallback value of the radio group mapping.
            Тип = new RadioGroupsMappingDataSource<ТипХарактеристикиКачественнаяКоличественная>(
                new Dictionary<ТипХарактеристикиКачественнаяКоличественная, RadioButton>()
                {
                    {ТипХарактеристикиКачественнаяКоличественная.Качественная, radioButtonКачественная},
                    {ТипХарактеристикиКачественнаяКоличественная.Количественная, radioButtonКоличественная},
                }, ТипХарактеристикиКачественнаяКоличественная.Качественная);

            Вид = new DummyDataSource<ВидИзмененияХарактеристики?>(null);
            // Binds the instruction combo to the values of the ИнструкцияХарактеристики enum.
            _иds = new EnumDataSource<ИнструкцияХарактеристики>(comboBoxEditCharacteristicsFillingInstructions);
            Инструкция = _иds;

            // The summary and size are computed once the form is shown, when the layout item
            // bounds used by AdjustFormSize are final.
            Shown += (sender, e) =>
            {
                ShowВыбранныеЗначения();

                AdjustFormSize();
            };
        }

        /// <summary>
        /// The branch follows the type selected in the radio group, not the manager's own type.
        /// Only one of the two value data sources is notified, so a listener on the other one sees
        /// no change.
        /// </summary>
        private void TriggerЗначенияChanged()
        {
            // Any type other than Качественная, including Количественная, fires the quantitative
            // source. An event from either manager lands here, so the choice does not depend on
            // which control changed.
            if (Тип.Value == ТипХарактеристикиКачественнаяКоличественная.Качественная )
                _качественныеЗначенияCollectionDs.FireValueChanged();
            else _количественныеЗначенияCollectionDs.FireValueChanged();
        }

        /// <summary>
        /// Only the grid manager's values are summarised, because the summary is shown only in
        /// GridView mode. A type that is neither qualitative nor quantitative gives an empty
        /// string.
        /// </summary>
        private void ShowВыбранныеЗначения()
        {
            IEnumerable<string> результат ;
            // The grid manager's own type is used here, not the radio value. The summary therefore
            // reflects what the grid holds even if the radio selection differs.
            switch ( _gridViewЗначенияManager.Тип)
            {
                case ТипХарактеристикиКачественнаяКоличественная.Качественная:
                    результат = _gridViewЗначенияManager.КачественныеЗначения.Select( x=>x.ToString());
                    break;

                case ТипХарактеристикиКачественнаяКоличественная.Количественная:
                    результат = _gridViewЗначенияManager.КоличественныеЗначения.Select(x => x.ToString());
                    break;

                default: результат = Enumerable.Empty<string>(); break;

            }

            // Values are joined with "; ", so the items A and B show as "A; B".
            memoEditВыбрано.Text = string.Join("; ", результат );
        }

        protected override string EntityName
        {
            get { return "Характеристика"; }
        }

        /// <summary>
        /// The reference values go only to the manager of the current mode. A later mode switch
        /// does not pass them to the other manager.
        /// </summary>
        public void SetКоличественныеЗначенияИзСправочника(IEnumerable<ЗначениеКоличественнойХарактеристикиЗакупки> количественныеЗначенияИзСправочника)
        {
            GetЗначенияManager().SetКоличественныеСправочныеЗначения(количественныеЗначенияИзСправочника);
        }

        /// <summary>
        /// Like the quantitative variant, this targets only the manager that GetЗначенияManager
        /// returns at the time of the call.
        /// </summary>
        public void SetКачественныеЗначенияИзСправочника(IEnumerable<ЗначениеКачественнойХарактеристикиЗакупки> качественныеЗначенияИзСправочника)
        {
            GetЗначенияManager().SetКачественныеСправочныеЗначения(качественныеЗначенияИзСправочника);
        }

        /// <summary>
        /// A null or empty error clears any error on the instruction combo. Otherwise the error is
        /// set with the given criticality.
        /// </summary>
        public void SetИнструкцияError(string error, bool critical)
        {
            if (string.IsNullOrEmpty(error))
                _иds.ClearError();
            else _иds.SetError(critical, error);
        }

        /// <summary>
        /// The radio buttons are disabled, while the text, combo and grid are made read-only
        /// instead, so their content can still be selected and read.
        /// </summary>
        public void SetMode(bool canChangeТипХарактеристикиКачественнаяКоличественная, bool canChangeЗначения, bool canChangeНазвание)
        {
            // Each flag is negated because ReadOnly is the opposite of "can change". Passing true
            // for all three leaves every field editable.
            названиеTextEdit.Properties.ReadOnly = !canChangeНазвание;
            radioButtonКачественная.Enabled = canChangeТипХарактеристикиКачественнаяКоличественная;
            radioButtonКоличественная.Enabled = canChangeТипХарактеристикиКачественнаяКоличественная;
            comboBoxEditComboЗначения.Properties.ReadOnly = !canChangeЗначения;
            // The flag is set on the grid view, not on the grid control, so the view's rows stay
            // visible and scrollable while edits are refused.
            gridViewКачественныеЗначения.OptionsBehavior.ReadOnly = !canChangeЗначения;
        }

        public void SetЗначенияMode(ВыборЗначенийMode выборЗначенийMode, ТипХарактеристикиКачественнаяКоличественная качественнаяКоличественная)
        {
            _качественнаяКоличественная = качественнаяКоличественная;
            // Visibility is captured before it changes so the form is resized only when the layout
            // really changed. This avoids resetting a height the user has set.
            var comboЗначаенияVisibility = layoutControlItemComboЗначения.GetVisible();

            var gridViewЗначенияVisibility = layoutControlItemGridViewЗначения.GetVisible();

            // For ComboBox only the combo item is shown, and for GridView only the grid item. Any
            // other mode hides both items, and the "Выбрано" summary as well.
            layoutControlItemComboЗначения.SetVisible(выборЗначенийMode == ВыборЗначенийMode.ComboBox );
            layoutControlItemGridViewЗначения.SetVisible(выборЗначенийMode == ВыборЗначенийMode.GridView );
            // The "Выбрано" summary belongs to the grid and is hidden together with it.
            layoutControlItemВыбрано.SetVisible( выборЗначенийMode == ВыборЗначенийMode.GridView );

            // Stored after the layout change. From this point GetЗначенияManager returns the
            // manager for this mode.
            _выборЗначенийMode = выборЗначенийMode;

            // As an example, switching from ComboBox to GridView flips both items and resizes the
            // form. Calling with GridView twice in a row changes nothing, so the height is left
            // alone.
            if (comboЗначаенияVisibility != layoutControlItemComboЗначения.GetVisible() ||
                gridViewЗначенияVisibility != layoutControlItemGridViewЗначения.GetVisible())
            {
                AdjustFormSize();
            }
        }

        /// <summary>
        /// Sets the height to the bottom of emptySpaceItemBottom plus the button panel and a 40
        /// pixel margin, and keeps the width. With the designer values (button panel 45, item top
        /// 462, minimum height 10) the result is 45 + 40 + 462 + 10 = 557. Hiding the combo or the
        /// grid moves the item's top, so the form shrinks or grows to match.
        /// </summary>
        private void AdjustFormSize()
        {
            var minHeight = buttonPanel.Height + 40;
            minHeight += emptySpaceItemBottom.Bounds.Top + emptySpaceItemBottom.MinSize.Height;
            var minWidth = ClientSize.Width;
            ClientSize = new System.Drawing.Size(minWidth, minHeight);
        }

        /// <summary>
        /// Returns the combo or the grid manager, chosen by the mode last passed to
        /// SetЗначенияMode. Any other mode throws NotImplementedException, so both value data
        /// sources and both SetXxxИзСправочника methods fail until a supported mode is set.
        /// </summary>
        private IЗначенияManager GetЗначенияManager()
        {
            IЗначенияManager valueManager;
            switch (_выборЗначенийMode)
            {
                case ВыборЗначенийMode.ComboBox:
                    valueManager = _значенияComboManager ;
                    break;

                case ВыборЗначенийMode.GridView:
                    valueManager = _gridViewЗначенияManager ;
                    break;

                    default:
                        throw new NotImplementedException();

            }

            return valueManager;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components stays null unless something assigns it, so usually only base.Dispose runs
        /// here. It runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEditВыбрано = new DevExpress.XtraEditors.MemoEdit();
            this.gridControlGridViewЗначения = new DevExpress.XtraGrid.GridControl();
            this.gridViewКачественныеЗначения = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEditComboЗначения = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditCharacteristicsFillingInstructions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioButtonКоличественная = new System.Windows.Forms.RadioButton();
            this.radioButtonКачественная = new System.Windows.Forms.RadioButton();
            this.названиеTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemCharacteristicsFillingInstructions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemComboЗначения = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemGridViewЗначения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemВыбрано = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditВыбрано.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGridViewЗначения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewКачественныеЗначения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComboЗначения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCharacteristicsFillingInstructions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCharacteristicsFillingInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboЗначения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGridViewЗначения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыбрано)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 520);
            this.buttonPanel.Size = new System.Drawing.Size(676, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.memoEditВыбрано);
            this.layoutControl1.Controls.Add(this.gridControlGridViewЗначения);
            this.layoutControl1.Controls.Add(this.comboBoxEditComboЗначения);
            this.layoutControl1.Controls.Add(this.comboBoxEditCharacteristicsFillingInstructions);
            this.layoutControl1.Controls.Add(this.radioButtonКоличественная);
            this.layoutControl1.Controls.Add(this.radioButtonКачественная);
            this.layoutControl1.Controls.Add(this.названиеTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(829, 242, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(676, 520);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEditВыбрано
            // 
            this.memoEditВыбрано.EditValue = "";
            this.memoEditВыбрано.Location = new System.Drawing.Point(12, 420);
            this.memoEditВыбрано.MaximumSize = new System.Drawing.Size(0, 50);
            this.memoEditВыбрано.MinimumSize = new System.Drawing.Size(0, 50);
            this.memoEditВыбрано.Name = "memoEditВыбрано";
            this.memoEditВыбрано.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoEditВыбрано.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.memoEditВыбрано.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditВыбрано.Properties.Appearance.Options.UseFont = true;
            this.memoEditВыбрано.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditВыбрано.Properties.ReadOnly = true;
            this.memoEditВыбрано.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditВыбрано.Properties.UseReadOnlyAppearance = false;
            this.memoEditВыбрано.Size = new System.Drawing.Size(652, 50);
            this.memoEditВыбрано.StyleController = this.layoutControl1;
            this.memoEditВыбрано.TabIndex = 8;
            // 
            // gridControlGridViewЗначения
            // 
            this.gridControlGridViewЗначения.Location = new System.Drawing.Point(12, 198);
            this.gridControlGridViewЗначения.MainView = this.gridViewКачественныеЗначения;
            this.gridControlGridViewЗначения.MaximumSize = new System.Drawing.Size(0, 200);
            this.gridControlGridViewЗначения.MinimumSize = new System.Drawing.Size(0, 200);
            this.gridControlGridViewЗначения.Name = "gridControlGridViewЗначения";
            this.gridControlGridViewЗначения.Size = new System.Drawing.Size(652, 200);
            this.gridControlGridViewЗначения.TabIndex = 7;
            this.gridControlGridViewЗначения.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewКачественныеЗначения});
            // 
            // gridViewКачественныеЗначения
            // 
            this.gridViewКачественныеЗначения.GridControl = this.gridControlGridViewЗначения;
            this.gridViewКачественныеЗначения.Name = "gridViewКачественныеЗначения";
            // 
            // comboBoxEditComboЗначения
            // 
            this.comboBoxEditComboЗначения.Location = new System.Drawing.Point(151, 148);
            this.comboBoxEditComboЗначения.Name = "comboBoxEditComboЗначения";
            this.comboBoxEditComboЗначения.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditComboЗначения.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditComboЗначения.Size = new System.Drawing.Size(513, 20);
            this.comboBoxEditComboЗначения.StyleController = this.layoutControl1;
            this.comboBoxEditComboЗначения.TabIndex = 6;
            // 
            // comboBoxEditCharacteristicsFillingInstructions
            // 
            this.comboBoxEditCharacteristicsFillingInstructions.Location = new System.Drawing.Point(12, 85);
            this.comboBoxEditCharacteristicsFillingInstructions.Name = "comboBoxEditCharacteristicsFillingInstructions";
            this.comboBoxEditCharacteristicsFillingInstructions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCharacteristicsFillingInstructions.Size = new System.Drawing.Size(652, 20);
            this.comboBoxEditCharacteristicsFillingInstructions.StyleController = this.layoutControl1;
            this.comboBoxEditCharacteristicsFillingInstructions.TabIndex = 5;
            // 
            // radioButtonКоличественная
            // 
            this.radioButtonКоличественная.Location = new System.Drawing.Point(248, 119);
            this.radioButtonКоличественная.Name = "radioButtonКоличественная";
            this.radioButtonКоличественная.Size = new System.Drawing.Size(124, 25);
            this.radioButtonКоличественная.TabIndex = 2;
            this.radioButtonКоличественная.TabStop = true;
            this.radioButtonКоличественная.Text = "Количественная";
            this.radioButtonКоличественная.UseVisualStyleBackColor = true;
            // 
            // radioButtonКачественная
            // 
            this.radioButtonКачественная.Location = new System.Drawing.Point(130, 119);
            this.radioButtonКачественная.Name = "radioButtonКачественная";
            this.radioButtonКачественная.Size = new System.Drawing.Size(114, 25);
            this.radioButtonКачественная.TabIndex = 1;
            this.radioButtonКачественная.TabStop = true;
            this.radioButtonКачественная.Text = "Качественная";
            this.radioButtonКачественная.UseVisualStyleBackColor = true;
            // 
            // названиеTextEdit
            // 
            this.названиеTextEdit.Location = new System.Drawing.Point(12, 35);
            this.названиеTextEdit.Name = "названиеTextEdit";
            this.названиеTextEdit.Size = new System.Drawing.Size(652, 20);
            this.названиеTextEdit.StyleController = this.layoutControl1;
            this.названиеTextEdit.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItemCharacteristicsFillingInstructions,
            this.layoutControlItemComboЗначения,
            this.emptySpaceItemBottom,
            this.layoutControlItemGridViewЗначения,
            this.layoutControlItemВыбрано});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(676, 520);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.названиеTextEdit;
            this.layoutControlItem9.CustomizationFormText = "Название";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(656, 47);
            this.layoutControlItem9.Text = "Наименование характеристики";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(159, 13);
            this.layoutControlItem9.TextToControlDistance = 10;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioButtonКачественная;
            this.layoutControlItem2.CustomizationFormText = "Тип характеристики:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(236, 29);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(236, 29);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(236, 29);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Тип характеристики:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem2.TextToControlDistance = 10;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioButtonКоличественная;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(236, 107);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(128, 29);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(128, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(128, 29);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(364, 107);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(292, 29);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemCharacteristicsFillingInstructions
            // 
            this.layoutControlItemCharacteristicsFillingInstructions.Control = this.comboBoxEditCharacteristicsFillingInstructions;
            this.layoutControlItemCharacteristicsFillingInstructions.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemCharacteristicsFillingInstructions.Name = "layoutControlItemCharacteristicsFillingInstructions";
            this.layoutControlItemCharacteristicsFillingInstructions.Size = new System.Drawing.Size(656, 60);
            this.layoutControlItemCharacteristicsFillingInstructions.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            this.layoutControlItemCharacteristicsFillingInstructions.Text = "Инструкция по заполнению характеристик в заявке";
            this.layoutControlItemCharacteristicsFillingInstructions.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCharacteristicsFillingInstructions.TextSize = new System.Drawing.Size(321, 13);
            // 
            // layoutControlItemComboЗначения
            // 
            this.layoutControlItemComboЗначения.Control = this.comboBoxEditComboЗначения;
            this.layoutControlItemComboЗначения.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItemComboЗначения.Name = "layoutControlItemComboЗначения";
            this.layoutControlItemComboЗначения.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItemComboЗначения.Text = "Значение характеристики";
            this.layoutControlItemComboЗначения.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemComboЗначения.TextSize = new System.Drawing.Size(134, 13);
            this.layoutControlItemComboЗначения.TextToControlDistance = 5;
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 462);
            this.emptySpaceItemBottom.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItemBottom.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(656, 38);
            this.emptySpaceItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemGridViewЗначения
            // 
            this.layoutControlItemGridViewЗначения.Control = this.gridControlGridViewЗначения;
            this.layoutControlItemGridViewЗначения.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItemGridViewЗначения.Name = "layoutControlItemGridViewЗначения";
            this.layoutControlItemGridViewЗначения.Size = new System.Drawing.Size(656, 230);
            this.layoutControlItemGridViewЗначения.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemGridViewЗначения.Text = "Выберите значения (используйте мышь или клавишу \"пробел\")";
            this.layoutControlItemGridViewЗначения.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemGridViewЗначения.TextSize = new System.Drawing.Size(321, 13);
            // 
            // layoutControlItemВыбрано
            // 
            this.layoutControlItemВыбрано.Control = this.memoEditВыбрано;
            this.layoutControlItemВыбрано.Location = new System.Drawing.Point(0, 390);
            this.layoutControlItemВыбрано.Name = "layoutControlItemВыбрано";
            this.layoutControlItemВыбрано.Size = new System.Drawing.Size(656, 72);
            this.layoutControlItemВыбрано.Text = "Выбрано:";
            this.layoutControlItemВыбрано.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemВыбрано.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemВыбрано.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItemВыбрано.TextToControlDistance = 5;
            // 
            // СправочнаяХарактеристикаView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 565);
            this.Controls.Add(this.layoutControl1);
            this.MinimumSize = new System.Drawing.Size(550, 277);
            this.Name = "СправочнаяХарактеристикаView";
            this.Text = "Характеристика";
            this.Title = "Характеристика";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditВыбрано.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGridViewЗначения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewКачественныеЗначения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComboЗначения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCharacteristicsFillingInstructions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCharacteristicsFillingInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboЗначения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGridViewЗначения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВыбрано)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// The layout control fills the client area above the button panel. Its root group holds
        /// all the layout items listed below.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit названиеTextEdit;
        /// <summary>
        /// Hosts the name text box. The caption is placed above the box.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private RadioButton radioButtonКоличественная;
        private RadioButton radioButtonКачественная;
        /// <summary>
        /// Hosts the qualitative radio button and carries the "Тип характеристики:" caption. The
        /// quantitative button beside it has no caption of its own.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCharacteristicsFillingInstructions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCharacteristicsFillingInstructions;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditComboЗначения;
        /// <summary>
        /// Its visibility is toggled by SetЗначенияMode and compared before and after a switch to
        /// decide whether to resize.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboЗначения;
        /// <summary>
        /// Sits at the bottom of the layout. AdjustFormSize uses its top and its minimum height to
        /// compute the client height.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.XtraGrid.GridControl gridControlGridViewЗначения;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewКачественныеЗначения;
        /// <summary>
        /// Shown only in GridView mode. Hiding it moves emptySpaceItemBottom up, so AdjustFormSize
        /// gives a shorter form.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridViewЗначения;
        /// <summary>
        /// Read-only and borderless, with its height fixed at 50 by the equal minimum and maximum
        /// sizes. Its text is rebuilt by ShowВыбранныеЗначения.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEditВыбрано;
        /// <summary>
        /// Hidden and shown together with the grid item in SetЗначенияMode. It also counts toward
        /// where emptySpaceItemBottom ends up.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВыбрано;
    }
}
