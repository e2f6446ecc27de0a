/*
 * Registry view contract for РасчетНМЦКДляЛекарств that adds a repeat-calculation event and a
 * setter to enable or disable that action.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// интерфейс реестра расчетов НМЦК
	/// </summary>
	public interface IРасчетНМЦКДляЛекарствDictionaryView : IDictionaryView
	{
		void ПовторныйРасчетSetEnabled(bool enabled);
		event EventHandler СоздатьПовторныйРасчет;
	}
}
