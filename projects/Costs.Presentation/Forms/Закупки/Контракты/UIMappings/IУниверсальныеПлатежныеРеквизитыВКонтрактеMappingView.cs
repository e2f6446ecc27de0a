/*
 * Declares the bindable fields of one set of payment details: identifiers, account and bank
 * numbers, a contractor name, codes and three nullable enum selections.
 */
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.UIMappings
{
    public interface IУниверсальныеПлатежныеРеквизитыВКонтрактеMappingView
    {
        /// <summary>
        /// These enum sources are nullable, so a selection can stay empty.
        /// </summary>
        IDataSource<НазначениеПлатежныхРеквизитов?> НазначениеПлатежныхРеквизитовValueSource { get; }
        IDataSource<string> ИНН { get; }
        IDataSource<string> КПП { get; }
        IDataSource<ТипЛицевогоСчета?> ТипЛицевогоСчетаValueSource { get; }
        IDataSource<string> НомерЛицевогоСчета { get; }
        IDataSource<string> НомерБанковскогоСчета { get; }
        IDataSource<string> БИКБанка { get; }
        IDataSource<string> КоррСчетБанка { get; }
        IDataSource<bool?> СПЗОтсутствует { get; }
        IDataSource<string> СПЗ { get; }
        IDataSource<string> СВР { get; }

        IDataSource<string> НаименованиеКонтрагента { get; }

        IDataSource<string> ОКТМО { get; }
        IDataSource<string> КБК { get; }
        IDataSource<КодПоступленияСредств?> КодПоступления { get; }

        /// <summary>
        /// Sid uses LongDataSource rather than IDataSource&lt;long&gt;, unlike every other member
        /// here.
        /// </summary>
        LongDataSource Sid { get; }
    }
}
