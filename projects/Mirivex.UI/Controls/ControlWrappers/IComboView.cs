/*
 * Combo view contract like IComboBox. It can also remove one value or a sequence of values,
 * exposes the hosted control as a property, and can disable scrolling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
	public interface IComboView
	{
		event EventHandler SelectedIndexChanged;

		int SelectedIndex { get; set; }
		object SelectedItem { get; set; }
		void Clear();
		void Add(object value);
		void Remove(object value);
		void Remove(IEnumerable<object> values);
		Control Control { get; }
		void BeginUpdate();
		void EndUpdate();
		void DisableScroll();
	}
}
