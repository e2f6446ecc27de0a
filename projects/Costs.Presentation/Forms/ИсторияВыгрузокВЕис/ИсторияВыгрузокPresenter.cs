/*
 * Drives the upload history tab: it loads recent upload tasks into the view, keeps the selection,
 * and refreshes on timer ticks, the show-all-users toggle, the refresh button, task cancellation
 * and a successful manual XML send. Tasks are filtered by the current Windows user name unless the
 * view asks for all users. Customer names are cached by id on a background thread, and the view
 * reads them through a provider delegate that returns null until a name has loaded. Run opens the
 * tab; it forces the upload service first and stops if OnOpening returns false.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.Presenters.DataSources;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
	public class ИсторияВыгрузокPresenter : BasePresenter
	{
		private readonly IИсторияВыгрузокView view;
		private readonly IUploadTaskService service;
		private readonly IRunable<bool> manualXmlSenderPresenter;
		private readonly IЗаказчикService заказчикService;
		private readonly IUploadService clientUploadService;
		/// <summary>
		/// Written by background reload tasks while the view reads it, which is why a concurrent
		/// dictionary is used.
		/// </summary>
		private readonly ConcurrentDictionary<int, string> заказчикиNameCache;

		public ИсторияВыгрузокPresenter(
			PresenterId presenterId,
			IИсторияВыгрузокView view,
			IUploadTaskService service,
			IUploadService clientUploadService,
			IRunable<bool> manualXmlSenderPresenter,
			IЗаказчикService заказчикService)
			: base(presenterId, view)
		{
			this.заказчикиNameCache = new ConcurrentDictionary<int, string>();
			this.view = view;
			this.service = service;
			// A null upload service is replaced by DummyUploadService, so Force and
			// CancelTaskByUser can be called below with no null checks.
			this.clientUploadService = clientUploadService ?? new DummyUploadService();
			this.manualXmlSenderPresenter = manualXmlSenderPresenter;
			this.заказчикService = заказчикService;
			view.TimerTick += (s, e) => RefreshView();
			view.ShowAllUsersClicked += (s, e) => RefreshView();
			// Starts the customer-name reload without waiting for it, so the list is refilled at
			// once, possibly with names still missing.
			view.RefreshClicked += (s, e) =>
			{
				this.clientUploadService.Force();
				UpdateЗаказчикиNameCacheAsync();
				RefreshView();
			};
			view.CancelClicked += CancelTask;
			view.XmlSenderClicked += XmlSenderView;
			view.ЗаказчикNameProvider = id =>
			{
				string заказчикName;
				return заказчикиNameCache.TryGetValue(id, out заказчикName)
					? заказчикName
					: null;
			};
			UpdateЗаказчикиNameCacheAsync();
		}

		private void UpdateЗаказчикиNameCache()
		{
			foreach (var заказчик in заказчикService.GetAll())
			{
				var id = заказчик.Id;
				var заказчикName = заказчик.ToString();
				// Each customer's current ToString text replaces any older entry. Entries for
				// customers no longer returned by GetAll stay in the cache.
				заказчикиNameCache.AddOrUpdate(id, _ => заказчикName, (_, oldValue) => заказчикName);
			}
		}

		private void UpdateЗаказчикиNameCacheAsync()
		{
			var task = Task.Factory.StartNew(UpdateЗаказчикиNameCache);
			// This continuation runs only on failure and reads the exception, so a failed reload
			// is observed and dropped, and the cache keeps its previous contents.
			task.ContinueWith(t =>
			{
				// ReSharper disable once UnusedVariable
				var ex = t.Exception;
			}, TaskContinuationOptions.OnlyOnFaulted);
		}

		public void Run()
		{
			clientUploadService.Force();

			if (!OnOpening())
				return;
			FillList(null);
			view.ShowInTab();
		}

		private void CancelTask(object sender, EventArgs e)
		{
			var selected = view.GetSelected();
			if (selected == null) return;
			clientUploadService.CancelTaskByUser(selected);
			RefreshView();
		}

		private void RefreshView()
		{
			FillList(view.GetSelected());
		}

		private void XmlSenderView(object sender, EventArgs e)
		{
			if (manualXmlSenderPresenter.Run())
			{
				RefreshView();
			}
		}

		private void FillList(UploadTask toSelect)
		{
			// A null filter asks GetRecent for tasks of all users.
			var filtered = view.ShowAllUsers ? null : WindowsIdentity.GetCurrent().Name;
			var tasks = service.GetRecent(filtered);
			// When the service returns null, the view keeps its current list and selection.
			if (tasks == null) return;
			view.FillList(tasks);

			// RefreshView passes the current selection here, so it survives a refresh. With no
			// selection, the most recently created task is selected instead.
			if (toSelect == null)
				SelectLast(tasks);
			else
				view.SetSelected(toSelect);
		}

		private void SelectLast(IEnumerable<UploadTask> filtered)
		{
			// If the list is empty, no task is selected.
			var lastCreated = filtered.OrderByDescending(x => x.Created).FirstOrDefault();
			if (lastCreated != null)
				view.SetSelected(lastCreated);
		}
	}
}
