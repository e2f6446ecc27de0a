/*
 * Reports whether a tender plan marks purchase83st544 as true; a null plan or a missing element
 * gives false.
 */
namespace Costs.Eis.Scheme {
	using Mirivex.Clr;
	using Costs.Eis.Scheme.Fz44;

	public static class UtilExtensions {
		public static bool IsЛекарстваПоМедицинскимПоказаниям(this zfcs_tendePlanInfoType tenderPlanInfo) {
			if(tenderPlanInfo == null) return false;
			var indexFirst = tenderPlanInfo.ItemsElementName.TryFindIndex(x => x == ItemsChoiceType8.purchase83st544);
			if(indexFirst == null) return false;
			// Items and ItemsElementName are read as parallel arrays, so the found index picks the
			// value; a non-bool value gives false.
			return true.Equals(tenderPlanInfo.Items[indexFirst.Value]);
		}
	}
}
