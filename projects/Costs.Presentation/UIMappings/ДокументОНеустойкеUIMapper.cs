/*
 * Binds a penalty document's date, name and number to same-named view fields; the bindings are set
 * up once, in the constructor.
 */
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ДокументОНеустойкеUIMapper : UIMapper<global::Costs.Domain.Контракты.ДокументОНеустойке>
    {
        public ДокументОНеустойкеUIMapper(IДокументОНеустойкеMappingView view)
        {
            Bind(x => x.DocumentDate, view.DocumentDate);
            Bind(x => x.DocumentName, view.DocumentName);
            Bind(x => x.DocumentNum, view.DocumentNum);
        }
    }
}
