/*
 * Exposes purchase-editor members through its view interfaces and defines a bool value source that
 * ties a check box to a tab page's visibility. A user toggling the box shows or hides the page and
 * notifies listeners; setting Value from code updates both silently, then signals ValueSet.
 */
#region using

using System;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Presentation.Forms.Закупки;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.UICommon;

#endregion

namespace Costs.Forms.Закупки
{
	public partial class ЗакупкаEditView : EditorViewBase, IЗакупкаEditView
	{
		public IDataSource<bool> ЗакрытНаСайтеГосЗакупок
		{
			// Uses the full contract control's source when GetFullКонтрактEditControl returns one,
			// otherwise the simplified control's.
			get { return GetFullКонтрактEditControl()?.ЗакрытНаСайтеГосЗакупок ?? контрактУпрощенныйEditControl.ЗакрытНаСайтеГосЗакупок; }
		}

		bool IЗакупкаEditView.IsClosed { get { return IsClosed; } }

		DialogResult IEditorViewOk.ShowDialog()
		{
			return ShowDialog();
		}

		private class PageVisibleDateSource : IObservableValueSource<bool>
		{
			private readonly XtraTabPage tabPage;
			private readonly CheckEdit checkEdit;
			private readonly Func<bool> addCondition;
			/// <summary>
			/// Nesting counter; while above zero, OnValueChanged reports nothing, so the setter's
			/// own change of the check box raises no ValueChanged.
			/// </summary>
			private int _supressEvents;

			public event ValueActionHandler<bool> ValueChanged;
			public event EventHandler ValueSet;

			public PageVisibleDateSource(XtraTabPage tabPage, CheckEdit checkEdit)
			{
				this.tabPage = tabPage;
				this.checkEdit = checkEdit;
				checkEdit.CheckStateChanged += CheckEditCheckStateChanged;
			}

			public void FireValueChanged()
			{
				// Unlike OnValueChanged, this ignores the counter and always reports the current
				// value.
				ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
			}

			public bool Enabled { get; set; } = true;

			private void CheckEditCheckStateChanged(object sender, EventArgs e)
			{
				// With Enabled false, toggling the box changes neither the page nor listeners.
				if (Enabled)
				{
					tabPage.PageVisible = checkEdit.Checked;
					OnValueChanged();
				}
			}

			private void OnValueChanged()
			{
				if (_supressEvents > 0) return;
				if (ValueChanged != null)
					ValueChanged(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(checkEdit.Checked)));
			}

			public bool Value
			{
				get { return checkEdit.Checked; }
				set
				{
					_supressEvents++;
					try
					{
						if (value != checkEdit.Checked)
						{
							checkEdit.Checked = value;
							OnValueChanged();
						}
						// Applied even when the value is unchanged, so the page matches the box
						// after a toggle made while Enabled was false.
						tabPage.PageVisible = checkEdit.Checked;
					}
					finally
					{
						_supressEvents--;
					}
					ValueSet.InvokeHandler(this, null);
				}
			}
		}
	}
}
