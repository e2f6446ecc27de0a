/*
 * Contact-person fields, each a string data source the presenter binds to: name parts, phone,
 * email, fax and extra notes.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public interface IКонтактноеЛицоView
    {
        IDataSource<string> Имя { get; }
        IDataSource<string> Фамилия { get; }
        IDataSource<string> Отчество { get; }
        IDataSource<string> Телефон { get; }
        IDataSource<string> ЭлектроннаяПочта { get; }
        IDataSource<string> Факс { get; }
        IDataSource<string> Дополнительно { get; }
    }
}
