/*
 * The view is refreshed by UpdateView from a calculator, a manual-entry flag and a profile
 * manager. It exposes a nullable СгозВручную source and raises recalculate and entered events.
 */
using System;
using Costs.Tools.Core;

namespace Costs.Presentation.View.Controls
{
    public interface IОтчетСМПАвтоПоказателиView
    {
        void UpdateView(
            IОтчетСмпCalculator calculator,
            bool сгозВведенВручную,
            IПрофильОтчетаСмпManager профильОтчетаСмпManager);

        Mirivex.UICommon.IDataSource<Decimal?> СгозВручную { get; }

        event EventHandler ПересчитатьСгозПоКонтрактамClicked;

        event EventHandler СгозВведен;
    }
}
