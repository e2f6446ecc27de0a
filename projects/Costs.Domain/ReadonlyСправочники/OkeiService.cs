/*
 * Serves the unit-of-measure tree through the base lookup service. On first use it also builds a
 * flat list of the leaf units, converted to ЕдиницаИзмерения, and keeps that list for the life of
 * the service.
 */
using System.Collections.Generic;
using System.Linq;

using Costs.Domain.СправочникиНСИ;

namespace Costs.Domain.ReadonlyСправочники
{
    public class OkeiService : СправочникLookupServiceBase<ЕдиницаИзмеренияTreeElementBase>
    {
        private readonly System.Lazy<List<ЕдиницаИзмерения>> _едизмs;

        public OkeiService(System.Func<List<ЕдиницаИзмеренияTreeElementBase>> elementsProvider) 
            : base(elementsProvider)
        {
            // Group nodes are filtered out by OfType, so only ЕдиницаИзмеренияTreeElement leaves
            // become units. The provider is consulted the first time the list is requested, not in
            // the constructor.
            _едизмs = new System.Lazy<List<ЕдиницаИзмерения>>(
                () => GetList().OfType<ЕдиницаИзмеренияTreeElement>().Select(x => new ЕдиницаИзмерения(x.Код, x.Наименование) { Сокращение = x.Сокращение }).ToList());
        }

        public IEnumerable<ЕдиницаИзмерения> GetЕдиницаИзмеренияList()
        {
            return _едизмs.Value;
        }

        public ЕдиницаИзмерения FindЕдиницаИзмерения(string кодOkei)
        {
            // Returns the first unit whose code matches exactly, or null if there is none.
            return _едизмs.Value.FirstOrDefault(x => x.КодОКЕИ == кодOkei);
        }
    }
}
