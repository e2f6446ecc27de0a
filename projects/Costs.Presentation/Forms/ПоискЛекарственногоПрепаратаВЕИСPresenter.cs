/*
 * Connects a drug-search view to a remote search service. The view's find event runs view_OnFind,
 * which starts a delayed background search through LoadЛекарственныйПрепаратDtos; FillGrid then
 * runs on the UI context and either fills the view or shows an error. The shared debounce counter
 * lets only the latest of several quick requests reach the service, and each superseded request
 * cancels its own token source. Drugs by МНН code are fetched on the calling thread, with the
 * loading panel shown around the call. RunDialog sets up the view, shows it modally and returns
 * its selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Presentation.Forms
{
	public class ПоискЛекарственногоПрепаратаВЕИСPresenter : IПоискЛекарственногоПрепаратаВЕИСPresenter
	{
		private readonly IMessageView messageView;
		private readonly IПоискЛекарственныхПрепаратовRemoteService entityService;
		private readonly IПоискЛекарственногоПрепаратаВЕИСView view;
		/// <summary>
		/// Incremented once per search request. A request goes ahead only while the value it
		/// captured still equals this field, so any newer request supersedes it.
		/// </summary>
		private int debounce;
		private readonly ILog logger;
		private readonly IОкпд2Service _окпд2Service;

		public ПоискЛекарственногоПрепаратаВЕИСPresenter(IMessageView messageView, IПоискЛекарственногоПрепаратаВЕИСView view,
			IПоискЛекарственныхПрепаратовRemoteService entityService, ILog logger, IОкпд2Service окпд2Service)
		{
			this.messageView = messageView;
			this.view = view;
			this.entityService = entityService;
			this.logger = logger;
			this.view.OnFind += view_OnFind;
			this.view.ПолучитьЛекарстваПоМнн += ViewПолучитьЛекарстваПоМнн;
			// Toggling the ТН checkbox reruns the search, because the ТН flag chooses between
			// Search and SearchAggregated.
			this.view.ShowТнChecked.ValueChanged += (_, __) => view.TriggerSearch();
			_окпд2Service = окпд2Service;
		}

		public void НастроитьВыводЭквивалентов()
		{
			view.НастроитьВыводЭквивалентов();
		}

		public IList<ЛекарственныйПрепаратDto> RunDialog(bool multiselect, bool initialShowТн, string initialSearch)
		{
			view.Multiselect = multiselect;
			view.ShowТнChecked.Value = initialShowТн;
			view.SetSearchText(initialSearch);
			view.ShowDialog();
			// Returns null when the view leaves Result null. Cast throws InvalidCastException if
			// any item is not a ЛекарственныйПрепаратDto.
			return view.Result?.Cast<ЛекарственныйПрепаратDto>().ToList();
		}

		private Task<IList<ЛекарственныйПрепаратDto>> LoadЛекарственныйПрепаратDtos(ЛекарственныеПрепаратыEventArgs eventArgs, CancellationToken cancellationToken, CancellationTokenSource tokenSource)
		{
			// Each call takes a ticket. For example, three keystrokes within a second get tickets
			// 1, 2 and 3, and only ticket 3 still matches after the sleep.
			var localDebounce = Interlocked.Increment(ref debounce);
			ЛекарственныеПрепаратыArgs searchArgs = GetArgs(eventArgs);
			return new TaskFactory().StartNew(() =>
			{
				// This one-second wait is the debounce window; a newer request arriving during it
				// changes the counter.
				Thread.Sleep(1000);
				if (debounce == localDebounce)
				{
					InvokeShowLoadingPanel();
					IList<ЛекарственныйПрепаратDto> rows;
					try
					{
						// Empty arguments give an empty list without calling the service.
						if (searchArgs.IsEmpty())
						{
							rows = new List<ЛекарственныйПрепаратDto>();
						}
						else
						{
							rows = eventArgs.ПоказыватьТН ? entityService.Search(searchArgs) : entityService.SearchAggregated(searchArgs);
						}
					}
					finally
					{
						InvokeHideLoadingPanel();
					}
					// Checked again because a newer request may have started while the service
					// call ran. A stale result is dropped, and the cancelled token makes FillGrid
					// ignore it.
					if (debounce == localDebounce)
					{
						if(!searchArgs.IsEmpty())
						logger.Debug("поиск ЛП завершен");
						return rows;
					}
					else
					{
						tokenSource.Cancel();
				    }						
				}
				else
				{
					tokenSource.Cancel();
				}
				return new List<ЛекарственныйПрепаратDto>();
			}, cancellationToken).ContinueWith(t =>
			{
				// Rethrowing the AggregateException leaves the continuation faulted, so FillGrid
				// shows the error message.
				if (t.IsFaulted)
				{
					var e = t.Exception;
					logger.Error("Ошибка поиска ЛП {0}", e);
					throw e;
				}
				return t.Result;
			});
		}

		async void view_OnFind(object sender, ЛекарственныеПрепаратыEventArgs eventArgs)
		{
			var tokenSource = new CancellationTokenSource();
			var ct = tokenSource.Token;

			// The continuation runs on the captured UI synchronization context, so FillGrid can
			// touch the view directly.
			await LoadЛекарственныйПрепаратDtos(eventArgs, ct, tokenSource).ContinueWith(FillGrid(eventArgs, ct), TaskScheduler.FromCurrentSynchronizationContext());
		}

		private Action<Task<IList<ЛекарственныйПрепаратDto>>> FillGrid(ЛекарственныеПрепаратыEventArgs eventArgs, CancellationToken cancellationToken)
		{
			return task =>
			{
				// A cancelled token marks a superseded request, and its empty list must not
				// overwrite the grid.
				if (cancellationToken.IsCancellationRequested)
					return;
				if (task.IsCanceled)
				{
					return;
				}
				if (task.IsFaulted)
				{
					MessageError();
					return;
				}
				// The third argument is true only when the result has no rows and a search string
				// was entered.
				view.Fill(task.Result, eventArgs.ПоказыватьТН, !Maybe.WithEnumerable(task.Result).Any() && !string.IsNullOrEmpty(eventArgs.SearchString)); 
			};
		}
		
		private void MessageError()
		{
			messageView.Error($"Не удалось связаться с сервисом лекарственных препаратов.{Environment.NewLine}" +
				"Повторите попытку позже, либо свяжитесь со службой тех. поддержки.");
		}

		/// <summary>
		/// Called from the background search task, so the call is marshalled to the UI thread when
		/// needed.
		/// </summary>
		private void InvokeShowLoadingPanel()
		{
			if (!view.InvokeRequired)
			{
				view.ShowLoadingPanel();
			}
			else
			{
				view.Invoke(new Action(() =>
				{
					view.ShowLoadingPanel();
				}), null);
			}
		}

		/// <summary>
		/// Any exception while hiding is swallowed, so it cannot replace the search result or
		/// exception in the caller's finally block.
		/// </summary>
		private void InvokeHideLoadingPanel()
		{
			try
			{
				if (!view.InvokeRequired)
				{
					view.HideLoadingPanel();
				}
				else
				{
					view.Invoke(new Action(() =>
					{
						view.HideLoadingPanel();
					}), null);
				}
			}
			catch
			{
				//ignored
			}
		}

		private ЛекарственныеПрепаратыArgs GetArgs(ЛекарственныеПрепаратыEventArgs eventArgs)
		{
			var args = ЛекарственныеПрепаратыArgs.GetDefaultArgs();
			// Caps the service result at 1000 rows.
			args.Limit = 1000;
            
			// Only an exact match of the whole search string against the Actual list fills OKPD;
			// any other text searches by name.
			if(_окпд2Service.Actual.Contains(eventArgs.SearchString))
				args.OKPD = eventArgs.SearchString;
			else
				args.Наименование = eventArgs.SearchString;
            
			args.ЛекарственнаяФорма = eventArgs.ЛекарственнаяФорма;
			args.ЗначениеДозировки = GetЗначениеДозировки(eventArgs.Дозировка);
			args.ПолнаяФормаДозировки = eventArgs.Дозировка;
			args.НомерРУ = eventArgs.НомерРУ;

			return args;
		}

		private string GetЗначениеДозировки(string дозировка)
		{
			// Takes the leading integer of the dosage, for example " 250 мг" gives "250". Text
			// without leading digits gives an empty string.
			return Regex.Match(дозировка, @"^\s*(\d+).*").Groups[1].Value;
		}

		private void ViewПолучитьЛекарстваПоМнн(object sender, ПолучитьЛекарстваПоМннEventArgs e)
		{
			InvokeShowLoadingPanel();
			// Preset to empty so the caller gets a list even when no codes are given or the
			// service throws.
			e.ЛекарственныйПрепаратResultList = new List<ЛекарственныйПрепаратDto>();
			try
			{
				if (e.GetDrugsWithoutTnByCodeArgs.КодМННList.Count > 0)
				{
					e.ЛекарственныйПрепаратResultList = entityService.GetDrugsWithoutTnByCode(e.GetDrugsWithoutTnByCodeArgs);
				}
			}
			finally
			{
				InvokeHideLoadingPanel();
			}
		}

		public void RunMdi()
		{
			view.ShowMdi();
		}
	}
}
