/*
 * Specialises the shared indicator list for purchase rows of the 223 report, keying each row by
 * ЗакупкаId.
 */
using Costs.Tools.Core;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Purchases counted in one indicator of the 223 small-business report.
    /// </summary>
    public class CustomОтчетСМП223ListControl : CustomОтчетСМПListControlBase<CustomОтчетСМП223ЗакупкаDto, CustomОтчетСМП223ListControlActions>, ICustomОтчетСМП223ListControl
    {
        /// <summary>
        /// The base takes the actions as refresh, add, remove, open and adds toolbar buttons in
        /// that order.
        /// </summary>
        public CustomОтчетСМП223ListControl()
            : base(x => x.ЗакупкаId, CustomОтчетСМП223ListControlActions.Refresh, CustomОтчетСМП223ListControlActions.Add,
                CustomОтчетСМП223ListControlActions.Remove, CustomОтчетСМП223ListControlActions.Open)
        {
        }
    }
}
