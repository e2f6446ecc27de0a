using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using System.Collections.Generic;
using Costs.Domain.Interfaces;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Сервис для работы с ПГ.
    /// </summary>
    public interface ITenderPlan20Service : IEntityService<ПланГрафикЗакупок>, IEntityDictionaryService<ПланГрафикЗакупок>
    {
        /// <summary>
        /// Returns null when the customer has no schedule for that year.
        /// </summary>
        int? GetId(int год, Domain.Заказчик заказчик);

        List<TenderPlanDTO> GetAllDTOs();

        /// <summary>
        /// The only asynchronous member; the remaining lookups block until the server answers.
        /// </summary>
        Task<ПланГрафикЗакупок> GetEISTenderPlan(string pgRegNum, int год, Domain.Заказчик заказчик);

        List<ПланГрафикЗакупок> GetEISTenderPlans(int год, string  реестровыйНомерВСПЗ);

        List<ПланГрафикЗакупок> GetEISTenderPlans(Domain.Заказчик заказчик);

        /// <summary>
        /// Each entry pairs a schedule registry number with its version in the external registry.
        /// </summary>
        List<(string пгРегНомер, int версияЕИС)> GetEISTenderPlanVersions(int год, Domain.Заказчик заказчик);

        int? GetEISTenderPlanVersion(string pgRegNum);

        IList<ППГ20Dto> FindПозиции(ППГFilter filter);

        IList<ОЗПГ20Dto> FindОсобыеПозиции(ППГFilter filter);

        /// <summary>
        /// Нельзя использовать выборочный возврат данных. 
        /// Событие подключит текущий контекст.
        /// При предзагрузке account будет неактивен. Выборочный возврат вызовет не корректную обработку события прогрузки.
        /// </summary>
        Закупка СоздатьИзвещение(int idПпг);

        /// <summary>
        /// Нельзя использовать выборочный возврат данных. 
        /// Событие подключит текущий контекст.
        /// При предзагрузке account будет неактивен. Выборочный возврат вызовет не корректную обработку события прогрузки.
        /// </summary>
        Закупка СоздатьКонтракт(int idПпг);

        /// <summary>
        /// Нельзя использовать выборочный возврат данных. 
        /// Событие подключит текущий контекст.
        /// При предзагрузке account будет неактивен. Выборочный возврат вызовет не корректную обработку события прогрузки.
        /// </summary>
        Закупка СоздатьЗакупкуПоОсобойЗакупке(int id, bool izv);

        /// <summary>
        /// Meant for picking the next purchase number within one schedule position identified by
        /// its code.
        /// </summary>
        int НайтиМаксимальныйНомерЗакупкиВРамкахПпг(string икз);

        ПозицияПланаГрафикаЗакупок GetPpgByReestrNumber(string ppgReestrNumber);
    }
}
