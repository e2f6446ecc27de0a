// Stands in for DevExpress WinForms (DevExpress.Utils: appearance objects, tooltips, shortcuts, image collections),
// written from the callers in this tree on plain Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipStyle { Default, WindowsXP, Windows7, Office2007 }
    public enum ToolTipLocation { Default, BottomLeft, BottomRight, BottomCenter, TopLeft, TopRight, TopCenter, LeftTop, LeftBottom, LeftCenter, RightTop, RightBottom, RightCenter, Fixed }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum BeakPanelBeakLocation { Default, Left, Top, Right, Bottom }
    public enum CheckBoxVisibility { Default, Never, Always, BeforeText, AfterText }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Left, Top, Right, Bottom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
        public void Assign(TextOptions o) { HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming; HotkeyPrefix = o.HotkeyPrefix; }
        /// <summary>
        /// Only the two alignments and NoWrap reach the StringFormat; Trimming and HotkeyPrefix are
        /// ignored in this stub, while DevExpress also applies them when it builds the format, so
        /// text is not trimmed with ellipses here.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
        public bool HighPriority { get; set; }
        public void Reset() { UseFont = UseForeColor = UseBackColor = UseBorderColor = UseTextOptions = UseImage = false; }
    }

    /// <summary>Colours, font and text options; owners read them where they paint or copy them to their WinForms controls.</summary>
    public class AppearanceObject : IDisposable
    {
        private Font font;
        private Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public AppearanceObject(AppearanceObject main) : this() { if (main != null) Assign(main); }
        /// <summary>
        /// The parent argument is ignored in this stub, so values not set on main do not fall back
        /// to it, unlike DevExpress, where the parent appearance supplies values that this one does
        /// not set.
        /// </summary>
        public AppearanceObject(AppearanceObject main, AppearanceObject parent) : this(main) { }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get; set; }
        /// <summary>
        /// Setting BorderColor here neither turns on Options.UseBorderColor nor raises Changed,
        /// unlike DevExpress, where assigning an appearance property sets its Use flag and notifies
        /// listeners.
        /// </summary>
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public System.Drawing.ContentAlignment ImageAlign { get; set; }
        public string Name { get; set; }
        public bool IsFontSet => font != null;
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            font = source.font; foreColor = source.foreColor; backColor = source.backColor; BackColor2 = source.BackColor2;
            BorderColor = source.BorderColor; Image = source.Image; FontStyleDelta = source.FontStyleDelta; FontSizeDelta = source.FontSizeDelta;
            Options.UseFont = source.Options.UseFont; Options.UseForeColor = source.Options.UseForeColor; Options.UseBackColor = source.Options.UseBackColor;
            Options.UseTextOptions = source.Options.UseTextOptions; Options.UseBorderColor = source.Options.UseBorderColor;
            TextOptions.Assign(source.TextOptions);
            OnChanged();
        }
        public void Combine(AppearanceObject a) { if (a == null) return; if (a.Options.UseFont) font = a.font; if (a.Options.UseForeColor) foreColor = a.foreColor; if (a.Options.UseBackColor) backColor = a.backColor; }
        public void Reset() { font = null; foreColor = backColor = Color.Empty; Options.Reset(); OnChanged(); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so every setter still raises Changed
        /// at once, unlike DevExpress, which holds change notifications back until the matching
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public Font GetFont() => Font;
        public Color GetForeColor() => foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
        public Color GetBackColor() => backColor.IsEmpty ? SystemColors.Window : backColor;
        /// <summary>
        /// The cache argument is ignored and a new SolidBrush is made on every call, so the caller
        /// owns it, unlike DevExpress, which takes the brush from the cache and keeps ownership of
        /// it.
        /// </summary>
        public Brush GetForeBrush(GraphicsCache cache) => new SolidBrush(GetForeColor());
        public Brush GetBackBrush(GraphicsCache cache) => new SolidBrush(GetBackColor());
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public StringFormat GetStringFormat(TextOptions o) => o.GetStringFormat();
        public SizeF CalcTextSize(Graphics g, string s, int width) => g.MeasureString(s ?? "", Font, width);
        public SizeF CalcTextSize(GraphicsCache cache, string s, int width) => cache.Graphics.MeasureString(s ?? "", Font, width);
        public void DrawString(GraphicsCache cache, string s, Rectangle bounds) { using (var b = new SolidBrush(GetForeColor())) cache.Graphics.DrawString(s, Font, b, bounds, GetStringFormat()); }
        public void DrawString(GraphicsCache cache, string s, Rectangle bounds, StringFormat f) { using (var b = new SolidBrush(GetForeColor())) cache.Graphics.DrawString(s, Font, b, bounds, f); }
        public void DrawString(GraphicsCache cache, string s, Rectangle bounds, Font font, StringFormat f) { using (var b = new SolidBrush(GetForeColor())) cache.Graphics.DrawString(s, font ?? Font, b, bounds, f); }
        public void DrawString(GraphicsCache cache, string s, Rectangle bounds, Brush brush) => cache.Graphics.DrawString(s, Font, brush, bounds, GetStringFormat());
        public void DrawBackground(GraphicsCache cache, Rectangle bounds) { using (var b = new SolidBrush(GetBackColor())) cache.Graphics.FillRectangle(b, bounds); }
        public void FillRectangle(GraphicsCache cache, Rectangle bounds) => DrawBackground(cache, bounds);
        public object Clone() { var a = new AppearanceObject(); a.Assign(this); return a; }
        public void Dispose() { }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        /// <summary>Copies what is set to a grid cell style.</summary>
        public void ApplyToStyle(DataGridViewCellStyle style)
        {
            if (style == null) return;
            if (font != null && Options.UseFont) style.Font = font;
            if (FontStyleDelta != FontStyle.Regular) style.Font = new Font(style.Font ?? Control.DefaultFont, (style.Font ?? Control.DefaultFont).Style | FontStyleDelta);
            if (!foreColor.IsEmpty && Options.UseForeColor) style.ForeColor = foreColor;
            if (!backColor.IsEmpty && Options.UseBackColor && backColor.A == 255) style.BackColor = backColor;
            if (Options.UseTextOptions || TextOptions.HAlignment != HorzAlignment.Default)
            {
                var h = TextOptions.HAlignment; var v = TextOptions.VAlignment;
                if (h != HorzAlignment.Default || v != VertAlignment.Default)
                    style.Alignment = h == HorzAlignment.Far ? (v == VertAlignment.Top ? DataGridViewContentAlignment.TopRight : v == VertAlignment.Bottom ? DataGridViewContentAlignment.BottomRight : DataGridViewContentAlignment.MiddleRight)
                                    : h == HorzAlignment.Center ? (v == VertAlignment.Top ? DataGridViewContentAlignment.TopCenter : v == VertAlignment.Bottom ? DataGridViewContentAlignment.BottomCenter : DataGridViewContentAlignment.MiddleCenter)
                                    : (v == VertAlignment.Top ? DataGridViewContentAlignment.TopLeft : v == VertAlignment.Bottom ? DataGridViewContentAlignment.BottomLeft : DataGridViewContentAlignment.MiddleLeft);
                if (TextOptions.WordWrap == WordWrap.Wrap) style.WrapMode = DataGridViewTriState.True;
            }
        }
        /// <summary>Copies what is set to a plain control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            bool input = c is TextBoxBase || c is ComboBox || c is ListControl || c is UpDownBase;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor; else if (input) c.ResetForeColor();
            if (!backColor.IsEmpty && backColor != Color.Transparent) c.BackColor = backColor; else if (input) c.ResetBackColor();
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color fore, Color back) { ForeColor = fore; BackColor = back; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        /// <summary>
        /// FormatType is never read here: any FormatString is applied whenever the value is
        /// IFormattable, unlike DevExpress, where FormatType None applies no formatting.
        /// </summary>
        public string GetDisplayText(object val)
        {
            if (val == null) return "";
            if (!string.IsNullOrEmpty(FormatString) && val is IFormattable f)
            {
                try { return FormatString.Contains("{") ? string.Format(FormatString, val) : f.ToString(FormatString, null); } catch (FormatException) { }
            }
            if (val is DateTime d && string.IsNullOrEmpty(FormatString)) return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g");
            return Convert.ToString(val);
        }
    }

    public struct KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public static KeyShortcut Empty => new KeyShortcut(Keys.None);
        /// <summary>
        /// A combined key such as Control|S prints as Keys.ToString gives it, "S, Control", whereas
        /// DevExpress renders shortcuts as display text such as "Ctrl+S".
        /// </summary>
        public override string ToString() => Key == Keys.None ? "" : Key.ToString();
    }

    // ---- tooltips ----
    public abstract class BaseToolTipItem { public int LeftIndent { get; set; } public virtual string Text { get; set; } }
    public class ToolTipItem : BaseToolTipItem
    {
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
        public ToolTipIconType Icon { get; set; }
        public DefaultBoolean AllowHtmlString { get; set; }
    }
    public class ToolTipItemImageOptions { public Image Image { get; set; } public Size ImageSize { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : CollectionBase
    {
        public BaseToolTipItem this[int i] => (BaseToolTipItem)List[i];
        public int Add(BaseToolTipItem item) => List.Add(item);
        public ToolTipItem Add(string text) { var t = new ToolTipItem { Text = text }; List.Add(t); return t; }
        public ToolTipTitleItem AddTitle(string text) { var t = new ToolTipTitleItem { Text = text }; List.Add(t); return t; }
        public ToolTipSeparatorItem AddSeparator() { var t = new ToolTipSeparatorItem(); List.Add(t); return t; }
        public void Insert(int index, BaseToolTipItem item) => List.Insert(index, item);
        public void Remove(BaseToolTipItem item) => List.Remove(item);
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }
        public int FixedTooltipWidth { get; set; }
        public bool IsEmpty => Items.Count == 0;
        public object Tag { get; set; }
        /// <summary>
        /// Only the non-empty title, contents and footer are copied; ShowFooterSeparator and
        /// AllowHtmlText are ignored, while DevExpress puts a separator before the footer when
        /// asked.
        /// </summary>
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
            if (!string.IsNullOrEmpty(args.Footer.Text)) Items.Add(args.Footer);
        }
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (BaseToolTipItem i in Items) if (!string.IsNullOrEmpty(i.Text)) parts.Add(i.Text);
            return string.Join(Environment.NewLine, parts);
        }
    }

    public class SuperToolTipSetupArgs
    {
        public SuperToolTipSetupArgs() { }
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool ShowFooterSeparator { get; set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public ToolTipControlInfo(object obj, string text, bool immediate, ToolTipIconType icon) : this(obj, text) { Immediate = immediate; IconType = icon; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public bool Immediate { get; set; }
        public ToolTipIconType IconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public Point ToolTipPosition { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool HideHintOnMouseMove { get; set; }
        public bool ToolTipImage { get; set; }
        public int Interval { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public bool ShowBeak { get; set; }
        public ToolTipStyle ToolTipStyle { get; set; }
        public bool AutoHide { get; set; }
        public bool Show { get; set; } = true;
        public int ToolTipImage { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point point)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = point; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerCalcSizeEventArgs : EventArgs
    {
        public Size Size { get; set; }
        public Point Position { get; set; }
        public ToolTipControllerShowEventArgs ShowInfo { get; set; } = new ToolTipControllerShowEventArgs();
        public object SelectedObject { get; set; }
        public Control SelectedControl { get; set; }
    }
    public delegate void ToolTipControllerCalcSizeEventHandler(object sender, ToolTipControllerCalcSizeEventArgs e);

    public class ToolTipControllerCustomDrawEventArgs : EventArgs
    {
        public ToolTipControllerCustomDrawEventArgs(GraphicsCache cache, ToolTipControllerShowEventArgs showInfo, Rectangle bounds) { Cache = cache; ShowInfo = showInfo; Bounds = bounds; }
        public GraphicsCache Cache { get; }
        public ToolTipControllerShowEventArgs ShowInfo { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void ToolTipControllerCustomDrawEventHandler(object sender, ToolTipControllerCustomDrawEventArgs e);

    /// <summary>Shows plain WinForms tooltips for the controls it is given text for.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private static ToolTipController defaultController;
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }
        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
        public bool ShowBeak { get; set; }
        public ToolTipStyle ToolTipStyle { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool AutoPopDelaySet { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        public bool KeepWhileHovered { get; set; }
        public bool CloseOnClick { get; set; }
        public bool Active { get => tip.Active; set => tip.Active = value; }
        public bool UseWindowsXPTheme { get; set; }
        public int IconSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ToolTipIconType IconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerCalcSizeEventHandler CalcSize;
        public event ToolTipControllerCustomDrawEventHandler CustomDraw;
        public event EventHandler BeforeShow;
        public event HyperlinkClickEventHandler HyperlinkClick;
        public void SetToolTip(Control control, string text) { if (control != null) tip.SetToolTip(control, text); }
        public string GetToolTip(Control control) => control == null ? null : tip.GetToolTip(control);
        public void SetSuperTip(Control control, SuperToolTip superTip) => SetToolTip(control, superTip?.ToString());
        /// <summary>
        /// Always null in this stub, because SetSuperTip only keeps the flattened text, whereas
        /// DevExpress returns the SuperToolTip assigned to the control.
        /// </summary>
        public SuperToolTip GetSuperTip(Control control) => null;
        /// <summary>
        /// Titles are discarded in this stub, whereas DevExpress shows the title in the control's
        /// tooltip.
        /// </summary>
        public void SetTitle(Control control, string title) { }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }
        public DefaultBoolean GetAllowHtmlText(Control control) => DefaultBoolean.Default;
        /// <summary>
        /// Shows nothing in this stub, whereas DevExpress displays the hint at the mouse position.
        /// </summary>
        public void ShowHint(string text) { }
        public void ShowHint(string text, Point location) { }
        public void ShowHint(string text, Control control, ToolTipLocation loc) => ShowHint(text, null, control, loc);
        /// <summary>
        /// Title and location are ignored; the text is always shown below the control's left edge
        /// for four seconds, unlike DevExpress, which shows the title and places the hint by the
        /// given location.
        /// </summary>
        public void ShowHint(string text, string title, Control control, ToolTipLocation loc) { if (control != null) tip.Show(text, control, 0, control.Height, 4000); }
        private string lastHint;
        /// <summary>Shows the hint beside the mouse in the active window (once per text while it stays shown).</summary>
        public void ShowHint(string text, string title, ToolTipLocation loc)
        {
            var f = Form.ActiveForm; var hint = string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text;
            if (f == null || hint == lastHint) return;
            lastHint = hint; var p = f.PointToClient(Cursor.Position);
            tip.Show(hint, f, p.X + 12, p.Y + 16, 4000);
            var t = new Timer { Interval = 4000 }; t.Tick += (s, e) => { t.Dispose(); lastHint = null; }; t.Start();
        }
        public void ShowHint(ToolTipControlInfo info) { }
        public void ShowHint(ToolTipControllerShowEventArgs args) { }
        public void ShowHint(ToolTipControllerShowEventArgs args, Point location) { }
        public void ShowHint(ToolTipControllerShowEventArgs args, Control control) { if (control != null && args != null) tip.Show(args.ToolTip ?? args.SuperTip?.ToString() ?? "", control, 0, control.Height, 4000); }
        public ToolTipControllerShowEventArgs CreateShowArgs() => new ToolTipControllerShowEventArgs();
        /// <summary>
        /// Does nothing here, so a shown hint stays until its own timeout, unlike DevExpress, which
        /// hides the current hint at once.
        /// </summary>
        public void HideHint() { }
        public void SetToolTipStyle(Control c, ToolTipStyle s) { }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
        internal ToolTipControlInfo QueryInfo(Control c, Point p)
        {
            if (GetActiveObjectInfo == null) return null;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(c, null, null, p);
            GetActiveObjectInfo(this, e);
            return e.Info;
        }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) : this() { container?.Add(this); }
        public ToolTipController DefaultController { get; set; } = ToolTipController.DefaultController;
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
        public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
        public void SetTitle(Control control, string text) { }
        public void SetSuperTip(Control control, SuperToolTip tip) => DefaultController.SetSuperTip(control, tip);
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
    }

    // ---- images ----
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public Color TransparentColor { get; set; }
        public object ImageStream { get; set; }
        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string name) => Images.Add(image, name);
        public void BeginInit() { }
        public void EndInit() { }
        public void InsertGalleryImage(string name, string path, Image image, int index) { Images.Insert(Math.Max(0, Math.Min(index, Images.Count)), image, name); }
        public static Image GetImageListImage(object images, int index)
        {
            if (images is ImageCollection c && index >= 0 && index < c.Images.Count) return c.Images[index];
            if (images is ImageList l && index >= 0 && index < l.Images.Count) return l.Images[index];
            return null;
        }
    }
    public class ImageCollectionImages : IEnumerable
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();
        public int Count => images.Count;
        public Image this[int i] => images[i];
        public Image this[string key] { get { var i = keys.IndexOf(key); return i < 0 ? null : images[i]; } }
        public int Add(Image image) => Add(image, "");
        public int Add(Image image, string key) { images.Add(image); keys.Add(key); return images.Count - 1; }
        public void Insert(int index, Image image, string key) { images.Insert(index, image); keys.Insert(index, key); }
        public void SetKeyName(int index, string key) { if (index >= 0 && index < keys.Count) keys[index] = key; }
        public void AddRange(Image[] list) { foreach (var i in list) Add(i); }
        public void Clear() { images.Clear(); keys.Clear(); }
        public IEnumerator GetEnumerator() => images.GetEnumerator();
        public IList<string> Keys => keys;
    }
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(ImageCollection collection) { }
    }

    // ---- events ----
    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs() { }
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool handled) : base(buttons, clicks, x, y, delta) { Handled = handled; }
        public bool Handled { get; set; }
        public bool IsHMouseWheel { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        public static DXMouseEventArgs GetMouseArgs(Control c, EventArgs e)
        {
            if (e is DXMouseEventArgs d) return d;
            if (e is MouseEventArgs m) return GetMouseArgs(m);
            var p = c != null ? c.PointToClient(Control.MousePosition) : Control.MousePosition;
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }

    public class FlyoutPanel : Panel
    {
        public FlyoutPanel() { Visible = false; }
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelOptionsBeakPanel OptionsBeakPanel { get; } = new FlyoutPanelOptionsBeakPanel();
        public FlyoutPanelOptionsButtonPanel OptionsButtonPanel { get; } = new FlyoutPanelOptionsButtonPanel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// OwnerControl and the Options anchor, indent and animation settings are not used; the
        /// panel is just made visible where it already is, unlike DevExpress, which places the
        /// flyout relative to its owner control.
        /// </summary>
        public bool ShowPopup() { Visible = true; BringToFront(); return true; }
        public bool ShowBeakForm() { return ShowPopup(); }
        public bool ShowBeakForm(Point p) { Location = p; return ShowPopup(); }
        public bool ShowBeakForm(Point p, bool immediate) { Location = p; return ShowPopup(); }
        public bool HidePopup() { Visible = false; return true; }
        public bool HideBeakForm() => HidePopup();
        public bool HideBeakForm(bool immediate) => HidePopup();
        public bool IsPopupOpen => Visible;
        public event EventHandler Shown;
        public event EventHandler Hidden;
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); (Visible ? Shown : Hidden)?.Invoke(this, EventArgs.Empty); }
    }
    public class FlyoutPanelOptions { public PopupToolWindowAnchor AnchorType { get; set; } public bool CloseOnOuterClick { get; set; } public Point Location { get; set; } public PopupToolWindowAnimation AnimationType { get; set; } public int HorzIndent { get; set; } public int VertIndent { get; set; } }
    public class FlyoutPanelOptionsBeakPanel { public BeakPanelBeakLocation BeakLocation { get; set; } public bool CloseOnOuterClick { get; set; } public Color BackColor { get; set; } public Color BorderColor { get; set; } public AnimationType AnimationType { get; set; } }
    public class FlyoutPanelOptionsButtonPanel { public bool ShowButtonPanel { get; set; } public int ButtonPanelHeight { get; set; } }
    public enum PopupToolWindowAnchor { Manual, Left, Top, Right, Bottom, Center, TopLeft, TopRight }
    public enum PopupToolWindowAnimation { Slide, Fade }
    public enum AnimationType { Default, Fade, Slide, None }

    public class WorkspaceManager : Component
    {
        public WorkspaceManager() { }
        public WorkspaceManager(IContainer c) { c?.Add(this); }
        public object TargetControl { get; set; }
        public object TransitionType { get; set; }
        public void CaptureWorkspace(string name) { }
        public void ApplyWorkspace(string name) { }
        /// <summary>
        /// Nothing is saved or loaded and false is returned, unlike DevExpress, which writes and
        /// reads the named workspace layout to and from the file.
        /// </summary>
        public bool SaveWorkspace(string name, string path) => false;
        public bool LoadWorkspace(string name, string path) => false;
    }

    public static class ResourceImageHelper
    {
        /// <summary>
        /// Name and assembly are ignored and an empty collection of the given image size comes
        /// back, whereas DevExpress loads the named image strip from the assembly's resources and
        /// splits it into images of that size.
        /// </summary>
        public static ImageCollection CreateImageCollectionFromResources(string name, System.Reflection.Assembly asm, Size size) => new ImageCollection { ImageSize = size };
    }

    public class DXPopupMenuStub { }
}

namespace DevExpress.Utils.Controls
{
    public interface IXtraResizableControl
    {
        event EventHandler Changed;
        bool IsCaptionVisible { get; }
        System.Drawing.Size MinSize { get; }
        System.Drawing.Size MaxSize { get; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, MiddleCenter, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomCenter, BottomRight, Stretch, ZoomInside, ZoomOutside, StretchHorizontal, StretchVertical, Squeeze }
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Wraps a Graphics for the custom-draw handlers.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public GraphicsCache(DevExpress.Utils.Drawing.GraphicsInfoArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; set; }
        /// <summary>
        /// A new brush is returned on each call and Dispose frees nothing, so the caller must
        /// dispose it, unlike DevExpress, whose cache keeps brushes and pens and releases them
        /// itself.
        /// </summary>
        public Brush GetSolidBrush(Color c) => new SolidBrush(c);
        public Brush GetGradientBrush(Rectangle r, Color c1, Color c2, System.Drawing.Drawing2D.LinearGradientMode mode) => r.Width > 0 && r.Height > 0 ? (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, mode) : new SolidBrush(c1);
        public Pen GetPen(Color c) => new Pen(c);
        public Pen GetPen(Color c, int width) => new Pen(c, width);
        public Font GetFont(Font f, FontStyle s) => new Font(f, s);
        public void FillRectangle(Brush b, Rectangle r) => Graphics.FillRectangle(b, r);
        public void FillRectangle(Color c, Rectangle r) { using (var b = new SolidBrush(c)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen p, Rectangle r) => Graphics.DrawRectangle(p, r);
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void DrawString(string s, Font f, Brush b, Rectangle r) => Graphics.DrawString(s, f, b, r);
        public void DrawString(string s, Font f, Brush b, RectangleF r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void DrawString(string s, Font f, Color c, Rectangle r, StringFormat sf) { using (var b = new SolidBrush(c)) Graphics.DrawString(s, f, b, r, sf); }
        public void DrawString(string s, Font f, Color c, RectangleF r, StringFormat sf) { using (var b = new SolidBrush(c)) Graphics.DrawString(s, f, b, r, sf); }
        public void DrawLine(Pen p, Point a, Point b) => Graphics.DrawLine(p, a, b);
        public void DrawImage(Image i, Rectangle r) => Graphics.DrawImage(i, r);
        public void DrawImage(Image i, int x, int y) => Graphics.DrawImage(i, x, y);
        public void DrawImage(Image i, Point p) => Graphics.DrawImage(i, p);
        public SizeF CalcTextSize(string s, Font f, StringFormat sf, int width) => Graphics.MeasureString(s ?? "", f, width, sf);
        public SizeF CalcTextSize(string s, Font f) => Graphics.MeasureString(s ?? "", f);
        public void Dispose() { }
    }

    public class GraphicsInfoArgs : EventArgs
    {
        public GraphicsInfoArgs() { }
        public GraphicsInfoArgs(GraphicsCache cache, Rectangle bounds) { Cache = cache; Bounds = bounds; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
    }

    public class ObjectInfoArgs : GraphicsInfoArgs
    {
        public ObjectState State { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs { public StyleObjectInfoArgs() { } public StyleObjectInfoArgs(GraphicsCache c) { Cache = c; } }

    public class HeaderObjectInfoArgs : StyleObjectInfoArgs
    {
        public HeaderObjectInfoArgs() { }
        public HeaderObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public bool IsRowIndicator { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public HeaderPositionKind HeaderPosition { get; set; }
        public bool IsTopMost { get; set; }
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
    }
    /// <summary>A part drawn inside a header (filter button, sort glyph): its painter and its own info.</summary>
    public class DrawElementInfo
    {
        public DrawElementInfo() { }
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; }
        public bool Visible { get; set; } = true;
        public ObjectPainter ElementPainter { get; set; }
        public ObjectInfoArgs ElementInfo { get; set; }
    }
    public class DrawElementInfoCollection : System.Collections.ObjectModel.Collection<DrawElementInfo> { }
    /// <summary>The filter button drawn in a column header.</summary>
    public class GridFilterButtonInfoArgs : ObjectInfoArgs { }
    public enum HeaderPositionKind { Left, Center, Right, Special }

    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
        public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) => e.Bounds;
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) { e.Cache = cache; painter?.DrawObject(e); }
    }
}

namespace DevExpress.Utils.Menu
{
    using DevExpress.Utils;
    public enum DXMenuItemPriority { Low, Normal, High }
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public DXMenuItem(string caption, EventHandler click, Image image, Image largeImage) : this(caption, click, image) { }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public Image ImageDisabled { get; set; }
        public Keys Shortcut { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DXMenuItemImageOptions ImageOptions { get; } = new DXMenuItemImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DXMenuItemPriority Priority { get; set; }
        public event EventHandler Click;
        public virtual void GenerateClickEvent() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem ToToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image ?? ImageOptions.Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            item.Click += (s, e) => GenerateClickEvent();
            return item;
        }
    }
    public class DXMenuItemImageOptions { public Image Image { get; set; } public Image SvgImage { get; set; } }
    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption) { Checked = check; Image = image; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        private bool isChecked;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        public override void GenerateClickEvent() { Checked = !Checked; base.GenerateClickEvent(); }
        internal override ToolStripItem ToToolStripItem()
        {
            var item = (ToolStripMenuItem)base.ToToolStripItem();
            item.Checked = Checked;
            return item;
        }
    }
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public event EventHandler BeforePopup;
        internal override ToolStripItem ToToolStripItem()
        {
            var item = (ToolStripMenuItem)base.ToToolStripItem();
            BeforePopup?.Invoke(this, EventArgs.Empty);
            foreach (DXMenuItem i in Items) item.DropDownItems.Add(i.ToToolStripItem());
            return item;
        }
    }
    public class DXMenuItemCollection : CollectionBase, IEnumerable<DXMenuItem>
    {
        public DXMenuItem this[int i] => (DXMenuItem)List[i];
        public DXMenuItem this[string caption] { get { foreach (DXMenuItem i in List) if (i.Caption == caption) return i; return null; } }
        public int Add(DXMenuItem item) => List.Add(item);
        public void Insert(int index, DXMenuItem item) => List.Insert(index, item);
        public void Remove(DXMenuItem item) => List.Remove(item);
        public bool Contains(DXMenuItem item) => List.Contains(item);
        public int IndexOf(DXMenuItem item) => List.IndexOf(item);
        public void AddRange(IEnumerable<DXMenuItem> items) { foreach (var i in items) List.Add(i); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        IEnumerator<DXMenuItem> IEnumerable<DXMenuItem>.GetEnumerator() { foreach (DXMenuItem i in List) yield return i; }
        public new IEnumerator<DXMenuItem> GetEnumerator() { foreach (DXMenuItem x in InnerList) yield return x; }
    }
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public ContextMenuStrip ToContextMenu()
        {
            var m = new ContextMenuStrip();
            foreach (DXMenuItem i in Items) { if (i.BeginGroup && m.Items.Count > 0) m.Items.Add(new ToolStripSeparator()); m.Items.Add(i.ToToolStripItem()); }
            return m;
        }
        public void ShowPopup(Control control, Point p) { if (Items.Count > 0) ToContextMenu().Show(control, p); }
    }
    public interface IDXMenuManager { }
}

namespace DevExpress.Utils.Animation { public class PushTransition { public object Parameters { get; set; } } public class Transition { public Control Control { get; set; } public object TransitionType { get; set; } } }
namespace DevExpress.Utils.Filtering.Internal { public enum CustomUIFilterType { List, Equals, DoesNotEqual, BeginsWith, EndsWith, Contains, DoesNotContain, Between, Greater, Less, IsBlank, IsNotBlank, Custom } }
namespace DevExpress.Utils.Design { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Utils.Extensions { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Utils.Localization { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Utils.Paint { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Utils.Serializing { public static class DxNamespacePlaceholder { } }
