/*
 * Presents one NavBar group as an observable bool whose Value is true when the group's container
 * is enabled. Setting Value writes Checked or Unchecked through the checker, and the checker's
 * GroupCheckStateChanged event is filtered down to this group and raised again as ValueChanged.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	public class NavBarGroupActivator : IObservableValueSource<bool>
	{
		private readonly DevExpress.XtraNavBar.NavBarGroup group;
		private readonly NavBarChecker checker;

		public event ValueActionHandler<bool> ValueChanged;
		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			ValueActionHandler<bool> handler = ValueChanged;
			if (handler != null)
			{
				// Reports the current Value whenever it is called, whether or not the value
				// changed.
				handler(this, new ValueEventArgs<bool>(Value));
			}
		}

		public NavBarGroupActivator(NavBarChecker checker, DevExpress.XtraNavBar.NavBarGroup group)
		{
			this.checker = checker;
			this.group = group;
			// Through this subscription the checker holds a reference to the activator for as long
			// as the checker itself exists.
			checker.GroupCheckStateChanged += OnGroupCheckStateChanged;
		}

		public bool Value
		{
			get { return checker.IsGroupContainerEnabled(group); }
			set {
				// Assigning the current value raises nothing, because SetGroupCheckState fires
				// only when the enabled state flips.
				checker.SetGroupCheckState(group, value ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
			}
		}

		private void OnGroupCheckStateChanged(DevExpress.XtraNavBar.NavBarGroup changedGroup, bool isEnabled)
		{
			// Compares references, so events for other groups on the same checker are ignored.
			if (changedGroup != group)
			{
				return;
			}
			ValueActionHandler<bool> groupValueChanged = ValueChanged;
			if (groupValueChanged != null)
			{
				groupValueChanged(this, new ValueEventArgs<bool>(isEnabled));
			}
		}
	}
}
