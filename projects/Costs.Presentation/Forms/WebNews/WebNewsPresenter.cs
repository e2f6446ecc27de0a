using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.NetUtils;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebNews
{
    /// <summary>
    /// Shows the program's news page in its tab; "Главная" goes back to it, "Назад" one page back.
    /// </summary>
    public class WebNewsPresenter : BasePresenter
    {
        private readonly IWebNewsView view;

        public WebNewsPresenter(PresenterId id, IWebNewsView view, IUtilityService utilityService)
            : base(id, view)
        {
            this.view = view;
            view.HomeClicked += (s, e) => view.Home();
            view.BackwardClicked += (s, e) => view.Backward();
        }

        public override void Run()
        {
            var newsUrl = UrlHelper.GetUrlString(LinkType.NOVOSTI_EE);
            view.OpenUrl(newsUrl, newsUrl);
            base.Run();
        }
    }
}
