/*
 * Editor contract for a РасчетНМЦКДляЛекарств. The mapping interface binds the header fields, the
 * row collection, the price precision, ВидРасчета and ПорядокПовторногоРасчета. The view inherits
 * it together with IEditorView and raises one event per toolbar or grid action. The presenter
 * sends state back through the enable, visibility, focus, refresh and close methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{

	public interface IРасчетНМЦКДляЛекарствMappingView
	{
		IDataSource<string> Название { get; }
		IDataSource<string> Описание { get; }
		IDataSource<ICollection<СтрокаРасчетаНМЦКДляЛекарств>> Строки { get; }
		IDataSource<DateTime?> ДатаРасчета { get; }
		IDataSource<ВидРасчетаНмцкДляЛП> ВидРасчета { get; }
		
		/// <summary>
		/// Bound as a plain int; the view reports precision changes separately through
		/// ТочностьChanged.
		/// </summary>
		IDataSource<int> ЗнаковПослеЗапятойВЦене { get; }

		IDataSource<int> ПорядокПовторногоРасчета { get; }

	}
	/// <summary>
	/// интерфейс формы для ввода расчета НМЦК
	/// </summary>
	public interface IРасчетНМЦКДляЛекарствView : IEditorView, 
		IРасчетНМЦКДляЛекарствMappingView
	{
		event EventHandler СоздатьИзвещениеButtonClicked;
		
		event EventHandler ОКПД2ButtonClicked;

		event EventHandler ЗагрузкаИзExcelButtonClicked;
		
		event EventHandler ИзЕисClicked;

		event EventHandler ДобавитьСтолбецЦеныClicked;

		event EventHandler УдалитьПоследнийСтолбецClicked;

		event EventHandler КраткийОтчетClicked;

		event EventHandler ПодробныйОтчетClicked;

		event EventHandler ПриложениеСПредельнымиЦенамиClicked;

		event EventHandler ДобавитьСтрокуРасчетаClicked;
		
		event EventHandler ДобавитьСтрокуРасчетаВручнуюClicked;

		event EventHandler ДобавитьСредневзвешеннуюЦенуClicked;

		event EventHandler FocusedRowChanged;

		event EventHandler РеестрПредельныхОтпускныхЦенClicked;

		event EventHandler ДобавитьЦеныИзКПClicked;

		event EventHandler ТочностьChanged;

		/// <summary>
		/// Passes the DevExpress XtraGrid cell-change args through unchanged, so handlers can read
		/// the changed column, row handle and value.
		/// </summary>
		event EventHandler<DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs> GridCellValueChanged;

		/// <summary>
		/// Redeclared with new, hiding the mapping member of the same type. A single public
		/// property on the implementing form satisfies both declarations, and that also holds for
		/// the three redeclarations below.
		/// </summary>
		new IDataSource<string> Название { get; }

		new IDataSource<string> Описание { get; }

		new IDataSource<ICollection<СтрокаРасчетаНМЦКДляЛекарств>> Строки { get; }

		new IDataSource<DateTime?> ДатаРасчета { get; }

		/// <summary>
		/// Returns the user's answer as a DialogResult for the caller to branch on.
		/// </summary>
		DialogResult SaveRequest();

		void SetVisibleПоискПоставщиков(bool visible);

		void FullMode(bool value);

		void СформироватьИзвещениеVisible(bool visible);

		void SetEnabledДобавитьСредневзвешеннуюЦену(bool visible);

		void SetFocusedRow(int index);

		void CloseEditor();

		void RefreshData();

		void SetDeleteColumnEnabled(bool enabled);
	}
}
