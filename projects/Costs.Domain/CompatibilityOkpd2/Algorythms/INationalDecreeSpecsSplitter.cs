using Costs.CompatibilityOkpd2.Models;
using Costs.Decree.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Costs.CompatibilityOkpd2.Algorythms
{
    public interface INationalDecreeSpecsSplitter
    {
        /// <summary>
        /// Создать под-спецификации (строки ТЗ) по нац. режиму.
        /// Это только результат из программы ЕАИСТ.
        /// </summary>
        Task<CompatibilityCheckResult<TOriginalSpec>> CheckCompatibility<TOriginalSpec>(
            IList<CompSpec<TOriginalSpec>> specs,
            bool? nationalProj = null,
            CancellationToken ct = default);

        /// <summary>
        /// Получаем результат проверки постановлений по нац режиму.
        /// Это результат из программы ЕАИСТ плюс результат действий excel (пользователя)
        /// </summary>
        List<NationalDecreeCheckResult> GetNationalDecreeCheckResults(
            IEnumerable<CompoundDecreeCheckResult> allCheckResults,
            IReadOnlyCollection<UserAppliedDecision> userAppliedDecisions,
            bool? nationalProj);
        
        /// <summary>
        /// Получаем результат проверки постановлений по нац режиму.
        /// </summary>
        Task<List<CompoundDecreeCheckResult>> CheckDecrees(
            string code,
            CancellationToken ct);
    }
}
