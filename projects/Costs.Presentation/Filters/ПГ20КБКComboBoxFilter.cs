using System.Collections.Generic;
using System.Linq;
using Costs.Domain;

namespace Costs.Presentation.Filters
{
    public class ПГ20КБКComboBoxFilter : IComboBoxFilter<КБК>
    {
        private readonly IEntityService<КБК> entityService;

        public ПГ20КБКComboBoxFilter(
            IEntityService<КБК> entityService)
        {
            this.entityService = entityService;
        }

        public IList<КБК> GetItemsList()
        {
            // Loads every budget code and keeps only those of type Бюджет, filtering in memory.
            var itemsList = entityService.GetAll().Where(x => x.ТипКБК == ТипКБК.Бюджет).ToList();
            return itemsList;
        }
    }
}
