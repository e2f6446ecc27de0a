/*
 * Field-level view for one set of payment details: each property is a data source the presenter
 * binds to. The account type is nullable so it can stay unset, and the account and bank numbers
 * are strings.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
    public interface IПлатежныеРеквизитыЗаказчикаView
    {
        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<ТипЛицевогоСчета?> ТипЛицевогоСчетаValueSource { get; }
        IDataSource<string> НомерЛицевогоСчета { get; }
        IDataSource<string> НомерБанковскогоСчета { get; }
        IDataSource<string> БИКБанка { get; }
        IDataSource<string> КоррСчетБанка { get; }
        IDataSource<string> НаименованиеКонтрагента { get; }
    }
}
