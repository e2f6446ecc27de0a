/*
 * A view refreshed from an IОтчетСмп223Calculator plus a manual-entry flag.
 */
using Costs.Tools.Core;

namespace Costs.Presentation.View.Controls
{
    public interface IОтчетСМП223АвтоПоказателиView
    {
        void UpdateView(
            IОтчетСмп223Calculator calculator,
            bool сгозВведенВручную);
    }
}
