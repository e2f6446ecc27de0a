/*
 * Exposes a DevExpress layout group's visibility as an observable boolean. Reads return the
 * group's Visible state, and writes set its Visibility. Hidden and Shown events from the group are
 * turned into ValueChanged notifications.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
	public partial class ИнформацияОПроцедуреЗакупкиViewControl : Costs.Presentation.UIMappings.IИнформацияОПроцедуреЗакупкиView
	{
		private class LayoutGroupVisibleObservableSource : IObservableValueSource<bool>
		{
			private readonly DevExpress.XtraLayout.LayoutGroup group;

			public event ValueActionHandler<bool> ValueChanged;
			public event EventHandler ValueSet;

			/// <summary>
			/// Lets the owner push the current visibility to subscribers without waiting for a
			/// Hidden or Shown event.
			/// </summary>
			public void FireValueChanged()
			{
				ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
			}

			public bool Value
			{
				get { return group.Visible; }
				set
				{
					group.Visibility = value
						? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
						: DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

					// Raised on every assignment, even when the visibility does not change.
					ValueSet.InvokeHandler(this, null);
				}
			}

			public LayoutGroupVisibleObservableSource(DevExpress.XtraLayout.LayoutGroup group)
			{
				this.group = group;

				// Both events share one handler, which reads the current value from the getter.
				this.group.Hidden += VisibleChanged;
				this.group.Shown += VisibleChanged;
			}

			private void VisibleChanged(object sender, EventArgs eventArgs)
			{
				ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
			}
		}
	}
}
