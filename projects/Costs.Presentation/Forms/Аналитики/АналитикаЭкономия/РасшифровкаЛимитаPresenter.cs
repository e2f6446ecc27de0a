/*
 * Presenter for the limit breakdown window. Run stores the record, hands it to the view and shows
 * the view in a tab. The presenter relays the view's closing as its own Closed event. It turns a
 * purchase-open request from the view into a call on a freshly obtained purchase editor.
 */
using System;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
    public class РасшифровкаЛимитаPresenter : IРасшифровкаЛимитаPresenter
    {
        /// <summary>
        /// All instances share this one id, which is derived from the class name.
        /// </summary>
        public static PresenterId PresenterIdConstant { get; internal set; } = new StringPresenterId(nameof(РасшифровкаЛимитаPresenter));

        private readonly IView _view;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private АналитикаЭкономияRecordDto _record;

        public bool UseDeferredLoad { get; set; }

        public interface IView : Mirivex.UICommon.IView
        {
            event EntityActionHandler<АналитикаЭкономияRecordDetailDto> ЗакупкаOpenning;
            void Setup(АналитикаЭкономияRecordDto record);
        }

        public РасшифровкаЛимитаPresenter(IView view, Func<IЗакупкаEditor> закупкаEditorProvider)
        {
            _view = view;
            _закупкаEditorProvider = закупкаEditorProvider;

            view.ЗакупкаOpenning += ViewOnЗакупкаOpenning;
            view.Closed += view_Closed;
        }

        private void ViewOnЗакупкаOpenning(object sender, EntityEventArgs<АналитикаЭкономияRecordDetailDto> args)
        {
            // Rows without a purchase are ignored. Otherwise the editor provider is invoked on
            // each request, and the returned editor edits the purchase by id.
            if (args.Entity.Закупка != null)
                _закупкаEditorProvider().StartEdit(args.Entity.Закупка.Id);
        }

        private void view_Closed(object sender, EventArgs e)
        {
            // Subscribers receive this presenter as the sender, not the view.
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }

        public void Run(АналитикаЭкономияRecordDto record)
        {
            _record = record;
            _view.Setup(_record);
            _view.ShowInTab();
        }

        public Mirivex.UICommon.IView View => _view;
        public PresenterId PresenterId => PresenterIdConstant;

        public event EventHandler Closed;

        public event System.ComponentModel.CancelEventHandler Opening;
    }
}
