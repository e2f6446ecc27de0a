/*
 * Keeps a set of editors that share one list of suggestion strings. Clicking an editor makes it
 * the active control. If that editor's text is empty, ShowToolTip is raised with the list, with
 * new lines stripped for display. OnToolTipSelect then writes the chosen entry, with new lines
 * restored, into that editor. SetToolTips replaces the list, and UpdateAndGetToolTips moves the
 * editors' current texts to its front.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Controls
{
	public class ControlCollectionAutoComplete<T> : IAutoCompleteDataSource where T : BaseEdit
	{
		private readonly List<string> _toolTipList = new List<string>();
		private readonly List<T> _controlList = new List<T>();

		private T _activeControl;

		public ControlCollectionAutoComplete(string attributeName)
		{
			if (attributeName.IsNullOrEmpty())
			{
				throw new ArgumentNullException();
			}
			AttributeName = attributeName;
		}

		/// <summary>
		/// This property, Width and ToolTipLocation all read the active control, which stays null
		/// until a registered editor is clicked.
		/// </summary>
		Control IAutoCompleteDataSource.Control
		{
			get { return _activeControl; }
		}

		public string LocationName { get; set; }
		public string AttributeName { get; private set; }

		public int Width
		{
			get { return _activeControl.Width; }
		}

		public Point ToolTipLocation
		{
			get
			{
				var p = new Point(0, _activeControl.Height);
				return _activeControl.PointToScreen(p);
			}
		}

		public event ObjectHandler<IList<object>> ShowToolTip = delegate { };

		public void OnToolTipSelect(object sender, ObjectEventArgs<int> eventArgs)
		{
			// An index past the end gives an empty string: with 3 entries, index 5 clears the
			// editor's text.
			var str = _toolTipList.Count > eventArgs.Value ? _toolTipList[eventArgs.Value] : "";
			_activeControl.Text = Transform(str);
		}

		public void SetToolTips(IEnumerable<object> obj)
		{
			_toolTipList.Clear();
			// Cast requires every item to be a string, and Distinct keeps the first copy of each
			// in its original order.
			var strs = obj.Cast<string>().Distinct();
			_toolTipList.AddRange(strs);
		}

		public IEnumerable<object> UpdateAndGetToolTips()
		{
			// Current editor texts go to the front of the list; an earlier copy of a text is removed
			// first, so repeated calls do not let the stored list grow.
			foreach (var control in _controlList)
			{
				AddTooltipFromControl(control);
			}

			return _toolTipList.Distinct();
		}

		public void AddControl(T control)
		{
			// Skipping duplicates keeps OnClick subscribed only once per editor.
			if (_controlList.Contains(control))
			{
				return;
			}

			_controlList.Add(control);
			control.Click += OnClick;
		}

		public void RemoveControl(T control)
		{
			if (!_controlList.Contains(control))
			{
				return;
			}

			_controlList.Remove(control);
			control.Click -= OnClick;
		}

		private void OnClick(object sender, EventArgs eventArgs)
		{
			_activeControl = (T) sender;
			if (_activeControl.Text.IsNullOrEmpty())
			{
				ShowToolTip(this, _toolTipList.Select(Format).ToList<object>());
			}
		}

		private string Format(string str)
		{
			return str.RemoveAllNewLineCharacter();
		}

		private string Transform(string x)
		{
			if (x != null)
			{
				x = x.RestoreNewLineCharacters();
			}
			return x;
		}

		private void AddTooltipFromControl(T control)
		{
			var str = Transform(control.Text);
			if (str.IsNullOrEmpty())
			{
				return;
			}
			// Moves the text to the front: with the list [a, b, c] and editor text c, the list
			// becomes [c, a, b].
			_toolTipList.Remove(str);
			_toolTipList.Insert(0, str);
		}
	}
}
