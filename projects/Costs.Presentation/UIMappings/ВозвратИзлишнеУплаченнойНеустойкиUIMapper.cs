/*
 * Binds an overpaid-penalty refund's amount, penalty document and penalty payment to the
 * same-named fields of its view, all wired once in the constructor.
 */
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ВозвратИзлишнеУплаченнойНеустойкиUIMapper : UIMapper<global::Costs.Domain.Контракты.ВозвратИзлишнеУплаченнойНеустойки>
    {
        public ВозвратИзлишнеУплаченнойНеустойкиUIMapper(IВозвратИзлишнеУплаченнойНеустойкиMappingView view)
        {
            Bind(x => x.Amount, view.Amount);
            Bind(x => x.ДокументОНеустойке, view.ДокументОНеустойке);
            Bind(x => x.ОплатаНеустойки, view.ОплатаНеустойки);
        }
    }
}
