/*
 * Searches tender documentation through a remote service, using a filter bound to a view, and
 * shows the results in a tab. Run fills the bound data source from an optional default filter,
 * sets the classifier controls and starts the first search. Later edits start further searches
 * through the mapper's change event. Each search validates the mapper, builds a filter and queries
 * the service on a background task. It records a statistics event and hands the list back on the
 * UI thread. Clicking a result link opens either a notice page, built from a lazily loaded
 * purchase-method mapping, or an attachment address in the default handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class СтарыйПоискДокументацииВЕисPresenter: BasePresenter, IRunable
	{
		private readonly IMessageView messageView;
		private readonly IПоискТЗView view;
		private readonly IUIMapper uiMapper;
		private readonly IПоискТЗService поискТЗRemoteService;
		/// <summary>
		/// Counter that every search increments; each completion compares its captured value with
		/// the current one to decide whether it may update the view.
		/// </summary>
		private int searchVersion;

		public СтарыйПоискДокументацииВЕисPresenter(
			PresenterId id,
			IПоискТЗView view,
			IUIMapper uiMapper,
			IMessageView messageView,
			IПоискТЗService поискТЗRemoteService,
			ПоискДокументацииВЕисФильтр defaultFilter = null) : base(id, view)
		{
			this.view = view;
			this.uiMapper = uiMapper;
			this.messageView = messageView;
			this.поискТЗRemoteService = поискТЗRemoteService;
			this.defaultFilter = defaultFilter;

			// Every change in the bound filter fields starts a new search, so several searches can
			// be in flight at once; only the most recent one replaces the result list when it finishes.
			uiMapper.DataSourceValueChanged += (s, a) => НайтиAsync();

			view.РеестровыйНомерКонтрактаLinkClick += ViewOnРеестровыйНомерКонтрактаLinkClick;
			view.СсылкаПриложенияLinkClick += ViewOnСсылкаПриложенияLinkClick;
		}

		private void НайтиAsync()
		{
			// The increment comes before validation, so an invalid filter also makes any earlier
			// pending search stale, and that search's results are dropped instead of overwriting
			// the cleared list.
			var version = ++searchVersion;
			if (!uiMapper.IsDataSourceValid)
			{
				uiMapper.ShowUserValidationResult();
				// Passing null clears the result list while the filter is invalid.
				view.ОбновитьРезультатыПоиска(null);
				return;
			}

			var фильтр = uiMapper.CreateObjectFromDataSource<ПоискДокументацииВЕисФильтр>();

			Task.Factory.StartNew(() =>
				                      {
					                      var success = false;
					                      // An empty filter skips the remote call and yields an
					                      // empty list, leaves success false and sends no
					                      // statistics event.
					                      var c = фильтр.IsEmpty() ? new List<NotificationTZ>() : НайтиДокументацию(фильтр, out success);
					                      if (!фильтр.IsEmpty())
						                      Statistics.Event(
							                      "TZSearch",
							                      "Search",
							                      new
							                      {
								                      @params = new { название = фильтр.Наименование, код = фильтр.ОКПД2ИлиКТРУ, регионы = фильтр.Регионы.WithEnumerable().Select(x => x.Название) },
								                      count = c.Count,
								                      success = success
							                      });
					                      return c;
				                      }).ContinueInUiThread(view, task =>
					                                                  {
						                                                  var result = task.Result;
						                                                  // Example: searches 3 and 4 are both running; if 3
						                                                  // finishes after 4, its version 3 differs from
						                                                  // searchVersion 4, so its list is discarded.
						                                                  if (version == searchVersion)
							                                                  view.ОбновитьРезультатыПоиска(result);
					                                                  }).ContinueWith(t =>
					                                                                                                                    {
						                                                                                                                    var ex = t.Exception;
					                                                                                                                    }, TaskContinuationOptions.OnlyOnFaulted);
		}

		/// <summary>
		/// Never returns null: a failed call shows an error, sets success to false and yields an
		/// empty list, so the caller can always read Count.
		/// </summary>
		private IList<NotificationTZ> НайтиДокументацию(ПоискДокументацииВЕисФильтр фильтр, out bool success)
		{
			IList<NotificationTZ> к = null;
			try
			{
				к = поискТЗRemoteService.Найти(фильтр.ToQuery());
			}
			catch
			{
				messageView.Error("Не удалось связаться с сервисом поиска документации." +
				                  Environment.NewLine + "Повторите попытку позже, либо свяжитесь со службой тех. поддержки."); 
                к = null;
			}

			// Separates a failed or null service answer from an empty but successful one in the
			// statistics event.
			success = к != null;

			return к ?? new List<NotificationTZ>();
		}

		/// <summary>
		/// Uses the filter passed to the constructor, which may be null.
		/// </summary>
		public void Run() { Run(defaultFilter); }

		public void Run(ПоискДокументацииВЕисФильтр defaultFilter)
		{
			// If OnOpening returns false, nothing is filled, shown or searched.
			if (!OnOpening())
				return;
			if (defaultFilter != null)
				uiMapper.FillDataSource(defaultFilter);
			// A non-empty КТРУ code selects the КТРУ classifier, otherwise ОКПД2 is selected; both
			// codes are still set below when present.
			var type = string.IsNullOrEmpty(defaultFilter?.КТРУ) ? КлассификаторКода.ОКПД2 : КлассификаторКода.КТРУ;
			view.SetSelectedClassifier(type);
			if (!string.IsNullOrEmpty(defaultFilter?.КТРУ))
				view.SetKtruClassifierCode(defaultFilter.КТРУ);			
			if (!string.IsNullOrEmpty(defaultFilter?.ОКПД2))
				view.SetOkpd2ClassifierCode(defaultFilter.ОКПД2);
			view.ShowInTab();
			НайтиAsync();
		}
		
		private void ViewOnРеестровыйНомерКонтрактаLinkClick(object sender, ObjectEventArgs<NotificationTZ> args)
		{
			// A failure to start the process is logged and shown to the user with the built
			// address.
			var url = PrepareUrl(args);
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				GlobalFormObjects.Log.Error("ViewOnРеестровыйНомерКонтрактаLinkClick: {0}", ex);
				messageView.Info("Не удается открыть гиперссылку: " + url + ".\r\nПопробуйте найти извещение по реестровому номеру самостоятельно.");
			}
		}

		private void ViewOnСсылкаПриложенияLinkClick(object sender, ObjectEventArgs<NotificationTZ> args)
		{
			var url = args.Value?.СодержимоеПриложения;
			try
			{
				// Only absolute http or https addresses reach Process.Start; anything else,
				// including null, takes the same logging and message path.
				if (!IsWebUrl(url))
					throw new ArgumentException("Адрес приложения не является http(s)-ссылкой: " + url);
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				GlobalFormObjects.Log.Error("ViewOnСсылкаПриложенияLinkClick: {0}", ex);
				messageView.Info("Не удается открыть гиперссылку: " + url + ".\r\nПопробуйте найти извещение по реестровому номеру самостоятельно.");
			}
		}

		private static bool IsWebUrl(string url)
		{
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri)
			       && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		private string PrepareUrl(ObjectEventArgs<NotificationTZ> args)
		{
			// A purchase-method code found in the mapping is replaced by its type, and an unmapped
			// code is used as is; the result is lowercased into the path, with the registry number
			// as the query parameter.
			var spoobZakupki = способыЗакупкиUrlMapping.Value.ContainsKey(args.Value.КодСпособаЗакупки) ? способыЗакупкиUrlMapping.Value[args.Value.КодСпособаЗакупки] : args.Value.КодСпособаЗакупки;
			var prepareUrl = string.Format("https://zakupki.gov.ru/epz/order/notice/{0}/view/common-info.html?regNumber={1}", spoobZakupki.ToLower(), args.Value.РеестровыйНомер);
			return prepareUrl;
		}

		private static IDictionary<string, string> InitСпособыЗакупкиUrlMapping()
		{
			// Keeps only actual entries of the FZ44 subsystem; a duplicate code would make
			// ToDictionary throw, which would surface on the first access of the lazy value.
			return new EmbeddedDataReader().ReadСпособЗакупкиЕИС().Where(x => x.Actual).Where(x => x.SubsystemType == "FZ44").ToDictionary(x => x.Code, x => x.Type);
		}
		/// <summary>
		/// Loaded on the first contract-link click, not at construction.
		/// </summary>
		private readonly Lazy<IDictionary<string, string>> способыЗакупкиUrlMapping = new Lazy<IDictionary<string, string>>(InitСпособыЗакупкиUrlMapping);
		private readonly ПоискДокументацииВЕисФильтр defaultFilter;
	}
}
