/*
 * Shows the breakdown of one analytics record in a tab: Run stores the record, passes it to the
 * view's Setup and shows the tab. When the view asks to open a detail row, the purchase editor
 * opens for that row's Закупка. The view's Closed event is passed on as the presenter's own Closed
 * event.
 */
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Presentation;
using System;
using Mirivex.UICommon;
using System.ComponentModel;

namespace Costs.Presentation.Presenters
{
    public interface IРасшифровкаЛимитаPresenter : IPresenter
    {
    }


    public class РасшифровкаЛимитаPresenter : IРасшифровкаЛимитаPresenter
    {
        public interface IView : Mirivex.UICommon.IView
        {
            event EntityActionHandler<АналитикаЭкономияRecordDetailDto> ЗакупкаOpenning;

            void Setup(АналитикаЭкономияRecordDto record);
        }

        private readonly IView _view;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private АналитикаЭкономияRecordDto _record;
        /// <summary>
        /// Every instance returns this same id, so under FormManager's id check a second instance
        /// activates the open tab instead of opening another.
        /// </summary>
        public const string PresenterIdConstant = "РасшифровкаЛимитаPresenter";
        public bool UseDeferredLoad { get; set; }

        public РасшифровкаЛимитаPresenter(IView view, Func<IЗакупкаEditor> закупкаEditorProvider)
        {
            _view = view;
            _закупкаEditorProvider = закупкаEditorProvider;
            view.ЗакупкаOpenning += ViewOnЗакупкаOpenning;
            view.Closed += view_Closed;
        }

        /// <summary>
        /// Detail rows without a Закупка are ignored; each click gets a new editor from the
        /// provider.
        /// </summary>
        private void ViewOnЗакупкаOpenning(object sender, EntityEventArgs<АналитикаЭкономияRecordDetailDto> args)
        {
            if (args.Entity.Закупка != null)
                _закупкаEditorProvider()
                    .StartEdit(args.Entity.Закупка.Id);
        }

        /// <summary>
        /// The presenter, not the view, is the sender, because FormManager's Closed handlers cast
        /// the sender to IPresenter.
        /// </summary>
        private void view_Closed(object sender, EventArgs e)
        {
            if (Closed != null) Closed(this, EventArgs.Empty);
        }

        public void Run(АналитикаЭкономияRecordDto record)
        {
            _record = record;
            _view.Setup(_record);
            _view.ShowInTab();
        }

        #region IPresenter Members
        public Mirivex.UICommon.IView View
        {
            get { return _view; }
        }

        public object PresenterId
        {
            get { return PresenterIdConstant; }
        }

        public event EventHandler Closed;

        public event CancelEventHandler Opening;
        #endregion
    }
}
