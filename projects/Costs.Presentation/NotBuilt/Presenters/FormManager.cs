/*
 * Keeps track of open non-modal presenters by PresenterId. If a presenter opens with an id that is
 * already tracked, the existing tab is activated and the new open is cancelled. The DevExpress
 * document view's activation, display, close and tab-switch notifications are raised again as this
 * class's own events. When a presenter registered with a caller closes, the caller is stored as
 * pending, and each TickTock of the main view tries to activate it again for up to 30 seconds.
 * Entity opening first uses actions registered per exact entity type, then any tracked presenter
 * that implements IFormRouter.
 */
using Costs.Presentation.Rebranding;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Mirivex.Presentation;
using System.Windows.Forms;
// ReSharper disable InconsistentNaming
// ReSharper disable SuggestBaseTypeForParameter


namespace Costs.Presentation.Presenters
{
	public class FormManager : IFormManager
	{
		private readonly DocumentManager documentManager;
		private readonly IMainView mainView;

		public event EventHandler DocumentSwitched;

		public event EventHandler DocumentShown;

		public event EventHandler UserSwitchesDocument;

		public event EventHandler DocumentClosed;

		/// <summary>
		/// Holds the presenters that are currently open. presenter_Opening and RegisterSingletone
		/// add entries, and dictionaryPresenter_Closed removes them when a presenter raises Closed.
		/// </summary>
		private List<IPresenter> activePresenters = new List<IPresenter>();

		public FormManager(DocumentManager documentManager, IMainView mainView)
		{
			this.documentManager = documentManager;
			this.mainView = mainView;
		    // The main view's periodic tick drives the retries that reactivate a caller presenter
		    // after the presenter it opened has closed.
		    mainView.TickTock += MainView_TickTock;
			this.documentManager.View.ControlShown += DocumentManager_ControlShown;
			this.documentManager.View.DocumentActivated += DocumentManager_DocumentActivated;
			this.documentManager.View.DocumentDeactivated += DocumentManager_DocumentDeactivated;
			this.documentManager.View.DocumentClosed += DocumentManager_DocumentClosed;
			this.documentManager.View.DocumentRemoved += DocumentManager_DocumentRemoved;
			// Deferred documents are added without a control, so DocumentManager_QueryControl
			// supplies the form later from the presenter stored in the document's Tag.
			this.documentManager.View.QueryControl += DocumentManager_QueryControl;
			((TabbedView) documentManager.View).NextDocument += DocumentManager_NextDocument;
			((TabbedView) documentManager.View).TabMouseActivating += DocumentManager_TabMouseActivating;
		}

	    /// <summary>
	    /// Expects the document's Tag to hold its presenter, as RegisterForDeferredLoad sets it;
	    /// the presenter's View becomes the control only when it is an XtraForm, otherwise null.
	    /// </summary>
	    private void DocumentManager_QueryControl(object sender, QueryControlEventArgs e)
	    {
	        var presenter = e.Document.Tag as IPresenter;
	        e.Control = presenter.View as XtraForm;
	    }

	    /// <summary>
	    /// Pending activation stops when 30 seconds have passed since Closed stamped the request,
	    /// or once the caller's view is the active document. Otherwise Activate runs again on every
	    /// tick. Example: a caller stamped at 10:00:00 is retried on each tick up to 10:00:30 and
	    /// then dropped.
	    /// </summary>
	    private void MainView_TickTock(object sender, EventArgs e)
	    {
	        if (_presenterToActivateOnClose == null) return;

	        if ((DateTime.Now - _activationRequestTime).TotalSeconds > 30)
	        {
	            _presenterToActivateOnClose = null;
	            return;
	        }

	        if (((TabbedView) documentManager.View)?.ActiveDocument?.Control ==
	            (Control) _presenterToActivateOnClose.View)
	        {
	            _presenterToActivateOnClose = null;
	            return;
	        }

	        Activate(_presenterToActivateOnClose);
	    }

	    void DocumentManager_TabMouseActivating(object sender, DocumentCancelEventArgs e)
		{
			UserSwitchesDocument.InvokeHandler(this, null);
		}

		void DocumentManager_NextDocument(object sender, NextDocumentEventArgs e)
		{
			UserSwitchesDocument.InvokeHandler(this, null);
		}

		void DocumentManager_DocumentRemoved(object sender, DocumentEventArgs e)
		{
			UserSwitchesDocument.InvokeHandler(this, null);
		}

		void DocumentManager_DocumentClosed(object sender, DocumentEventArgs e)
		{
			UserSwitchesDocument.InvokeHandler(this, null);
		}


		void DocumentManager_DocumentDeactivated(object sender, DocumentEventArgs e)
		{
			DocumentSwitched.InvokeHandler(this, null);
		}

		void DocumentManager_DocumentActivated(object sender, DocumentEventArgs e)
		{
			DocumentSwitched.InvokeHandler(this, null);
		}

		void DocumentManager_ControlShown(object sender, DeferredControlLoadEventArgs e)
		{
			DocumentShown.InvokeHandler(this, null);
		}

		/// <summary>
		/// Adds a tab that uses the view title as both caption and name; its control arrives
		/// through QueryControl. Opening is not hooked here, so the presenter is not tracked unless
		/// it is also registered.
		/// </summary>
		public T RegisterForDeferredLoad<T>(T presenter) where T :IPresenter
		{
			presenter.UseDeferredLoad = true;
		   var doc = documentManager.View.AddDocument(presenter.View.Title, presenter.View.Title);
			doc.Tag = presenter;
			return presenter;
		}

	    /// <summary>
	    /// Maps a child presenter to the presenter that opened it, so the caller can be reactivated
	    /// when the child closes.
	    /// </summary>
	    private Dictionary<IPresenter, IPresenter> _presenterCallerMap = new Dictionary<IPresenter, IPresenter>();

		/// <summary>
		/// Opening is removed and then added again, so registering the same presenter twice leaves
		/// one subscription. The Closed lambdas are new on each call, so every repeat registration
		/// adds another pair of handlers.
		/// </summary>
		public T Register<T>(T presenter, IPresenter callerPresenter = null) where T : IPresenter
		{
			if (presenter == null) return presenter;

		    if (callerPresenter != null)
		    {
		        _presenterCallerMap[presenter] = callerPresenter;
		    }

			presenter.Opening -= presenter_Opening;
			presenter.Opening += presenter_Opening;
			if (!presenter.View.IsModal)
			presenter.Closed += (s, e) => DocumentClosed.InvokeHandler(this, null);

		    // Only one pending caller is kept: if a second child closes before the first caller is
		    // active, the second child's caller replaces the first.
		    presenter.Closed += (s, e) =>
		    {
		        if (_presenterCallerMap.TryGetValue(presenter, out var caller))
		        {
		            _presenterToActivateOnClose = caller;
		            _presenterCallerMap.Remove(presenter);
		            _activationRequestTime = DateTime.Now;
		        }
		    };

			return presenter;
		}

        /// <summary>
        /// Only the Opening handler is detached; the Closed handlers and any caller-map entry stay
        /// in place.
        /// </summary>
        public T Unregister<T>(T presenter)  where T : IPresenter
		{
			if (presenter == null) return presenter;

			presenter.Opening -= presenter_Opening;

			return presenter;
		}
	    private IPresenter _presenterToActivateOnClose;

	    private DateTime _activationRequestTime;


        /// <summary>
        /// Modal views are never tracked. A new id is tracked until its presenter closes. An id
        /// equal to one that is already tracked activates that existing tab and sets Cancel, for
        /// example a second request to edit the same entity.
        /// </summary>
        private void presenter_Opening(object sender, CancelEventArgs e)
		{
			var presenter = (IPresenter) sender;
			if (presenter.View.IsModal) return;

			var existingPresenter = FindPresenterById(presenter.PresenterId);
			if (existingPresenter == null)
			{
				activePresenters.Add(presenter);
				presenter.Closed += dictionaryPresenter_Closed;
				return;
			}

            documentManager.View.ActivateDocument((Control)existingPresenter.View);
		    e.Cancel = true;
		}

		/// <summary>
		/// The error panel is shown only when the result reports errors or warnings; null args or a
		/// null FailsResult hide it.
		/// </summary>
		public void RaiseErrors(object sender, ErrorsEventArgs args)
		{
			if (args?.FailsResult?.HasErrorsOrWarnings() == true)
				mainView.ShowErrors(args);
			else
				mainView.HideErrors();
		}

		void dictionaryPresenter_Closed(object sender, EventArgs e)
		{
			var presenter = (IPresenter) sender;
			activePresenters.Remove(presenter);
		}

		/// <summary>
		/// Linear search that returns the first tracked presenter whose id is equal under
		/// object.Equals; a null id matches a presenter whose id is null.
		/// </summary>
		public IPresenter FindPresenterById(object presenterId)
		{
			return activePresenters.FirstOrDefault(x => Equals(x.PresenterId, presenterId));
		}

		/// <summary>
		/// Ignores null presenters and views that are already disposed; the cast throws if the View
		/// is not a Control.
		/// </summary>
		public void Activate(IPresenter presenter)
		{
			if (presenter == null) return;
		    var presenterControl = (Control) presenter.View;
			if (presenterControl == null || presenterControl.IsDisposed) return;

            documentManager.View.ActivateDocument(presenterControl);
		}

		/// <summary>
		/// Compares EditedType exactly, so a presenter editing a subclass of type does not count.
		/// Ids that are not EditorPresenterId are skipped.
		/// </summary>
		public bool ContainsAnyOpenedEntityType(Type type)
		{
			return activePresenters.Any(x =>
			{
				var editorPresenterId = x.PresenterId as EditorPresenterId;
				return editorPresenterId != null && editorPresenterId.EditedType == type;
			});
		}

		/// <summary>
		/// Builds a probe id from type and id and compares it by Equals with each tracked
		/// presenter's id; ids of other kinds become null and never match.
		/// </summary>
		public bool EntityOpenedForEdit(Type type, int id)
		{
			var editorPresenterId = new EditorPresenterId(type, id);

			return activePresenters.Any(x=>Equals(x.PresenterId as EditorPresenterId, editorPresenterId));
		}

		/// <summary>
		/// Returns the tracked presenter with this id, or builds one with factory, checks that its
		/// id equals presenterId and tracks it. The final cast throws if the found presenter is not
		/// a T.
		/// </summary>
		public T RegisterSingletone<T>(object presenterId, Func<T> factory) where T : IPresenter
		{
			IPresenter presenter = FindPresenterById(presenterId);
			if (presenter == null)
			{
				presenter = factory();
				if (!Equals(presenter.PresenterId, presenterId)) throw new Exception("Фабрика сконструировала неверный презентор.");
				presenter.Closed += dictionaryPresenter_Closed;
				activePresenters.Add(presenter);
			}

			return (T)presenter;
		}

		internal IWin32Window GetMainFormWindow()
		{
			return documentManager.MdiParent;
		}

		/// <summary>
		/// One open action per exact entity type; Dictionary.Add throws ArgumentException if the
		/// same type is routed twice.
		/// </summary>
		private Dictionary<Type, Action<EntityOpenArgs>> entityActionsDictionary = new Dictionary<Type, Action<EntityOpenArgs>>();

		/// <summary>
		/// Установка действия для открытия сущности
		/// </summary>
		/// <typeparam name="T">Тип открываемой сущности</typeparam>
		/// <param name="editorCreator">Действие для открытия сущности. Принимает ID открываемой сущности и возвращает редактор по этой сущности</param>
		public void EditRoute<T>(Func<IAggregateRootEditor<T>> editorCreator) where T : class, IAggregateRoot, IVersionedEntity, IValidable
		{
			// A new editor is created on each open, and StartEdit receives the entity's Id.
			entityActionsDictionary.Add(typeof(T), (args) => editorCreator().StartEdit(args.Entity.Id));
		}

		/// <summary>
		/// Установка действия для открытия сущности
		/// </summary>
		/// <typeparam name="T">Тип открываемой сущности</typeparam>
		/// <param name="openAction">Действие для открытия сущности</param>
		public void EditRoute<T>(Action<EntityOpenArgs> openAction) where T : class, IVersionedEntity
		{
			entityActionsDictionary.Add(typeof(T), openAction);
		}

		/// <summary>
		/// Looks up the entity's runtime type exactly, so a route for a base type does not catch
		/// subclasses. Otherwise each tracked IFormRouter is asked in list order, and the first one
		/// that accepts is activated. Returns false when nothing handles the entity.
		/// </summary>
		public bool TryOpen(EntityOpenArgs entityOpenArgs)
		{
			Type entityType = entityOpenArgs.Entity.GetType();
			if (entityActionsDictionary.ContainsKey(entityType))
			{
				entityActionsDictionary[entityType](entityOpenArgs);
				return true;
			}
			foreach (var formRouter in activePresenters.OfType<IFormRouter>())
			{
				if (formRouter.TryOpen(entityOpenArgs))
				{
					Activate(formRouter as IPresenter);
					return true;
				}
			}
			return false;
		}
	}
}
