/*
 * Exposes a bool ЦентрализованнаяЗакупка flag and the УполномоченнаяОрганизация, typed as an
 * ОрганизаторТоргов reference, as data sources.
 */
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОсобаяЗакупкаЛекарственныхПрепаратовMappingView
    {
        IDataSource<bool> ЦентрализованнаяЗакупка { get; }
        IDataSource<ОрганизаторТоргов> УполномоченнаяОрганизация { get; }
    }
}
