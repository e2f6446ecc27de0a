using System;
using System.Collections.Generic;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.View.ВводИсполненияLight;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	/// <summary>
	/// интерфейс формы для ввода документа об оплате
	/// </summary>
	public interface IДокументОбОплатеView : IEditorView, Costs.Presentation.UIMappings.IДокументОбОплатеMappingView
	{
		/// <summary>
		/// Returns the VAT calculation method field to its initial state.
		/// </summary>
		void ResetСпособРасчетаНДС();

		/// <summary>
		/// Shows or hides the choice between advance payment and payment for a delivery.
		/// </summary>
		void SetАвансИлиПоставкаVisivle(bool visible);
		void SetПоставкиEnabled(bool enable);
		/// <summary>
		/// Marks that file recognition is running.
		/// </summary>
		void SetИдетРаспознавание(bool идет);
		event System.EventHandler Load;
		event Presentation.View.ВводИсполненияLight.SelectFilesEventHandler РаспознатьФайлСДискаClicked;
		void Preview(string fileName);
		/// <summary>
		/// Attaches the file only when it is not already in the list, so recognising the same file
		/// twice adds no duplicate.
		/// </summary>
		void AddФайлIfNew(string fileName, ТипПрикрепленногоДокументаОбИсполнении подтверждение);

		void ЗаполнитьДокументОбОплатеИзПланаОплаты();


		/// <summary>
		/// Добавить список поставок в комбо поставок для документа об оплате
		/// </summary>
		/// <param name="документОПоставкеs"> список строк</param>
		void InitПоставкиItems(List<ДокументОПоставке> документОПоставкеs, Func<ДокументОПоставке,int> getОплатыCount);

		
	}

	/// <summary>
	/// интерфейс контрола поставок в оплату
	/// </summary>
	public interface IПоставкиВОплатеControl
	{
		/// <summary>
		/// установить список документов поставок
		/// </summary>
		/// <param name="документs"></param>
		void FillList(IEnumerable<ДокументОПоставке> документs, Func<ДокументОПоставке, int> getОплатыCount);

		/// <summary>
		/// Holds the deliveries selected in the control.
		/// </summary>
		IDataSource<IList<Domain.Контракты.ДокументОПоставке>> ПоставкиDataSource { get; }

		void ClearSelection();
	}
}
