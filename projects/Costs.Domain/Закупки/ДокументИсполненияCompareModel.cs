/*
 * Pairs an execution document's date and number for comparison.
 */
using System;

namespace Costs.Domain.Закупки
{
    class ДокументИсполненияCompareModel
    {
        public DateTime ДатаДокумента { get; set; }
        public string НомерДокумента { get; set; }
    }
}
