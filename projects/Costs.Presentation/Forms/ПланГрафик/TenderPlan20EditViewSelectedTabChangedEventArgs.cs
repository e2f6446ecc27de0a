/*
 * Event arguments for a tab change on the plan edit view, carrying the previous and the next tab,
 * set only by the constructor.
 */
namespace Costs.Presentation.Forms.ПланГрафик
{

	using System;

	public class TenderPlan20EditViewSelectedTabChangedEventArgs : EventArgs
	{
		public TenderPlan20ViewTabs Prev { get; private set; }

		public TenderPlan20ViewTabs Next { get; private set; }

		public TenderPlan20EditViewSelectedTabChangedEventArgs(TenderPlan20ViewTabs prev, TenderPlan20ViewTabs next)
		{
			Prev = prev;
			Next = next;
		}
	}
}
