/*
 * Loads and saves the ИнформацияОбИсполненииEis model, keyed by an ИнформацияОбИсполнении id.
 */
using Costs.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface ILoadIdEisService
    {
        ИнформацияОбИсполненииEis Get(int информацияОбИсполненииId);
        void Save(ИнформацияОбИсполненииEis model);
    }
}
