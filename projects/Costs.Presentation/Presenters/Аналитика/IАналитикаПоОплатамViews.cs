/*
 * Declares two payment analytics views built on the editor view base. One adds records and exposes
 * a year and customer filter, column setup and a reset event. The other adds payment rows, shows
 * the working period and the counts per resolution, and accepts a predicate that decides which
 * purchases are not highlighted.
 */
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Presenters.Аналитика
{
    public interface IАналитикаПоОплатам2View : IАналитикаWithEditorView
    {
        void AddОплатаDTO(RecordDto аналитикаПоОплатам);
        IГодЗаказчикFilter ГодЗаказчикFilter { get; }
        void InitColumns();
        event EventHandler ReturnToDefaultClicked;
    }

    public interface IВсеОплатыView : IАналитикаWithEditorView
    {
        void AddОплатаDTO(ФактОплатыDTO оплатаDTO);
        void SetWorkingPeriod(WorkingPeriod period);
        void SetStatistics(int постановление1093Count, int постановление1084Count);

        Func<Costs.Domain.Закупки.Закупка, bool> НеПодсвечивать { set; }
    }
}
