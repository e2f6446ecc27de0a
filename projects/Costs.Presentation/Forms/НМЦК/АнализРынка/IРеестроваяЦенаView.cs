using System;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    /// <summary>
    /// Dialog for one price of a market-analysis row. It loads through SetValue and reports back
    /// only through its events.
    /// </summary>
    public interface IРеестроваяЦенаView : IView
    {
        /// <summary>
        /// The string argument is the registry number of the contract to open.
        /// </summary>
        event EventHandler<string> ОткрытьКонтрактВЕИСClicked;
        event EventHandler DeleteClicked;
        event EventHandler OkClicked;
        IDataSource<decimal?> Цена { get; }
        IDataSource<decimal?> Количество { get; }
        IDataSource<string> КоммерческоеПредложение { get; }
        void SetValue(РеестроваяЦенаАнализРынка value);
    }
}
