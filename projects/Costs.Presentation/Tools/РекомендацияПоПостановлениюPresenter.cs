/*
 * Shows decree recommendations in a view, either modally or in a tab, and opens links clicked in
 * that view in the browser. A recommendation can be passed in directly or looked up by decree code
 * through the checker collection. An empty recommendation that has a link opens the link instead
 * of the view.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.NetUtils;
using Costs.Statistic;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System.Linq;


namespace Costs.Tools
{
 public class РекомендацияПоПостановлениюPresenter : BasePresenter
 {
  private readonly DecreeCheckersCollection _decreeCheckerCollection ;
  private IРекомендацияПоПостановлениюView view;

  public РекомендацияПоПостановлениюPresenter(PresenterId id, IРекомендацияПоПостановлениюView view) : base(id, view)
  {
   _decreeCheckerCollection = new DecreeCheckersCollection();
   this.view = view;
   view.LinkClicked += View_LinkClicked;
  }

  private void View_LinkClicked(object sender, LinkEventArgs e)
  {
   UrlHelper.OpenUrl(e.Link);
  }

  public void Run(РекомендацияПоПостановлению рекомендация, bool isModal = false)
  {
   view.SetData(рекомендация);
   view.HideDataIfEmpty();
   (view as BaseView).IsModal = isModal;
   if (isModal)
    view.ShowModal(false);
   else
    view.ShowInTab();
  }
  public void Run(КодПостановления code, bool isModal = false)
  {
   // Takes the first checker whose УсловныйКод matches. The result is null when no checker matches
   // or when the checker returns no recommendations, and then nothing is shown.
   var recomt = _decreeCheckerCollection.Items.FirstOrDefault(x => x.DecreeChecker.УсловныйКод == code)?.DecreeChecker.GetRecommendations();
   if (recomt == null)
    return;
   // An empty recommendation opens its link if one is set; otherwise nothing happens.
   if (recomt.IsEmpty())
   {
    if (!string.IsNullOrEmpty(recomt.Ссылка))
     UrlHelper.OpenUrl(recomt.Ссылка);
   }
   else
    Run(recomt, isModal);
  }
 }
}
