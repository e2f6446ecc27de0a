/*
 * View contract for searching ЛекарственныйПрепаратDto items. The view raises OnFind and
 * ПолучитьЛекарстваПоМнн, the presenter pushes the rows back through Fill, and the chosen items
 * come out through Result. It extends ISynchronizeInvoke, so a presenter working off the UI thread
 * can marshal calls onto the view. ShowLoadingPanel and HideLoadingPanel bracket that work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms
{
	public interface IПоискЛекарственногоПрепаратаВЕИСView : ISynchronizeInvoke
	{
		event EventHandler<ЛекарственныеПрепаратыEventArgs> OnFind;

		event EventHandler<ПолучитьЛекарстваПоМннEventArgs> ПолучитьЛекарстваПоМнн;

		/// <summary>
		/// The two flags let the caller decide on extra columns and on whether an empty result
		/// brings up a message.
		/// </summary>
		void Fill(IEnumerable<ЛекарственныйПрепаратDto> items, bool extendedColumns, bool showNothingFoundMessage);

		void SetSearchText(string searchText);

		bool Multiselect { get; set; }

		DialogResult ShowDialog();

		void ShowMdi();

		IList<ЛекарственныйПрепаратDto> Result { get; }

		IDataSource<bool> ShowТнChecked { get; }

		void ShowLoadingPanel();

		void HideLoadingPanel();

		void TriggerSearch();

		void НастроитьВыводЭквивалентов();
	}
}
