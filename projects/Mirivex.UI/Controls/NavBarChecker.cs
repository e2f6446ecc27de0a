/*
 * Extender component that adds a Checkable property to NavBarControl and draws a check box in
 * front of the captions of groups whose Tag holds Checked or Unchecked. Each group keeps its state
 * in its Tag as a CheckState: Unchecked collapses the group and disables its control container,
 * and every other Tag counts as enabled. SetCheckable resets the state of every group and hooks or
 * unhooks the caption drawing and mouse click handlers. A click on the box, or on the whole header
 * when ExpandOnHeaderClick is set, flips the state through SetGroupCheckState. That method raises
 * GroupCheckStateChanged when the enabled state flips, and NavBarGroupActivator listens to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	[ProvideProperty("Checkable", typeof(NavBarControl))]
	public class NavBarChecker : Component, IExtenderProvider
	{
		private const int CHECK_INDENT = 0x5;
        /// <summary>
        /// Set while the painter redraws a caption, so any CustomDrawGroupCaption raised during
        /// that redraw returns early instead of recursing.
        /// </summary>
        private bool isLocked;

        /// <summary>
        /// Editor settings used only to create the painter and view info for each drawn box.
        /// </summary>
        RepositoryItemCheckEdit GroupEdit { get; set; }

		public event Action<DevExpress.XtraNavBar.NavBarGroup, bool> GroupCheckStateChanged;

		public NavBarChecker()
		{
			GroupEdit = new RepositoryItemCheckEdit();
		}

		#region IExtenderProvider

		/// <summary>
		/// Holds only controls that are currently checkable, because SetCheckable(false) removes
		/// the entry; GetCheckable therefore returns false for both unknown and disabled controls.
		/// </summary>
		Dictionary<NavBarControl, bool> controlStates = new Dictionary<NavBarControl, bool>();

		public void SetCheckable(NavBarControl navBarControl, bool checkable)
		{
			if (!controlStates.ContainsKey(navBarControl))
			{
				controlStates.Add(navBarControl, checkable);
			}
			controlStates[navBarControl] = checkable;

			// Unsubscribing first keeps repeated SetCheckable(true) calls from attaching the
			// handlers twice.
			navBarControl.CustomDrawGroupCaption -= NavBarControlCustomDrawGroupCaption;
			navBarControl.MouseClick -= NavBarControlMouseClick;

            // Turning checking on starts every group as Unchecked, which collapses it and disables
            // its container. Turning it off marks every group Checked, so all groups are enabled
            // again.
            CheckState checkState = checkable ? CheckState.Unchecked : CheckState.Checked;
            foreach (NavBarGroup group in navBarControl.Groups)
            {
                SetGroupCheckState(group, checkState);
            }

            if (checkable)
			{
				navBarControl.CustomDrawGroupCaption += NavBarControlCustomDrawGroupCaption;
				navBarControl.MouseClick += NavBarControlMouseClick;
			}
			else
			{
				controlStates.Remove(navBarControl);
			}
		}

		[DefaultValue(false)]
		public bool GetCheckable(NavBarControl navBarControl)
		{
		    if (!controlStates.ContainsKey(navBarControl))
		    {
                return false;
		    }

            return controlStates[navBarControl];
		}

		[DefaultValue(false)]
		[Browsable(true)]
		public bool ExpandOnHeaderClick { get; set; }

		#endregion


		/// <summary>
		/// Each call returns a new activator that subscribes to GroupCheckStateChanged.
		/// </summary>
		public IObservableValueSource<bool> GetNavBarGroupActivator(NavBarGroup group)
		{
			return new NavBarGroupActivator(this, group);
		}

		public void SetGroupCheckState(NavBarGroup group, CheckState checkstate )
        {
		    // The event fires only when the enabled state flips. For example, going from Unchecked
		    // to Checked moves from false to true and fires, while setting Checked on a group
		    // whose Tag was null stays true and fires nothing.
		    bool isPrevEnabled = IsGroupContainerEnabled(group);
            group.Tag = checkstate;
            UpdateGroupState(group);

            bool isNextEnabled = IsGroupContainerEnabled(group);
            if (isPrevEnabled != isNextEnabled && GroupCheckStateChanged != null)
		    {
                GroupCheckStateChanged(group, isNextEnabled);
		    }
        }

        private int GetCheckBoxWidth()
	    {
	        return 20;
	    }

        private Rectangle GetCaptionBounds(Rectangle originalCaptionBounds)
	    {
	        // Only X moves and the width is kept; for example, a caption at X=10 with width 100
	        // becomes X=30 with width 100.
	        return new Rectangle(
	            originalCaptionBounds.Location.X + GetCheckBoxWidth(),
	            originalCaptionBounds.Location.Y,
	            originalCaptionBounds.Width,
	            originalCaptionBounds.Height);
	    }

	    private Rectangle GetCheckBoxBounds(Rectangle originalCaptionBounds)
	    {
	        // The box takes the left 20 pixels of the original caption at full height; for
	        // example, a caption at (10,5,100,18) gives a box at (10,5,20,18).
	        return new Rectangle(
                originalCaptionBounds.Left,
                originalCaptionBounds.Top,
	            GetCheckBoxWidth(),
                originalCaptionBounds.Height);
	    }

		private void NavBarControlCustomDrawGroupCaption(object sender, CustomDrawNavBarElementEventArgs e)
		{
		    var navBarControl = sender as NavBarControl;
		    if (navBarControl == null)
		    {
		        return;
		    }

            if (isLocked)
            {
                return;
            }

			NavGroupInfoArgs info = (NavGroupInfoArgs)e.ObjectInfo;
		    // Groups whose Tag is not Checked or Unchecked keep the default drawing.
		    if (!IsDrawCheckBoxGroup(info.Group))
		    {
		        return;
		    }

		    try
		    {
                isLocked = true;

                BaseNavGroupPainter painter = navBarControl.View.CreateGroupPainter(navBarControl);

                // The shifted bounds are applied only for the painter call and then restored, so
                // info keeps its original caption rectangle for any later readers.
                Rectangle oldCaptionBounds = info.CaptionBounds;
                Rectangle newCaptionBounds = GetCaptionBounds(oldCaptionBounds);
                Rectangle chekBoxBounds = GetCheckBoxBounds(oldCaptionBounds);

                info.CaptionBounds = newCaptionBounds;
                painter.DrawObject(info);
                info.CaptionBounds = oldCaptionBounds;

			    // The box appears checked when the group is enabled; setting Handled stops the
			    // default caption drawing from painting over it.
			    DrawCheckBox(e.Graphics, chekBoxBounds, IsGroupContainerEnabled(info.Group));
                e.Handled = true;
            }
		    finally
		    {
		        // Cleared in finally so that an exception during painting does not make this
		        // handler skip every later caption.
		        isLocked = false;
		    }
		}

		protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
		{
            // A new painter and view info are made for each draw; EditValue chooses the checked or
            // unchecked look, and CalcViewInfo runs after Bounds is set.
            BaseEditPainter painter = GroupEdit.CreatePainter();
            BaseEditViewInfo viewInfo = GroupEdit.CreateViewInfo();
		    viewInfo.EditValue = Checked;
			viewInfo.Bounds = r;
			viewInfo.CalcViewInfo(g);
			var info = new ControlGraphicsInfoArgs(viewInfo, new GraphicsCache(g), r);
			painter.Draw(info);
			info.Cache.Dispose();
		}

		private NavBarViewInfo GetNavBarView(NavBarControl barControl)
		{
			// Reads the control's non-public ViewInfo property through reflection and returns it
			// as a NavBarViewInfo.
			return typeof(NavBarControl).GetProperty("ViewInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barControl, null) as NavBarViewInfo;
		}

		private bool IsCheckBox(NavBarGroup group, Point p)
		{
			NavBarControl navBarControl = group.NavBar;
			NavBarViewInfo viewInfo = GetNavBarView(navBarControl);
			// Recalculated against the client area before group bounds are read, so the bounds
			// match the current layout.
			viewInfo.Calc(navBarControl.ClientRectangle);
			NavGroupInfoArgs args = viewInfo.GetGroupInfo(group);
			return GetCheckBoxBounds(args.CaptionBounds).Contains(p);
		}

		private bool IsCaption(NavBarGroup group, Point p)
		{
			NavBarControl navBarControl = group.NavBar;
			NavBarViewInfo viewInfo = GetNavBarView(navBarControl);
			viewInfo.Calc(navBarControl.ClientRectangle);
			NavGroupInfoArgs args = viewInfo.GetGroupInfo(group);
			return GetCaptionBounds(args.CaptionBounds).Contains(p);
		}

		private void NavBarControlMouseClick(object sender, MouseEventArgs e)
		{
            var navBarControl = sender as NavBarControl;
		    if (navBarControl == null)
		    {
                return;
		    }

			NavBarHitInfo hitInfo = navBarControl.CalcHitInfo(e.Location);
			if (hitInfo.Group == null)
			{
				return;
			}
			
			// With ExpandOnHeaderClick set, a click on the box or the shifted caption toggles the
			// group without the IsDrawCheckBoxGroup test below; SwitchCheckState still ignores
			// Tags other than Checked and Unchecked.
			if (ExpandOnHeaderClick && (IsCaption(hitInfo.Group, e.Location) || IsCheckBox(hitInfo.Group, e.Location)))
			{
				SwitchCheckState(hitInfo.Group);
				return;
			}
			
			// Otherwise only a click inside the box area toggles the group, and only for groups
			// that show a box.
			if (IsCheckBox(hitInfo.Group, e.Location) && IsDrawCheckBoxGroup(hitInfo.Group))
			{
				SwitchCheckState(hitInfo.Group);
			}
		}

		private void SwitchCheckState(NavBarGroup group)
		{
		    // Any other Tag, including Indeterminate and null, is left unchanged.
		    if (Equals(group.Tag, CheckState.Checked))
		    {
		        SetGroupCheckState(group, CheckState.Unchecked);
		    }
		    else if (Equals(group.Tag, CheckState.Unchecked))
		    {
		        SetGroupCheckState(group, CheckState.Checked);
		    }
		}

		public bool IsGroupContainerEnabled(NavBarGroup group)
		{
		    // Only Unchecked disables a group; Checked, Indeterminate, null or any other Tag
		    // counts as enabled.
		    return Equals(group.Tag, CheckState.Unchecked) == false;
		}

		private bool IsDrawCheckBoxGroup(NavBarGroup group)
		{
		    if (Equals(group.Tag, CheckState.Checked))
		    {
		        return true;
		    }

		    return Equals(group.Tag, CheckState.Unchecked);
		}

        private void UpdateGroupState(NavBarGroup group)
        {
            bool isEnabled = IsGroupContainerEnabled(group);
            // Expansion follows the enabled state, so unchecking a group also collapses it.
            group.Expanded = isEnabled;

            if (group.ControlContainer != null)
        	{
            	group.ControlContainer.Enabled = isEnabled;
        	}
        }

        public bool CanExtend(object extendee)
        {
            // Limits the Checkable property to NavBarControl instances, matching the
            // ProvideProperty attribute.
            return extendee is NavBarControl;
        }
	}
}
