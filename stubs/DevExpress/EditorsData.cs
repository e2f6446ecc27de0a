// Stands in for DevExpress WinForms (DevExpress.XtraEditors data editors: BaseEdit, TextEdit, ButtonEdit, ComboBoxEdit,
// lookups, DateEdit, SpinEdit, CheckEdit, MemoEdit, ...): each hosts a plain WinForms control and keeps EditValue;
// written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress data editors with plain WinForms controls. Each editor hosts a child
    /// control (a text box, combo box, date picker, check box and so on) that fills it, and keeps
    /// its value in EditValue. Its settings and most of its events live in a repository item, which
    /// grid cells may share. A value set in code passes through the Changing and Changed events to
    /// UpdateInnerFromValue, which refreshes the hosted control. A change made in the hosted
    /// control comes back through InnerValueChanged, and a shared syncing flag stops each direction
    /// from echoing the other. Unlike DevExpress, which paints its editors with its own skins, the
    /// look here is that of the WinForms controls.
    /// </summary>
    public class BaseControl : Control, Utils.Controls.IXtraResizableControl
    {
        public BaseControl() { }
        public bool ShowToolTips { get; set; } = true;
        public event EventHandler Changed;
        public virtual bool IsCaptionVisible => false;
        public virtual Size MinSize => MinimumSize;
        public virtual Size MaxSize => MaximumSize;
        protected void RaiseSizeableChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public virtual IStyleController StyleController { get; set; }
        public bool IsLoading { get; protected set; }
        public virtual BorderStyles BorderStyle { get; set; }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            var tip = ToolTip ?? SuperTip?.ToString();
            if (!string.IsNullOrEmpty(tip)) (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, tip);
        }
        public virtual Size CalcBestSize() => PreferredSize;
    }

    /// <summary>An editor: holds EditValue, shows it in a hosted WinForms control, raises EditValueChanging/Changed.</summary>
    public class BaseEdit : BaseControl, ISupportInitialize
    {
        public bool IsDesignMode => DesignMode;
        private RepositoryItem properties;
        private object editValue;
        private bool syncing;
        private Control inner;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            inner = CreateInnerControl();
            if (inner != null)
            {
                inner.Dock = DockStyle.Fill;
                HookInner(inner);
                Controls.Add(inner);
            }
            Size = DefaultSize;
        }

        protected override Size DefaultSize => new Size(100, 20);
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected virtual Control CreateInnerControl() => null;
        protected Control InnerControl => inner;

        private void HookInner(Control c)
        {
            c.KeyDown += (s, e) => { OnKeyDown(e); };
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseMove += (s, e) => OnMouseMove(e);
            c.MouseWheel += (s, e) => OnMouseWheel(e);
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }

        /// <summary>In-place editors of a grid share the column's repository item (its settings and handlers).</summary>
        internal void UseRepositoryItem(RepositoryItem item)
        {
            if (item == null || item == properties || !properties.GetType().IsInstanceOfType(item)) return;
            properties = item;
            item.EnsureLoaded();
            item.OwnerEdit = this;
            item.PropertiesChanged += (s, e) => { if (properties == item) OnPropertiesChanged(); };
            OnPropertiesChanged();
        }

        [Browsable(false)]
        public RepositoryItem Properties => properties;
        internal RepositoryItem PropertiesCore => properties;

        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public bool IsEditorActive => ContainsFocus;
        public bool EnterMoveNextControl { get; set; }
        public bool InplaceType { get; set; }
        public object MenuManager { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }
        public string ErrorText { get => errorText; set { errorText = value; errorProvider.SetError(this, value ?? ""); } }
        private string errorText;
        private static readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        /// <summary>
        /// ErrorImage and ErrorIconAlignment are only stored in this stub, and the error icon comes
        /// from one shared WinForms ErrorProvider beside the control, whereas DevExpress draws its
        /// error icon inside the editor using this image and alignment.
        /// </summary>
        public Image ErrorImage { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public virtual string EditorTypeName => GetType().Name;
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }
        public event ConvertEditValueEventHandler ParseEditValue { add => properties.ParseEditValue += value; remove => properties.ParseEditValue -= value; }
        public event ConvertEditValueEventHandler FormatEditValue { add => properties.FormatEditValue += value; remove => properties.FormatEditValue -= value; }
        public event CustomDisplayTextEventHandler CustomDisplayText { add => properties.CustomDisplayText += value; remove => properties.CustomDisplayText -= value; }
        /// <summary>
        /// This stub never raises InvalidValue, whereas DevExpress raises it when an editor's value
        /// fails validation, so handlers can set the error text and choose how the error is
        /// handled.
        /// </summary>
        public event BaseContainerValidateEditorEventHandler InvalidValue;
        public event EventHandler Modified;

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValueCore(value, false);
        }

        /// <summary>Sets the value, raising Changing (which may cancel or replace it) and Changed; refreshes the hosted control.</summary>
        protected bool SetEditValueCore(object value, bool byUser)
        {
            // A DBNull value is stored as null here, so EditValue never returns DBNull.Value,
            // whereas a DevExpress editor keeps DBNull.Value as its edit value when it is assigned
            // one.
            if (value == DBNull.Value) value = null;
            if (ListHelper.ValuesEqual(editValue, value) && (editValue == null || value == null || editValue.GetType() == value.GetType()))
            {
                if (byUser) return false;
                UpdateInner();
                return false;
            }
            var args = new ChangingEventArgs(editValue, value);
            if (!changingSuppressed) properties.RaiseEditValueChanging(this, args);
            if (args.Cancel) { UpdateInner(); return false; }
            OldEditValue = editValue;
            editValue = args.NewValue;
            if (byUser) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
            UpdateInner();
            OnEditValueChanged();
            properties.RaiseEditValueChanged(this);
            OnTextChanged(EventArgs.Empty);
            return true;
        }
        protected virtual void OnEditValueChanged() { }
        /// <summary>Sets the value raising Changed but no Changing.</summary>
        protected void SetEditValueWithoutChanging(object value) { changingSuppressed = true; try { SetEditValueCore(value, false); } finally { changingSuppressed = false; } }
        private bool changingSuppressed;

        private void UpdateInner()
        {
            if (syncing) return;
            syncing = true;
            try { UpdateInnerFromValue(); } finally { syncing = false; }
        }
        /// <summary>Called by the hosted control's change event.</summary>
        protected void InnerValueChanged(object newValue)
        {
            if (syncing) return;
            syncing = true;
            try { SetEditValueCore(newValue, true); } finally { syncing = false; }
        }
        protected bool Syncing => syncing;
        protected virtual void UpdateInnerFromValue() { }
        protected virtual void OnPropertiesChanged()
        {
            if (inner != null) properties.Appearance.ApplyTo(inner);
            UpdateInner();
        }

        public override string Text
        {
            get => GetDisplayText() ?? ""; // a control's Text is never null (Mono's window creation needs a string)
            set => EditValue = value;
        }
        public virtual string GetDisplayText() => properties.GetDisplayText(editValue);
        public string DisplayText => GetDisplayText();

        public virtual void Reset() { EditValue = null; }
        public virtual void SelectAll() { }
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            properties.RaiseValidating(this, e);
            return !e.Cancel;
        }
        public bool DoValidate(PopupCloseMode mode) => DoValidate();
        /// <summary>
        /// The message argument is ignored in this stub, and the key only runs the KeyPress
        /// handling without typing anything into the hosted control, whereas DevExpress passes the
        /// key to the editor as if it had been typed into it.
        /// </summary>
        public void SendKey(object message, KeyPressEventArgs e) { OnKeyPress(e); }
        /// <summary>
        /// This does nothing in this stub, whereas DevExpress passes the mouse event on to the
        /// editor, as a grid does when a click opens an in-place editor.
        /// </summary>
        public void SendMouse(MouseEventArgs e) { }
        public void SendMouse(Point p, MouseButtons button) => SendMouse(new MouseEventArgs(button, 1, p.X, p.Y, 0));
        public virtual void ClosePopup() { }
        public virtual void CancelPopup() { }
        public void RefreshEditValue() => UpdateInner();
        public void ForceInitialize() => OnPropertiesChanged();
        public void BeginInit() { IsLoading = true; properties.BeginInit(); }
        public void EndInit() { properties.EndInit(); IsLoading = false; OnPropertiesChanged(); }
        public Size CalcBestSizeEditor() => PreferredSize;

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner != null && inner.CanFocus) inner.Focus(); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this); }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); if (!e.Cancel) properties.RaiseValidating(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Shift) { e.Handled = true; Parent?.SelectNextControl(this, true, true, true, true); }
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (!e.Handled) properties.RaiseKeyPress(this, e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); properties.RaiseMouseDown(this, e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); properties.RaiseMouseUp(this, e); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); if (inner != null) inner.Enabled = Enabled; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (inner != null) inner.Font = Font; }
        /// <summary>An editor's own colours are its appearance colours (they reach the hosted control).</summary>
        public override Color BackColor { get => base.BackColor; set { base.BackColor = value; if (properties != null) properties.Appearance.BackColor = value; } }
        public override Color ForeColor { get => base.ForeColor; set { base.ForeColor = value; if (properties != null) properties.Appearance.ForeColor = value; } }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            properties.EnsureLoaded();
            OnPropertiesChanged();
            if (inner != null)
            {
                var tip = ToolTip ?? SuperTip?.ToString();
                if (!string.IsNullOrEmpty(tip)) (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(inner, tip);
            }
        }
        protected internal object ParseValue(object value)
        {
            var e = new ConvertEditValueEventArgs(value);
            properties.RaiseParseEditValue(this, e);
            return e.Value;
        }
    }

    /// <summary>A text box editor; EditValue is the typed text (or the value ParseEditValue makes of it).</summary>
    /// <summary>The text box inside a TextEdit, knowing the edit that owns it.</summary>
    public class TextBoxMaskBox : TextBox { public TextEdit OwnerEdit { get; internal set; } }

    public class TextEdit : BaseEdit
    {
        public TextEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control CreateInnerControl()
        {
            var tb = CreateTextBox();
            if (tb is TextBoxMaskBox mb) mb.OwnerEdit = this;
            tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tb.TextChanged += (s, e) => { if (!Syncing) InnerValueChanged(ConvertText(tb.Text)); };
            return tb;
        }
        protected virtual TextBox CreateTextBox() => new TextBoxMaskBox();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesCore;
        public TextBoxMaskBox MaskBox => InnerControl as TextBoxMaskBox;
        protected override Size DefaultSize => new Size(100, 20);

        /// <summary>What the typed text becomes: numbers for numeric masks, otherwise the text; then ParseEditValue.</summary>
        protected virtual object ConvertText(string text)
        {
            object v = text;
            var p = PropertiesCore as RepositoryItemTextEdit;
            // Masks are not enforced here: any text can be typed, and only Numeric and DateTime
            // masks turn the text into a number or a date. DevExpress masks limit what the user
            // can enter.
            if (p != null && p.Mask.MaskType == Mask.MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) v = null;
                else if (decimal.TryParse(text.Replace(" ", "").Replace('.', CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]), NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) v = d;
            }
            else if (p != null && p.Mask.MaskType == Mask.MaskType.DateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) v = null;
                else if (DateTime.TryParse(text, out var dt)) v = dt;
            }
            return ParseValue(v);
        }
        protected override void UpdateInnerFromValue()
        {
            var tb = MaskBox;
            if (tb == null) return;
            var text = EditValue == null ? "" : (tb.Focused ? FormatForEdit(EditValue) : GetDisplayText());
            if (tb.Text != text) tb.Text = text;
        }
        private string FormatForEdit(object v)
        {
            var p = (RepositoryItemTextEdit)PropertiesCore;
            if (!string.IsNullOrEmpty(p.EditFormat.FormatString)) return p.EditFormat.GetDisplayText(v);
            if (v is string s) return s;
            return GetDisplayText();
        }
        protected override void OnPropertiesChanged()
        {
            var tb = MaskBox;
            if (tb != null)
            {
                var p = (RepositoryItemTextEdit)PropertiesCore;
                tb.ReadOnly = p.ReadOnly;
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                tb.CharacterCasing = p.CharacterCasing;
                if (p.PasswordChar != '\0') tb.PasswordChar = p.PasswordChar;
                tb.UseSystemPasswordChar = p.UseSystemPasswordChar;
                tb.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                if (p.BorderStyle == BorderStyles.NoBorder) tb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            base.OnPropertiesChanged();
        }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); RefreshEditValue(); }
        public int SelectionStart { get => MaskBox?.SelectionStart ?? 0; set { if (MaskBox != null) MaskBox.SelectionStart = value; } }
        public int SelectionLength { get => MaskBox?.SelectionLength ?? 0; set { if (MaskBox != null) MaskBox.SelectionLength = value; } }
        public string SelectedText { get => MaskBox?.SelectedText ?? ""; set { if (MaskBox != null) MaskBox.SelectedText = value; } }
        public override void SelectAll() => MaskBox?.SelectAll();
        public void DeselectAll() => MaskBox?.DeselectAll();
        public void Select(int start, int length) => MaskBox?.Select(start, length);
        public void ScrollToCaret() => MaskBox?.ScrollToCaret();
        public void Copy() => MaskBox?.Copy();
        public void Cut() => MaskBox?.Cut();
        public void Paste() => MaskBox?.Paste();
        public void Undo() => MaskBox?.Undo();
        public bool CanUndo => MaskBox?.CanUndo ?? false;
        public int GetCharIndexFromPosition(Point p) => MaskBox?.GetCharIndexFromPosition(p) ?? 0;
        public Point GetPositionFromCharIndex(int i) => MaskBox?.GetPositionFromCharIndex(i) ?? Point.Empty;
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override TextBox CreateTextBox() => new TextBoxMaskBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, WordWrap = true };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesCore;
        protected override Size DefaultSize => new Size(100, 96);
        public string[] Lines { get => MaskBox.Lines; set => MaskBox.Lines = value; }
        protected override void OnPropertiesChanged()
        {
            if (MaskBox != null) { var p = Properties; MaskBox.ScrollBars = p.ScrollBars; MaskBox.WordWrap = p.WordWrap; MaskBox.AcceptsTab = p.AcceptsTab; MaskBox.AcceptsReturn = p.AcceptsReturn; }
            base.OnPropertiesChanged();
        }
    }
    /// <summary>
    /// This stub shows the text inline, as a multiline MemoEdit does, whereas DevExpress MemoExEdit
    /// is a one-line box that opens its text in a drop-down memo.
    /// </summary>
    public class MemoExEdit : MemoEdit { }

    /// <summary>A text editor with the buttons of Properties.Buttons at its side; raises ButtonClick/ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            InnerControl?.BringToFront();
            BuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesCore;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
        /// <summary>Buttons that the hosted control draws itself (the drop-down arrow of a combo).</summary>
        protected virtual bool IsOwnButton(EditorButton b) => false;
        public void PerformClick(EditorButton button)
        {
            if (button == null) return;
            var e = new ButtonPressedEventArgs(button);
            button.RaiseClick(this);
            Properties.RaiseButtonPressed(this, e);
            OnButtonPressed(button);
            Properties.RaiseButtonClick(this, e);
        }
        protected virtual void OnButtonPressed(EditorButton button) { }
        protected void BuildButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            int width = 0;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible || IsOwnButton(b)) continue;
                foreach (var c in CreateButtonControls(b))
                {
                    c.Enabled = c.Enabled && Enabled;
                    buttonPanel.Controls.Add(c);
                    width += c.Width;
                }
            }
            buttonPanel.Width = width;
        }
        /// <summary>The controls shown for one editor button.</summary>
        protected virtual IEnumerable<Control> CreateButtonControls(EditorButton b)
        {
            var btn = new EditorGlyphButton(b.Kind) { Text = b.ImageOptions.Image != null ? "" : b.Caption ?? "", Image = b.ImageOptions.Image, Enabled = b.Enabled, Dock = DockStyle.Right, Width = b.Width > 0 ? b.Width : (string.IsNullOrEmpty(b.Caption) || b.ImageOptions.Image != null ? 20 : TextRenderer.MeasureText(b.Caption, Font).Width + 8), Tag = b };
            if (!string.IsNullOrEmpty(b.ToolTip)) ToolTipController.DefaultController.SetToolTip(btn, b.ToolTip);
            btn.Click += (s, e) => { if (!Properties.ReadOnly || b.Kind != ButtonPredefines.Delete) PerformClick(b); };
            yield return btn;
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildButtons();
            if (MaskBox != null && Properties.TextEditStyle != TextEditStyles.Standard) MaskBox.ReadOnly = true;
            if (MaskBox != null && Properties.TextEditStyle == TextEditStyles.HideTextEditor) MaskBox.Visible = false;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton b in Properties.Buttons)
                if (b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformClick(b); e.Handled = true; return; }
        }
    }

    /// <summary>A flat editor button that draws its kind's glyph (arrow, dots, cross...) itself.</summary>
    internal class EditorGlyphButton : Button
    {
        private readonly ButtonPredefines kind;
        public EditorGlyphButton(ButtonPredefines kind) { this.kind = kind; TabStop = false; FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null || !string.IsNullOrEmpty(Text)) return;
            var g = e.Graphics; var c = new Point(Width / 2, Height / 2);
            using (var b = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText))
            using (var p = new Pen(b, 2))
            {
                switch (kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown:
                        g.FillPolygon(b, new[] { new Point(c.X - 4, c.Y - 2), new Point(c.X + 4, c.Y - 2), new Point(c.X, c.Y + 3) }); break;
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp:
                        g.FillPolygon(b, new[] { new Point(c.X - 4, c.Y + 2), new Point(c.X + 4, c.Y + 2), new Point(c.X, c.Y - 3) }); break;
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft:
                        g.FillPolygon(b, new[] { new Point(c.X + 2, c.Y - 4), new Point(c.X + 2, c.Y + 4), new Point(c.X - 3, c.Y) }); break;
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight:
                        g.FillPolygon(b, new[] { new Point(c.X - 2, c.Y - 4), new Point(c.X - 2, c.Y + 4), new Point(c.X + 3, c.Y) }); break;
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear:
                        g.DrawLine(p, c.X - 3, c.Y - 3, c.X + 3, c.Y + 3); g.DrawLine(p, c.X + 3, c.Y - 3, c.X - 3, c.Y + 3); break;
                    case ButtonPredefines.Plus:
                        g.DrawLine(p, c.X - 4, c.Y, c.X + 4, c.Y); g.DrawLine(p, c.X, c.Y - 4, c.X, c.Y + 4); break;
                    case ButtonPredefines.Minus:
                        g.DrawLine(p, c.X - 4, c.Y, c.X + 4, c.Y); break;
                    case ButtonPredefines.Redo: case ButtonPredefines.Undo:
                        g.DrawArc(p, c.X - 4, c.Y - 4, 8, 8, 45, 270); break;
                    case ButtonPredefines.Search:
                        g.DrawEllipse(p, c.X - 4, c.Y - 4, 6, 6); g.DrawLine(p, c.X + 1, c.Y + 1, c.X + 4, c.Y + 4); break;
                    case ButtonPredefines.OK:
                        g.DrawLines(p, new[] { new Point(c.X - 4, c.Y), new Point(c.X - 1, c.Y + 3), new Point(c.X + 4, c.Y - 3) }); break;
                    default:
                        for (int i = -1; i <= 1; i++) g.FillRectangle(b, c.X + i * 4 - 1, c.Y + 2, 2, 2); break;
                }
            }
        }
    }

    /// <summary>A button editor with a drop-down; ShowPopup/ClosePopup raise the popup events.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public event CancelEventHandler BeforePopup { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
        private bool popupOpen;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)PropertiesCore;
        public bool IsPopupOpen { get => popupOpen || InnerIsDroppedDown(); protected set => popupOpen = value; }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public event CloseUpEventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }
        public event ClosedEventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
        public event CancelEventHandler QueryCloseUp { add => Properties.QueryCloseUp += value; remove => Properties.QueryCloseUp -= value; }
        protected virtual bool InnerIsDroppedDown() => false;
        protected override bool IsOwnButton(EditorButton b) => b.Kind == ButtonPredefines.Combo && IsComboOwned;
        protected virtual bool IsComboOwned => false;
        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }
        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True) return;
            var e = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, e);
            if (e.Cancel) return;
            popupOpen = true;
            Properties.RaisePopup(this);
            ShowPopupCore();
        }
        protected virtual void ShowPopupCore() { }
        protected virtual void HidePopupCore() { }
        protected virtual object GetPopupValue() => EditValue;
        public override void ClosePopup() => ClosePopup(PopupCloseMode.Normal);
        public void ClosePopup(PopupCloseMode mode) => DoClosePopup(mode);
        public override void CancelPopup() => DoClosePopup(PopupCloseMode.Cancel);
        protected virtual void DoClosePopup(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryCloseUp(this, q);
            if (q.Cancel) return;
            popupOpen = false;
            HidePopupCore();
            var value = closeMode == PopupCloseMode.Cancel ? EditValue : GetPopupValue();
            var cu = new CloseUpEventArgs(value, closeMode != PopupCloseMode.Cancel, closeMode);
            Properties.RaiseCloseUp(this, cu);
            if (cu.AcceptValue) EditValue = cu.Value;
            Properties.RaiseClosed(this, new ClosedEventArgs(closeMode));
        }
        internal void RaisePopupClosedByInner(PopupCloseMode mode)
        {
            popupOpen = false;
            Properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue, true, mode));
            Properties.RaiseClosed(this, new ClosedEventArgs(mode));
        }
    }

    /// <summary>A list-backed editor whose hosted control is a ComboBox (items, lookups).</summary>
    public abstract class ComboHostEdit : PopupBaseEdit
    {
        protected ComboBox Combo => InnerControl as ComboBox;
        protected override bool IsComboOwned => true;
        protected override Control CreateInnerControl()
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FlatStyle = FlatStyle.Standard, IntegralHeight = false };
            cb.SelectedIndexChanged += (s, e) => { if (!Syncing) OnComboSelected(cb.SelectedIndex); };
            cb.TextChanged += (s, e) => { if (!Syncing && cb.DropDownStyle == ComboBoxStyle.DropDown && cb.SelectedIndex < 0) OnComboTextTyped(cb.Text); };
            cb.DropDown += (s, e) =>
            {
                var q = new CancelEventArgs();
                Properties.RaiseQueryPopUp(this, q);
                IsPopupOpen = true;
                Properties.RaisePopup(this);
            };
            cb.DropDownClosed += (s, e) => RaisePopupClosedByInner(PopupCloseMode.Normal);
            return cb;
        }
        protected override bool InnerIsDroppedDown() => Combo != null && Combo.IsHandleCreated && Combo.DroppedDown;
        protected abstract void OnComboSelected(int index);
        protected virtual void OnComboTextTyped(string text) { }
        protected override void ShowPopupCore() { if (Combo != null && Combo.IsHandleCreated) { Combo.Focus(); Combo.DroppedDown = true; } }
        protected override void HidePopupCore() { if (Combo != null && Combo.IsHandleCreated) Combo.DroppedDown = false; }
        protected override void OnPropertiesChanged()
        {
            if (Combo != null)
            {
                var style = Properties.TextEditStyle == TextEditStyles.Standard && AllowTyping ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (Combo.DropDownStyle != style) Combo.DropDownStyle = style;
                Combo.Enabled = Enabled && !(Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True);
                Combo.MaxDropDownItems = Math.Max(1, DropDownRows);
                FillItems();
            }
            base.OnPropertiesChanged();
        }
        protected virtual bool AllowTyping => true;
        protected virtual int DropDownRows => 7;
        protected abstract void FillItems();
        protected void SetComboItems(IEnumerable<object> items)
        {
            var cb = Combo;
            var wasSyncing = Syncing;
            cb.BeginUpdate();
            try
            {
                cb.Items.Clear();
                foreach (var i in items) cb.Items.Add(i ?? "");
            }
            finally { cb.EndUpdate(); }
        }
        protected void SelectComboIndex(int index, string textIfNone)
        {
            var cb = Combo;
            if (cb == null) return;
            if (index >= 0 && index < cb.Items.Count) { if (cb.SelectedIndex != index) cb.SelectedIndex = index; }
            else
            {
                if (cb.SelectedIndex != -1) cb.SelectedIndex = -1;
                if (cb.DropDownStyle == ComboBoxStyle.DropDown && cb.Text != (textIfNone ?? "")) cb.Text = textIfNone ?? "";
            }
        }
        public override void SelectAll() { if (Combo != null && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.SelectAll(); }
    }

    /// <summary>Editor with a list of items (Properties.Items); EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : ComboHostEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesCore;
        public event SpinEventHandler Spin;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }
        protected override int DropDownRows => Properties.DropDownRows;
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (ItemMatches(Properties.Items[i], EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }
        public object SelectedItem
        {
            get { var i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value == null ? null : ItemValue(value); }
        }
        protected virtual object ItemValue(object item) => item;
        protected virtual bool ItemMatches(object item, object value) => Equals(item, value) || (item is ComboBoxItem ci && Equals(ci.Value, value));
        protected override void FillItems() => SetComboItems(Properties.Items.Cast<object>());
        protected override void OnComboSelected(int index)
        {
            if (index < 0 || index >= Properties.Items.Count) return;
            InnerValueChanged(ItemValue(Properties.Items[index]));
            Properties.RaiseSelectedIndexChanged(this);
        }
        protected override void OnComboTextTyped(string text) => InnerValueChanged(ParseValue(text));
        protected override void UpdateInnerFromValue() => SelectComboIndex(SelectedIndex, GetDisplayText());
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var args = new SpinEventArgs(e.Delta > 0);
            Spin?.Invoke(this, args);
            if (!args.Handled) base.OnMouseWheel(e);
        }
    }

    /// <summary>
    /// Nothing is ever added to the items in this stub, whereas DevExpress MRUEdit adds newly
    /// entered values to its list of recently used items.
    /// </summary>
    public class MRUEdit : ComboBoxEdit { }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)PropertiesCore;
        protected override object ItemValue(object item) => item is ImageComboBoxItem i ? i.Value : item;
        protected override void FillItems() => SetComboItems(Properties.Items.Cast<object>());
    }

    /// <summary>
    /// This stub lists only what is put in Properties.Items, whereas DevExpress FontEdit fills its
    /// list with the fonts installed on the system.
    /// </summary>
    public class FontEdit : ComboBoxEdit { }

    /// <summary>Lookup editor base: lists the rows of Properties.DataSource by DisplayMember; EditValue is the row's ValueMember value (the row when none).</summary>
    public class LookUpEditBase : ComboHostEdit
    {
        private IList rows = new object[0];
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)PropertiesCore;
        protected override bool AllowTyping => false;
        protected override int DropDownRows => Properties.DropDownRows;
        // the list opens on the data source's rows as they stand then (a plain List filled in place tells no one)
        protected override Control CreateInnerControl() { var cb = (ComboBox)base.CreateInnerControl(); cb.DropDown += (s, e) => RefreshEditValue(); return cb; }
        protected override void FillItems()
        {
            rows = Properties.GetRows();
            var p = Properties;
            SetComboItems(rows.Cast<object>().Select(r => (object)p.GetDisplayOfRow(r)));
        }
        protected override void OnComboSelected(int index)
        {
            if (index < 0 || index >= rows.Count) return;
            InnerValueChanged(Properties.GetValueOfRow(rows[index]));
        }
        // the data source list may have changed in place since the last fill (a plain List tells no one): refilled first
        protected override void UpdateInnerFromValue() { if (Combo != null) FillItems(); SelectComboIndex(ItemIndex, ""); }
        public int ItemIndex
        {
            get { if (EditValue == null) return -1; for (int i = 0; i < rows.Count; i++) if (ListHelper.ValuesEqual(Properties.GetValueOfRow(rows[i]), EditValue)) return i; return -1; }
            set { if (rows.Count == 0) rows = Properties.GetRows(); EditValue = value >= 0 && value < rows.Count ? Properties.GetValueOfRow(rows[value]) : null; }
        }
        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue) ?? (string.IsNullOrEmpty(Properties.ValueMember) ? EditValue : null);
        public object GetColumnValue(string fieldName) => ListHelper.GetMemberValue(GetSelectedDataRow(), fieldName);
        public override string GetDisplayText() => Properties.GetDisplayText(EditValue);
        public string AutoSearchText { get => Combo?.Text ?? ""; set { if (Combo != null) Combo.Text = value ?? ""; } }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)PropertiesCore;
    }

    /// <summary>
    /// GridLookUpEdit and SearchLookUpEdit drop down a plain combo list of display texts in this
    /// stub, whereas DevExpress shows a grid of the data source's rows, and for SearchLookUpEdit
    /// also a search box.
    /// </summary>
    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)PropertiesCore;
    }
    public class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)PropertiesCore;
    }
    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)PropertiesCore;
    }

    /// <summary>Lookup over a tree (Properties.TreeList with KeyFieldName/ParentFieldName): lists rows in tree order, indented.</summary>
    public class TreeListLookUpEdit : LookUpEditBase
    {
        private List<object> ordered = new List<object>();
        private List<int> levels = new List<int>();
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)PropertiesCore;
        // the open list shows a row's level in the tree by its indent; the closed box shows the row's text alone
        protected override Control CreateInnerControl()
        {
            var cb = (ComboBox)base.CreateInnerControl();
            cb.DrawMode = DrawMode.OwnerDrawFixed;
            cb.DrawItem += (s, e) =>
            {
                e.DrawBackground();
                var indent = (e.State & DrawItemState.ComboBoxEdit) == 0 && e.Index >= 0 && e.Index < levels.Count ? levels[e.Index] * 12 : 0;
                if (e.Index >= 0 && e.Index < cb.Items.Count) TextRenderer.DrawText(e.Graphics, cb.GetItemText(cb.Items[e.Index]), e.Font, new Rectangle(e.Bounds.X + indent, e.Bounds.Y, e.Bounds.Width - indent, e.Bounds.Height), (e.State & DrawItemState.Disabled) != 0 ? SystemColors.GrayText : e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            };
            return cb;
        }
        protected override void FillItems()
        {
            var tl = Properties.TreeList;
            var all = ListHelper.GetList(Properties.DataSource).Cast<object>().ToList();
            ordered = new List<object>();
            levels = new List<int>();
            var texts = new List<object>();
            if (!string.IsNullOrEmpty(tl.KeyFieldName) && !string.IsNullOrEmpty(tl.ParentFieldName))
            {
                var keys = new HashSet<object>(all.Select(r => ListHelper.GetMemberValue(r, tl.KeyFieldName)).Where(k => k != null));
                void Walk(object parentKey, int level, HashSet<object> seen)
                {
                    foreach (var r in all)
                    {
                        var pk = ListHelper.GetMemberValue(r, tl.ParentFieldName);
                        bool isChild = parentKey == null ? (pk == null || ListHelper.ValuesEqual(pk, tl.RootValue) || !keys.Contains(pk)) : ListHelper.ValuesEqual(pk, parentKey);
                        if (!isChild || seen.Contains(r)) continue;
                        seen.Add(r);
                        ordered.Add(r);
                        texts.Add(Properties.GetDisplayOfRow(r));
                        levels.Add(level);
                        var k = ListHelper.GetMemberValue(r, tl.KeyFieldName);
                        if (k != null) Walk(k, level + 1, seen);
                    }
                }
                Walk(null, 0, new HashSet<object>());
            }
            else { ordered = all; texts = all.Select(r => (object)Properties.GetDisplayOfRow(r)).ToList(); }
            SetComboItems(texts);
        }
        protected override void OnComboSelected(int index)
        {
            if (index < 0 || index >= ordered.Count) return;
            var row = ordered[index];
            var tl = Properties.TreeList;
            var node = tl.AllNodes().FirstOrDefault(n => ReferenceEquals(tl.GetDataRecordByNode(n), row));
            if (node != null) tl.FocusedNode = node;
            var q = new CancelEventArgs();
            Properties.RaiseQueryCloseUp(this, q);
            if (q.Cancel) { UpdateInnerFromValueSafe(); return; }
            InnerValueChanged(Properties.GetValueOfRow(row));
        }
        private void UpdateInnerFromValueSafe() { if (IsHandleCreated) BeginInvoke((Action)RefreshEditValue); else RefreshEditValue(); }
        protected override void UpdateInnerFromValue()
        {
            int idx = -1;
            for (int i = 0; i < ordered.Count; i++) if (EditValue != null && ListHelper.ValuesEqual(Properties.GetValueOfRow(ordered[i]), EditValue)) { idx = i; break; }
            SelectComboIndex(idx, "");
        }
    }

    /// <summary>Editor whose value is the list of checked items (Properties.Items), shown comma-separated.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() { }
        /// <summary>
        /// This stub never raises DrawListBoxItem and shows the checks in a context menu, whereas
        /// DevExpress raises it to let handlers draw the items of its drop-down checked list.
        /// </summary>
        public event ListBoxDrawItemEventHandler DrawListBoxItem;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)PropertiesCore;
        protected override void OnPropertiesChanged()
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            // the items' checks are the value: checks set through the items (their list's EndUpdate) become the edit
            // value instead of being undone from the value held before
            if (!Syncing && Properties.Items.Count > 0) EditValue = ValueFromChecks();
            base.OnPropertiesChanged();
            if (MaskBox != null) MaskBox.ReadOnly = true;
        }
        private IEnumerable<CheckedListBoxItem> AllItems()
        {
            if (Properties.DataSource != null && Properties.Items.Count == 0)
                foreach (var r in ListHelper.GetList(Properties.DataSource))
                    Properties.Items.Add(new CheckedListBoxItem(ListHelper.GetMemberValue(r, Properties.ValueMember), Convert.ToString(ListHelper.GetMemberValue(r, string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember))));
            return Properties.Items;
        }
        protected override void ShowPopupCore()
        {
            var menu = new ContextMenuStrip();
            foreach (var item in AllItems())
            {
                var captured = item;
                var mi = new ToolStripMenuItem(item.ToString()) { CheckOnClick = true, Checked = item.CheckState == CheckState.Checked, Enabled = item.Enabled };
                mi.CheckedChanged += (s, e) => { captured.CheckState = mi.Checked ? CheckState.Checked : CheckState.Unchecked; };
                menu.Items.Add(mi);
            }
            menu.Closing += (s, e) => { if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) e.Cancel = true; };
            menu.Closed += (s, e) => { if (IsPopupOpen) DoClosePopup(PopupCloseMode.Normal); };
            // Mono hides the menu on an item's click even when its closing is cancelled, and raises no Closed then
            menu.VisibleChanged += (s, e) => { if (!menu.Visible && IsPopupOpen) DoClosePopup(PopupCloseMode.Normal); };
            menu.Show(this, new Point(0, Height));
        }
        protected override object GetPopupValue() => ValueFromChecks();
        private object ValueFromChecks()
        {
            var checkedItems = AllItems().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
            if (Properties.EditValueType == EditValueTypeCollection.List) return checkedItems;
            return string.Join(Properties.SeparatorChar + " ", checkedItems.Select(v => Convert.ToString(v)));
        }
        protected override void UpdateInnerFromValue()
        {
            var values = new List<object>();
            if (EditValue is string s) values.AddRange(s.Split(Properties.SeparatorChar).Select(x => (object)x.Trim()).Where(x => (string)x != ""));
            else if (EditValue is IEnumerable e) values.AddRange(e.Cast<object>());
            foreach (var item in AllItems()) item.CheckState = values.Any(v => ListHelper.ValuesEqual(item.Value, v) || Equals(Convert.ToString(item.Value), Convert.ToString(v))) ? CheckState.Checked : CheckState.Unchecked;
            if (MaskBox != null) MaskBox.Text = GetDisplayText();
        }
        public override string GetDisplayText() => string.Join(Properties.SeparatorChar + " ", AllItems().Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        public void CheckAll() { foreach (var i in AllItems()) i.CheckState = CheckState.Checked; EditValue = ValueFromChecks(); }
        public void SetEditValue(object value) => EditValue = value;
        public void RefreshEditValue() { EditValue = ValueFromChecks(); }
    }

    /// <summary>Editor that shows Properties.PopupControl in a drop-down.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        private ToolStripDropDown dropDown;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)PropertiesCore;
        public event QueryResultValueEventHandler QueryResultValue { add => Properties.QueryResultValue += value; remove => Properties.QueryResultValue -= value; }
        public event QueryDisplayTextEventHandler QueryDisplayText { add => Properties.QueryDisplayText += value; remove => Properties.QueryDisplayText -= value; }
        protected override void OnPropertiesChanged()
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            base.OnPropertiesChanged();
        }
        protected override void ShowPopupCore()
        {
            var pc = Properties.PopupControl;
            if (pc == null) return;
            pc.OwnerEdit = this;
            if (pc.Parent != null && !(pc.Parent is ToolStripDropDown)) pc.Parent.Controls.Remove(pc);
            pc.Visible = true;
            pc.Location = Point.Empty; // its place on the designer's form, not in the drop-down
            var host = new ToolStripControlHost(pc) { AutoSize = false, Size = pc.Size, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => { if (IsPopupOpen) DoClosePopup(PopupCloseMode.Normal); };
            // below the box, or above it where the screen has no room below
            dropDown.Show(this, new Point(0, PointToScreen(new Point(0, Height + pc.Height)).Y > Screen.FromControl(this).WorkingArea.Bottom ? -pc.Height : Height));
        }
        protected override void HidePopupCore() { var d = dropDown; dropDown = null; if (d != null && d.Visible) d.Close(); }
        protected override object GetPopupValue()
        {
            var e = new QueryResultValueEventArgs(EditValue);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }
        public override string GetDisplayText() => Properties.RaiseQueryDisplayText(this, EditValue, base.GetDisplayText());
    }

    public class PopupContainerControl : Panel
    {
        public PopupContainerProperties PopupContainerProperties { get; } = new PopupContainerProperties();
        public PopupContainerEdit OwnerEdit { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public new BorderStyles BorderStyle { get; set; }
    }

    public class PopupContainerProperties { public bool ShowPopupCloseButton { get; set; } public bool PopupSizeable { get; set; } = true; public bool CloseOnOuterMouseClick { get; set; } = true; public bool ShowSizeGrip { get; set; } }

    /// <summary>A date editor (DateTimePicker); EditValue is a DateTime or null, kept within MinValue..MaxValue. A month
    /// editor (VistaCalendarViewStyle.YearView) drops down the months of a year and steps the month with the Up/Down
    /// keys.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesCore;
        protected override bool IsComboOwned => !MonthView;
        private bool MonthView => Properties.VistaCalendarViewStyle == VistaCalendarViewStyle.YearView;
        private DateTimePicker Picker => InnerControl as DateTimePicker;
        private ToolStripDropDown monthPopup;
        protected override Control CreateInnerControl()
        {
            var p = new DatePicker(this) { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
            object PickerValue() => p.Checked ? (object)InRange(p.Value.Date.Add(TimePart(p))) : null;
            p.ValueChanged += (s, e) =>
            {
                if (Syncing) return;
                InnerValueChanged(PickerValue());
                RefreshEditValue();
            };
            // Mono's picker raises no ValueChanged when a click, the space key or its arrow ticks or clears its check box
            void CheckChanged() { if (!Syncing && p.Checked != (EditValue != null)) InnerValueChanged(PickerValue()); }
            p.MouseDown += (s, e) => CheckChanged();
            p.KeyPress += (s, e) => CheckChanged();
            p.DropDown += (s, e) => { IsPopupOpen = true; Properties.RaisePopup(this); };
            p.CloseUp += (s, e) => RaisePopupClosedByInner(PopupCloseMode.Normal);
            return p;
        }
        /// <summary>The picker's own range stays open (its calendar would throw past it); the editor keeps the value
        /// within MinValue..MaxValue itself.</summary>
        private DateTime InRange(DateTime d)
        {
            var min = Properties.MinValue; var max = Properties.MaxValue;
            return d < min && min > DateTime.MinValue ? min : d > max && max < DateTime.MaxValue ? max : d;
        }
        private class DatePicker : DateTimePicker
        {
            private readonly DateEdit owner;
            // Mono's calendar drops a day number taller than its cell, as the default 8.25-pt line is: 8 pt fits
            public DatePicker(DateEdit owner) { this.owner = owner; CalendarFont = new Font(Font.FontFamily, 8f); }
            protected override void OnKeyDown(KeyEventArgs e)
            {
                if (owner.MonthView && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !owner.Properties.ReadOnly) { owner.StepMonth(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; return; }
                base.OnKeyDown(e);
            }
        }
        private void StepMonth(int months)
        {
            var d = EditValue is DateTime v ? v : DateTime.Today;
            var first = new DateTime(d.Year, d.Month, 1).AddMonths(months);
            if (MonthAllowed(first)) EditValue = first;
        }
        private bool MonthAllowed(DateTime first) =>
            first.AddMonths(1) > Properties.MinValue && (Properties.MaxValue == DateTime.MaxValue || first <= Properties.MaxValue);
        protected override void ShowPopupCore()
        {
            if (!MonthView) return;
            var shown = EditValue is DateTime v ? v.Year : DateTime.Today.Year;
            var panel = new TableLayoutPanel { ColumnCount = 3, RowCount = 5, Size = new Size(276, 150) };
            for (int c = 0; c < 3; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 3)); // three months a row, all shown
            var prev = new Button { Text = "<", Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
            var next = new Button { Text = ">", Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
            var year = new Label { TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill };
            panel.Controls.Add(prev, 0, 0); panel.Controls.Add(year, 1, 0); panel.Controls.Add(next, 2, 0);
            var months = new List<Button>();
            for (int m = 1; m <= 12; m++)
            {
                var b = new Button { Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m), Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, Tag = m };
                b.Click += (s, e) => { EditValue = new DateTime(shown, (int)((Button)s).Tag, 1); ClosePopup(); };
                months.Add(b);
                panel.Controls.Add(b, (m - 1) % 3, 1 + (m - 1) / 3);
            }
            Action fill = () =>
            {
                year.Text = shown.ToString(CultureInfo.InvariantCulture);
                foreach (var b in months)
                {
                    var first = new DateTime(shown, (int)b.Tag, 1);
                    b.Enabled = MonthAllowed(first);
                    b.BackColor = EditValue is DateTime d && d.Year == shown && d.Month == (int)b.Tag ? SystemColors.Highlight : SystemColors.Control;
                }
            };
            prev.Click += (s, e) => { shown--; fill(); };
            next.Click += (s, e) => { shown++; fill(); };
            fill();
            monthPopup = new ToolStripDropDown { Padding = Padding.Empty };
            monthPopup.Items.Add(new ToolStripControlHost(panel) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = panel.Size });
            monthPopup.Closed += (s, e) => { if (IsPopupOpen) RaisePopupClosedByInner(PopupCloseMode.Normal); };
            monthPopup.Show(this, new Point(0, Height));
        }
        protected override void HidePopupCore() { var p = monthPopup; monthPopup = null; p?.Close(); }
        private TimeSpan TimePart(DateTimePicker p) => p.Format == DateTimePickerFormat.Custom && (p.CustomFormat ?? "").Contains("H") ? p.Value.TimeOfDay : TimeSpan.Zero;
        /// <summary>
        /// This stub never raises DrawItem, whereas DevExpress raises it to let handlers draw each
        /// day cell of the drop-down calendar themselves.
        /// </summary>
        public event Calendar.CustomDrawDayNumberCellEventHandler DrawItem;
        public event EventHandler DateTimeChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value == DateTime.MinValue ? null : (object)value;
        }
        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                object v = value;
                if (v is string s) v = DateTime.TryParse(s, out var d) ? (object)d : null;
                if (v is DateTime dt && (dt == DateTime.MinValue || Properties.NullDate is DateTime nd && dt == nd && nd != default(DateTime))) v = null;
                base.EditValue = v;
            }
        }
        protected override void UpdateInnerFromValue()
        {
            var p = Picker;
            if (p == null) return;
            if (EditValue is DateTime d)
            {
                var clamped = d < p.MinDate ? p.MinDate : d > p.MaxDate ? p.MaxDate : d;
                p.Value = clamped; p.Checked = true;
            }
            else p.Checked = false;
        }
        protected override void OnPropertiesChanged()
        {
            var p = Picker;
            if (p != null)
            {
                var mask = Properties.Mask.EditMask;
                var fmt = !string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? Properties.DisplayFormat.FormatString : mask;
                if (!string.IsNullOrEmpty(fmt) && fmt.Length > 1) { p.Format = DateTimePickerFormat.Custom; p.CustomFormat = fmt; }
                p.Enabled = Enabled && !Properties.ReadOnly;
                // a month editor drops down its own month list (the button beside), not the picker's calendar
                p.ShowUpDown = MonthView;
            }
            base.OnPropertiesChanged();
        }
    }

    public class TimeEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)PropertiesCore;
        private DateTimePicker Picker => InnerControl as DateTimePicker;
        protected override Control CreateInnerControl()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            p.ValueChanged += (s, e) => { if (!Syncing) InnerValueChanged(p.Value); };
            return p;
        }
        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override void UpdateInnerFromValue() { if (Picker != null && EditValue is DateTime d && d >= DateTimePicker.MinimumDateTime) Picker.Value = d; }
    }

    /// <summary>A numeric editor: a text box with up/down buttons (and arrow keys, mouse wheel); EditValue and Value are decimals.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { if (MaskBox != null) MaskBox.TextAlign = HorizontalAlignment.Right; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)PropertiesCore;
        public event EventHandler ValueChanged;
        public event SpinEventHandler Spin { add => Properties.Spin += value; remove => Properties.Spin -= value; }
        public decimal Value
        {
            get => EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }
        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                object v = value;
                if (v is string str) v = decimal.TryParse(str, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)d : null;
                else if (v != null && !(v is decimal)) { try { v = Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { v = null; } }
                if (v is decimal dv) v = Clamp(dv);
                base.EditValue = v;
            }
        }
        private decimal Clamp(decimal d)
        {
            var p = Properties;
            if (p.MinValue != 0 || p.MaxValue != 0) { if (d < p.MinValue) d = p.MinValue; if (p.MaxValue > p.MinValue && d > p.MaxValue) d = p.MaxValue; }
            if (!p.IsFloatValue) d = decimal.Truncate(d);
            return d;
        }
        protected override object ConvertText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return ParseValue(null);
            var t = text.Replace(" ", "").Replace("\u00a0", "").Replace('.', CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
            return ParseValue(decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)Clamp(d) : EditValue);
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>The Combo button of a spin editor is its up/down pair.</summary>
        protected override IEnumerable<Control> CreateButtonControls(EditorButton b)
        {
            if (b.Kind != ButtonPredefines.Combo) { foreach (var c in base.CreateButtonControls(b)) yield return c; yield break; }
            var up = new EditorGlyphButton(ButtonPredefines.SpinUp) { Dock = DockStyle.Right, Width = 16 };
            var down = new EditorGlyphButton(ButtonPredefines.SpinDown) { Dock = DockStyle.Right, Width = 16 };
            up.Click += (s, e) => DoSpin(true);
            down.Click += (s, e) => DoSpin(false);
            yield return down;
            yield return up;
        }
        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp) DoSpin(true);
            else if (button.Kind == ButtonPredefines.SpinDown) DoSpin(false);
        }
        /// <summary>Steps the value by Increment (Spin handlers may take the step over).</summary>
        public void DoSpin(bool up)
        {
            if (Properties.ReadOnly) return;
            var e = new SpinEventArgs(up);
            Properties.RaiseSpin(this, e);
            if (e.Handled) return;
            Value = Value + (up ? Properties.Increment : -Properties.Increment);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { DoSpin(e.KeyCode == Keys.Up); e.Handled = true; return; }
            base.OnKeyDown(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Properties.AllowMouseWheel && ContainsFocus) DoSpin(e.Delta > 0);
        }
        public override string GetDisplayText()
        {
            if (EditValue is decimal d)
            {
                var p = Properties;
                var fmt = !string.IsNullOrEmpty(p.DisplayFormat.FormatString) ? p.DisplayFormat.FormatString : (p.Mask.MaskType == Mask.MaskType.Numeric && !string.IsNullOrEmpty(p.Mask.EditMask) ? p.Mask.EditMask : null);
                string text;
                try { text = fmt == null ? d.ToString(CultureInfo.CurrentCulture) : (fmt.Contains("{") ? string.Format(fmt, d) : d.ToString(fmt, CultureInfo.CurrentCulture)); }
                catch (FormatException) { text = d.ToString(CultureInfo.CurrentCulture); }
                return p.HasCustomDisplayText ? p.GetDisplayText(d) : text;
            }
            return base.GetDisplayText();
        }
    }

    /// <summary>A numeric text editor; Value is a decimal. As its numeric mask does, it lets only a number in: keys that
    /// make none are refused, and text that is no number leaves the value as it was.</summary>
    public class CalcEdit : PopupBaseEdit
    {
        /// <summary>
        /// No popup is built in this stub, so opening the drop-down shows nothing, whereas
        /// DevExpress CalcEdit drops down a calculator whose result becomes the value.
        /// </summary>
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)PropertiesCore;
        protected override object ConvertText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return ParseValue(null);
            var t = text.Replace(" ", "").Replace('.', CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
            return ParseValue(decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)d : EditValue);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '.' && c != '-' && c != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]) e.Handled = true;
            base.OnKeyPress(e);
        }
        public decimal Value { get => EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); set => EditValue = value; }
        public event EventHandler ValueChanged { add => Properties.EditValueChanged += value; remove => Properties.EditValueChanged -= value; }
    }

    /// <summary>A check box editor; EditValue follows ValueChecked/ValueUnchecked/ValueGrayed.</summary>
    public class CheckEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)PropertiesCore;
        private CheckBox Box => InnerControl as CheckBox;
        protected override Control CreateInnerControl()
        {
            var cb = new CheckBox { AutoCheck = true, ThreeState = false };
            cb.CheckStateChanged += (s, e) => { if (!Syncing) { if (Properties.ReadOnly) { UpdateInnerFromValue(); return; } InnerValueChanged(Properties.GetValueByState(cb.CheckState)); } };
            return cb;
        }
        protected override Size DefaultSize => new Size(75, 19);
        public event EventHandler CheckedChanged { add => Properties.CheckedChanged += value; remove => Properties.CheckedChanged -= value; }
        public event EventHandler CheckStateChanged;
        public CheckState CheckState
        {
            get => Properties.GetStateByValue(EditValue);
            set => EditValue = Properties.GetValueByState(value);
        }
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public void Toggle() => Checked = !Checked;
        // an untouched box already shows the unchecked value: setting it raises no Changing (the purchase card's Cancel stage
        // disables the other stages on it) but still reports the check (the plan-schedule chooser sets its caption so)
        public override object EditValue
        {
            get => base.EditValue ?? (Properties.AllowGrayed ? null : Properties.ValueUnchecked);
            set { if (base.EditValue == null && value != null && Equals(value, EditValue)) SetEditValueWithoutChanging(value); else base.EditValue = value; }
        }
        public override string Text { get => Properties.Caption ?? ""; set => Properties.Caption = value; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Properties.RadioGroupIndex >= 0 && Checked && Parent != null)
                foreach (Control c in Parent.Controls) if (c is CheckEdit o && o != this && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex) o.Checked = false;
            Properties.RaiseCheckedChanged(this);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void UpdateInnerFromValue() { if (Box != null) { Box.ThreeState = Properties.AllowGrayed; Box.CheckState = CheckState; } }
        protected override void OnPropertiesChanged()
        {
            if (Box != null) { Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly; Box.ThreeState = Properties.AllowGrayed; }
            base.OnPropertiesChanged();
        }
        public override Size CalcBestSize() => Box == null ? Size : new Size(TextRenderer.MeasureText(Properties.Caption ?? "", Font).Width + 24, Height);
        public int CalcMinHeight() => Math.Max(19, Font.Height + 4);
    }

    /// <summary>
    /// This stub shows a plain WinForms check box, whereas DevExpress draws a sliding on/off switch
    /// with its own on and off texts.
    /// </summary>
    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemToggleSwitch();
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)PropertiesCore;
        public bool IsOn { get => Checked; set => Checked = value; }
        public event EventHandler Toggled { add => Properties.CheckedChanged += value; remove => Properties.CheckedChanged -= value; }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)PropertiesCore;
        public event OpenLinkEventHandler OpenLink { add => Properties.OpenLink += value; remove => Properties.OpenLink -= value; }
        public HyperLinkEdit() { if (MaskBox != null) { MaskBox.ForeColor = Color.Blue; MaskBox.Cursor = Cursors.Hand; MaskBox.ReadOnly = true; } }
        protected override void OnClick(EventArgs e) { base.OnClick(e); ShowBrowser(); }
        public void ShowBrowser() => ShowBrowser(EditValue);
        public void ShowBrowser(object link)
        {
            var e = new OpenLinkEventArgs(link);
            Properties.RaiseOpenLink(this, e);
            if (!e.Handled && e.EditValue != null) { try { System.Diagnostics.Process.Start(Convert.ToString(e.EditValue)); } catch (Exception) { } }
        }
    }

    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)PropertiesCore;
        private PictureBox Box => InnerControl as PictureBox;
        protected override Control CreateInnerControl() => new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
        public Image Image { get => EditValue as Image; set => EditValue = value; }
        protected override void UpdateInnerFromValue()
        {
            if (Box == null) return;
            Box.Image = EditValue as Image ?? (EditValue is byte[] b ? Image.FromStream(new System.IO.MemoryStream(b)) : null);
            Box.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
        /// <summary>
        /// This does nothing in this stub, whereas DevExpress PictureEdit.LoadImage opens a file
        /// dialog and loads the chosen picture into the editor.
        /// </summary>
        public void LoadImage() { }
    }

    public class ProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)PropertiesCore;
        private ProgressBar Bar => InnerControl as ProgressBar;
        protected override Control CreateInnerControl() => new ProgressBar();
        public int Position { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
        /// <summary>
        /// This is only stored in this stub, whereas DevExpress also shows the bar's progress on
        /// the application's taskbar button when it is set.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }
        public void PerformStep() => Position = Math.Min(Properties.Maximum, Position + Properties.Step);
        public void Increment(int value) => Position = Math.Min(Properties.Maximum, Position + value);
        public event EventHandler PositionChanged { add => Properties.EditValueChanged += value; remove => Properties.EditValueChanged -= value; }
        protected override void UpdateInnerFromValue()
        {
            if (Bar == null) return;
            Bar.Minimum = Properties.Minimum; Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position));
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)PropertiesCore;
        protected override Control CreateInnerControl() => new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50 };
        protected override void OnPropertiesChanged()
        {
            if (InnerControl is ProgressBar b) b.Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            base.OnPropertiesChanged();
        }
    }

    public class RichTextEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRichTextEdit();
        public new RepositoryItemRichTextEdit Properties => (RepositoryItemRichTextEdit)PropertiesCore;
        protected override Control CreateInnerControl()
        {
            var r = new RichTextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, ReadOnly = true };
            return r;
        }
        protected override void UpdateInnerFromValue()
        {
            if (!(InnerControl is RichTextBox r)) return;
            var s = Convert.ToString(EditValue) ?? "";
            try { if (s.StartsWith("{\\rtf")) r.Rtf = s; else r.Text = s; } catch (ArgumentException) { r.Text = s; }
        }
    }

    public class HypertextLabel : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHypertextLabel();
        protected override Control CreateInnerControl() => new Label();
        /// <summary>
        /// The markup is stripped here and the text is shown plain, whereas DevExpress
        /// HypertextLabel renders its HTML-like tags as formatting.
        /// </summary>
        protected override void UpdateInnerFromValue() { if (InnerControl != null) InnerControl.Text = DxHtml.Strip(Convert.ToString(EditValue)); }
    }

    /// <summary>A checked list (CheckedListBox) of CheckedListBoxItem or DataSource rows.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        private object dataSource;
        // a bound list shows its data source's rows: its Items collection (cleared, or updated in a batch) leaves them and their ticks as they are;
        // a tick (an item's ItemChanged) is already shown
        public CheckedListBoxControl() { CheckOnClick = true; Items2.ListChanged += (s, e) => { if (dataSource == null && e.ListChangedType != ListChangedType.ItemChanged) Refill(); }; ItemCheck += (s, e) => { if (e.Index >= 0 && e.Index < itemsShown.Count) { itemsShown[e.Index].CheckState = e.NewValue; } }; }
        private readonly List<CheckedListBoxItem> itemsShown = new List<CheckedListBoxItem>();
        public new CheckedListBoxItemCollection Items => Items2;
        private CheckedListBoxItemCollection Items2 { get; } = new CheckedListBoxItemCollection();
        public new object DataSource { get => dataSource; set { dataSource = value; Refill(); } }
        public new string DisplayMember { get; set; }
        public new string ValueMember { get; set; }
        public string CheckMember { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public IStyleController StyleController { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public event ItemCheckEventHandler ItemChecking;
        private void Refill()
        {
            itemsShown.Clear();
            if (dataSource != null)
                foreach (var r in ListHelper.GetList(dataSource))
                    itemsShown.Add(new CheckedListBoxItem(ListHelper.GetMemberValue(r, ValueMember), Convert.ToString(ListHelper.GetMemberValue(r, DisplayMember))));
            else itemsShown.AddRange(Items2);
            BeginUpdate();
            base.Items.Clear();
            foreach (var i in itemsShown) base.Items.Add(i, i.CheckState);
            EndUpdate();
        }
        public new CheckState GetItemCheckState(int index) => index >= 0 && index < itemsShown.Count ? itemsShown[index].CheckState : CheckState.Unchecked;
        public new void SetItemChecked(int index, bool value) { if (index >= 0 && index < base.Items.Count) base.SetItemChecked(index, value); }
        public new bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;
        public object GetItemValue(int index) => index >= 0 && index < itemsShown.Count ? itemsShown[index].Value : null;
        public string GetItemText(int index) => index >= 0 && index < itemsShown.Count ? itemsShown[index].ToString() : "";
        public void CheckAll() { for (int i = 0; i < base.Items.Count; i++) base.SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < base.Items.Count; i++) base.SetItemChecked(i, false); }
        public int ItemCount => itemsShown.Count;
        public IEnumerable<object> CheckedValues => itemsShown.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value);
        /// <summary>The checked entries' values: the rows themselves for a list bound with no ValueMember (not the items that show them).</summary>
        public new IList CheckedItems => CheckedValues.ToList();
    }

    public class ListBoxControl : ListBox
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public new object DataSource { get => base.DataSource; set => base.DataSource = value is IList || value is IListSource ? value : null; }
    }
}
