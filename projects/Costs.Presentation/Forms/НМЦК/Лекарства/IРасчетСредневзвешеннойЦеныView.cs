/*
 * Dialog for picking contract specifications, split into a подходящие grid and a неподходящие
 * grid. Each grid has its own selected-row getters and selection-change event. Fill or
 * FillПоЗакупке loads the СпецификацияКонтрактаДляНМЦК items, РассчитатьCliked reports the
 * calculate click, and Close(DialogResult) ends the modal session. The file also declares
 * НМЦКRowEditHandler, which takes an old and a new calculation row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public interface IРасчетСредневзвешеннойОценкиMappingView
	{
		IDataSource<string> НаименованиеТРУ { get; }
		IDataSource<string> КодОКЕИ { get; }
		IDataSource<Заказчик> Заказчик { get; }

		IDataSource<string> ОКПД2 { get; }
	}
	/// <summary>
	/// интерфейс формы расчета средневзвешеной цены
	/// </summary>
    public interface IРасчетСредневзвешеннойЦеныView : IView, IРасчетСредневзвешеннойОценкиMappingView
	{
		List<SelectedRow<СпецификацияКонтрактаДляНМЦК>> GetПодходящиеSelectedRows();

		List<SelectedRow<СпецификацияКонтрактаДляНМЦК>> GetНеподходящиеSelectedRows();

		event EventHandler РассчитатьCliked;

		event EntityIdActionHandler ПодходящиеSelectionChanged;

		event EntityIdActionHandler НеподходящиеSelectionChanged;

		event EventHandler Closed;

		event EventHandler<СпецификацияКонтрактаДляНМЦК> СтрокаDoubleClicked;

		DialogResult ShowDialog();

		IList<СпецификацияКонтрактаДляНМЦК> GetВыбранныеПодходящиеСпецификации();
		IList<СпецификацияКонтрактаДляНМЦК> GetВыбранныеНеподходящиеСпецификации();

		void Close(DialogResult dialogResult);

		/// <summary>
		/// Takes the purchase id along with the items, unlike Fill.
		/// </summary>
		void FillПоЗакупке(int idЗакупки, IEnumerable<СпецификацияКонтрактаДляНМЦК> items);

		void Fill(IEnumerable<СпецификацияКонтрактаДляНМЦК> items);

		void SetЗаказчикVisible(bool visible);

		void ShowНичегоНеНайдено(bool visible);

		/// <summary>
		/// Redeclares Заказчик with new; one public property can satisfy both this member and the
		/// mapping member.
		/// </summary>
		new IDataSource<Заказчик> Заказчик { get; }

		СпецификацияКонтрактаДляНМЦК GetПодходящиеFocusedRow();

		/// <summary>
		/// Mirrors the WinForms Control.IsHandleCreated, which stays false until the window exists.
		/// </summary>
		bool IsHandleCreated { get; }
	}
	public delegate void НМЦКRowEditHandler(Domain.РасчетНМЦК.Лекарства.СтрокаРасчетаНМЦКДляЛекарств стараяСтрока,Costs.Domain.РасчетНМЦК.Лекарства.СтрокаРасчетаНМЦКДляЛекарств новаяСтрока);

}
