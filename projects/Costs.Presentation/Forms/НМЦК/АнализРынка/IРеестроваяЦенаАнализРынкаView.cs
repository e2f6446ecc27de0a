/*
 * Declares a delegate that receives an old and a new СтрокаРасчетаНМЦКАнализРынка, and a view for
 * one РеестроваяЦенаАнализРынка. SetValue loads that value, and the OK and delete events report
 * the user's choice.
 */
using System;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
	public delegate void НМЦКСтрокаРасчетаАнализРынкаEditHandler(СтрокаРасчетаНМЦКАнализРынка стараяСтрока,
		СтрокаРасчетаНМЦКАнализРынка новаяСтрока);

	public interface IРеестроваяЦенаАнализРынкаView : IView
	{
		event EventHandler OkClicked;
		IDataSource<decimal?> ЦенаЗаЕдиницу { get; }
		IDataSource<string> КоммерческоеПредложение { get; }
		event EventHandler DeleteClicked;

		/// <summary>
		/// The string argument identifies what to open.
		/// </summary>
		event EventHandler<string> OpenContractInEISClicked;

		void SetValue(РеестроваяЦенаАнализРынка value);

		void Close();
	}
}
