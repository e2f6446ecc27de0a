/*
 * Entry point for the national-regime compatibility check. The constructor wraps the two injected
 * services in a NationalDecreeSpecsSplitter. РазделитьСпецификации runs that splitter's
 * asynchronous check and waits for its result. СоздатьСтрокиЛистаПроверка turns the resulting
 * specs into check-sheet rows through ГенераторЛистаПроверки.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Costs.CompatibilityOkpd2.Algorythms;
using Costs.CompatibilityOkpd2.Models;
using Costs.Decree;
using Costs.Decree.Interfaces;

namespace Costs.CompatibilityOkpd2
{
    public class СовместимостьFacade: IСовместимостьFacade
    {
        private readonly INationalDecreeSpecsSplitter _specsSplitter;

        public СовместимостьFacade(IEsklpServiceAdapter esklpServiceAdapter, IDecreeCheckerServiceAsync decreeCheckerService)
        {
            _specsSplitter = new NationalDecreeSpecsSplitter(esklpServiceAdapter, decreeCheckerService);
        }

        public IEnumerable<string> ВсеИменаПостановленийПоНацРежиму()
        {
            return ВсеПостановленияПоНацРежиму.ВсеПостановления.Select(x => x.ИмяВкладки);
        }

        public CompatibilityCheckResult<TOriginalSpec> РазделитьСпецификации<TOriginalSpec>
            (IList<CompSpec<TOriginalSpec>> compSpecs, bool? нацпроект = null)
        {
            // A default token is passed, so this call cannot be cancelled.
            var task = _specsSplitter.CheckCompatibility(compSpecs, нацпроект, default(CancellationToken));
            
            Task[] taskToWait = {task};
            // This blocks the calling thread until the check finishes. If the task faulted,
            // Task.WaitAll throws an AggregateException here.
            Task.WaitAll(taskToWait);
            if (task.IsFaulted) throw task.Exception;
            return task.Result;
        }

        public IEnumerable<СтрокаЛистаПроверки> СоздатьСтрокиЛистаПроверка<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            var генератор = new ГенераторЛистаПроверки<TOriginalSpec>(specsWithCheckResults);
            return генератор.СоздатьСтрокиЛистаПроверки();
        }
    }
}
