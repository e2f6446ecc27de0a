/*
 * Disposable view that returns a merge type and an import flag as a tuple of nullables. It is
 * given the Заказчик and whether особыеПозицииОтличаются.
 */
using System;
using Costs.Domain;

namespace Costs.Presentation.Presenters.Import
{
    public interface IПланГрафикЗакупокMergerView : IDisposable
    {
        (ПланГрафикЗакупокMergeType? ПланГрафикЗакупокMergeType, bool? ИмпортировatьЗакупкиСТекущегоГода) ChooseMergeType(Заказчик заказчик,
            bool особыеПозицииОтличаются);
    }
}
