/*
 * Exposes a specification's КТРУ and ОКПД codes, its name, and the ИспользуетсяКТРУ flag.
 */
namespace Costs.CompatibilityOkpd2
{
    public interface IСпецификацияДляСовместимости
    {
        string КТРУ { get; }
        string ОКПД { get; }
        bool ИспользуетсяКТРУ { get; }
        string Наименование { get; }
    }
}
