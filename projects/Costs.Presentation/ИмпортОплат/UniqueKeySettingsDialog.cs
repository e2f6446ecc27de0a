/*
 * Shows a modal dialog where the user picks which payment fields take part in the payment's
 * uniqueness key and how an empty value in each field is treated. The static ShowDialog creates
 * the dialog. The constructor wraps the four checkbox and combo pairs in Item rows keyed by member
 * name. SetSettings then pushes the caller's settings into those rows. After OK, GetSettings
 * collects every row's value into a new settings object through the builder. Each Item merges its
 * checkbox and enum sources into one ValueChanged event and enables the combo from the checkbox.
 */
using Mirivex.UICommon;
using System;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Linq.Expressions;
using Costs.Tools.Core.ИмпортОплат;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Costs.Presentation.Properties;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Config;

namespace Costs.Presentation.ИмпортОплат
{
    /// <summary>
    /// Окно настройки уникальности оплаты.
    /// </summary>
    public class UniqueKeySettingsDialog : BaseView
    {
        /// <summary>
        /// Binds one checkbox and combo pair to a single payment field. Its value is the field's
        /// settings item, or null when the checkbox is cleared.
        /// </summary>
        private class Item : IDataSource<ОплатаDtoUniqueKeySettingsItemDto>
        {
            private readonly CheckEdit _checkEdit;
            private readonly ComboBoxEdit _comboBoxEdit;
            private readonly bool _editable;
            /// <summary>
            /// Reads and writes the combo as a NullTreatment value.
            /// </summary>
            private readonly IDataSource<NullTreatment> _nullTreatmentDataSource;
            /// <summary>
            /// Reads and writes the checkbox. Its value decides whether the row yields an item or
            /// null.
            /// </summary>
            private readonly IDataSource<bool> _use;
            public event EventHandler ValueSet;

            public string Member { get; private set; }
            /// <summary>
            /// Starting with an empty handler lets RaiseValueChangedEvent invoke the event with no
            /// null check, even when nobody has subscribed.
            /// </summary>
            public event ValueActionHandler<ОплатаDtoUniqueKeySettingsItemDto> ValueChanged =
                ((sender, args) => { });

            public Item(
                CheckEdit checkEdit, 
                ComboBoxEdit comboBoxEdit, 
                Expression<Func<ОплатаDto, object>> member, 
                bool editable = true)
            {
                _checkEdit = checkEdit;
                _comboBoxEdit = comboBoxEdit;
                _editable = editable;
                // The property name taken from the expression is the key in _items, and it must
                // match the Member carried by incoming settings items.
                Member = member.GetMemberInfo().Name;
                // Both nested sources are subscribed below, so a change in either control is
                // reported as a single row change. Only the checkbox change also recomputes
                // whether the combo is enabled.
                _use = new CheckEditDataSource(checkEdit, false);
                _nullTreatmentDataSource =
                    new EnumDataSource<NullTreatment>(comboBoxEdit, default(NullTreatment), false).NotNull();

                ((IObservableValueProvider<bool>) _use).ValueChanged += ((s, a) => RaiseValueChangedEvent());
                ((IObservableValueProvider<NullTreatment>) _nullTreatmentDataSource).ValueChanged += ((s, a) => RaiseValueChangedEvent());
                ((IObservableValueProvider<bool>) _use).ValueChanged += ((s, a) => UpdateControlsEnabled());
            }

            /// <summary>
            /// Called from the checkbox's ValueChanged and again at the end of ResetToDefault, so
            /// the combo's enabled state follows the checkbox in both paths.
            /// </summary>
            private void UpdateControlsEnabled()
            {
                // The combo is enabled only for an editable row whose checkbox is checked or not
                // yet valid. A row built with editable false keeps its combo disabled whatever the
                // checkbox says.
                _comboBoxEdit.Enabled =
                    _editable
                    && (!_use.IsValid || _use.Value);
            }

            /// <summary>
            /// The value comes from GetValue, so an unchecked row reports null as its value. The
            /// validity comes from IsValid over both nested sources.
            /// </summary>
            private void RaiseValueChangedEvent()
            {
                var value = GetValue();
                // An invalid state carries no message text, only the current value.
                ValueChanged(this,
                    new ValueEventArgs<ОплатаDtoUniqueKeySettingsItemDto>(
                        IsValid
                            ? ValueState<ОплатаDtoUniqueKeySettingsItemDto>.Valid(value)
                            : ValueState<ОплатаDtoUniqueKeySettingsItemDto>.NotValid(default(string), value)));
            }

            /// <summary>
            /// IsValid, ResetToDefault and ShowUserValidationResult all iterate this list. A new
            /// nested source must be yielded here or those three will ignore it.
            /// </summary>
            private IEnumerable<IDataSource> GetNestedDataSources()
            {
                yield return _use;
                yield return _nullTreatmentDataSource;
            }

            /// <summary>
            /// SetSettings writes rows through this setter, and GetSettings reads them through the
            /// getter.
            /// </summary>
            public ОплатаDtoUniqueKeySettingsItemDto Value
            {
                get { return GetValue(); }
                set { SetValue(value); }
            }

            private ОплатаDtoUniqueKeySettingsItemDto GetValue()
            {
                // A cleared checkbox gives null rather than an item, so GetSettings receives a
                // null for each unused field.
                if (!_use.Value)
                    return null;
                // For the row built with dto => dto.КБК, a checked box gives an item with Member
                // "КБК" and the NullTreatment currently chosen in the combo.
                return new ОплатаDtoUniqueKeySettingsItemDto
                {
                    Member = Member,
                    NullTreatment = _nullTreatmentDataSource.Value
                };
            }

            private void SetValue(ОплатаDtoUniqueKeySettingsItemDto value)
            {
                // A value whose Member differs from this row's leaves the row unchanged.
                if (value?.Member != Member)
                    return;
                if (value == null) {
                    _use.Value = false;
                    return;
                }
                _use.Value = true;
                _nullTreatmentDataSource.Value = value.NullTreatment;
            }

            public void ResetToDefault()
            {
                // Resets the checkbox before the combo, in the same order that IsValid checks
                // them.
                foreach (var dataSource in GetNestedDataSources())
                    dataSource.ResetToDefault();
                // Resetting may not raise ValueChanged, so the enabled state is refreshed here
                // explicitly.
                UpdateControlsEnabled();
            }

            /// <summary>
            /// okButton_Click calls this on every row once any row is invalid, so each nested
            /// control shows its own state.
            /// </summary>
            public void ShowUserValidationResult()
            {
                foreach (var dataSource in GetNestedDataSources())
                    dataSource.ShowUserValidationResult();
            }

            /// <summary>
            /// The row is valid only when both the checkbox and the combo are valid.
            /// </summary>
            public bool IsValid => GetNestedDataSources().All(x => x.IsValid);

            /// <summary>
            /// Raises ValueChanged with the current value and validity even though no control has
            /// changed.
            /// </summary>
            public void FireValueChanged() => RaiseValueChangedEvent();
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl buttonPanel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The four checkbox and combo pairs are the controls wrapped by Item rows in InitItems.
        /// The layout items and empty spaces only position them and the column captions.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditИсточникФинансирования;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКБК;
        private DevExpress.XtraEditors.CheckEdit checkEditИсточникФинансирования;
        private DevExpress.XtraEditors.CheckEdit checkEditКБК;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditНомерДокумента;
        private DevExpress.XtraEditors.CheckEdit checkEditНомерДокумента;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditДатаОплаты;
        private DevExpress.XtraEditors.CheckEdit checkEditДатаОплаты;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;

        /// <summary>
        /// Keyed by Item.Member, it holds one row per payment field once InitItems has run.
        /// SetSettings looks rows up by member name, and GetSettings reads the value of every row.
        /// </summary>
        private readonly IDictionary<string, Item> _items = new Dictionary<string, Item>();

        /// <summary>
        /// Builds the settings from every row, including the null values of unchecked rows.
        /// </summary>
        private ОплатаDtoUniqueKeySettings GetSettings()
        {
            // Example: if only the date and number rows are checked, AddDtoMembers receives two
            // items and two nulls.
            return new ОплатаDtoUniqueKeySettingsBuilder()
                .AddDtoMembers(_items.Values.Select(x => x.Value))
                .Build();
        }

        /// <summary>
        /// Each item in the settings must name a member registered in InitItems, or the dictionary
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private void SetSettings(ОплатаDtoUniqueKeySettings settings)
        {
            // The loop below relies on each converted entry carrying the Member name that serves
            // as the dictionary key.
            var settingsDto = new ОплатаDtoUniqueKeySettingsDto(settings);
            // Rows with no entry in the settings keep the defaults set by ResetToDefault in
            // InitItems.
            foreach (var размерДляСумм in settingsDto.Items)
                _items[размерДляСумм.Member].Value = размерДляСумм;
        }

        /// <summary>
        /// The constructor is private, so the dialog is only created through the static ShowDialog.
        /// </summary>
        private UniqueKeySettingsDialog()
        {
            // InitializeComponent must run first because InitItems wraps controls it creates.
            InitializeComponent();
            IsModal = true;
            ConfigurationRegistry.Register(new FormSizeConfigurator(this));
            // The rows are created after InitializeComponent because they wrap the designer's
            // controls.
            InitItems();
        }

        private void InitItems()
        {
            Action<Item> addItem = item =>
            {
                // Add throws on a duplicate member name, so each payment field may appear only
                // once.
                _items.Add(item.Member, item);
                // Each row starts from its defaults before SetSettings overwrites it with the
                // caller's values.
                item.ResetToDefault();
            };
            // The date row is built with editable false, so its empty-value combo stays disabled.
            // Its checkbox is still driven by the settings.
            addItem(new Item(checkEditДатаОплаты, comboBoxEditДатаОплаты, dto => dto.Дата, false));
            // These three rows use the default editable true, so their combos follow their
            // checkboxes.
            addItem(new Item(checkEditНомерДокумента, comboBoxEditНомерДокумента, dto => dto.Номер));
            addItem(new Item(checkEditКБК, comboBoxEditКБК, dto => dto.КБК));
            addItem(new Item(checkEditИсточникФинансирования, comboBoxEditИсточникФинансирования, dto => dto.ИсточникФинансирования));
        }

        /// <summary>
        /// Unlike cancelButton, okButton has no DialogResult set in InitializeComponent. The form
        /// therefore stays open unless this handler sets OK after validation.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // OK is refused while any row is invalid, and every row then shows its own validation
            // state.
            if (!_items.Values.All(x => x.IsValid))
            {
                foreach (var item in _items.Values)
                    item.ShowUserValidationResult();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// cancelButton also has DialogResult Cancel from the designer and is the form's
        /// CancelButton, so Escape ends the dialog with Cancel as well.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returns a new settings object built from the rows, not the instance passed in, or null
        /// when the dialog does not end with OK.
        /// </summary>
        public static ОплатаDtoUniqueKeySettings ShowDialog(
            ОплатаDtoUniqueKeySettings settings,
            IWin32Window owner = null)
        {
            // Disposing the dialog releases its controls, so its result must be read inside this
            // block.
            using (var dialog = new UniqueKeySettingsDialog())
            {
                dialog.SetSettings(settings);
                // GetSettings is read before the using block disposes the dialog. Cancel or
                // closing the window returns null.
                return dialog.ShowDialog(owner) == DialogResult.OK
                    ? dialog.GetSettings()
                    : null;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form runs its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the caption docked at the top, the field rows filling the middle and the
        /// buttons docked at the bottom. AcceptButton makes Enter press okButton. The equal minimum
        /// and maximum heights of 322 fix the form's height, while its width may range from 600 to
        /// 2000.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UniqueKeySettingsDialog));
            buttonPanel = new DevExpress.XtraEditors.PanelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            labelCaption = new DevExpress.XtraEditors.LabelControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEditИсточникФинансирования = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditКБК = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditИсточникФинансирования = new DevExpress.XtraEditors.CheckEdit();
            checkEditКБК = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditНомерДокумента = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditНомерДокумента = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditДатаОплаты = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditДатаОплаты = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditИсточникФинансирования.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditКБК.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditИсточникФинансирования.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditКБК.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditНомерДокумента.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditНомерДокумента.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditДатаОплаты.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditДатаОплаты.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(layoutControl1);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 231);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new System.Drawing.Size(722, 53);
            buttonPanel.TabIndex = 6;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Controls.Add(cancelButton);
            layoutControl1.Controls.Add(okButton);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 2);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup2;
            layoutControl1.Size = new System.Drawing.Size(718, 49);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.AutoWidthInLayoutControl = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Image = Resources.cancel;
            cancelButton.Location = new System.Drawing.Point(606, 9);
            cancelButton.MaximumSize = new System.Drawing.Size(100, 30);
            cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(100, 30);
            cancelButton.StyleController = layoutControl1;
            cancelButton.TabIndex = 0;
            cancelButton.Text = "Отмена";
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.AutoWidthInLayoutControl = true;
            okButton.Image = Resources.apply_24x24;
            okButton.Location = new System.Drawing.Point(495, 9);
            okButton.MinimumSize = new System.Drawing.Size(100, 30);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(100, 30);
            okButton.StyleController = layoutControl1;
            okButton.TabIndex = 0;
            okButton.Text = "Сохранить";
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlItem3,
                emptySpaceItem1,
                emptySpaceItem2});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 7, 7);
            layoutControlGroup2.Size = new System.Drawing.Size(718, 49);
            layoutControlGroup2.Text = "layoutControlGroup2";
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = okButton;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(483, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(104, 35);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = cancelButton;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(594, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(104, 34);
            layoutControlItem3.MinSize = new System.Drawing.Size(104, 34);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(104, 35);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(483, 35);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(587, 0);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(7, 35);
            emptySpaceItem2.MinSize = new System.Drawing.Size(7, 35);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(7, 35);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.Text = "emptySpaceItem2";
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // labelCaption
            // 
            labelCaption.AllowHtmlString = true;
            labelCaption.Appearance.Image = Resources.checklist_32x32;
            labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelCaption.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelCaption.Dock = DockStyle.Top;
            labelCaption.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelCaption.IndentBetweenImageAndText = 7;
            labelCaption.Location = new System.Drawing.Point(0, 0);
            labelCaption.Name = "labelCaption";
            labelCaption.Size = new System.Drawing.Size(722, 78);
            labelCaption.TabIndex = 7;
            labelCaption.Text = resources.GetString("labelCaption.Text");
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(comboBoxEditИсточникФинансирования);
            layoutControl2.Controls.Add(comboBoxEditКБК);
            layoutControl2.Controls.Add(checkEditИсточникФинансирования);
            layoutControl2.Controls.Add(checkEditКБК);
            layoutControl2.Controls.Add(comboBoxEditНомерДокумента);
            layoutControl2.Controls.Add(checkEditНомерДокумента);
            layoutControl2.Controls.Add(comboBoxEditДатаОплаты);
            layoutControl2.Controls.Add(checkEditДатаОплаты);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 78);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new System.Drawing.Size(722, 153);
            layoutControl2.TabIndex = 8;
            layoutControl2.Text = "layoutControl2";
            // 
            // comboBoxEditИсточникФинансирования
            // 
            comboBoxEditИсточникФинансирования.Location = new System.Drawing.Point(201, 109);
            comboBoxEditИсточникФинансирования.MaximumSize = new System.Drawing.Size(200, 20);
            comboBoxEditИсточникФинансирования.MinimumSize = new System.Drawing.Size(200, 20);
            comboBoxEditИсточникФинансирования.Name = "comboBoxEditИсточникФинансирования";
            comboBoxEditИсточникФинансирования.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditИсточникФинансирования.Size = new System.Drawing.Size(200, 20);
            comboBoxEditИсточникФинансирования.StyleController = layoutControl2;
            comboBoxEditИсточникФинансирования.TabIndex = 9;
            // 
            // comboBoxEditКБК
            // 
            comboBoxEditКБК.Location = new System.Drawing.Point(201, 85);
            comboBoxEditКБК.MaximumSize = new System.Drawing.Size(200, 20);
            comboBoxEditКБК.MinimumSize = new System.Drawing.Size(200, 20);
            comboBoxEditКБК.Name = "comboBoxEditКБК";
            comboBoxEditКБК.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditКБК.Size = new System.Drawing.Size(200, 20);
            comboBoxEditКБК.StyleController = layoutControl2;
            comboBoxEditКБК.TabIndex = 9;
            // 
            // checkEditИсточникФинансирования
            // 
            checkEditИсточникФинансирования.Location = new System.Drawing.Point(12, 109);
            checkEditИсточникФинансирования.MaximumSize = new System.Drawing.Size(185, 19);
            checkEditИсточникФинансирования.MinimumSize = new System.Drawing.Size(185, 19);
            checkEditИсточникФинансирования.Name = "checkEditИсточникФинансирования";
            checkEditИсточникФинансирования.Properties.Caption = "Источник финансирования";
            checkEditИсточникФинансирования.Size = new System.Drawing.Size(185, 19);
            checkEditИсточникФинансирования.StyleController = layoutControl2;
            checkEditИсточникФинансирования.TabIndex = 11;
            // 
            // checkEditКБК
            // 
            checkEditКБК.Location = new System.Drawing.Point(12, 85);
            checkEditКБК.MaximumSize = new System.Drawing.Size(185, 19);
            checkEditКБК.MinimumSize = new System.Drawing.Size(185, 19);
            checkEditКБК.Name = "checkEditКБК";
            checkEditКБК.Properties.Caption = "КБК";
            checkEditКБК.Size = new System.Drawing.Size(185, 19);
            checkEditКБК.StyleController = layoutControl2;
            checkEditКБК.TabIndex = 10;
            // 
            // comboBoxEditНомерДокумента
            // 
            comboBoxEditНомерДокумента.Location = new System.Drawing.Point(201, 61);
            comboBoxEditНомерДокумента.MaximumSize = new System.Drawing.Size(200, 20);
            comboBoxEditНомерДокумента.MinimumSize = new System.Drawing.Size(200, 20);
            comboBoxEditНомерДокумента.Name = "comboBoxEditНомерДокумента";
            comboBoxEditНомерДокумента.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditНомерДокумента.Size = new System.Drawing.Size(200, 20);
            comboBoxEditНомерДокумента.StyleController = layoutControl2;
            comboBoxEditНомерДокумента.TabIndex = 9;
            // 
            // checkEditНомерДокумента
            // 
            checkEditНомерДокумента.Location = new System.Drawing.Point(12, 61);
            checkEditНомерДокумента.MaximumSize = new System.Drawing.Size(185, 19);
            checkEditНомерДокумента.MinimumSize = new System.Drawing.Size(185, 19);
            checkEditНомерДокумента.Name = "checkEditНомерДокумента";
            checkEditНомерДокумента.Properties.Caption = "Номер документа";
            checkEditНомерДокумента.Size = new System.Drawing.Size(185, 19);
            checkEditНомерДокумента.StyleController = layoutControl2;
            checkEditНомерДокумента.TabIndex = 9;
            // 
            // comboBoxEditДатаОплаты
            // 
            comboBoxEditДатаОплаты.Location = new System.Drawing.Point(201, 37);
            comboBoxEditДатаОплаты.MaximumSize = new System.Drawing.Size(200, 20);
            comboBoxEditДатаОплаты.MinimumSize = new System.Drawing.Size(200, 20);
            comboBoxEditДатаОплаты.Name = "comboBoxEditДатаОплаты";
            comboBoxEditДатаОплаты.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditДатаОплаты.Size = new System.Drawing.Size(200, 20);
            comboBoxEditДатаОплаты.StyleController = layoutControl2;
            comboBoxEditДатаОплаты.TabIndex = 5;
            // 
            // checkEditДатаОплаты
            // 
            checkEditДатаОплаты.Location = new System.Drawing.Point(12, 37);
            checkEditДатаОплаты.MaximumSize = new System.Drawing.Size(185, 19);
            checkEditДатаОплаты.MinimumSize = new System.Drawing.Size(185, 19);
            checkEditДатаОплаты.Name = "checkEditДатаОплаты";
            checkEditДатаОплаты.Properties.Caption = "Дата оплаты";
            checkEditДатаОплаты.Size = new System.Drawing.Size(185, 19);
            checkEditДатаОплаты.StyleController = layoutControl2;
            checkEditДатаОплаты.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                emptySpaceItem3,
                emptySpaceItem4,
                layoutControlItem4,
                emptySpaceItem5,
                emptySpaceItem6,
                layoutControlItem5,
                layoutControlItem6,
                emptySpaceItem7,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem9,
                layoutControlItem10,
                emptySpaceItem8,
                emptySpaceItem9});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(722, 153);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEditДатаОплаты;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 25);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(189, 24);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 121);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(702, 12);
            emptySpaceItem3.Text = "emptySpaceItem3";
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            emptySpaceItem4.AppearanceItemCaption.Options.UseFont = true;
            emptySpaceItem4.CustomizationFormText = "Поля:";
            emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(189, 25);
            emptySpaceItem4.MinSize = new System.Drawing.Size(189, 25);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(189, 25);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.Text = "Поля:";
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            emptySpaceItem4.TextVisible = true;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = comboBoxEditДатаОплаты;
            layoutControlItem4.CustomizationFormText = "Если пусто:";
            layoutControlItem4.Location = new System.Drawing.Point(189, 25);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(204, 24);
            layoutControlItem4.Text = "Если пусто:";
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            emptySpaceItem5.AppearanceItemCaption.Options.UseFont = true;
            emptySpaceItem5.CustomizationFormText = "Если пусто:";
            emptySpaceItem5.Location = new System.Drawing.Point(189, 0);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(513, 25);
            emptySpaceItem5.Text = "Пустые значения:";
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            emptySpaceItem5.TextVisible = true;
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            emptySpaceItem6.Location = new System.Drawing.Point(393, 25);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(309, 24);
            emptySpaceItem6.Text = "emptySpaceItem6";
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkEditНомерДокумента;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 49);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(189, 24);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = comboBoxEditНомерДокумента;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(189, 49);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(204, 24);
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            emptySpaceItem7.Location = new System.Drawing.Point(393, 49);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(309, 24);
            emptySpaceItem7.Text = "emptySpaceItem7";
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = checkEditКБК;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new System.Drawing.Point(0, 73);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(189, 24);
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = checkEditИсточникФинансирования;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new System.Drawing.Point(0, 97);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(189, 24);
            layoutControlItem8.Text = "layoutControlItem8";
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = comboBoxEditКБК;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(189, 73);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(204, 24);
            layoutControlItem9.Text = "layoutControlItem9";
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboBoxEditИсточникФинансирования;
            layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            layoutControlItem10.Location = new System.Drawing.Point(189, 97);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(204, 24);
            layoutControlItem10.Text = "layoutControlItem10";
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextToControlDistance = 0;
            layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            emptySpaceItem8.Location = new System.Drawing.Point(393, 73);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(309, 24);
            emptySpaceItem8.Text = "emptySpaceItem8";
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            emptySpaceItem9.Location = new System.Drawing.Point(393, 97);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(309, 24);
            emptySpaceItem9.Text = "emptySpaceItem9";
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // UniqueKeySettingsDialog
            // 
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(722, 284);
            Controls.Add(layoutControl2);
            Controls.Add(labelCaption);
            Controls.Add(buttonPanel);
            MaximumSize = new System.Drawing.Size(2000, 322);
            MinimumSize = new System.Drawing.Size(600, 322);
            Name = "UniqueKeySettingsDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Настройка сопоставления оплат";
            ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditИсточникФинансирования.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditКБК.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditИсточникФинансирования.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditКБК.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditНомерДокумента.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditНомерДокумента.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditДатаОплаты.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditДатаОплаты.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
            ResumeLayout(false);
        }
    }
}
