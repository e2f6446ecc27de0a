using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК
{
	/// <summary>
	/// интерфейс формы поиска поставщиков для вычисления НМЦК
	/// </summary>
	public interface IПоискПоставщиковView : IView
	{
		/// <summary>
		/// Base search form whose results are added to the price calculation.
		/// </summary>
		event EventHandler ДобавитьВРасчетНМЦКClicked;

		bool AddButtonEnabled { get; set; }

		void Close();
	}
}
