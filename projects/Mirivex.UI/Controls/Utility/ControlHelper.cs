/*
 * Static helpers for WinForms and DevExpress controls. They reveal a control hidden in tabs or
 * collapsed layout groups, map visibility enums to booleans, pause repainting through the Win32
 * WM_SETREDRAW message, and find an ancestor of a given type. Call SuspendDrawing and
 * ResumeDrawing as a pair around bulk changes, because painting stays off until the resume.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;
using Mirivex.Clr;

namespace Mirivex.Controls.Utility
{
    public static class ControlHelper
    {
        /// <summary>
        /// This declaration is private, so only the drawing helpers below send messages through it,
        /// and both message arguments are plain integers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private const int WM_SETREDRAW = 0x000B;
        
        /// <summary>
        /// if the control is inside of a hidden XtraTabPage or an unexpanded collapsible GroupBox, then the control would not be visible.
        /// this function will activate all the necessary containers.
        /// </summary>
        /// <param name="control">control to activate</param>
        public static void OpenTabsContainsControl(Control control)
        {
            // later holds the control visited on the previous pass, so it is null on the first
            // pass and the control itself is never treated as a layout container.
            Control cur = control, later = null;

            while (cur != null)
            {
                // activate the tab
                if (cur is TabPage)
                {
                    TabPage tabPage = (TabPage)cur;
                    TabControl tabControl = (TabControl)tabPage.Parent;
                    if (tabControl != null)
                    {
                        tabControl.SelectTab(tabPage);                        
                    }
                }
                // activate the DevEx tab
                if (cur is XtraTabPage)
                {
                    XtraTabPage tabPage = (XtraTabPage)cur;
                    XtraTabControl tabControl = tabPage.TabControl;
                    if (tabControl != null)
                    {
                        tabControl.SelectedTabPage = tabPage;
                    }
                }

                // activate the collapsible box
                if (later != null)
                {
                    // Every collapsed group in this ancestor's Items is expanded, not just the one
                    // that holds the control. Errors from expanding are swallowed so the walk goes
                    // on up to the top.
                    LayoutControl lcControl = cur as LayoutControl;
                    if (lcControl != null)
                    {
                        foreach (object o in lcControl.Items)
                        {
                            LayoutControlGroup lcg = o as LayoutControlGroup;
                            if (lcg != null)
                            {
                                if (!lcg.Expanded)
                                    try { lcg.Expanded = true; }
                                    catch { }
                            }
                        }                       
                    }
                }
                
                // move up to the parent
                later = cur;
                cur = cur.Parent;
            }
        }


        /// <summary>
        /// Only Always counts as visible; any other LayoutVisibility value reads as hidden.
        /// </summary>
        public static bool GetVisible(this LayoutControlGroup item)
        {
            return item.Visibility == LayoutVisibility.Always;
        }
        public static bool GetVisible(this LayoutControlItem item)
        {
            return item.Visibility == LayoutVisibility.Always;
        }

        /// <summary>
        /// The setters ignore a null item, while the getters dereference the item.
        /// </summary>
        public static void SetVisible(this LayoutControlItem item, bool visible)
        {
            if(item == null)
                return;
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public static void SetVisible(this LayoutControlGroup item, bool visible)
        {
            if(item == null)
                return;
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public static void SetVisible(this BarItem item, bool visible)
        {
            if(item == null)
                return;
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public static bool GetVisible(this BarItem item)
        {
            return item.Visibility == BarItemVisibility.Always;
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet. Painting stays
        /// suppressed until ResumeDrawing sends the message again with wParam 1.
        /// </summary>
        public static void SuspendDrawing(this Control target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) // user32 only on Windows; elsewhere painting is not held back
            SendMessage(target.Handle, ControlHelper.WM_SETREDRAW, 0, 0);
        }

        public static void ResumeDrawing(this Control target)
        {
            ResumeDrawing(target, true);
        }

        /// <summary>
        /// Pass redraw as false to turn painting back on without the immediate Refresh, for example
        /// when another repaint follows anyway.
        /// </summary>
        public static void ResumeDrawing(this Control target, bool redraw)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            SendMessage(target.Handle, ControlHelper.WM_SETREDRAW, 1, 0);

            if (redraw)
            {
                target.Refresh();
            }
        }

        /// <summary>
        /// The walk starts from the parent, so the child itself is never returned even if it is a
        /// T. It returns null as soon as the With step gives null before any T is found.
        /// </summary>
        public static T FindParent<T>(Control childControl)
            where T : Control
        {
            Control parent = childControl;
            do
            {
                parent = parent.With(p => p.Parent);
                if (parent == null) return null;
            } while (!(parent is T));
            return (T)parent;
        }
    }
}
