/*
 * Registry view contract that adds one event passing the chosen РасчетНМЦКАнализРынка to its
 * handlers as the event argument.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
	/// <summary>
	/// интерфейс реестра расчетов НМЦК
	/// </summary>
	public interface IРасчетНМЦКАнализРынкаDictionaryView : IDictionaryView
	{
		event EventHandler<РасчетНМЦКАнализРынка> ПеренестиРасчетВВеб;
	}
}
