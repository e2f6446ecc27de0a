/*
 * Wrapper contract for a checked list. It fills items inside BeginUpdate and EndUpdate, checks or
 * unchecks them, returns the checked items and signals changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
	interface ICheckedListBoxControl<T>
	{
		void BeginUpdate();
		void EndUpdate();

		void Clear();

		void Fill(IList<T> dataSource);

		bool Check(T obj);
		void UnCheckAll();
		IList<T> GetChecked();

		event EventHandler CheckedChanged;
	}
}
