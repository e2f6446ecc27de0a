/*
 * Hides or shows a row of controls in a container and closes or reopens the vertical gap that row
 * leaves. Children's Top values are recorded once per parent: for the form in the constructor, and
 * for other parents on first use. Layout decisions use those recorded values, so repeated toggles
 * compute the same gap. Hidden controls are tracked in a list and are disposed together with the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mirivex.Controls.FormFilters
{
	public class ControlHider
	{
		readonly List<Control> hidedControls = new List<Control>();

        private readonly Dictionary<Control, Dictionary<Control, int>> childControlsOriginalTops =
            new Dictionary<Control, Dictionary<Control, int>>();

		// form должен быть загружен
		public ControlHider(Form form)
		{
            SetChildControlsOriginalTops(form);
			form.Disposed += FormOnDisposed;
		}

        private void FormOnDisposed(object sender, EventArgs eventArgs)
        {
            foreach (Control c in hidedControls)
            {
                c.Dispose();
            }
        }

        /// <summary>
        /// Only children present at this point get an entry, but the dictionary lookups in
        /// CalcDelta and CompareTop need an entry for every child of the parent.
        /// </summary>
        private void SetChildControlsOriginalTops(Control parent)
        {
            childControlsOriginalTops[parent] = new Dictionary<Control, int>();
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                childControlsOriginalTops[parent][parent.Controls[i]] = parent.Controls[i].Top;
            }
        }

        public void SetControlLineVisibility(Control control, bool visible)
        {
            Control parent = control.Parent;
            if (parent == null)
                return;

            if (!childControlsOriginalTops.ContainsKey(parent))
                SetChildControlsOriginalTops(parent);

            // Returns when the control is already in the requested state: hidden and asked to
            // hide, or shown and asked to show.
            if (hidedControls.Contains(control) == !visible)
                return;

            parent.SuspendLayout();
            try
            {
                int delta = visible ? CalcDelta(control) : -CalcDelta(control);

                // The minimum height is shifted first so the new Height is not held back by the
                // old minimum; a zero minimum means none is set, so it is left alone.
                if (parent.MinimumSize.Height != 0)
                    parent.MinimumSize = new Size(parent.MinimumSize.Width, parent.MinimumSize.Height + delta);
                parent.Height = parent.Height + delta;

                foreach (Control controlParent in parent.Controls.Cast<Control>().ToList())
                {
                    // 1 means the sibling lies above this row; 0 means it shares the row, the
                    // control itself included; -1 means it lies below and is only moved.
                    int result = CompareTop(control, controlParent);

                    if (result != 1)
                    {
                        if (result == 0)
                        {
                            controlParent.Visible = visible;
                            if (visible)
                                hidedControls.Remove(controlParent);
                            else
                                hidedControls.Add(controlParent);
                        }
                        if (result == -1)
                        {
                            controlParent.Top = controlParent.Top + delta;
                        }
                    }
                }
            }
            finally
            {
                parent.ResumeLayout();
            }
        }

        /// <summary>
        /// The gap is the distance from the control's recorded Top to the nearest recorded Top
        /// below it among non-Label siblings, or the control's own height if nothing lies below.
        /// Example: recorded Tops of 40 and 65 give a gap of 25, so hiding moves lower controls up
        /// by 25 and shrinks the parent by 25.
        /// </summary>
        private int CalcDelta(Control control)
        {
            Control nextControl = null;
            Control parent = control.Parent;
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                if (!(parent.Controls[i] is Label))
                    if (childControlsOriginalTops[parent][parent.Controls[i]] > childControlsOriginalTops[parent][control])
                    {
                        if (nextControl == null || childControlsOriginalTops[parent][nextControl] > childControlsOriginalTops[parent][parent.Controls[i]])
                            nextControl = parent.Controls[i];
                    }
            }
            if (nextControl == null)
                return control.Height;
            else return childControlsOriginalTops[parent][nextControl] - childControlsOriginalTops[parent][control];
        }

        /// <summary>
        /// Compares the control's midpoint (recorded Top plus half its current height, using
        /// integer division) with the other control's recorded span. Example: Top 40 and Height 21
        /// give a midpoint of 50; a control at 36 with Height 20 spans 36 to 56 and returns 0,
        /// while one at 65 returns -1.
        /// </summary>
        private int CompareTop(Control myControl, Control anotherControl)
        {
            if (childControlsOriginalTops[myControl.Parent][myControl] + (myControl.Height)/2 >
                childControlsOriginalTops[myControl.Parent][anotherControl] + anotherControl.Height)
                return 1;
            if (childControlsOriginalTops[myControl.Parent][myControl] + (myControl.Height)/2 <
                childControlsOriginalTops[myControl.Parent][anotherControl])
                return -1;
            return 0;
        }

		// не нужна
        [Obsolete]
		public void SetControlLineVisible(Control control, bool visible) 
		{
			var thisForm = control.Parent as Form;
			if (thisForm == null)
				throw new Exception("Parent is not Form");

			if (hidedControls.Contains(control) == !visible)
				return;

            thisForm.SuspendLayout();

			int delta = visible ? CalcDelta(control) : -CalcDelta(control);

            if (thisForm.MinimumSize.Height != 0)
        		thisForm.MinimumSize = new Size(thisForm.MinimumSize.Width, thisForm.MinimumSize.Height + delta);
			int oldFormHeight = thisForm.Height;
			thisForm.Height = thisForm.Height + delta;

			var formHeigthChanged = thisForm.Height != oldFormHeight;

			foreach (Control controlParent in thisForm.Controls.Cast<Control>().ToList())
			{
				int result = CompareTop(control, controlParent);

				if (result != 1)
				{
					if (result == 0)
					{
						controlParent.Visible = visible;
						if (visible)
							hidedControls.Remove(controlParent);
						else
							hidedControls.Add(controlParent);
					}
					if (result == -1)
					{
						// If the form's height changed, every lower control moves by delta.
						// Otherwise only top-anchored controls move, and those also anchored to
						// the bottom shrink by delta so their bottom edge stays in place.
						if (formHeigthChanged || HasAnchor(controlParent, AnchorStyles.Top))
						{
							controlParent.Top = controlParent.Top + delta;
						}

						if (!formHeigthChanged && HasAnchor(controlParent, AnchorStyles.Top) && HasAnchor(controlParent, AnchorStyles.Bottom))
						{
							controlParent.Height = controlParent.Height - delta;
						}
					}
				}
			}

			thisForm.ResumeLayout();
		}

		private bool HasAnchor(Control control, AnchorStyles anchor)
		{
			return (control.Anchor & anchor) != 0;
		}
	}
}
