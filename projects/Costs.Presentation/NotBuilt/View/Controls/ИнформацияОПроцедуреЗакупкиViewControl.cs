/*
 * Exposes a DevExpress layout group's visibility as an observable boolean. Reading returns the
 * group's Visible flag, and writing switches its Visibility and raises ValueSet. The group's own
 * Hidden and Shown events are relayed as ValueChanged, carrying the current value.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Domain.ПГ20;
using Costs.Licensing;
using Costs.Domain;
using Costs.Domain.ПГ;
using Mirivex.UICommon;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.View.Controls
{
    public partial class ИнформацияОПроцедуреЗакупкиViewControl : DevExpress.XtraEditors.XtraUserControl, IИнформацияОПроцедуреЗакупкиView
    {
        private class LayoutGroupVisibleObservableSource : IObservableValueSource<bool>
        {
            public event ValueActionHandler<bool> ValueChanged;
            public event EventHandler ValueSet;

            /// <summary>
            /// Lets the owner push the current visibility to subscribers on demand, outside any
            /// Hidden or Shown event.
            /// </summary>
            public void FireValueChanged()
            {
                ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
            }

            private readonly DevExpress.XtraLayout.LayoutGroup group;
            public bool Value
            {
                get => group.Visible;
                // The setter does not raise ValueChanged; that comes only from FireValueChanged or
                // from the Hidden and Shown handler.
                set
                {
                    group.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    ValueSet.InvokeHandler(this, null);
                }
            }

            public LayoutGroupVisibleObservableSource(DevExpress.XtraLayout.LayoutGroup group)
            {
                this.group = group;
                // One handler serves both events because it reports Value, not the direction of
                // the change.
                this.group.Hidden += VisibleChanged;
                this.group.Shown += VisibleChanged;
            }

            private void VisibleChanged(object sender, EventArgs eventArgs)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
                }
            }
        }
    }
}
