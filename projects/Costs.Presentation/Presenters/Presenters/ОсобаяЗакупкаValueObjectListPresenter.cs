/*
 * A list presenter for special purchases of the plan-schedule that raises DataEdited after every
 * add, update, single removal or bulk removal. An owner can react to any change in the list
 * through one event.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПГ20;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Presenters
{
	public class ОсобаяЗакупкаValueObjectListPresenter : SimpleFillValueObjectListPresenter<ОсобаяЗакупкаПланаГрафикаЗакупок>
	{
		public event EventHandler DataEdited;

		public ОсобаяЗакупкаValueObjectListPresenter(IValueObjectListView<ОсобаяЗакупкаПланаГрафикаЗакупок> valueObjectListView,
													Func<IModalExtendedEditor<ОсобаяЗакупкаПланаГрафикаЗакупок>> editorProvider,
													bool allowUpdate = true)
			: base(valueObjectListView, () => editorProvider(), allowUpdate)
		{
		}

		protected override void OnObjectAdded(ObjectEventArgs<ОсобаяЗакупкаПланаГрафикаЗакупок> e)
		{
			this.FireEdited();
		}

		protected override void OnObjectRemoved(ObjectEventArgs<ОсобаяЗакупкаПланаГрафикаЗакупок> e)
		{
			this.FireEdited();
		}

		protected override void OnObjectUpdated(ObjectEventArgs<ОсобаяЗакупкаПланаГрафикаЗакупок> e)
		{
			this.FireEdited();
		}

		protected override void OnObjectsRemoved(ObjectEventArgs<IList<ОсобаяЗакупкаПланаГрафикаЗакупок>> e)
		{
			this.FireEdited();
		}

		private void FireEdited()
		{
			// The list view is passed as the event sender.
			DataEdited.InvokeHandler(view);
		}
	}
}
