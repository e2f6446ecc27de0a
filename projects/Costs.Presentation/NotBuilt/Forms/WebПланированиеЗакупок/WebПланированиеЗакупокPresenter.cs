/*
 * Presents the procurement planning web view: it hands a start path and a home path to
 * WebPresenter and turns each toolbar click raised by the view into a statistics event followed by
 * the matching view navigation call. Run records a Run event before delegating to the base class.
 */
using System;
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    public class WebПланированиеЗакупокPresenter : WebPresenter
    {
        private readonly IWebПланированиеЗакупокView _view;

        private readonly string _faultStartUri;

        /// <summary>
        /// The view's three click events are subscribed here once and are not unsubscribed anywhere
        /// in this class.
        /// </summary>
        public WebПланированиеЗакупокPresenter(
            PresenterId id,
            IWebПланированиеЗакупокView view,
            IWebReferencesProvider webReferencesProvider,
            ILog logger) : base(id, view, "app/orders-log", "/orders-log", webReferencesProvider, logger)
                //Параметры: StartUri, homeUri
        {
            _view = view;
            _view.RefreshClicked += OnRefreshClicked;
            _view.HomeClicked += OnHomeClicked;
            _view.BackwardClicked += View_BackwardClicked;
        }

        /// <summary>
        /// Exceptions thrown by the statistics call or by base.Run are caught here and not
        /// rethrown.
        /// </summary>
        public override void Run()
        {
            try
            {
                StatisticsEvents.Run(new WebПланированиеЗакупки.Run());

                base.Run();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each click handler records its statistics event first and then calls the view, so the
        /// event is recorded even when the view's navigation does nothing.
        /// </summary>
        private void View_BackwardClicked(object sender, EventArgs e)
        {
            StatisticsEvents.Backward(new WebПланированиеЗакупки.Backward());

            _view.Backward();
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            StatisticsEvents.Refresh(new WebПланированиеЗакупки.Refresh());

            _view.Refresh();
        }

        private void OnHomeClicked(object sender, EventArgs e)
        {
            StatisticsEvents.Home(new WebПланированиеЗакупки.Home());

            _view.Home();
        }
    }
}
