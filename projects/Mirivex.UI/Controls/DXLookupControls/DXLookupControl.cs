/*
 * A generic WinForms lookup control that wraps a DevExpress LookUpEdit to show a list of T items,
 * with a loading picture on the right and an error provider for messages. SetItems sorts the
 * incoming items through the organizer and wraps each one. The wrapped list is the editor's data
 * source, and the drop-down shows a single text column. User actions raise ItemSelected,
 * ChooseClicked or RefreshList: closing the popup, editing the value outside the popup, the editor
 * buttons, and the Delete and F5 keys. Programmatic assignments run inside a nesting counter, so
 * EditValueChanged ignores them when SupressChangeEventOnAssign is set. ReportSelected remembers
 * the last value it reported, so repeats can be dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.DXLookupControls
{
    public abstract class DXLookupControl<T> : UserControlBase, ILookupView<T>
        where T : class
    {
        /// <summary>
        /// The column binds to the wrapper property by this name, so this string and the
        /// Наименование property must be renamed together.
        /// </summary>
        private const string displayField = "Наименование";
        /// <summary>
        /// GetButton takes the first editor button of each of these kinds and throws if none
        /// exists, so they must match the buttons added in InitializeComponent.
        /// </summary>
        private const ButtonPredefines ChooseButtonKind = ButtonPredefines.Ellipsis;
        private const ButtonPredefines ClearButtonKind = ButtonPredefines.Delete;
        private const ButtonPredefines RefreshButtonKind = ButtonPredefines.Combo;

        /// <summary>
        /// Never null: the constructor and SetItemsOrginizer both fall back to the dummy organizer.
        /// It is consulted only when SetItems runs.
        /// </summary>
        private ILookupItemsOrganizer<T> _lookupItemsOrganizer;
        /// <summary>
        /// The same list instance stays bound as DataSource for the control's lifetime, so SetItems
        /// and the SelectedItem setter change it in place instead of replacing it.
        /// </summary>
        private List<LookupElementWrapper<T>> items;
        /// <summary>
        /// Used only by SetItems to find the reloaded counterpart of the previous selection.
        /// Subclasses override it to match by key when reloaded items are new instances.
        /// </summary>
        protected virtual bool AreTheSame(T el1, T el2)
        {
            return Equals(el1, el2);
        }
        /// <summary>
        /// Gives each item the Наименование property the column binds to. Equality follows the
        /// wrapped item, so Contains and IndexOf in the SelectedItem setter find an existing row
        /// for an equal item.
        /// </summary>
        private class LookupElementWrapper<TWrapper> where TWrapper : class
        {
            public TWrapper Item { get; private set; }

            public LookupElementWrapper(TWrapper item)
            {
                Item = item;
            }

            public override bool Equals(object obj)
            {
                var el = obj as LookupElementWrapper<TWrapper>;
                if (el == null)
                    return false;

                // The static object.Equals treats two null items as equal, so wrappers of null
                // compare equal to each other.
                return Equals(el.Item, Item);
            }

            /// <summary>
            /// Static on the closed nested type, so every control with the same T shares one
            /// format; SetItemsFormat on one of them changes the text shown by all.
            /// </summary>
            public static Func<TWrapper, string> FormatFunc = entity => entity?.ToString();

            public static void SetFormatFunc(Func<TWrapper, string> formatFunc)
            {
                FormatFunc = formatFunc;
            }

            public override int GetHashCode()
            {
                // The hash comes from the wrapped item, keeping it consistent with Equals; the ??
                // 0 supplies a value when no hash is produced.
                return Item.WithStruct(x => x.GetHashCode()) ?? 0;
            }

            // При изменении поля необходимо внести коррективы в свойства "DataSource" либо "фильтры" у котнтролов присутствующих на формах,
            // т.к. фильтры по полю в собщем случае будут навешены на это свойство
            public string Наименование => FormatFunc(Item);

            public override string ToString()
            {
                return Наименование;
            }
        }

        public DXLookupControl()
        {
            // The empty delegates let lookUpEdit_Validating and the F5 branch raise events
            // directly, without null checks.
            _lookupItemsOrganizer = new DummyLookupItemsOrganizer<T>();
            items = new EquatableList<LookupElementWrapper<T>>();
            ItemSelected = delegate { };
            ChooseClicked = delegate { };
            ViewLoaded = delegate { };
            RefreshList = delegate { };
            ControlValidating = delegate { };
            InitializeComponent();
            lookUpEdit.MouseWheel += (sender, args) =>
            {
                // While the popup is closed the wheel event is marked handled, so scrolling over
                // the editor does not step through the items; an open popup scrolls normally.
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(args).Handled = !lookUpEdit.IsPopupOpen;
            };

            lookUpEdit.HandleCreated += (sender, args) =>
            {
                lookUpEdit.Font = Appearance.Font;
            };

            lookUpEdit.Closed += LookUpEdit_Closed;

            // ForceInitialize makes the editor apply its properties now instead of waiting for
            // later initialization.
            lookUpEdit.Properties.DataSource = items;
            lookUpEdit.Properties.ForceInitialize();
        }

        private void LookUpEdit_Closed(object sender, ClosedEventArgs e)
        {
            SetErrorMessage(null);
            // Choices made in the drop-down are reported here, because lookUpEdit_EditValueChanged
            // skips changes while the popup is open.
            ReportSelected(lookUpEdit.EditValue);
        }
        public void SetErrorMessage(string errorMessage)
        {
            dxErrorProvider.SetError(lookUpEdit, errorMessage);
        }
        public event EventHandler ItemSelected;
        public event EventHandler ChooseClicked;
        public event EventHandler ViewLoaded;
        public event EventHandler RefreshList;
        public event CancelEventHandler ControlValidating;

        [Browsable(false)]
        public T SelectedItem
        {
            get
            {
                // Any edit value that is not a wrapper, including null, reads as no selection.
                var selectedItem = lookUpEdit.EditValue as LookupElementWrapper<T>;
                if (selectedItem == null)
                    return default(T);

                return selectedItem.Item;
            }

            set
            {
                // The counter keeps lookUpEdit_EditValueChanged from reporting this assignment
                // when SupressChangeEventOnAssign is set. The finally block keeps the counter
                // balanced if assignment throws.
                supressChangeEvent++;
                try
                {
                    var wrapper = new LookupElementWrapper<T>(value);
                    // An item missing from the list is appended so that it can be shown. For
                    // example, with A and B listed, setting C adds it at index 2 and selects it.
                    // Null is wrapped and appended the same way, and GetItems later drops it.
                    if (!items.Contains(wrapper))
                        items.Add(wrapper);

                    lookUpEdit.ItemIndex = items.IndexOf(wrapper);
                    SetToolTip(value?.ToString());
                }
                finally
                {
                    supressChangeEvent--;
                }
            }
        }

        public bool IsHidden => !Visible;

        public void SetItems(IEnumerable<T> list)
        {
            supressChangeEvent++;
            try
            {
                items.Clear();
                // The list is rebuilt in place in the organizer's order. SortOrder None on the
                // column keeps the editor from re-sorting it.
                items.AddRange(_lookupItemsOrganizer.Sort(list).Select(x => new LookupElementWrapper<T>(x)));
                lookUpEdit.Properties.ShowHeader = false;
                lookUpEdit.Properties.Columns.Clear();

                var displayColumn = new LookUpColumnInfo(displayField);

                displayColumn.SortOrder = ColumnSortOrder.None;
                lookUpEdit.Properties.Columns.Add(displayColumn);

                // Any caller that showed the loading picture before fetching items has it hidden
                // here.
                SetLoadingVisible(false);
                var oldEditValue = (LookupElementWrapper<T>)lookUpEdit.EditValue;
                // After a reload the previous selection is re-found through AreTheSame; if nothing
                // matches, equalItem is null and the selection is cleared. Setting null first
                // makes the match land as a change from null rather than from an equal wrapper.
                // Unless SupressChangeEventOnAssign is set, these assignments can still raise
                // ItemSelected.
                if (oldEditValue != null && items != null)
                {
                    var equalItem = items.FirstOrDefault(x => x != null && AreTheSame(x.Item, oldEditValue.Item));
                    lookUpEdit.EditValue = null;
                    lookUpEdit.EditValue = equalItem;
                }
            }
            finally
            {
                supressChangeEvent--;
            }
        }

        public IEnumerable<T> GetItems()
        {
            // OfType<T> drops the wrapper of null that the SelectedItem setter may have added.
            return items.Select(x => x.Item).OfType<T>();
        }

        public void SetItemsFormat(Func<T, string> formatFunc)
        {
            LookupElementWrapper<T>.SetFormatFunc(formatFunc);
        }

        public void SetItemsOrginizer(ILookupItemsOrganizer<T> lookupItemsOrganizer)
        {
            // A null argument restores the dummy organizer; either way the choice applies from the
            // next SetItems.
            _lookupItemsOrganizer = lookupItemsOrganizer ?? new DummyLookupItemsOrganizer<T>();
        }

        public void ClearError()
        {
            dxErrorProvider.SetError(lookUpEdit, null);
        }

        private void SetToolTip(string value)
        {
            lookUpEdit.ToolTip = value;
        }

        public void SetLoadingVisible(bool isBusy)
        {
            loadPic.Visible = isBusy;
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool ImmediateFill { get; set; }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool DisplayChooseButton
        {
            // Shows or hides the Ellipsis button; DisplayRefreshButton does the same for the Combo
            // button. Their DefaultValue attributes match the visibility set in
            // InitializeComponent.
            get
            {
                return GetButton(ChooseButtonKind).Visible;
            }
            set
            {
                GetButton(ChooseButtonKind).Visible = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool DisplayRefreshButton
        {
            get
            {
                return GetButton(RefreshButtonKind).Visible;
            }
            set
            {
                GetButton(RefreshButtonKind).Visible = value;
            }
        }

        [Browsable(true)]
        [DefaultValue("")]
        public string NullText
        {
            get { return lookUpEdit.Properties.NullText; }
            set { lookUpEdit.Properties.NullText = value; }
        }

        [Browsable(true)]
        public bool ShowToolTips
        {
            get { return lookUpEdit.ShowToolTips; }
            set { lookUpEdit.ShowToolTips = value; }
        }

        [Browsable(true)]
        public DevExpress.Utils.ToolTipController ToolTipController
        {
            get { return lookUpEdit.ToolTipController; }
            set { lookUpEdit.ToolTipController = value; }
        }

        public void ForceRefreshList()
        {
            // Unlike the refresh button and F5, this raises RefreshList inside the suppressed
            // section, so edit-value changes that handlers make synchronously are not reported
            // when SupressChangeEventOnAssign is set.
            supressChangeEvent++;
            try
            {
                RefreshList?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                supressChangeEvent--;
            }
        }

        /// <summary>
        /// A counter rather than a flag, so nested sections, such as a RefreshList handler calling
        /// SetItems, do not lift suppression early.
        /// </summary>
        private int supressChangeEvent = 0;

        private bool IsChangeEventSupressed()
        {
            // With SupressChangeEventOnAssign off, the counter has no effect and programmatic
            // changes are reported like user changes.
            return SupressChangeEventOnAssign && supressChangeEvent > 0;
        }

        public bool SupressChangeEventOnAssign { get; set; }

        /// <summary>
        /// When set, ReportSelected skips a value that is the same reference as the last one
        /// reported.
        /// </summary>
        public bool SupressRedundantEventOnSelect { get; set; }

        private EditorButton GetButton(ButtonPredefines buttonKind)
        {
            return lookUpEdit.Properties.Buttons.Cast<EditorButton>().First(x => x.Kind == buttonKind);
        }

        private void lookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ChooseButtonKind)
            {
                ChooseClicked?.Invoke(this, new EventArgs());
            }
            else if (e.Button.Kind == ClearButtonKind)
            {
                // ClearValue's own change is hidden from lookUpEdit_EditValueChanged only when
                // SupressChangeEventOnAssign is set; the explicit ReportSelected(null) reports the
                // clearing in either case.
                ClearValue();
                ClearError();
                ReportSelected(null);
            }
            else if (e.Button.Kind == RefreshButtonKind)
            {
                RefreshList?.Invoke(this, new EventArgs());
            }
        }

        private void DXLookupControl_Load(object sender, EventArgs e)
        {
            ViewLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void lookUpEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender passed on is the inner editor, not this control; handlers can set
            // e.Cancel to keep focus there.
            ControlValidating.Invoke(sender, e);
        }

        /// <summary>
        /// The last value passed to ReportSelected. It is compared by reference, so an equal but
        /// distinct wrapper counts as new.
        /// </summary>
        private object editValueReported = null;

        private void lookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (IsChangeEventSupressed())
                return;
            // Changes made while the popup is open are left to LookUpEdit_Closed.
            if (lookUpEdit.IsPopupOpen)
                return;
            SetErrorMessage(null);
            ReportSelected(lookUpEdit.EditValue);
        }

        private void lookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // Unlike the Clear button, the Delete key leaves any error message in place.
                    ClearValue();
                    ReportSelected(null);
                    break;
                case Keys.F5:
                    RefreshList(this, new EventArgs());
                    break;
            }
        }
        private void ClearValue()
        {
            // Returning early when the value is already empty avoids a change notification for a
            // no-op.
            if (lookUpEdit.EditValue == null)
                return;
            supressChangeEvent++;
            try
            {
                lookUpEdit.EditValue = null;
            }
            finally
            {
                supressChangeEvent--;
            }
        }
        private void ReportSelected(object ev)
        {
            // The event carries no value, so subscribers read SelectedItem. With
            // SupressRedundantEventOnSelect on, closing the popup twice on the same wrapper raises
            // ItemSelected once.
            if (SupressRedundantEventOnSelect && ev == editValueReported)
                return;
            ItemSelected?.Invoke(this, EventArgs.Empty);
            editValueReported = ev;
        }
        protected override Size MaxSizeForLayoutControl()
        {
            DevExpress.Utils.Controls.IXtraResizableControl ixtra = lookUpEdit;
            // Only the editor's height constrains the layout; the width is left at 0.
            int height = ixtra == null ? 0 : ixtra.MaxSize.Height;
            return new Size(0, height);
        }

        protected override Size MinSizeForLayoutControl()
        {
            DevExpress.Utils.Controls.IXtraResizableControl ixtra = lookUpEdit;
            int height = ixtra == null ? 0 : ixtra.MinSize.Height;
            return new Size(0, height);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            this.loadPic = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadPic.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lookUpEdit
            // 
            this.lookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.lookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.lookUpEdit.Name = "lookUpEdit";
            this.lookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Выбрать значение из справочника", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Обновить список", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Очистить значение", null, null, true)});
            this.lookUpEdit.Properties.HotTrackItems = false;
            this.lookUpEdit.Properties.NullText = "";
            this.lookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lookUpEdit.Size = new System.Drawing.Size(168, 20);
            this.lookUpEdit.TabIndex = 0;
            this.lookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit_EditValueChanged);
            this.lookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lookUpEdit_KeyUp);
            this.lookUpEdit.Validating += new System.ComponentModel.CancelEventHandler(this.lookUpEdit_Validating);
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // loadPic
            // 
            this.loadPic.Dock = System.Windows.Forms.DockStyle.Right;
            this.loadPic.EditValue = global::Costs.Controls.Properties.Resources.load;
            this.loadPic.Location = new System.Drawing.Point(168, 0);
            this.loadPic.MaximumSize = new System.Drawing.Size(20, 20);
            this.loadPic.Name = "loadPic";
            this.loadPic.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.loadPic.Properties.Appearance.Options.UseBackColor = true;
            this.loadPic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.loadPic.Size = new System.Drawing.Size(20, 20);
            this.loadPic.TabIndex = 0;
            // 
            // DXLookupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lookUpEdit);
            this.Controls.Add(this.loadPic);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DXLookupControl";
            this.Size = new System.Drawing.Size(188, 20);
            this.Load += new System.EventHandler(this.DXLookupControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadPic.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        /// <summary>
        /// loadPic is visible from construction until SetItems or SetLoadingVisible(false) hides
        /// it.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit loadPic;
    }
}
