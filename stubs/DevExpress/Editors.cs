// Stands in for DevExpress WinForms (DevExpress.XtraEditors: forms, user controls, buttons, labels, panels and the
// data editors), on plain Windows Forms; written from the callers in this tree.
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
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum PopupWidthMode { Default, ContentWidth, UseEditorWidth, UseTextWidth }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum FindMode { Default, Always, FindClick }
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum VistaCalendarViewStyle { Default, MonthView, YearView, YearsGroupView, CenturyView, QuarterView, All }
    public enum ButtonStyle { Default }

    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
        event EventHandler PropertiesChanged;
    }

    public class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer c) { c?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// This event is never raised in this stub, unlike DevExpress, where a StyleController
        /// raises PropertiesChanged when its appearance or settings change.
        /// </summary>
        public event EventHandler PropertiesChanged;
    }

    // ---------- forms and containers ----------
    public class XtraForm : Form
    {
        public XtraForm() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public Image IconOptionsImage { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public bool AllowFormSkin { get; set; }
        public bool AllowMdiBar { get; set; }
        public bool ShowMdiChildCaptionInParentTitle { get; set; }
        public string HtmlText { get => Text; set => Text = DxHtml.Strip(value); }
        public DefaultBoolean FormBorderEffect { get; set; }
        /// <summary>Whether the caption shows a close button; the stand-in keeps the flag (ControlBox = false hides the buttons).</summary>
        public bool CloseBox { get; set; } = true;
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
        /// <summary>
        /// Windows keeps a window within about the screen's size, and Windows Forms' CenterParent, CenterScreen and
        /// CenterToParent keep it on the working area; Mono does neither, so a dialog its font scaling made larger than
        /// the screen opened partly off it, its caption above the screen.
        /// </summary>
        protected override void OnCreateControl() { base.OnCreateControl(); if (StartPosition == FormStartPosition.CenterParent || StartPosition == FormStartPosition.CenterScreen) KeepOnScreen(); }
        protected new void CenterToParent() { base.CenterToParent(); KeepOnScreen(); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (IsHandleCreated && TopLevel && !IsMdiChild && WindowState == FormWindowState.Normal) { var a = Screen.FromControl(this).WorkingArea; width = Math.Min(width, a.Width); height = Math.Min(height, a.Height); }
            base.SetBoundsCore(x, y, width, height, specified);
        }
        private void KeepOnScreen()
        {
            if (!TopLevel || IsMdiChild || WindowState != FormWindowState.Normal) return;
            var a = Screen.FromControl(this).WorkingArea;
            Size = new Size(Math.Min(Width, a.Width), Math.Min(Height, a.Height));
            Location = new Point(Math.Max(a.X, Math.Min(Left, a.Right - Width)), Math.Max(a.Y, Math.Min(Top, a.Bottom - Height)));
        }
    }
    public class FormIconOptions { public Image Image { get; set; } public bool ShowIcon { get; set; } = true; public Icon Icon { get; set; } }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        internal void RaiseKeyDown(KeyEventArgs e) => OnKeyDown(e);
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool FireScrollEventOnMouseWheel { get; set; }
        public bool InvertTouchScroll { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public new BorderStyles BorderStyle { get; set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get => BackgroundImage; set => BackgroundImage = value; }
        public bool AllowTouchScroll { get; set; }
        public IStyleController StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new System.Windows.Forms.Padding(2, 22, 2, 2); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public Locations CaptionLocation { get; set; }
        public ImageLocation CaptionImageLocation { get; set; }
        public Image CaptionImage { get; set; }
        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        /// <summary>
        /// CustomButtonClick is never raised here, and CustomHeaderButtons are not drawn, unlike
        /// DevExpress, where header buttons are shown in the caption and clicking one raises this
        /// event.
        /// </summary>
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonClick;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowCaption)
                using (var b = new SolidBrush(ForeColor)) e.Graphics.DrawString(Text, AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font, b, 4, 3);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }
    public class GroupCaptionImageOptions { public Image Image { get; set; } public ImageLocation Location { get; set; } }

    public class SplitGroupPanel : Panel { public bool ShowCaption { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); }

    /// <summary>Two panels with a splitter (SplitContainer).</summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility visibility;
        public SplitContainerControl() { }
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public int SplitterPosition { get => SplitterDistance; set { if (value > 0) try { SplitterDistance = value; } catch (Exception) { } } }
        public new SplitFixedPanel FixedPanel { get => base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; set => base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        public SplitPanelVisibility PanelVisibility
        {
            get => visibility;
            set { visibility = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public bool IsPanelCollapsed => Panel1Collapsed || Panel2Collapsed;
        /// <summary>
        /// Setting Collapsed has no effect in this stub, unlike DevExpress, where it collapses the
        /// panel named by CollapsePanel. SplitGroupPanelCollapsed is never raised either.
        /// </summary>
        public bool Collapsed { get; set; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool ShowCaption { get; set; }
        public event EventHandler SplitGroupPanelCollapsed;
        /// <summary>
        /// Handlers are wrapped in new lambdas on add, and remove does nothing, so a handler can
        /// never be detached. DevExpress removes a handler from SplitterPositionChanged as usual.
        /// </summary>
        public event EventHandler SplitterPositionChanged { add => SplitterMoved += (s, e) => value(s, e); remove { } }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public class SplitterControl : Splitter
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    // ---------- buttons and labels ----------
    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public ImageLocation Location { get; set; }
        public Size SvgImageSize { get; set; }
        public object SvgImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }

    public class SimpleButton : Button
    {
        private readonly SimpleButtonImageOptions imageOptions = new SimpleButtonImageOptions();
        public SimpleButton() { UseVisualStyleBackColor = true; }
        public SimpleButtonImageOptions ImageOptions => imageOptions;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public IStyleController StyleController { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public bool AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowHtmlDrawEx { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public new Image Image { get => base.Image; set { base.Image = value; imageOptions.Image = value; } }
        public ImageLocation ImageLocation { get => imageOptions.Location; set => imageOptions.Location = value; }
        public new int ImageIndex { get; set; } = -1;
        public object ImageList2 { get; set; }
        public Size CalcBestSize()
        {
            var s = TextRenderer.MeasureText(Text ?? "", Font);
            var img = imageOptions.Image ?? base.Image;
            return new Size(s.Width + 16 + (img?.Width ?? 0), Math.Max(s.Height + 10, (img?.Height ?? 0) + 6));
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (base.Image == null && imageOptions.Image != null) { base.Image = imageOptions.Image; TextImageRelation = TextImageRelation.ImageBeforeText; }
            Appearance.ApplyTo(this);
            if (!string.IsNullOrEmpty(ToolTip) || SuperTip != null) (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, ToolTip ?? SuperTip?.ToString());
        }
    }

    public class CheckButton : SimpleButton
    {
        private bool isChecked;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// GroupIndex and AllowAllUnchecked are kept but not used. Checking one button never
        /// unchecks the others in its group, unlike DevExpress CheckButton groups.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ShowArrowButton { get; set; } = true;
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public event EventHandler ArrowButtonClick;
        /// <summary>
        /// The popup shows and ArrowButtonClick is raised on a click anywhere on the button.
        /// DevExpress raises ArrowButtonClick only for the arrow part. ShowArrowButton and
        /// DropDownArrowStyle change nothing here.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl is XtraBars.PopupMenu pm) pm.ShowPopup(PointToScreen(new Point(0, Height)));
            ArrowButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool AllowHtmlString { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public int IndentBetweenImageAndText { get; set; }
        /// <summary>
        /// LineVisible and the other Line settings are kept but not drawn, unlike DevExpress, where
        /// they draw a line beside the label's text.
        /// </summary>
        public bool LineVisible { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public LabelLineStyle LineStyle { get; set; }
        public Color LineColor { get; set; }
        public int LineLocation { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool ShowLineShadow { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public new Image Image { get => base.Image; set => base.Image = value; }
        public event HyperlinkClickEventHandler HyperlinkClick;
        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; if (value == LabelAutoSizeMode.Vertical) ResizeVertically(); }
        }
        public override string Text
        {
            get => base.Text;
            set { rawText = value; base.Text = AllowHtmlString ? DxHtml.Strip(value) : value; if (autoSizeMode == LabelAutoSizeMode.Vertical) ResizeVertically(); }
        }
        private string rawText;
        protected void RaiseHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);
        /// <summary>
        /// A click anywhere on the label raises HyperlinkClick whenever the raw text holds a link,
        /// with that first link. DevExpress raises it only when the link itself is clicked.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var link = DxHtml.FirstLink(rawText);
            if (link != null) RaiseHyperlinkClick(new HyperlinkClickEventArgs { Link = link, Text = Text });
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap && autoSizeMode != LabelAutoSizeMode.Horizontal && autoSizeMode != LabelAutoSizeMode.Default) base.AutoSize = false;
            if (autoSizeMode == LabelAutoSizeMode.Vertical) ResizeVertically();
            if (!string.IsNullOrEmpty(ToolTip) || SuperTip != null) (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, ToolTip ?? SuperTip?.ToString());
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical && !resizing) ResizeVertically(); }
        private bool resizing;
        private void ResizeVertically()
        {
            if (Width <= 0) return;
            resizing = true;
            try { var s = TextRenderer.MeasureText(base.Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak); Height = Math.Max(s.Height, Font.Height) + Padding.Vertical; }
            finally { resizing = false; }
        }
        public Size CalcBestSize() => TextRenderer.MeasureText(base.Text ?? "", Font);
        /// <summary>Docked at a side, the label keeps the side's height as Windows Forms sizes it; its text sets only its width.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            return (Dock == DockStyle.Left || Dock == DockStyle.Right) && Parent != null ? new Size(size.Width, Parent.DisplayRectangle.Height) : size;
        }
    }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum LabelLineStyle { Default, Solid, Dash, Dot }
    public class LabelControlImageOptions { public Image Image { get; set; } public ImageAlignToText Alignment { get; set; } public int ImageIndex { get; set; } = -1; public object Images { get; set; } }

    /// <summary>A label that looks like a link and raises HyperlinkClick (and Click) when clicked.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; base.AllowHtmlString = true; }
        /// <summary>Always true: the label shows its text's HTML (a link's text, not its markup).</summary>
        public new bool AllowHtmlString { get => true; set { } }
        public Color LinkColor { get => ForeColor; set => ForeColor = value; }
        public Color LinkVisitedColor { get; set; }
        /// <summary>
        /// LinkVisited is never set by a click and LinkVisitedColor is never applied, so a visited
        /// link keeps its link color.
        /// </summary>
        public bool LinkVisited { get; set; }
        public new HyperlinkAppearance Appearance { get; } = new HyperlinkAppearance();
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            if (Appearance is HyperlinkAppearance h && !h.LinkColor.IsEmpty) ForeColor = h.LinkColor;
            Font = new Font(Font, Font.Style | FontStyle.Underline);
        }
        /// <summary>
        /// If the raw text has no link, the whole text is reported as the link. If it has one, the
        /// base LabelControl.OnClick raises HyperlinkClick with that link instead, so the event
        /// fires once either way.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            var link = DxHtml.FirstLink(RawText);
            if (link == null) RaiseHyperlinkClick(new HyperlinkClickEventArgs { Link = Text, Text = Text });
            base.OnClick(e);
        }
        private string RawText => (string)typeof(LabelControl).GetField("rawText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this);
    }
    public class HyperlinkAppearance : AppearanceObject { public Color LinkColor { get; set; } public Color VisitedColor { get; set; } public Color PressedColor { get; set; } }

    // ---------- message and input boxes ----------
    public class XtraMessageBoxArgs : EventArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex) { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        /// <summary>
        /// AutoCloseOptionsDelay, AutoCloseOptions and DoNotShowAgainCheckBoxVisible are ignored by
        /// this stub's Show, so the box never closes by itself and shows no check box, unlike
        /// DevExpress.
        /// </summary>
        public int AutoCloseOptionsDelay { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public UserLookAndFeel LookAndFeel { get; set; }
        /// <summary>
        /// Showing and Closed are raised only by Show(XtraMessageBoxArgs), never by the string
        /// overloads.
        /// </summary>
        public event EventHandler<XtraMessageShowingArgs> Showing;
        public event EventHandler<XtraMessageBoxClosedArgs> Closed;
        internal void RaiseShowing(Form f) => Showing?.Invoke(this, new XtraMessageShowingArgs(f));
        internal void RaiseClosed(DialogResult r) => Closed?.Invoke(this, new XtraMessageBoxClosedArgs(r));
        public XtraMessageBoxAutoCloseOptions AutoCloseOptions { get; } = new XtraMessageBoxAutoCloseOptions();
        public bool DoNotShowAgainCheckBoxVisible { get; set; }
    }
    public class XtraMessageBoxAutoCloseOptions { public int Delay { get; set; } public bool ShowTimerOnDefaultButton { get; set; } }
    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(Form form) { Form = form; }
        public Form Form { get; }
        public MessageButtonCollectionShim Buttons { get; } = new MessageButtonCollectionShim();
    }
    public class MessageButtonCollectionShim : Dictionary<DialogResult, SimpleButton> { }
    public class XtraMessageBoxClosedArgs : EventArgs { public XtraMessageBoxClosedArgs(DialogResult r) { DialogResult = r; } public DialogResult DialogResult { get; } }

    /// <summary>Shows plain WinForms message boxes.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }
        public static DefaultBoolean AllowCustomLookAndFeel { get; set; }
        public static bool SmartTextWrap { get; set; }
        private static string T(string s, bool html) => html || AllowHtmlText ? DxHtml.Strip(s) : s;
        public static DialogResult Show(string text) => MessageBox.Show(T(text, false));
        public static DialogResult Show(string text, string caption) => MessageBox.Show(T(text, false), caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(T(text, false), caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(T(text, false), caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(T(text, false), caption, buttons, icon, def);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtml) => MessageBox.Show(T(text, allowHtml == DefaultBoolean.True), caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def, DefaultBoolean allowHtml) => MessageBox.Show(T(text, allowHtml == DefaultBoolean.True), caption, buttons, icon, def);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, T(text, false));
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, T(text, false), caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, T(text, false), caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, T(text, false), caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(owner, T(text, false), caption, buttons, icon, def);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtml) => MessageBox.Show(owner, T(text, allowHtml == DefaultBoolean.True), caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def, DefaultBoolean allowHtml) => MessageBox.Show(owner, T(text, allowHtml == DefaultBoolean.True), caption, buttons, icon, def);
        /// <summary>
        /// The look-and-feel argument is ignored here, as with the rest of these overloads; a plain
        /// WinForms message box is shown.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lf, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(T(text, false), caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lf, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, T(text, false), caption, buttons, icon);
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var buttons = ToButtons(args.Buttons);
            // Showing gets a null Form and an empty Buttons dictionary, unlike DevExpress, which
            // passes the message box form and its buttons so handlers can change them.
            args.RaiseShowing(null);
            // Icon and DefaultButtonIndex from the args are not passed on, so the box shows no
            // icon and WinForms picks the first button as default.
            var r = args.Owner != null ? MessageBox.Show(args.Owner, T(args.Text, args.AllowHtmlText == DefaultBoolean.True), args.Caption ?? "", buttons)
                                       : MessageBox.Show(T(args.Text, args.AllowHtmlText == DefaultBoolean.True), args.Caption ?? "", buttons);
            args.RaiseClosed(r);
            return r;
        }
        /// <summary>
        /// Buttons map to the nearest fixed WinForms set rather than the exact list, as DevExpress
        /// shows. For example {OK, Retry} becomes RetryCancel, and {No} alone becomes OK. Any Abort
        /// yields AbortRetryIgnore.
        /// </summary>
        private static MessageBoxButtons ToButtons(DialogResult[] b)
        {
            if (b == null || b.Length == 0) return MessageBoxButtons.OK;
            var set = new HashSet<DialogResult>(b);
            if (set.Contains(DialogResult.Abort)) return MessageBoxButtons.AbortRetryIgnore;
            if (set.Contains(DialogResult.Yes) && set.Contains(DialogResult.Cancel)) return MessageBoxButtons.YesNoCancel;
            if (set.Contains(DialogResult.Yes)) return MessageBoxButtons.YesNo;
            if (set.Contains(DialogResult.Retry)) return MessageBoxButtons.RetryCancel;
            if (set.Contains(DialogResult.Cancel)) return MessageBoxButtons.OKCancel;
            return MessageBoxButtons.OK;
        }
    }

    public class XtraInputBoxArgs : EventArgs
    {
        public XtraInputBoxArgs() { }
        public XtraInputBoxArgs(IWin32Window owner, string prompt, string caption, object defaultResponse) { Owner = owner; Prompt = prompt; Caption = caption; DefaultResponse = defaultResponse; }
        public IWin32Window Owner { get; set; }
        public string Prompt { get; set; }
        public string Caption { get; set; }
        public object DefaultResponse { get; set; }
        public BaseEdit Editor { get; set; }
        public int DefaultButtonIndex { get; set; }
        public UserLookAndFeel LookAndFeel { get; set; }
        /// <summary>
        /// Showing is never raised by XtraInputBox in this stub, and DefaultButtonIndex and
        /// LookAndFeel are ignored.
        /// </summary>
        public event EventHandler<XtraMessageShowingArgs> Showing;
    }

    /// <summary>A small prompt dialog with a text box (or the editor given) and OK/Cancel.</summary>
    public static class XtraInputBox
    {
        public static string Show(string prompt, string title, string defaultResponse) => Show(null, prompt, title, defaultResponse);
        public static string Show(IWin32Window owner, string prompt, string title, string defaultResponse)
        {
            var r = Show(new XtraInputBoxArgs(owner, prompt, title, defaultResponse));
            return r == null ? "" : Convert.ToString(r);
        }
        public static object Show(XtraInputBoxArgs args)
        {
            using (var f = new Form { Text = args.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 120) })
            {
                var label = new Label { Text = args.Prompt ?? "", Location = new Point(10, 10), Size = new Size(340, 20) };
                Control editor = args.Editor ?? (Control)new TextBox { Text = Convert.ToString(args.DefaultResponse) };
                if (args.Editor != null && args.DefaultResponse != null) args.Editor.EditValue = args.DefaultResponse;
                editor.Location = new Point(10, 35); editor.Size = new Size(340, 22);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 80) };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(275, 80) };
                f.Controls.AddRange(new Control[] { label, editor, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                var res = args.Owner != null ? f.ShowDialog(args.Owner) : f.ShowDialog();
                // The given editor is removed before the using block disposes the form, so the
                // caller's editor survives the dialog and its EditValue can still be read below.
                f.Controls.Remove(editor);
                if (res != DialogResult.OK) return null;
                // Cancel or closing the dialog gives null. The string overload turns that null
                // into an empty string, so a caller cannot tell a cancel from an empty answer
                // there.
                return args.Editor != null ? args.Editor.EditValue : editor.Text;
            }
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCacheShim cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state) { Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; Cache = cache?.Cache; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }
    public class GraphicsCacheShim { public Utils.Drawing.GraphicsCache Cache { get; set; } }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    // ---------- grid conditional formatting (read by the grid's format rules) ----------
    public abstract class FormatConditionRuleBase { public AppearanceObject Appearance { get; } = new AppearanceObject(); public virtual bool AllowAnimation { get; set; } }
    /// <summary>A format rule: its condition (Rule) and where it applies.</summary>
    public abstract class FormatRuleBase { public string Name { get; set; } public FormatConditionRuleBase Rule { get; set; } public bool Enabled { get; set; } = true; public bool StopIfTrue { get; set; } }
    public class FormatConditionRuleAppearanceBase : FormatConditionRuleBase { public string PredefinedName { get; set; } }
    public class FormatConditionRuleExpression : FormatConditionRuleAppearanceBase { public string Expression { get; set; } }
    public class FormatConditionRuleValue : FormatConditionRuleAppearanceBase { public FormatCondition Condition { get; set; } public object Value1 { get; set; } public object Value2 { get; set; } }
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}
