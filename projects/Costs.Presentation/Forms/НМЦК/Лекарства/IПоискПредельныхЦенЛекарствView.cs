/*
 * Modal search view for ПредельнаяЦенаЛекарства entries. The search fields bind through four
 * string sources, and changes raise SearchArgsChanged with an argument object. Fill shows the
 * results, and GetSelectedElement with Close(DialogResult) ends the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public interface IПоискПредельныхЦенЛекарствView : IView
	{
		event EventHandler<ПоискПредельныхЦенEventArgs> SearchArgsChanged;

		ПоискПредельныхЦенEventArgs GetArgs();

		IDataSource<string> Mnn { get; set; }
		IDataSource<string> Tn { get; set; }
		IDataSource<string> DrugForm { get; set; }
		IDataSource<string> Dosage { get; set; }

		decimal РассчитаннаяЦенаЗаЕдиницу { get; }

		DialogResult ShowDialog();
		void Fill(IEnumerable<ПредельнаяЦенаЛекарства> items);
		void FillArgs(ПоискПредельныхЦенЛекарствArgs args);
		void Close(DialogResult result);
		ПредельнаяЦенаЛекарства GetSelectedElement();
		/// <summary>
		/// The column layout depends on the ВидПовторногоРасчетаНмцкПоСледующейЦене value passed
		/// in.
		/// </summary>
		void InitColumns(ВидПовторногоРасчетаНмцкПоСледующейЦене видРасчета);
	}
}
