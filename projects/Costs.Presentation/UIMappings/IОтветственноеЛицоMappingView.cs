/*
 * Exposes the eight fields of an ОтветственноеЛицо as plain string data sources, so formats such
 * as Телефон or ЭлектроннаяПочта are not constrained by type.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОтветственноеЛицоMappingView
    {
        IDataSource<string> Фамилия { get;}
        IDataSource<string> Имя { get; }
        IDataSource<string> Отчество { get; }
        IDataSource<string> Должность { get; }
        IDataSource<string> Комментарий { get; }
        IDataSource<string> Телефон { get; }
        IDataSource<string> Факс { get; }
        IDataSource<string> ЭлектроннаяПочта { get; }
    }
}
