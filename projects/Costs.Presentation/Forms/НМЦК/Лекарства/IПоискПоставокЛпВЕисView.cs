/*
 * Extends the supplier search view with multi-row selection of SupplyRecordBase results and with
 * selection-change and load events.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public interface IПоискПоставокЛпВЕисView : IПоискПоставщиковView
	{
		List<SelectedRow<SupplyRecordBase>> GetSelectedRows();

		event EventHandler SelectionChanged;
		event EventHandler Load;
	}
}
