/*
 * View for one registry price of a med device. It exposes price, price used in the calculation,
 * VAT rates, commercial offer and quantity as data sources, and raises events for opening a
 * contract, delete, OK and pushing the price back into the calculation.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public interface IРеестроваяЦенаМедИзделияView : IView
    {
        /// <summary>
        /// The string argument is handed to subscribers with the event, unlike the other events
        /// here, which carry no payload.
        /// </summary>
        event EventHandler<string> ОткрытьКонтрактВЕИСClicked;
        event EventHandler DeleteClicked;
        event EventHandler OkClicked;
        event EventHandler НадоОбновитьЦенуВРасчет;
        IDataSource<decimal?> ЦенаЗаЕдиницу { get; }
        IDataSource<decimal?> ЦенаДляРасчета { get; }
        IDataSource<СтавкиНДС> СтавкиНдс { get; }
        IDataSource<string> КоммерческоеПредложение { get; }
        IDataSource<decimal> Количество { get; }
        /// <summary>
        /// Loads a whole РеестроваяЦенаМедИзделия at once, alongside the per-field data sources
        /// above.
        /// </summary>
        void SetValue(РеестроваяЦенаМедИзделия value);
        void Close();
    }
}
