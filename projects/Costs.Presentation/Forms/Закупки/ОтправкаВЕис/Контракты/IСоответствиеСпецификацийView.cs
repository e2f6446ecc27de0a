/*
 * Modal dialog contract that takes a СоответствиеСпецификацийКонтрактаИИзвещения list, reports
 * success as bool and returns the edited list from GetResultList.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты
{
	public interface IСоответствиеСпецификацийView
	{
		event EventHandler ОшибкаПриНажатииГотово;
		bool ShowDialogView(List<СоответствиеСпецификацийКонтрактаИИзвещения> sourceList);
		List<СоответствиеСпецификацийКонтрактаИИзвещения> GetResultList();
	}
}
