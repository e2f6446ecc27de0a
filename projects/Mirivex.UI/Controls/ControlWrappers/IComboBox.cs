/*
 * Wraps a combo box. It exposes the underlying control, selection by index or by item, and
 * enumeration of items, and it batches item changes between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace Mirivex.Controls.ControlWrappers
{
	public interface IComboBox
	{
		[NotNull]	Control GetControl();
		event EventHandler SelectedIndexChanged;
		int SelectedIndex { get; set; }
		object SelectedItem { get; set; }

		IEnumerable Items { get; }

		void BeginUpdate();
		void EndUpdate();
		void Clear();

		void Add(object item);
	}
}
