/*
 * Ties each property of the contract's universal payment-details entity to the matching member of
 * the mapping view, for the UIMapper base to use. The view is supplied once through the
 * constructor, and AddBindings reads every view member at the moment it runs, so those members
 * must exist by then.
 */
using System.Linq.Expressions;
using Costs.Domain.Контракты;
using Costs.Presentation.View.Editors;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;


namespace Costs.Presentation.Forms.Закупки.Контракты.UIMappings
{
    public class УниверсальныеПлатежныеРеквизитыВКонтрактеUIMapper : UIMapper<УниверсальныеПлатежныеРеквизитыВКонтракте>
    {
        private readonly IУниверсальныеПлатежныеРеквизитыВКонтрактеMappingView _view;

        public УниверсальныеПлатежныеРеквизитыВКонтрактеUIMapper(IУниверсальныеПлатежныеРеквизитыВКонтрактеMappingView view)
        {
            _view = view;
        }

        protected override void AddBindings()
        {
            // ТипЛицевогоСчета and НазначениеПлатежныхРеквизитов bind to ValueSource members of
            // the view; the other fields bind to plain members.
            Bind(x => x.ТипЛицевогоСчета, _view.ТипЛицевогоСчетаValueSource);
            Bind(x => x.НомерЛицевогоСчета, _view.НомерЛицевогоСчета);
            Bind(x => x.НомерБанковскогоСчета, _view.НомерБанковскогоСчета);
            Bind(x => x.БИКБанка, _view.БИКБанка);
            Bind(x => x.КоррСчетБанка, _view.КоррСчетБанка);
            Bind(x => x.ИНН, _view.ИНН);
            Bind(x => x.КПП, _view.КПП);
            Bind(x => x.НазначениеПлатежныхРеквизитов, _view.НазначениеПлатежныхРеквизитовValueSource);
            Bind(x => x.СПЗ, _view.СПЗ);
            // СПЗ and the flag СПЗОтсутствует are bound separately, so the view carries them as
            // two independent values.
            Bind(x => x.СПЗОтсутствует, _view.СПЗОтсутствует);
            Bind(x => x.СВР, _view.СВР);
            Bind(x => x.НаименованиеКонтрагента, _view.НаименованиеКонтрагента);
            Bind(x => x.ОКТМО, _view.ОКТМО);
            Bind(x => x.КБК, _view.КБК);
            Bind(x => x.КодПоступления, _view.КодПоступления);

            // Sid is bound like the visible fields, so its value also passes through the view.
            Bind(x => x.Sid, _view.Sid);
            
        }
    }
}
