/*
 * Shows the stages of a purchase (price request, planning, conducting, contract, cancelled) as a
 * single row of check boxes with clickable labels, and keeps the control sized to fit that row.
 * Unchecking a checked stage goes through ЭтапValueChanging, which asks for confirmation through
 * СообщенияView and cancels the edit if the user declines. Checking the cancelled box disables the
 * other stage boxes. A checked contract box disables the cancelled box. Every value change and
 * every visibility change re-runs AdjustControlSize. That method fixes the size, re-centres the
 * labels vertically and raises StateChanged and Changed so the host can lay the control out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Properties;
using Costs.Tools;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Implements IXtraResizableControl so a DevExpress layout host can read MinSize and MaxSize,
    /// which are both the computed preferred size.
    /// </summary>
    public class ЭтапЗакупкиControl : XtraUserControl, IXtraResizableControl
    {
        public event EventHandler Changed;
        public Costs.Controls.IMessageView СообщенияView { get; private set; }

        private const string ПодтверждениеПланирование = "Снятие галочки приведет к потере данных по этапу \"Планирование\". Продолжить?";
        private const string ПодтверждениеПланированиеИПроведение = "Снятие галочки приведет к потере данных по этапам \"Проведение\" и \"Планирование\". Продолжить?";
        private const string ПодтверждениеПроведение = "Снятие галочки приведет к потере данных по этапу \"Проведение\". Продолжить?";
        private const string ПодтверждениеКонтракт = "Снятие галочки приведет к потере данных по этапу \"Контракт\". Продолжить?";
        private const string ПодтверждениеПоУмолчанию = "Снятие галочки приведет к потере данных по этапу. Продолжить?";

        /// <summary>
        /// Raised by AdjustControlSize so the resizable-control host knows to re-read MinSize and
        /// MaxSize.
        /// </summary>
        public event EventHandler StateChanged;

        public bool IsCaptionVisible
        {
            get { return false; }
        }

        public Size MinSize
        {
            get { return GetMinimumSize(); }
        }

        public Size MaxSize
        {
            get { return GetMaximumSize(); }
        }

        /// <summary>
        /// Picks which confirmation text ЭтапValueChanging shows. ЗапросЦен has no entry in
        /// _подтверждения, so it falls back to the default text.
        /// </summary>
        private enum ТипЭтапа
        {
            ЗапросЦен,
            Планирование,
            ПланированиеИПроведение,
            Проведение,
            Контракт,
        }

        private Dictionary<ТипЭтапа, string> _подтверждения = new Dictionary<ТипЭтапа, string>();
        private Size _preferedSize;

        private IContainer components;
        private LabelControl labelControlЗаключенКонтракт;
        private LabelControl labelControlПроводится;
        private LabelControl labelControlПланируется;
        private CheckEdit проводитсяCheckEdit;
        private CheckEdit контрактCheckEdit;
        private CheckEdit отменаCheckEdit;
        private CheckEdit планируетсяCheckEdit;
        private LabelControl labelControlОтменена;
        private LabelControl labelControlЗапросЦен;
        private CheckEdit запросЦенCheckEdit;


        /// <summary>
        /// InitializeComponent must run first because every later step references the child
        /// controls it creates.
        /// </summary>
        public ЭтапЗакупкиControl()
        {
            InitializeComponent();
            InitПодтверждения();
            AdviseChangingEvents();
            BindLabelEvents();

            СообщенияView = new MessageView();

            HandleCreated += ЭтапЗакупкиControl_HandleCreated;
        }

        /// <summary>
        /// Sizing depends on the laid-out positions of the labels, so the size is computed again
        /// once the window handle exists.
        /// </summary>
        private void ЭтапЗакупкиControl_HandleCreated(object sender, EventArgs e)
        {
            AdjustControlSize();
        }

        /// <summary>
        /// Each label acts as a larger click target for its check box, but only while that box is
        /// enabled.
        /// </summary>
        private void BindLabelEvents()
        {
            labelControlЗапросЦен.Click += (x, y) => ToggleCheckEdit(запросЦенCheckEdit);
            labelControlПланируется.Click += (x, y) => ToggleCheckEdit(планируетсяCheckEdit);
            labelControlПроводится.Click += (x, y) => ToggleCheckEdit(проводитсяCheckEdit);
            labelControlЗаключенКонтракт.Click += (x, y) => ToggleCheckEdit(контрактCheckEdit);
            labelControlОтменена.Click += (x, y) => ToggleCheckEdit(отменаCheckEdit);
        }

        private void ToggleCheckEdit(CheckEdit ce)
        {
            if (ce.Enabled)
                ce.Toggle();
        }

        public CheckEdit ЗапросЦенCheckEdit
        {
            get { return запросЦенCheckEdit; }
        }

        public CheckEdit КонтрактCheckEdit
        {
            get { return контрактCheckEdit; }
        }

        public CheckEdit ПроведенаCheckEdit
        {
            get { return проводитсяCheckEdit; }
        }

        public CheckEdit ПланируетсяCheckEdit
        {
            get { return планируетсяCheckEdit; }
        }

        public CheckEdit ОтменаCheckEdit
        {
            get { return отменаCheckEdit; }
        }

        /// <summary>
        /// When true, AskQuestion answers yes without showing a dialog, so every uncheck is
        /// accepted.
        /// </summary>
        public bool SkipQuestions { get; set; }

        /// <summary>
        /// When true, a declined confirmation also throws CancelByUserException after the edit is
        /// cancelled, which lets the caller stop its own processing.
        /// </summary>
        public bool ThrowException { get; set; }

        /// <summary>
        /// A cancelled purchase keeps the conducting box disabled even if the caller asks to enable
        /// it.
        /// </summary>
        public void SetПроводитсяEnabled(bool enabled)
        {
            проводитсяCheckEdit.Enabled = enabled && !отменаCheckEdit.Checked;
        }

        public void SetVisibleЭтапЗакупкиПроведение(bool visible)
        {
            labelControlПроводится.Visible = visible;
            проводитсяCheckEdit.Visible = visible;
            AdjustControlSize();
        }

        public bool VisibleЭтапЗакупкиЗапросЦен
        {
            get => labelControlЗапросЦен.Visible;
            set => SetVisibleЭтапЗакупкиЗапросЦен(value);
        }

        public void SetVisibleЭтапЗакупкиЗапросЦен(bool visible)
        {
            labelControlЗапросЦен.Visible = visible;
            запросЦенCheckEdit.Visible = visible;
            AdjustControlSize();
        }

        /// <summary>
        /// Setting MinimumSize and MaximumSize to the same value pins the control to its preferred
        /// size. If no label is visible, both become Size.Empty, which WinForms treats as no limit.
        /// </summary>
        private void AdjustControlSize()
        {
            var preferedSize = CalcPreferedSize();
            MaximumSize = preferedSize;
            MinimumSize = preferedSize;

            var labelControls = new[]
            {
                labelControlЗапросЦен,
                labelControlПланируется,
                labelControlПроводится,
                labelControlЗаключенКонтракт,
                labelControlОтменена
            };
            foreach (var labelControl in labelControls)
            {
                // Centres each label vertically within the fixed height while keeping its left and
                // right padding. For example, a height of 44 and a label 20 high give 12 pixels
                // above and below. Integer division drops any odd remainder.
                var paddingVertical = (preferedSize.Height - labelControl.Height) / 2;
                var origPadding = labelControl.Padding;
                labelControl.Padding = new Padding(origPadding.Left, paddingVertical, origPadding.Right, paddingVertical);
            }

            // Raised after the size is fixed, so listeners of either event read the new size.
            EventHandlerExtensions.InvokeHandler(StateChanged, null, null);
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private Size GetMaximumSize()
        {
            return CalcPreferedSize();
        }

        /// <summary>
        /// The label arrays list the controls from left to right, so the last visible label is the
        /// rightmost one. For example, with the cancelled label at X 512 and 71 wide, its Right of
        /// 583 plus zero control padding gives a width of 583.
        /// </summary>
        private Size CalcPreferedSize()
        {
            var lastVisibleLabel = new[]
            {
                labelControlЗапросЦен,
                labelControlПланируется,
                labelControlПроводится,
                labelControlЗаключенКонтракт,
                labelControlОтменена
            }.LastOrDefault(x => x.Visible);
            if (lastVisibleLabel == null)
                return Size.Empty;

            // The height is the taller of the best label height and the minimum check box height,
            // each plus the control's own vertical padding.
            var labelPreferedHeight = lastVisibleLabel.CalcBestSize().Height + Padding.Vertical;
            var labelPreferedWidth = lastVisibleLabel.Right + Padding.Horizontal;

            var lastVisibleCheckBox = new[]
            {
                запросЦенCheckEdit,
                планируетсяCheckEdit,
                проводитсяCheckEdit,
                контрактCheckEdit,
                отменаCheckEdit
            }.LastOrDefault(x => x.Visible);
            // If every check box is hidden, the result is empty even when labels are visible.
            if (lastVisibleCheckBox == null)
                return Size.Empty;
            var checkBoxPreferedHeight = lastVisibleCheckBox.CalcMinHeight() + Padding.Vertical;

            _preferedSize = new Size(labelPreferedWidth, Math.Max(labelPreferedHeight, checkBoxPreferedHeight));
            return _preferedSize;
        }

        private Size GetMinimumSize()
        {
            return CalcPreferedSize();
        }

        /// <summary>
        /// Спрашивает подтверждение
        /// </summary>
        /// <param name="text">Текст подтверждения</param>
        private bool AskQuestion(string text)
        {
            if (SkipQuestions)
                return true;
            // Returns true when the user agrees to proceed. The caller cancels the edit only on
            // false.
            return СообщенияView.Question(text, "Предупреждение", true);
        }

        private void InitПодтверждения()
        {
            MapПодтверждение(ТипЭтапа.Планирование, ПодтверждениеПланирование);
            MapПодтверждение(ТипЭтапа.ПланированиеИПроведение, ПодтверждениеПланированиеИПроведение);
            MapПодтверждение(ТипЭтапа.Проведение, ПодтверждениеПроведение);
            MapПодтверждение(ТипЭтапа.Контракт, ПодтверждениеКонтракт);
        }

        private void MapПодтверждение(ТипЭтапа типЭтапа,
                                      string подтверждение)
        {
            // Dictionary.Add throws on a duplicate key, so each stage may be mapped only once.
            // This runs only from the constructor.
            _подтверждения.Add(типЭтапа, подтверждение);
        }

        /// <summary>
        /// Stages without a specific text, such as ЗапросЦен, get ПодтверждениеПоУмолчанию.
        /// </summary>
        private string Подтверждение(ТипЭтапа типЭтапа)
        {
            if (_подтверждения.ContainsKey(типЭтапа))
                return _подтверждения[типЭтапа];

            return ПодтверждениеПоУмолчанию;
        }

        private void AdviseChangingEvents()
        {
            запросЦенCheckEdit.EditValueChanging += ЗакупкаЗапросЦенValueChanging;
            планируетсяCheckEdit.EditValueChanging += ЗакупкаПланируетсяValueChanging;
            проводитсяCheckEdit.EditValueChanging += ЗакупкаПроведенаValueChanging;
            контрактCheckEdit.EditValueChanging += КонтрактЗаключенValueChanging;
            // Registered before CheckEdit_EditValueChanged, so the cancelled box's Enabled state
            // is updated before Changed fires.
            контрактCheckEdit.EditValueChanged += КонтрактЗаключенValueChanged;
            отменаCheckEdit.EditValueChanging += ЗакупкаОтмененаValueChanging;

            запросЦенCheckEdit.EditValueChanged += CheckEdit_EditValueChanged;
            планируетсяCheckEdit.EditValueChanged += CheckEdit_EditValueChanged;
            проводитсяCheckEdit.EditValueChanged += CheckEdit_EditValueChanged;
            контрактCheckEdit.EditValueChanged += CheckEdit_EditValueChanged;
            отменаCheckEdit.EditValueChanged += CheckEdit_EditValueChanged;
        }

        private void CheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            AdjustControlSize();
        }

        private void ЗакупкаЗапросЦенValueChanging(object sender, ChangingEventArgs events)
        {
            // Only unchecking a checked box needs confirmation. ЭтапValueChanging applies the same
            // OldValue check.
            if (!запросЦенCheckEdit.Checked)
                return;
            ЭтапValueChanging(events, ТипЭтапа.ЗапросЦен);
        }

        private void ЗакупкаПланируетсяValueChanging(object sender, ChangingEventArgs events)
        {
            // While conducting is also checked, the warning names both the planning and conducting
            // stages.
            var типЭтапаДляПотери = проводитсяCheckEdit.Checked ? ТипЭтапа.ПланированиеИПроведение : ТипЭтапа.Планирование;
            ЭтапValueChanging(events, типЭтапаДляПотери);
        }

        private void ЗакупкаПроведенаValueChanging(object sender, ChangingEventArgs events)
        {
            // Unchecking conducting is confirmed only while planning is checked. Otherwise it
            // passes with no question.
            if (!планируетсяCheckEdit.Checked)
                return;
            ЭтапValueChanging(events, ТипЭтапа.Проведение);
        }

        private void КонтрактЗаключенValueChanging(object sender, ChangingEventArgs events)
        {
            ЭтапValueChanging(events, ТипЭтапа.Контракт);
        }

        private void КонтрактЗаключенValueChanged(object sender, EventArgs a)
        {
            // A concluded contract keeps the purchase from being marked as cancelled.
            отменаCheckEdit.Enabled = !контрактCheckEdit.Checked;
        }

        private void ЗакупкаОтмененаValueChanging(object sender, ChangingEventArgs events)
        {
            // EditValueChanging fires before the value flips, so Checked still holds the old
            // value. Checking cancellation (old false) disables the four stage boxes, and
            // unchecking it (old true) enables them again. No confirmation is asked for this box.
            запросЦенCheckEdit.Enabled = отменаCheckEdit.Checked;
            планируетсяCheckEdit.Enabled = отменаCheckEdit.Checked;
            проводитсяCheckEdit.Enabled = отменаCheckEdit.Checked;
            контрактCheckEdit.Enabled = отменаCheckEdit.Checked;

            // When cancellation is being checked, the cancelled box itself stays enabled so the
            // user can undo it.
            if (!отменаCheckEdit.Checked)
                отменаCheckEdit.Enabled = true;
        }

        private void ЭтапValueChanging(ChangingEventArgs events, ТипЭтапа типЭтапа)
        {
            // OldValue is an object. Comparing it with true.Equals treats null or false as "not
            // unchecking" and lets the change through.
            if (!true.Equals(events.OldValue))
                return;
            if (AskQuestion(Подтверждение(типЭтапа)))
                return;

            // Cancelling the event leaves the check box at its old checked value, so
            // EditValueChanged and the resize do not run.
            events.Cancel = true;

            if (ThrowException)
                throw new CancelByUserException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added from right to left. Left docking lays out the last-added control
        /// first, so the price-request box ends up leftmost at X 0, matching the left-to-right
        /// order of the arrays used for sizing.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ЭтапЗакупкиControl));
            labelControlОтменена = new LabelControl();
            labelControlЗаключенКонтракт = new LabelControl();
            labelControlПроводится = new LabelControl();
            labelControlПланируется = new LabelControl();
            проводитсяCheckEdit = new CheckEdit();
            контрактCheckEdit = new CheckEdit();
            отменаCheckEdit = new CheckEdit();
            планируетсяCheckEdit = new CheckEdit();
            labelControlЗапросЦен = new LabelControl();
            запросЦенCheckEdit = new CheckEdit();
            ((ISupportInitialize)проводитсяCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)контрактCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)отменаCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)планируетсяCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)запросЦенCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlОтменена
            // 
            labelControlОтменена.Appearance.Image = Resources.err;
            labelControlОтменена.Appearance.Options.UseImage = true;
            labelControlОтменена.Dock = DockStyle.Left;
            labelControlОтменена.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControlОтменена.Location = new Point(512, 0);
            labelControlОтменена.Margin = new Padding(2, 3, 3, 3);
            labelControlОтменена.Name = "labelControlОтменена";
            labelControlОтменена.Size = new Size(71, 20);
            labelControlОтменена.TabIndex = 11;
            labelControlОтменена.Text = "Отменена";
            // 
            // labelControlЗаключенКонтракт
            // 
            labelControlЗаключенКонтракт.Appearance.Image = (Image)resources.GetObject("labelControlЗаключенКонтракт.Appearance.Image");
            labelControlЗаключенКонтракт.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            labelControlЗаключенКонтракт.Appearance.Options.UseImage = true;
            labelControlЗаключенКонтракт.Appearance.Options.UseImageAlign = true;
            labelControlЗаключенКонтракт.Dock = DockStyle.Left;
            labelControlЗаключенКонтракт.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControlЗаключенКонтракт.Location = new Point(358, 0);
            labelControlЗаключенКонтракт.Margin = new Padding(2, 3, 3, 3);
            labelControlЗаключенКонтракт.Name = "labelControlЗаключенКонтракт";
            labelControlЗаключенКонтракт.Padding = new Padding(0, 0, 12, 0);
            labelControlЗаключенКонтракт.Size = new Size(135, 20);
            labelControlЗаключенКонтракт.TabIndex = 10;
            labelControlЗаключенКонтракт.Text = "Заключен контракт";
            labelControlЗаключенКонтракт.ToolTip = "Контракт. Возможность заполнить информацию о контракте,\r\nзаключенным по результатам проведения или с единственным поставщиком";
            // 
            // labelControlПроводится
            // 
            labelControlПроводится.Appearance.Image = Resources.auction_16x16;
            labelControlПроводится.Appearance.Options.UseImage = true;
            labelControlПроводится.Dock = DockStyle.Left;
            labelControlПроводится.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControlПроводится.Location = new Point(245, 0);
            labelControlПроводится.Margin = new Padding(2, 3, 3, 3);
            labelControlПроводится.Name = "labelControlПроводится";
            labelControlПроводится.Padding = new Padding(0, 0, 12, 0);
            labelControlПроводится.Size = new Size(94, 20);
            labelControlПроводится.TabIndex = 9;
            labelControlПроводится.Text = "Проводится";
            labelControlПроводится.ToolTip = "Проведение. Возможность заполнять результаты проведения торгов, запроса котировок\r\nзапросов предложений для корректного формирования отчета 1-контракт на основе\r\nэтих данных";
            // 
            // labelControlПланируется
            // 
            labelControlПланируется.Appearance.Image = (Image)resources.GetObject("labelControlПланируется.Appearance.Image");
            labelControlПланируется.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            labelControlПланируется.Appearance.Options.UseImage = true;
            labelControlПланируется.Appearance.Options.UseImageAlign = true;
            labelControlПланируется.Dock = DockStyle.Left;
            labelControlПланируется.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControlПланируется.Location = new Point(127, 0);
            labelControlПланируется.Margin = new Padding(2, 3, 3, 3);
            labelControlПланируется.Name = "labelControlПланируется";
            labelControlПланируется.Padding = new Padding(0, 0, 12, 0);
            labelControlПланируется.Size = new Size(99, 20);
            labelControlПланируется.TabIndex = 8;
            labelControlПланируется.Text = "Планируется";
            labelControlПланируется.ToolTip = "Планирование. Возможность формировать извещения и вести детализированное планирование закупок у единственного поставщика";
            // 
            // проводитсяCheckEdit
            // 
            проводитсяCheckEdit.Dock = DockStyle.Left;
            проводитсяCheckEdit.Location = new Point(226, 0);
            проводитсяCheckEdit.Margin = new Padding(10, 3, 0, 3);
            проводитсяCheckEdit.Name = "проводитсяCheckEdit";
            проводитсяCheckEdit.Properties.Caption = "";
            проводитсяCheckEdit.Size = new Size(19, 44);
            проводитсяCheckEdit.TabIndex = 7;
            // 
            // контрактCheckEdit
            // 
            контрактCheckEdit.Dock = DockStyle.Left;
            контрактCheckEdit.Location = new Point(339, 0);
            контрактCheckEdit.Margin = new Padding(3, 3, 0, 3);
            контрактCheckEdit.Name = "контрактCheckEdit";
            контрактCheckEdit.Properties.Caption = "";
            контрактCheckEdit.Size = new Size(19, 44);
            контрактCheckEdit.TabIndex = 6;
            // 
            // отменаCheckEdit
            // 
            отменаCheckEdit.Dock = DockStyle.Left;
            отменаCheckEdit.Location = new Point(493, 0);
            отменаCheckEdit.Margin = new Padding(3, 3, 0, 3);
            отменаCheckEdit.Name = "отменаCheckEdit";
            отменаCheckEdit.Properties.Caption = "";
            отменаCheckEdit.Size = new Size(19, 44);
            отменаCheckEdit.TabIndex = 5;
            // 
            // планируетсяCheckEdit
            // 
            планируетсяCheckEdit.Dock = DockStyle.Left;
            планируетсяCheckEdit.Location = new Point(108, 0);
            планируетсяCheckEdit.Margin = new Padding(10, 3, 0, 3);
            планируетсяCheckEdit.Name = "планируетсяCheckEdit";
            планируетсяCheckEdit.Properties.Caption = "";
            планируетсяCheckEdit.Size = new Size(19, 44);
            планируетсяCheckEdit.TabIndex = 4;
            // 
            // labelControlЗапросЦен
            // 
            labelControlЗапросЦен.Appearance.Image = Resources.calculatenow_16x16;
            labelControlЗапросЦен.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            labelControlЗапросЦен.Appearance.Options.UseImage = true;
            labelControlЗапросЦен.Appearance.Options.UseImageAlign = true;
            labelControlЗапросЦен.Dock = DockStyle.Left;
            labelControlЗапросЦен.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControlЗапросЦен.Location = new Point(19, 0);
            labelControlЗапросЦен.Margin = new Padding(2, 3, 3, 3);
            labelControlЗапросЦен.Name = "labelControlЗапросЦен";
            labelControlЗапросЦен.Padding = new Padding(0, 5, 12, 0);
            labelControlЗапросЦен.Size = new Size(89, 25);
            labelControlЗапросЦен.TabIndex = 13;
            labelControlЗапросЦен.Text = "Запрос цен";
            labelControlЗапросЦен.ToolTip = "Запрос цен. Возможность сформировать и отправить запрос цен в ЕИС";
            // 
            // запросЦенCheckEdit
            // 
            запросЦенCheckEdit.Dock = DockStyle.Left;
            запросЦенCheckEdit.Location = new Point(0, 0);
            запросЦенCheckEdit.Margin = new Padding(10, 3, 0, 3);
            запросЦенCheckEdit.Name = "запросЦенCheckEdit";
            запросЦенCheckEdit.Properties.Caption = "";
            запросЦенCheckEdit.Size = new Size(19, 44);
            запросЦенCheckEdit.TabIndex = 12;
            // 
            // ЭтапЗакупкиControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(labelControlОтменена);
            Controls.Add(отменаCheckEdit);
            Controls.Add(labelControlЗаключенКонтракт);
            Controls.Add(контрактCheckEdit);
            Controls.Add(labelControlПроводится);
            Controls.Add(проводитсяCheckEdit);
            Controls.Add(labelControlПланируется);
            Controls.Add(планируетсяCheckEdit);
            Controls.Add(labelControlЗапросЦен);
            Controls.Add(запросЦенCheckEdit);
            Margin = new Padding(0);
            Name = "ЭтапЗакупкиControl";
            Size = new Size(583, 44);
            ((ISupportInitialize)проводитсяCheckEdit.Properties).EndInit();
            ((ISupportInitialize)контрактCheckEdit.Properties).EndInit();
            ((ISupportInitialize)отменаCheckEdit.Properties).EndInit();
            ((ISupportInitialize)планируетсяCheckEdit.Properties).EndInit();
            ((ISupportInitialize)запросЦенCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
