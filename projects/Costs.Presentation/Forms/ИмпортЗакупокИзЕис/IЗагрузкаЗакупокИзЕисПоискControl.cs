/*
 * Contract between the search-and-load control and its presenter. The presenter reads and restores
 * the search inputs through getter/setter pairs: filter code, start date, the 44 and 223 flags,
 * заказчик and parts. The control raises StartSearchClick and НачатьЗагрузкуClick with those
 * values packed into event args. The presenter then pushes results and progress back through
 * SetVisualState, SetЗакупки, UpdateStatuses and the count setters.
 */
using System.Collections.Generic;
using System.Drawing;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
	internal interface IЗагрузкаЗакупокИзЕисПоискControl
	{
		event System.EventHandler TimerTick;
		event System.EventHandler Closing;
		event System.EventHandler CancelSearch;
		event System.EventHandler<ЗакупкаSearchParamsEventArgs> StartSearchClick;

		event System.EventHandler<ЗакупкаInfosAndPartsEventArgs> НачатьЗагрузкуClick;

		event System.EventHandler ЛупаClick;

		SearchAndSaveVisualState State { get; }

		Color WarningBackColor { get; set; }

		Color ErrorBackColor { get; set; }
		
		Color SuccessStatusBackColor { get; set; }

		/// <summary>
		/// progressPercent defaults to 0, so callers for states without progress can omit it.
		/// </summary>
		void SetVisualState(SearchAndSaveVisualState state, int progressPercent = 0);

		void SetWasSavingErrors(bool was);

		void SetЗакупки(IList<ЗакупкаInfo> закупки);

		void SetЗаказчик(Заказчик заказчик);

		Заказчик GetЗаказчик();

		void UpdateStatuses(IList<Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис.ЗакупкиImportSaveResultItem> results);

		void TriggerStartSearch();

		/// <summary>
		/// The filter choice travels as a raw int, matching the int СвойствоДляФильтра in
		/// ЗакупкаSearchParamsEventArgs.
		/// </summary>
		int GetСвойствоДляФильтра();

		void SetСвойствоДляФильтра(int code);

		PurchasePart GetSelectedParts();

		/// <summary>
		/// Takes an int, while GetSelectedParts returns PurchasePart, so callers convert between
		/// the two.
		/// </summary>
		void SetSelectedParts(int parts);

		bool Get44Checked();

		void Set44Checked(bool check);
		
		bool Get223Checked();

		void Set223Checked(bool check);
		
		Mirivex.Clr.SimpleDate GetFirstDate();

		void SetFirstDate(Mirivex.Clr.SimpleDate d);

		void RefreshControls();

		void SetЗаказчикVisible(bool заказчики);

		void SetЗакупкиSuccessfullySavedCount(int закупкиSuccessfullySavedCount);

		void SetЗакупкиSelectedToSaveCount(int закупкиSelectedToSaveCount);

		void SetАвтозагрузкаВключена(bool включена);
	}
}
