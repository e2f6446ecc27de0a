/*
 * Delivery analytics view that receives rows one at a time through AddDto. It also has InitColumns
 * and raises ReturnToDefaultClicked.
 */
using System;
using Costs.Domain.Аналитики.Поставки;
using Costs.Presentation.Forms.Аналитики.Common;

namespace Costs.Presentation.Forms.Аналитики.АнализПоставок
{
	public interface IАналитикаПоПоставкеView : IАналитикаWithEditorView
	{
		void AddDto(АналитикаПоПоставкеDto спецификация);
		void InitColumns();

		event EventHandler ReturnToDefaultClicked;
	}
}
