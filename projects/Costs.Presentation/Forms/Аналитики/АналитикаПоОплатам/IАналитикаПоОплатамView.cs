/*
 * Payments analytics view that receives rows one by one through AddОплатаDTO and filters through
 * ГодЗаказчикFilter. The internal DynamicLevel enum lists Year, Quarter and Month, from coarse to
 * fine.
 */
using System;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
	internal enum DynamicLevel
	{
		Year,
		Quarter,
		Month
	}

	public interface IАналитикаПоОплатамView : IАналитикаWithEditorView
	{
		void AddОплатаDTO(АналитикаПоОплатамRecordDto аналитикаПоОплатам);

		IГодЗаказчикFilter ГодЗаказчикFilter { get; }

		void InitColumns();

		event EventHandler ReturnToDefaultClicked;
	}
}
