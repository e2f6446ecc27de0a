/*
 * Exposes the bindable identifier and number fields of one page, plus two queries that report
 * whether the ПГ and ПЗ parts are visible.
 */
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.ИнфаОЗакупке
{
    public interface IИнфоОЗакупкеPageControl
    {
        IDataSource<string> ИКЗ { get; }

        /// <summary>
        /// The ППГ number is int?, while the ППЗ number is long?, so the two differ in range.
        /// </summary>
        IDataSource<int?> НомерЗакупкиВРамкахППГ { get; }

        IDataSource<long?> НомерЗакупкиВРамкахППЗ { get; }

        IDataSource<string> НомерПланаЗакупок { get; }

        IDataSource<string> НомерПозицииВПланГрафике { get; }

        IDataSource<string> РеестровыйНомерЗакупки { get; }

        IDataSource<string> РеестровыйНомерКонтракта { get; }

        IDataSource<string> РеестровыйНомерПланаГрафикаЯвный { get; }

        bool GetПгVisible();

        bool GetПзVisible();
    }
}
