/*
 * Draws a thin bar that the user drags vertically to change the height of the section above it. A
 * left mouse press records the current offset from the parent's top and captures the mouse. While
 * captured, each move raises OnMoving with the pointer's offset from the parent's top. Pressing
 * Escape during capture raises OnMoving with the recorded offset, restoring the earlier height,
 * and releases the capture. _leftMouseButtonPressed drives the pressed look in both drawing paths.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace Mirivex.Controls.GroupList.Sections
{
	public class HeaderSectionEdgeMovingEventArg : EventArgs
	{
		/// <summary>
		/// This is an offset from the parent section's top, not an absolute coordinate.
		/// </summary>
		public int NewLocation { get; private set; }
		public HeaderSectionEdgeMovingEventArg(int newLocation)
		{
			NewLocation = newLocation;
		}
	}

	public class HeaderSectionEdge : Section
	{
		private int _oldPos;
		private bool _leftMouseButtonPressed;

		public event EventHandler<HeaderSectionEdgeMovingEventArg> OnMoving;

		#region Creation
		public HeaderSectionEdge(ISectionHost hostControl) : base(hostControl)
		{
		}
		#endregion

		#region Public overrides
		/// <summary>
		/// Layout is empty, so the owning container has to set Size and Location.
		/// </summary>
		public override void Layout(GraphicsSettings gs, Size maximumSize)
		{
		}

		public override void Paint(GraphicsSettings gs, Rectangle clipRect)
		{
			Rectangle boundsRectangle = Rectangle;
			// With visual styles, the pressed, hot or normal header element is drawn and the
			// method returns early; without them, a flat fill gets a border that is sunken while
			// the button is pressed.
			if (VisualStyleRenderer.IsSupported)
			{
				GetRenderer().DrawBackground(gs.Graphics, boundsRectangle);
				return;
			}
			gs.Graphics.FillRectangle(SystemBrushes.Control, boundsRectangle);

			if (_leftMouseButtonPressed)
				ControlPaint.DrawBorder3D(gs.Graphics, boundsRectangle, Border3DStyle.Sunken);
			else
				ControlPaint.DrawBorder3D(gs.Graphics, boundsRectangle, Border3DStyle.Raised);
		}

		private VisualStyleRenderer GetRenderer()
		{
			VisualStyleElement element;
			// Pressed takes priority over hot, and hot takes priority over normal.
			if (_leftMouseButtonPressed)
			{
				element = VisualStyleElement.Header.Item.Pressed;
			}
			else if (Host.SectionMouseOver == this)
			{
				element = VisualStyleElement.Header.Item.Hot;
			}
			else
			{
				element = VisualStyleElement.Header.Item.Normal;
			}
			return new VisualStyleRenderer(element);
		}

		public override void MouseEnter()
		{
			base.MouseEnter();
			Invalidate();
		}

		public override void MouseLeave()
		{
			// This resets the split cursor that MouseMove sets.
			Host.Cursor = Cursors.Default;
			base.MouseLeave();
			Invalidate();
		}

		public override void MouseDown(MouseEventArgs e)
		{
			base.MouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				// For example, a parent top of 100 and an edge top of 124 give 24, the height
				// before the drag.
				_oldPos = HostBasedRectangle.Top - Parent.HostBasedRectangle.Top;

				Host.StartMouseCapture(this);
				_leftMouseButtonPressed = true;
			}
			Invalidate();
		}

		public override void MouseUp(MouseEventArgs e)
		{
			base.MouseUp(e);
			// Capture is released only when no drag is in progress and this edge holds it; the
			// pressed flag is cleared in every case.
			if ((!Host.IsInDragOperation) &&
				(Host.SectionWithMouseCapture == this))
			{
				Host.EndMouseCapture();
			}
			_leftMouseButtonPressed = false;
			Invalidate();
		}

		public override void MouseMove(Point pt, MouseEventArgs e)
		{
			// The split cursor is set on every move, even without capture.
			Host.Cursor = Cursors.HSplit;
			if (Host.SectionWithMouseCapture == this && OnMoving != null)
			{
				// For example, a pointer Y of 140 with a parent top of 100 reports 40.
				OnMoving(this, new HeaderSectionEdgeMovingEventArg(pt.Y - Parent.HostBasedRectangle.Top));
			}
		}

		public override void KeyDown(KeyEventArgs e)
		{
			base.KeyDown(e);

			if (e.KeyCode == Keys.Escape)
			{
				if (Host.SectionWithMouseCapture == this)
				{
					CancelMouseCapture();
				}
			}
		}

		public override void CancelMouseCapture()
		{
			_leftMouseButtonPressed = false;
			Host.Cursor = Cursors.Default;
			base.CancelMouseCapture();
			if (OnMoving != null)
			{
				// Reporting _oldPos lets the listener restore the height the section had when the
				// drag began.
				OnMoving(this, new HeaderSectionEdgeMovingEventArg(_oldPos));
			}
			Host.EndMouseCapture();
		}
		#endregion
	}
}
