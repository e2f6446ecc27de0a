/*
 * Loads an ИнформацияОбИсполненииEis by its int id and saves a model back.
 */
using Costs.Domain;

namespace Costs.Server.Repositories
{
    public interface IИнформацияОбИсполненииEisRepository
    {
        ИнформацияОбИсполненииEis Get(int информацияОбИсполненииId);
        void Save(ИнформацияОбИсполненииEis model);
    }
}
