/*
 * Analytics view over deliveries and payments that takes rows one at a time through AddRow. It
 * filters through ГодЗаказчикFilter, sets columns with InitColumns and raises
 * ReturnToDefaultClicked.
 */
using System;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам
{
	public interface IАналитикаПоПоставкамИОплатамView : IАналитикаWithEditorView
	{
		void AddRow(АналитикаПоПоставкамИОплатамRow row);

		IГодЗаказчикFilter ГодЗаказчикFilter { get; }

		void InitColumns();

		event EventHandler ReturnToDefaultClicked;
	}
}
