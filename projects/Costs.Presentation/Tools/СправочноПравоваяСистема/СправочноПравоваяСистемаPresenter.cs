/*
 * Opens a legal reference page in the external browser and stores the address on the view. Run
 * falls back to BaseURI when given null. If opening fails, it shows an error message, logs a
 * failure statistic and returns before the success event. A new-tab request from the view makes a
 * fresh presenter through the factory and runs it with the requested address. The view class below
 * has no window: it only keeps the Uri that Run sets.
 */
using Mirivex.UICommon;
using System;
using Costs.NetUtils;
using Costs.Statistic;

namespace Costs.Tools.СправочноПравоваяСистема
{
 public class СправочноПравоваяСистемаPresenter
 {
  private readonly IСправочноПравоваяСистемаView view;
  private readonly Func<СправочноПравоваяСистемаPresenter> справочноПравоваяСистемаPresenterCreator;
  private readonly MessageView messageView;

  /// <summary>
  /// Builds a new Uri object on each access.
  /// </summary>
  public static Uri BaseURI => new Uri("https://normativ.kontur.ru/");

  public СправочноПравоваяСистемаPresenter(object id, IСправочноПравоваяСистемаView view, Func<СправочноПравоваяСистемаPresenter> справочноПравоваяСистемаPresenterCreator, MessageView messageView)
  {
   this.view = view;
   this.справочноПравоваяСистемаPresenterCreator = справочноПравоваяСистемаPresenterCreator;
   this.messageView = messageView;
   view.NewTabOpenClicked += NewTabOpenClicked;
  }

  private void NewTabOpenClicked(object sender, ObjectEventArgs<string> args)
  {
   // new Uri(string) throws UriFormatException when the value is relative or malformed.
   справочноПравоваяСистемаPresenterCreator().Run(new Uri(args.Value));
  }

  public void Run(Uri uri)
  {
   var currentUri = uri ?? BaseURI;
   view.Uri = currentUri;
   try
   {
    UrlHelper.OpenUrl(currentUri);
   }
   catch (Exception exception)
   {
    messageView.Error($"Не удалось открыть ссылку в вашем браузере Интернет. Ссылка скопирована в буфер обмена. (адрес: {currentUri.ToString()}))", "Браузер не открывается");
    Statistics.Event(Costs.Statistic.Статистика.StatisticActions.UserOperationFailure.OpenUrlFailed, new { Exception = exception });
    return;
   }
   Statistics.Event("Tools", "Run audar");
  }
 }

 /// <summary>
 /// None of the events are raised inside this class; it only holds the Uri assigned by the
 /// presenter.
 /// </summary>
 public class ExternalBrowserСправочноПравоваяСистемаView : IСправочноПравоваяСистемаView
 {
  public Uri Uri { get; set; }
  public event EventHandler Shown;
  public event EventHandler Closed;
  public event ObjectHandler<string> NewTabOpenClicked;
  public event System.Windows.Forms.FormClosingEventHandler FormClosing;
 }
}
