/*
 * Price entry dialog contract. The rows are one bound ОчисткаЦенДляНМЦК collection, GetSelectedRow
 * reports the current row, and events report the add-row, delete-row and add-to-calculation
 * clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{

    public interface IВводЦенИзКПдляРасчетаНМЦК : IView
	{
		event EventHandler ДобавитьВРасчетНМЦКClicked;
		event EventHandler ДобавитьСтрокуClicked;
		event EventHandler УдалитьСтрокуClicked;
		IDataSource<ICollection<ОчисткаЦенДляНМЦК>> Цены { get; }

		ОчисткаЦенДляНМЦК GetSelectedRow();

		void Close();
	}
}
