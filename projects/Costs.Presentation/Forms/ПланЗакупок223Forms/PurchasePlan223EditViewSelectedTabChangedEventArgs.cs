namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{

	using System;

	/// <summary>
	/// Carries the tab that was left and the tab that was opened, in that order
	/// (the 223 plan editor's counterpart of TenderPlan20EditViewSelectedTabChangedEventArgs).
	/// </summary>
	public class PurchasePlan223EditViewSelectedTabChangedEventArgs : EventArgs
	{
		public PurchasePlan223ViewTabs Prev { get; private set; }

		public PurchasePlan223ViewTabs Next { get; private set; }

		public PurchasePlan223EditViewSelectedTabChangedEventArgs(PurchasePlan223ViewTabs prev, PurchasePlan223ViewTabs next)
		{
			Prev = prev;
			Next = next;
		}
	}
}
