/*
 * Specialises the shared indicator list for purchase rows of the small-business report, keying
 * each row by ЗакупкаId.
 */
using Costs.Tools.Core;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Purchases counted in one indicator of the small-business report.
    /// </summary>
    public class CustomОтчетСМПListControl : CustomОтчетСМПListControlBase<CustomОтчетСМПЗакупкаDto, CustomОтчетСМПListControlActions>, ICustomОтчетСМПListControl
    {
        /// <summary>
        /// The base takes the actions as refresh, add, remove, open and adds toolbar buttons in
        /// that order.
        /// </summary>
        public CustomОтчетСМПListControl()
            : base(x => x.ЗакупкаId, CustomОтчетСМПListControlActions.Refresh, CustomОтчетСМПListControlActions.Add,
                CustomОтчетСМПListControlActions.Remove, CustomОтчетСМПListControlActions.Open)
        {
        }
    }
}
