// Stands in for DevExpress WinForms: look-and-feel and skins, splash and wait forms, editor painters/view-infos,
// calendar args, button panels, image cache, localizers and the namespaces the code only imports; plain stand-ins
// written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public class UserLookAndFeel
    {
        private static UserLookAndFeel defaultLf;
        /// <summary>
        /// The owner argument is ignored, so each instance stands alone and does not follow a
        /// parent's look and feel.
        /// </summary>
        public UserLookAndFeel(object owner) { }
        public static UserLookAndFeel Default => defaultLf ?? (defaultLf = new UserLookAndFeel(null));
        public string SkinName { get; set; } = "DevExpress Style";
        public string ActiveSkinName => SkinName;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public LookAndFeelStyle ActiveStyle => Style;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        /// <summary>
        /// This returns the instance itself even when UseDefaultLookAndFeel is true, whereas in
        /// DevExpress that setting resolves to the default look and feel.
        /// </summary>
        public UserLookAndFeel ActiveLookAndFeel => this;
        public event EventHandler StyleChanged;
        /// <summary>
        /// StyleChanged is raised only here; setting Style or calling SetFlatStyle,
        /// SetUltraFlatStyle or SetStyle3D raises no event in this stub.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The palette argument is ignored; only the skin name is applied.
        /// </summary>
        public void SetSkinStyle(string skinName, string palette) => SetSkinStyle(skinName);
        public void SetDefaultStyle() { }
        public void SetFlatStyle() { Style = LookAndFeelStyle.Flat; }
        public void SetUltraFlatStyle() { Style = LookAndFeelStyle.UltraFlat; }
        public void SetStyle3D() { Style = LookAndFeelStyle.Style3D; }
        public void SetWindowsXPStyle() { }
        public void Assign(UserLookAndFeel lf) { if (lf != null) { SkinName = lf.SkinName; Style = lf.Style; } }
        public void Reset() { }
        public UserLookAndFeel GetActiveLookAndFeel() => this;
    }
    public class DefaultLookAndFeel : Component { public DefaultLookAndFeel() { } public DefaultLookAndFeel(IContainer c) { c?.Add(this); } public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default; }
}

namespace DevExpress.Skins
{
    public class SkinColors
    {
        public Color GetColor(string name) => name != null && name.IndexOf("Text", StringComparison.OrdinalIgnoreCase) >= 0 ? SystemColors.ControlText : name != null && name.IndexOf("Hyperlink", StringComparison.OrdinalIgnoreCase) >= 0 ? Color.Blue : SystemColors.Control;
        /// <summary>
        /// This always returns defaultColor, whereas DevExpress returns the skin's own color
        /// whenever the skin defines that name.
        /// </summary>
        public Color GetColor(string name, Color defaultColor) => defaultColor;
        public Color this[string name] => GetColor(name);
    }
    public class SkinElement { public SkinColors Colors { get; } = new SkinColors(); public SkinColors Color2 => Colors; public SkinElementColor Color { get; } = new SkinElementColor(); public SkinElementInfoShim Image { get; } = new SkinElementInfoShim(); public object Properties { get; } = new Hashtable(); }
    public class SkinElementColor { public Color BackColor { get; set; } = SystemColors.Control; public Color ForeColor { get; set; } = SystemColors.ControlText; public Color SolidImageCenterColor => BackColor; }
    public class SkinElementInfoShim { }
    public class Skin
    {
        public SkinColors Colors { get; } = new SkinColors();
        public SkinColors CommonColors => Colors;
        /// <summary>
        /// Any name gives a new, empty element, whereas DevExpress gives null for an element the
        /// skin does not define.
        /// </summary>
        public SkinElement this[string name] => new SkinElement();
        public object Properties { get; } = new Hashtable();
        public string Name { get; set; } = "DevExpress Style";
        public Color GetSystemColor(Color c) => c;
    }
    public static class CommonSkins
    {
        /// <summary>
        /// Each call returns a new blank Skin, so no skin value is kept between calls and colors
        /// come from the system-color fallback in SkinColors.GetColor.
        /// </summary>
        public static Skin GetSkin(object lookAndFeel) => new Skin();
        public const string SkinForm = "Form", SkinButton = "Button", SkinLabel = "Label", SkinGroupPanel = "GroupPanel", SkinTextBorder = "TextBorder";
    }
    public static class EditorsSkins
    {
        public static Skin GetSkin(object lookAndFeel) => new Skin();
        public const string SkinHyperlinkTextColor = "HyperLinkTextColor", SkinCheckBox = "CheckBox", SkinProgressBar = "ProgressBar";
    }
    public static class GridSkins { public static Skin GetSkin(object lf) => new Skin(); }
    public static class RibbonSkins { public static Skin GetSkin(object lf) => new Skin(); }
    public static class BarSkins { public static Skin GetSkin(object lf) => new Skin(); }
    public static class CommonColors { public const string WindowText = "WindowText", Window = "Window", DisabledText = "DisabledText", Control = "Control", ControlText = "ControlText", HighlightText = "HighlightText", Highlight = "Highlight", Info = "Info", InfoText = "InfoText", Critical = "Critical", Warning = "Warning", Question = "Question", Information = "Information", HotTrackedColor = "HotTrackedColor", ReadOnly = "ReadOnly", DisabledControl = "DisabledControl"; }
    public class SkinContainer { public string SkinName { get; set; } public Skin GetSkin(string product) => new Skin(); }
    public class SkinContainerCollection : List<SkinContainer> { public SkinContainer this[string name] => this.FirstOrDefault(s => s.SkinName == name); }
    public class SkinManager
    {
        private static readonly SkinManager def = new SkinManager();
        public static SkinManager Default => def;
        /// <summary>The library's own skins (the ones the program names when it prunes and applies them).</summary>
        public SkinContainerCollection Skins { get; } = new SkinContainerCollection
        {
            new SkinContainer { SkinName = "DevExpress Style" }, new SkinContainer { SkinName = "DevExpress Dark Style" }, new SkinContainer { SkinName = "VS2010" },
            new SkinContainer { SkinName = "Seven Classic" }, new SkinContainer { SkinName = "Office 2010 Blue" }, new SkinContainer { SkinName = "Office 2010 Black" },
            new SkinContainer { SkinName = "Office 2010 Silver" }, new SkinContainer { SkinName = "Office 2013" }, new SkinContainer { SkinName = "Office 2013 Dark Gray" },
            new SkinContainer { SkinName = "Office 2013 Light Gray" }, new SkinContainer { SkinName = "Visual Studio 2013 Blue" }, new SkinContainer { SkinName = "Visual Studio 2013 Light" },
            new SkinContainer { SkinName = "Visual Studio 2013 Dark" }, new SkinContainer { SkinName = "Office 2016 Colorful" }, new SkinContainer { SkinName = "Office 2016 Dark" },
            new SkinContainer { SkinName = "Office 2016 Black" }, new SkinContainer { SkinName = "The Bezier" },
        };
        /// <summary>
        /// The form-skin switches do nothing, and AllowFormSkins stays false even after
        /// EnableFormSkins, unlike DevExpress, where enabling form skins draws skinned title bars.
        /// </summary>
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
        public static void DisableFormSkins() { }
        public static void DisableMdiFormSkins() { }
        public static bool AllowFormSkins => false;
        /// <summary>Adds the user skins of a skin assembly: each public string[] SkinInfoN property of its
        /// DevExpress.UserSkins classes gives a skin's name (element 0) and resource prefix.</summary>
        public bool RegisterAssembly(System.Reflection.Assembly asm)
        {
            if (asm == null) return false;
            var infos = asm.GetExportedTypes().Where(t => t.Namespace == "DevExpress.UserSkins" && t.GetConstructor(Type.EmptyTypes) != null)
                .SelectMany(t => t.GetProperties().Where(p => p.Name.StartsWith("SkinInfo") && p.PropertyType == typeof(string[]))
                    .Select(p => (string[])p.GetValue(Activator.CreateInstance(t)))).Where(i => i != null && i.Length > 0).ToList();
            foreach (var i in infos) if (Skins[i[0]] == null) Skins.Add(new SkinContainer { SkinName = i[0] });
            return infos.Count > 0;
        }
        public void RegisterSkins(object o) { }
        public Skin GetSkin(string product, string skinName) => new Skin();
        public Skin GetSkin(string product, object lf) => new Skin();
        public static void SetupSkins() { }
        public static void SaveChoosenSkin() { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }
    public enum ParentFormState { Locked, Unlocked }
    /// <summary>A splash form (a borderless form).</summary>
    public class SplashScreen : XtraEditors.XtraForm
    {
        public SplashScreen() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
        public bool ShowMode { get; set; }
        public void SendCommand(Enum cmd, object arg) => ProcessCommand(cmd, arg);
    }
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterParent; ShowInTaskbar = false; }
        public virtual void SetCaption(string caption) { Text = caption; }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
    public class DemoWaitForm : WaitForm
    {
        private readonly XtraWaitForm.ProgressPanel panel = new XtraWaitForm.ProgressPanel { Dock = DockStyle.Fill };
        public DemoWaitForm() { ClientSize = new Size(260, 66); Controls.Add(panel); }
        public override void SetCaption(string caption) { base.SetCaption(caption); panel.Caption = caption; }
        public override void SetDescription(string description) { panel.Description = description; }
    }

    /// <summary>
    /// Shows one splash/wait form at a time, on the UI thread and without a message loop of its own (a second loop
    /// hangs Mono's X11 forms while the UI thread scrolls): the callers show and close it from the UI thread (editors,
    /// the start, ProgressForm.Wait around work done there) as well as from worker and thread-pool tasks that the UI
    /// thread may wait on, so a call from another thread is posted to the UI thread and never waits. The last call
    /// wins: a close that comes before or during the show leaves no form. A wait form is placed over its parent.
    /// </summary>
    public class SplashScreenManager : Component
    {
        private static readonly SplashScreenManager def = new SplashScreenManager();
        private static readonly object sync = new object();
        private static Form current;
        private static bool wanted;
        private static Type wantedType;
        private static Form wantedParent;
        private static Control keptFocus;
        public SplashScreenManager() { }
        public SplashScreenManager(IContainer c) { c?.Add(this); }
        public SplashScreenManager(Form parent, Type splashFormType, bool useFadeIn, bool useFadeOut) { ParentForm = parent; ActiveSplashFormTypeInfo = splashFormType; }
        public static SplashScreenManager Default => wanted ? def : null;
        public Form ParentForm { get; set; }
        public Type ActiveSplashFormTypeInfo { get; set; }
        public bool IsSplashFormVisible => wanted;
        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }
        public bool ClosingDelay { get; set; }
        /// <summary>
        /// The fade-in and fade-out flags are ignored in every overload; the form appears and
        /// disappears at once.
        /// </summary>
        public static void ShowForm(Type type) => ShowForm(null, type, false, false, false);
        public static void ShowForm(Type type, bool useFadeIn, bool useFadeOut) => ShowForm(null, type, useFadeIn, useFadeOut, false);
        public static void ShowForm(Form parent, Type type) => ShowForm(parent, type, false, false, false);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut) => ShowForm(parent, type, useFadeIn, useFadeOut, false);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            lock (sync)
            {
                if (wanted)
                {
                    if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form is already shown.");
                    return;
                }
                wanted = true;
                wantedType = type;
                wantedParent = parent;
            }
            OnUi(Apply);
        }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwIfOpened, ParentFormState state) => ShowForm(parent, type, useFadeIn, useFadeOut, throwIfOpened);
        /// <summary>
        /// The start position, location and parent-form state are ignored, so the form is placed
        /// only by Apply, over a visible parent or at the form's own start position.
        /// </summary>
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, SplashFormStartPosition pos, Point location, ParentFormState state) => ShowForm(parent, type, useFadeIn, useFadeOut, false);

        /// <summary>Runs <paramref name="action"/> on the UI thread: at once on it (or before any form is open), else posted.</summary>
        private static void OnUi(Action action)
        {
            Form ui = null;
            var forms = Application.OpenForms;
            for (var i = forms.Count - 1; i >= 0 && ui == null; i--)
                try { ui = forms[i] != null && !forms[i].IsDisposed && forms[i].IsHandleCreated ? forms[i] : null; }
                catch (ArgumentOutOfRangeException) { }
            if (ui == null || !ui.InvokeRequired) { action(); return; }
            try { ui.BeginInvoke(action); }
            catch (InvalidOperationException) { OnUi(action); }
        }

        /// <summary>On the UI thread: shows or closes the form as the last call asked.</summary>
        private static void Apply()
        {
            Type type;
            Form parent;
            lock (sync)
            {
                if (current != null && current.IsDisposed) current = null;
                if (wanted == (current != null)) return;
                type = wantedType;
                parent = wantedParent;
            }
            if (current != null)
            {
                var f = current;
                current = null;
                // on the close Mono hands the focus to the active document's first control: a control that kept it through
                // the wait keeps it after
                var kept = keptFocus != null && keptFocus.Focused ? keptFocus : null;
                keptFocus = null;
                f.Close();
                f.Dispose();
                if (kept != null && !kept.IsDisposed && !kept.Focused) kept.Focus();
                return;
            }
            // as the library's, the form takes no focus: the control that has it (a box typed into) keeps it
            keptFocus = Application.OpenForms.Cast<Form>().Select(XtraTab.XtraTabControl.FocusedIn).FirstOrDefault(c => c != null);
            var form = (Form)Activator.CreateInstance(type);
            form.TopMost = form is WaitForm;
            if (parent != null && !parent.IsDisposed && parent.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(parent.Left + (parent.Width - form.Width) / 2, parent.Top + (parent.Height - form.Height) / 2);
            }
            current = form;
            form.Show();
            if (keptFocus != null && !keptFocus.Focused) keptFocus.Focus();
            form.Refresh();
        }

        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            lock (sync)
            {
                if (!wanted) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form is not shown."); return; }
                wanted = false;
            }
            OnUi(Apply);
        }
        /// <summary>
        /// The delay is ignored and the form closes at once, whereas DevExpress waits that many
        /// milliseconds before closing.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int delay, Form parentForm) => CloseForm(throwExceptionIfAlreadyClosed);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int delay, Form parentForm, bool waitForClose) { CloseForm(throwExceptionIfAlreadyClosed); parentForm?.Activate(); }
        public void ShowWaitForm() { if (ActiveSplashFormTypeInfo != null) ShowForm(ParentForm, ActiveSplashFormTypeInfo); }
        public void CloseWaitForm() => CloseForm(false);
        public void SetWaitFormCaption(string caption) => OnUi(() => (current as WaitForm)?.SetCaption(caption));
        public void SetWaitFormDescription(string description) => OnUi(() => (current as WaitForm)?.SetDescription(description));
        public void SendCommand(Enum cmd, object arg) => OnUi(() =>
        {
            if (current is SplashScreen s) s.ProcessCommand(cmd, arg);
            else if (current is WaitForm w) w.ProcessCommand(cmd, arg);
        });
        public static void ActivateParentOnSplashFormClosing(bool a) { }
    }
}

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : Panel
    {
        private readonly Label caption = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 20, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 20 };
        private readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top, Height = 10 };
        public ProgressPanel() { Controls.Add(bar); Controls.Add(description); Controls.Add(caption); }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public bool ShowCaption { get => caption.Visible; set => caption.Visible = value; }
        public bool ShowDescription { get => description.Visible; set => description.Visible = value; }
        /// <summary>
        /// The appearance, image, border and animation settings are stored but never applied to the
        /// labels or the marquee bar.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public int AnimationToTextDistance { get; set; }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public Image Image { get; set; }
        public int WaitAnimationType { get; set; }
        public int LineAnimationElementType { get; set; }
        public bool AutoHeight { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public int BarAnimationElementThickness { get; set; }
        public System.Drawing.ContentAlignment ContentAlignment { get; set; }
        public int BarAnimationElementLength { get; set; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs : Utils.Drawing.GraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(ViewInfo.BaseEditViewInfo viewInfo, Utils.Drawing.GraphicsCache cache, Rectangle bounds) : base(cache, bounds) { ViewInfo = viewInfo; }
        public ViewInfo.BaseEditViewInfo ViewInfo { get; }
    }
    /// <summary>
    /// The base painter draws nothing, so only CheckEditPainter produces output in this stub.
    /// </summary>
    public class BaseEditPainter { public virtual void Draw(ControlGraphicsInfoArgs info) { } }
    public class BaseControlPainter : BaseEditPainter { }
    public class CheckEditPainter : BaseEditPainter
    {
        /// <summary>
        /// This draws a plain Windows check box rather than a skinned glyph, and an indeterminate
        /// state is drawn as unchecked.
        /// </summary>
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            var state = info.ViewInfo is ViewInfo.CheckEditViewInfo c ? c.CheckState : CheckState.Unchecked;
            var r = info.Bounds;
            var box = new Rectangle(r.X + Math.Max(0, (r.Width - 13) / 2), r.Y + Math.Max(0, (r.Height - 13) / 2), 13, 13);
            ControlPaint.DrawCheckBox(info.Graphics, box, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(Repository.RepositoryItem item) { Item = item; }
        public Repository.RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public Utils.Drawing.ObjectState State { get; set; }
        public virtual void CalcViewInfo(Graphics g) { }
        public void CalcViewInfo(Graphics g, MouseButtons b, Point p, Rectangle bounds) { Bounds = bounds; }
        public string DisplayText => Item?.GetDisplayText(EditValue) ?? "";
        public bool AllowDrawFocusRect { get; set; }
        public bool ShowErrorIcon { get; set; }
        public string ErrorIconText { get; set; }
        public ErrorTypeShim ErrorType { get; set; }
        public bool FillBackground { get; set; } = true;
        public Image ErrorIcon { get; set; }
    }
    public enum ErrorTypeShim { None }
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(Repository.RepositoryItem item) : base(item) { }
        public CheckState CheckState { get => (Item as Repository.RepositoryItemCheckEdit)?.GetStateByValue(EditValue) ?? CheckState.Unchecked; set => EditValue = (Item as Repository.RepositoryItemCheckEdit)?.GetValueByState(value) ?? (value == CheckState.Checked); }
    }
    public class TextEditViewInfo : BaseEditViewInfo { public TextEditViewInfo(Repository.RepositoryItem item) : base(item) { } }
    public class ButtonEditViewInfo : TextEditViewInfo { public ButtonEditViewInfo(Repository.RepositoryItem item) : base(item) { } }
}
namespace DevExpress.XtraEditors.Repository
{
}
namespace DevExpress.XtraEditors.Calendar
{
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public DateTime Date { get; set; }
        public Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public AppearanceObject Style { get; } = new AppearanceObject();
        public bool Selected { get; set; }
        public bool Inactive { get; set; }
        public bool Holiday { get; set; }
        public bool Today { get; set; }
        public bool Handled { get; set; }
        public bool Disabled { get; set; }
        public Repository.DateEditCalendarViewType View { get; set; }
        public bool Highlighted { get; set; }
        public Rectangle ContentBounds { get; set; }
        public bool IsPressed { get; set; }
        public object ViewInfo { get; set; }
    }
    public enum ViewType { Month, Year, Years, YearsGroup, Quarter }
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
    /// <summary>
    /// DateTimeChanged is never raised, even when the date changes through the calendar or through
    /// DateTime or EditValue.
    /// </summary>
    public class CalendarControl : MonthCalendar { public DateTime DateTime { get => SelectionStart; set => SetDate(value); } public object EditValue { get => SelectionStart; set { if (value is DateTime d) SetDate(d); } } public event EventHandler DateTimeChanged; }
}
namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton { string Caption { get; set; } bool Visible { get; set; } bool Enabled { get; set; } object Tag { get; set; } }
    public class BaseButtonCollection : CollectionBase
    {
        public object this[int i] => List[i];
        public int Add(object b) => List.Add(b);
        public void AddRange(object[] buttons) { foreach (var b in buttons) List.Add(b); }
    }
}
namespace DevExpress.XtraEditors.Filtering { public static class DxNamespacePlaceholder { } }

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        private static readonly ImageResourceCache def = new ImageResourceCache();
        public static ImageResourceCache Default => def;
        /// <summary>No image library here: returns a small blank image of the size named in the path (16 or 32).</summary>
        public Image GetImage(string path) { var size = path != null && path.Contains("32x32") ? 32 : 16; return new Bitmap(size, size); }
        public Image GetImageById(string id, ImageSize size, ImageType type) => new Bitmap(size == ImageSize.Size32x32 ? 32 : 16, size == ImageSize.Size32x32 ? 32 : 16);
        /// <summary>
        /// This is always empty, whereas the DevExpress cache lists the keys of its image
        /// resources.
        /// </summary>
        public string[] GetAllResourceKeys() => new string[0];
    }
    public enum ImageSize { Any, Size16x16, Size32x32 }
    public enum ImageType { Colored, GrayScaled, Office2013 }
}

namespace DevExpress.XtraScheduler
{
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        public object SchedulerControl { get; set; }
        public DateTime DateTime { get => SelectionStart; set => SetDate(value); }
        public DateTime EditValue { get => SelectionStart; set => SetDate(value); }
        public bool ShowWeekNumbers2 { get; set; }
        /// <summary>The first weekday as System.DayOfWeek, kept on the calendar as its Day.</summary>
        public new DayOfWeek FirstDayOfWeek { get => base.FirstDayOfWeek == Day.Default ? DayOfWeek.Monday : (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7); set => base.FirstDayOfWeek = (Day)(((int)value + 6) % 7); }
        /// <summary>
        /// HighlightHolidays, CalendarAppearance, BorderStyle, the navigation-button switches and
        /// StyleController are stored only; OnPaint does not read them.
        /// </summary>
        public Utils.DefaultBoolean HighlightHolidays { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;
        public event EventHandler EditDateModified;
        public event EventHandler DateTimeChanged;
        /// <summary>
        /// Selection is a separate list that is not linked to SelectionStart and SelectionEnd, so
        /// adding dates to it selects nothing and picking dates does not fill it.
        /// </summary>
        public DatesCollection Selection { get; } = new DatesCollection();
        public CalendarAppearanceShim CalendarAppearance { get; } = new CalendarAppearanceShim();
        public XtraEditors.Repository.RepositoryItemTimeEdit CalendarTimeProperties { get; } = new XtraEditors.Repository.RepositoryItemTimeEdit();
        public event EventHandler EditValueChanged;
        public XtraEditors.Controls.CalendarInactiveDaysVisibility InactiveDaysVisibility { get; set; }
        public XtraEditors.Repository.CalendarSelectionMode SelectionMode { get; set; }
        public bool ShowMonthNavigationButtons2 { get; set; }
        public DefaultBoolean ShowMonthNavigationButtons { get; set; }
        public DefaultBoolean ShowYearNavigationButtons { get; set; }
        public bool ShowTodayButton { get; set; }
        public XtraEditors.IStyleController StyleController { get; set; }
        protected override void OnDateChanged(DateRangeEventArgs e) { base.OnDateChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>Mono draws the title, its buttons and the today line, but its weekday names and day numbers come out blank
        /// (its text format drops a line taller than its cells). Over its layout (cells a font height high and 1.8 wide, below a
        /// title two heights high) the weekday names are drawn here, and each day cell is cleared and handed to
        /// CustomDrawDayNumberCell (its bounds a pixel short of the next cell, so a frame drawn round them stays whole), the
        /// selected day highlighted; its number is drawn when no handler did.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = Font.Height, w = (int)Math.Ceiling(1.8 * h), x = ShowWeekNumbers ? w + 1 : 1;
            var first = GetDisplayRange(false).Start.AddDays(-7);
            var cache = new Utils.Drawing.GraphicsCache(e);
            var right = new StringFormat { Alignment = StringAlignment.Far };
            for (int i = 0; i < 49; i++)
            {
                var date = first.AddDays(i);
                var cell = new Rectangle(x + i % 7 * w, 1 + (2 + i / 7) * h, w - 1, h - 1);
                var content = new Rectangle(cell.X, cell.Y, w - 3, h - 1);
                if (i < 7) { cache.DrawString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(date.DayOfWeek), Font, ForeColor, content, right); continue; }
                cache.FillRectangle(BackColor, new Rectangle(cell.X, cell.Y, w, h));
                var args = new XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs { Cache = cache, Date = date, Bounds = cell, ContentBounds = content, Selected = date >= SelectionStart && date <= SelectionEnd, Today = date == DateTime.Today };
                args.Highlighted = args.Selected;
                CustomDrawDayNumberCell?.Invoke(this, args);
                if (!args.Handled) cache.DrawString(date.Day.ToString(), Font, ForeColor, args.ContentBounds, right);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class DatesCollection : List<DateTime> { }
    public class CalendarAppearanceShim { public AppearanceObject DayCell { get; } = new AppearanceObject(); public AppearanceObject DayCellSelected { get; } = new AppearanceObject(); public AppearanceObject DayCellSpecial { get; } = new AppearanceObject(); public AppearanceObject DayCellHoliday { get; } = new AppearanceObject(); public AppearanceObject Header { get; } = new AppearanceObject(); public AppearanceObject WeekDay { get; } = new AppearanceObject(); public AppearanceObject WeekNumber { get; } = new AppearanceObject(); public AppearanceObject DayCellToday { get; } = new AppearanceObject(); public AppearanceObject DayCellInactive { get; } = new AppearanceObject(); public AppearanceObject DayCellHighlighted { get; } = new AppearanceObject(); public AppearanceObject CalendarHeader { get; } = new AppearanceObject(); }
}
namespace DevExpress.XtraScheduler.Drawing.Themes { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraScheduler.Storage { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraScheduler.UI { public static class DxNamespacePlaceholder { } }

namespace DevExpress.XtraPrinting
{
    public enum HtmlExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum TextExportMode { Value, Text }
    public class ExportOptionsBase { public TextExportMode TextExportMode { get; set; } }
    public class HtmlExportOptions : ExportOptionsBase { public bool TableLayout { get; set; } public HtmlExportMode ExportMode { get; set; } public string CharacterSet { get; set; } public bool EmbedImagesInHTML { get; set; } public string Title { get; set; } public bool RemoveSecondarySymbols { get; set; } }
    public class PdfExportOptions : ExportOptionsBase { public bool ConvertImagesToJpeg { get; set; } public int ImageQuality { get; set; } }
    public class XlsExportOptions : ExportOptionsBase { public bool ShowGridLines { get; set; } public string SheetName { get; set; } public bool ExportHyperlinks { get; set; } public Export.ExportType ExportType { get; set; } }
    public class XlsxExportOptions : XlsExportOptions { public XlsxExportOptions() { } public XlsxExportOptions(TextExportMode mode) { TextExportMode = mode; } }
    public class XlsExportOptionsEx : XlsExportOptions { public event Export.CustomizeCellEventHandler CustomizeCell; public bool AllowGrouping { get; set; } public bool AllowFixedColumns { get; set; } public bool AllowSortingAndFiltering { get; set; } public bool ShowTotalSummaries { get; set; } }
    public class XlsxExportOptionsEx : XlsxExportOptions
    {
        public XlsxExportOptionsEx() { }
        public XlsxExportOptionsEx(TextExportMode mode) : base(mode) { }
        public event Export.CustomizeCellEventHandler CustomizeCell;
        public Utils.DefaultBoolean AllowGrouping { get; set; }
        public Utils.DefaultBoolean AllowFixedColumns { get; set; }
        public Utils.DefaultBoolean AllowSortingAndFiltering { get; set; }
        public Utils.DefaultBoolean ShowTotalSummaries { get; set; }
        public Utils.DefaultBoolean ShowGroupSummaries { get; set; }
        public Utils.DefaultBoolean AllowCellMerge { get; set; }
        public Utils.DefaultBoolean ShowColumnHeaders { get; set; }
        public Utils.DefaultBoolean AllowLookupValues { get; set; }
        public Utils.DefaultBoolean ApplyFormattingToEntireColumn { get; set; }
        public Utils.DefaultBoolean AllowConditionalFormatting { get; set; }
        public Utils.DefaultBoolean AllowHyperLinks { get; set; }
        public Utils.DefaultBoolean AllowBandHeaderCellMerge { get; set; }
        public Utils.DefaultBoolean SuppressEmptyStrings { get; set; }
        public bool ShowPageTitle { get; set; }
        public Utils.DefaultBoolean ShowBandHeaders { get; set; }
        public Utils.DefaultBoolean RightToLeftDocument { get; set; }
        public Utils.DefaultBoolean AllowCombinedBandAndColumnHeaderCellMerge { get; set; }
    }
    public class CsvExportOptions : ExportOptionsBase { public string Separator { get; set; } = ";"; public System.Text.Encoding Encoding { get; set; } }
    public class PrintingSystem : Component { }
}
namespace DevExpress.XtraPrinting.Native
{
    public static class DxNamespacePlaceholder { }

    /// <summary>Collection helpers of the printing library's native namespace.</summary>
    public static class CollectionHelper
    {
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, System.Action<T> action)
        {
            foreach (var item in source) action(item);
        }
    }
}
namespace DevExpress.Printing { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraReports.UI { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Xpo { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Xpo.DB { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Xpo.Helpers { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Office.Utils
{
    public static class DxNamespacePlaceholder { }
    /// <summary>Unit conversion: a document unit is 1/300 inch.</summary>
    public static class Units
    {
        public static System.Drawing.Rectangle DocumentsToPixels(System.Drawing.Rectangle r, float dpiX, float dpiY)
            => System.Drawing.Rectangle.FromLTRB((int)(r.Left * dpiX / 300f), (int)(r.Top * dpiY / 300f), (int)(r.Right * dpiX / 300f), (int)(r.Bottom * dpiY / 300f));
    }
}
namespace DevExpress.Charts.Native { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Spreadsheet { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Spreadsheet.Export { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraSpreadsheet.Commands { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraSpreadsheet.Menu { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraSpreadsheet.Model { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraSpreadsheet.Utils { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraSpreadsheet.Layout { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Spreadsheet.Layout { public static class DxNamespacePlaceholder { } }
