/*
 * Selects the ВидОтчетаГоз variant, either Исполнение or Контракт.
 */
namespace Costs.Server.ОтчетГоз
{
    public enum ВидОтчетаГоз
    {
        Исполнение,
        Контракт
    }
}
