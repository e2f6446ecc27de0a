/*
 * Keeps the tabbed document host and the application's presenters in step. It tracks open
 * non-modal presenters by PresenterId, reuses an existing tab instead of opening a duplicate, and
 * turns DocumentManager view events into its own events. Register adds an Opening hook that
 * records a presenter as active, or cancels the opening in favour of the tab already open, and
 * Closed hooks that remove it again. A presenter registered with a caller hands focus back to that
 * caller after closing, through a request retried on the main view's TickTock. Entity types map to
 * open actions, so TryOpen can start an editor from just a type and an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Rebranding;
using Costs.Presentation.Rebranding.View;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.Forms.FormManagers
{
    public class FormManager : IFormManager, IEntityIdFormOpener
    {
        /// <summary>
        /// Presenters that opened as non-modal tabs or were created through RegisterSingletone.
        /// FindPresenterById searches this list in insertion order. Every add or remove goes
        /// through the helpers that raise PresenterListChanged.
        /// </summary>
        private List<IPresenter> activePresenters = new List<IPresenter>();
        private readonly DocumentManager documentManager;
        private readonly IMainView mainView;
        /// <summary>
        /// Holds one open action per entity type and is filled by AddOpenAction. A second
        /// registration for the same type throws, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        private readonly Dictionary<Type, Action<EntityIdOpenArgs>> entityActionsDictionary = new Dictionary<Type, Action<EntityIdOpenArgs>>();


        /// <summary>
        /// Maps a presenter to the presenter that opened it. The entry is removed when the child
        /// closes and becomes a pending activation.
        /// </summary>
        private Dictionary<IPresenter, IPresenter> _presenterCallerMap = new Dictionary<IPresenter, IPresenter>();
        /// <summary>
        /// Holds the pending activation request, and the next field holds the time it was made.
        /// MainView_TickTock keeps retrying the request and clears it once the caller is active or
        /// the request is more than 30 seconds old.
        /// </summary>
        private IPresenter _presenterToActivateOnClose;
        private DateTime _activationRequestTime;


        public event EventHandler DocumentSwitched;
        public event EventHandler DocumentShown;
        public event EventHandler UserSwitchesDocument;
        public event EventHandler DocumentClosed;
        public event EventHandler PresenterListChanged;

        /// <summary>
        /// Subscribes to the host view's events. Because of the casts, the DocumentManager must use
        /// a TabbedView, or an InvalidCastException is thrown here.
        /// </summary>
        public FormManager(DocumentManager documentManager, IMainView mainView)
        {
            this.documentManager = documentManager;
            this.mainView = mainView;
            mainView.TickTock += MainView_TickTock;
            this.documentManager.View.ControlShown += DocumentManager_ControlShown;
            this.documentManager.View.DocumentActivated += DocumentManager_DocumentActivated;
            this.documentManager.View.DocumentDeactivated += DocumentManager_DocumentDeactivated;
            this.documentManager.View.DocumentClosed += DocumentManager_DocumentClosed;
            this.documentManager.View.DocumentRemoved += DocumentManager_DocumentRemoved;
            this.documentManager.View.QueryControl += DocumentManager_QueryControl;
            ((TabbedView)this.documentManager.View).NextDocument += DocumentManager_NextDocument;
            ((TabbedView)this.documentManager.View).TabMouseActivating += DocumentManager_TabMouseActivating;
        }



        /// <summary>
        /// Supplies the control for a deferred-load document. The presenter that
        /// RegisterForDeferredLoad stored in Tag provides its view, and a view that is not an
        /// XtraForm gives a null control because of the as cast.
        /// </summary>
        private void DocumentManager_QueryControl(object sender, QueryControlEventArgs e)
        {
            var presenter = e.Document.Tag as IPresenter;
            e.Control = presenter.View as XtraForm;

        }
        /// <summary>
        /// Runs on each TickTock of the main view to finish handing focus back to a caller
        /// presenter. Ticks keep calling Activate until the caller's view is the active document. A
        /// request made 31 seconds earlier (31 &gt; 30) is dropped without any activation.
        /// </summary>
        private void MainView_TickTock(object sender, EventArgs e)
        {
            //ActivateExpectedPresenterOnClose
            if (_presenterToActivateOnClose == null)
                return;
            if ((DateTime.Now - _activationRequestTime).TotalSeconds > 30)
            {
                _presenterToActivateOnClose = null;
                return;
            }
            // Once the caller's view is the active document's control, the request is complete and
            // is cleared, so later ticks stop forcing that view to the front.
            if ((documentManager.View as BaseView)?.ActiveDocument.Control == _presenterToActivateOnClose.View)
            {
                _presenterToActivateOnClose = null;
                return;
            }
            // Activate ignores a null or disposed view, so if the caller was closed in the
            // meantime the request simply waits for the 30-second cutoff.
            Activate(_presenterToActivateOnClose);
        }

        /// <summary>
        /// Tab clicks, next-document navigation, document removal and document closing are all
        /// reported as UserSwitchesDocument. DocumentSwitched is separate and follows activation
        /// and deactivation.
        /// </summary>
        private void DocumentManager_TabMouseActivating(object sender, DocumentCancelEventArgs e)
        {
            UserSwitchesDocument.InvokeHandler(this, null);
        }

        private void DocumentManager_NextDocument(object sender, NextDocumentEventArgs e)
        {
            UserSwitchesDocument.InvokeHandler(this, null);
        }

        private void DocumentManager_DocumentRemoved(object sender, DocumentEventArgs e)
        {
            UserSwitchesDocument.InvokeHandler(this, null);
        }

        private void DocumentManager_DocumentClosed(object sender, DocumentEventArgs e)
        {
            UserSwitchesDocument.InvokeHandler(this, null);
        }

        private void DocumentManager_DocumentDeactivated(object sender, DocumentEventArgs e)
        {
            DocumentSwitched.InvokeHandler(this, null);
        }

        private void DocumentManager_DocumentActivated(object sender, DocumentEventArgs e)
        {
            DocumentSwitched.InvokeHandler(this, null);
        }

        private void DocumentManager_ControlShown(object sender, DeferredControlLoadEventArgs e)
        {
            DocumentShown.InvokeHandler(this, null);
        }



        /// <summary>
        /// Adds a tab at once, using the view title as both caption and name, but defers building
        /// its control. The presenter is kept in Tag for DocumentManager_QueryControl and is not
        /// added to the active list here.
        /// </summary>
        public T RegisterForDeferredLoad<T>(T presenter) where T : IPresenter
        {
            presenter.UseDeferredLoad = true;
            var document = documentManager.View.AddDocument(presenter.View.Title, presenter.View.Title);
            document.Tag = presenter;

            return presenter;
        }

        /// <summary>
        /// Must be called before the presenter opens, because presenter_Opening is what records it
        /// as active or redirects to an existing tab. A null presenter is returned unchanged and
        /// nothing is subscribed.
        /// </summary>
        public T Register<T>(T presenter, IPresenter callerPresenter = null)
            where T:IPresenter
        {
            if (presenter == null)
                return presenter;

            // Stored only when a caller is given. The Closed handler below turns this entry into a
            // pending activation for MainView_TickTock.
            if(callerPresenter != null)
                _presenterCallerMap[presenter] = callerPresenter;

            presenter.Opening += presenter_Opening;

            // DocumentClosed is raised only for non-modal views, which are the tabs this manager
            // tracks.
            if(!presenter.View.IsModal)
                presenter.Closed += (sender, _) => DocumentClosed.InvokeHandler(this, null);

            presenter.Closed += (sender, _) =>
            {
                if (_presenterCallerMap.TryGetValue(presenter, out var callerP))
                {
                    _presenterToActivateOnClose = callerP;
                    _presenterCallerMap.Remove(presenter);
                    _activationRequestTime = DateTime.Now;
                }
            };
            return presenter;
        }

        /// <summary>
        /// Detaches only the Opening hook, so later openings are neither tracked nor deduplicated.
        /// The Closed handlers added by Register remain attached.
        /// </summary>
        public T Unregister<T>(T presenter) where T : IPresenter
        {
            if (presenter == null)
                return presenter;

            presenter.Opening -= presenter_Opening;

            return presenter;
        }

        /// <summary>
        /// Активирует окно на вкладке, если документ уже отрылся в виде заданного документа.
        /// </summary>
        /// <param name="presenterId">ид.</param>
        /// <returns>найден ли новый документ</returns>
        public IPresenter TryActivateExistingPresenter(PresenterId presenterId)
        {
            // Brings the tracked presenter's tab to the front and returns that presenter. Returns
            // null when no presenter has this id or when its view is modal, since a modal view is
            // not hosted as a tab.
            var result = FindPresenterById(presenterId);

            if (result == null)
                return null;

            if (result.View.IsModal)
                return null;

            Control existing = (Control) (object) result.View;
            documentManager.View.ActivateDocument(existing);
            return result;
        }

        /// <summary>
        /// Opening hook added by Register. A non-modal presenter whose id is not yet tracked is
        /// recorded and removed again when it closes. If a presenter with an equal id is already
        /// open, its tab is activated and e.Cancel stops the new presenter from opening.
        /// </summary>
        private void presenter_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IPresenter presenter = (IPresenter) sender;

            // Modal presenters are neither tracked nor deduplicated.
            if (presenter.View.IsModal)
                return;

            var result = FindPresenterById(presenter.PresenterId);
            if (result == null)
            {
                AddActivePresenter(presenter);

                presenter.Closed += dictionaryPresenter_Closed;
            }
            else
            {
                Control existing =(Control)(object) result.View;
                documentManager.View.ActivateDocument(existing);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the error panel only when FailsResult reports errors or warnings. A null args or a
        /// null FailsResult hides the panel.
        /// </summary>
        public void RaiseErrors(object sender, ErrorsEventArgs args)
        {
            if (args?.FailsResult?.HasErrorsOrWarnings() == true)
                mainView.ShowErrors(args);
            else
                mainView.HideErrors();
        }

        private void dictionaryPresenter_Closed(object sender, EventArgs e)
        {
            IPresenter presenter = (IPresenter) sender;
            RemoveActivePresenter(presenter);
            
        }

        /// <summary>
        /// Compares ids with object.Equals, so an id type must override Equals for two separately
        /// built ids to match. The first match in the list wins.
        /// </summary>
        public IPresenter FindPresenterById(object presenterId)
        {
            return activePresenters.FirstOrDefault(x => Equals(x.PresenterId, presenterId));
        }

        /// <summary>
        /// Does nothing for a null presenter or for a view that is null or disposed, so it can be
        /// called with presenters that may already be closed.
        /// </summary>
        public void Activate(IPresenter presenter)
        {
            if(presenter == null)
                return;
            Control view = (Control) (object) presenter.View;
            if(view == null || view.IsDisposed)
                return;
            documentManager.View.ActivateDocument(view);
        }

        /// <summary>
        /// True when any tracked presenter edits exactly this type. The check is type equality, so
        /// subclasses do not match.
        /// </summary>
        public bool ContainsAnyOpenedEntityType(Type type)
        {
            return activePresenters.Any(x => x.PresenterId is EditorPresenterId && ((EditorPresenterId) x.PresenterId).EditedType == type);
        }

        /// <summary>
        /// Builds an EditorPresenterId for the type and id pair and compares it, using that type's
        /// Equals, against each tracked editor id.
        /// </summary>
        public bool EntityOpenedForEdit(Type type, int id)
        {
            var p = new EditorPresenterId(type, id);

            return activePresenters.Any(x => x.PresenterId is EditorPresenterId && ((EditorPresenterId)x.PresenterId).Equals(p));
        }

        /// <summary>
        /// Returns the tracked presenter with this id. If there is none, it builds one with
        /// factory, throws if the new presenter's id differs from the requested id, then tracks it
        /// and removes it on close. The final cast throws InvalidCastException if the presenter
        /// already tracked under this id is not a T.
        /// </summary>
        public T RegisterSingletone<T>(object presenterId, Func<T> factory) where T : IPresenter
        {
            var result = FindPresenterById(presenterId);
            if(result == null)
            {
                result = factory();
                if(!Equals(result.PresenterId, presenterId))
                    throw new Exception("Фабрика сконструировала неверный презентор.");
                result.Closed += dictionaryPresenter_Closed;
                AddActivePresenter(result);
            }
            return (T) result;
        }

        /// <summary>
        /// Every change to the active list goes through these two helpers, so PresenterListChanged
        /// fires each time, with a null sender.
        /// </summary>
        private void AddActivePresenter(IPresenter result)
        {
            activePresenters.Add(result);
            PresenterListChanged.InvokeHandler(null, null);
        }

        private void RemoveActivePresenter(IPresenter presenter)
        {
            activePresenters.Remove(presenter);
            PresenterListChanged.InvokeHandler(null, null);
        }

        /// <summary>
        /// Returns the DocumentManager's MDI parent for use as an owner window.
        /// </summary>
        internal IWin32Window GetMainFormWindow()
        {
            return documentManager.MdiParent;
        }

        /// <summary>
        /// Maps T to an action that creates a new editor on each call and starts editing the given
        /// id.
        /// </summary>
        public void AddAggregateRootEditor<T>(Func<IAggregateRootEditor<T>> editorCreator) where T:class, IAggregateRoot, IVersionedEntity, IValidable
        {
            AddOpenAction<T>(args =>
                             {
                                if(args.EntityType != typeof(T))
                                    throw new InvalidOperationException();

                                editorCreator().StartEdit(args.EntityId);
                             });
        }

        /// <summary>
        /// Wraps openAction in a type check, so the action never runs for arguments of another
        /// type.
        /// </summary>
        private void AddOpenAction<T>(Action<EntityIdOpenArgs> openAction)
            where T : class, IEntity    
        {

            entityActionsDictionary.Add(typeof(T),
                                         args =>
                                         {
                                             if (args.EntityType != typeof(T))
                                                 throw new InvalidOperationException();

                                             openAction(args);
                                         });
        }

        /// <summary>
        /// Looks up the action by the exact runtime type in the arguments. Returns true after
        /// running the action, or false without doing anything when no action is registered for
        /// that type.
        /// </summary>
        public bool TryOpen(EntityIdOpenArgs entityOpenArgs)
        {
            if (entityActionsDictionary.TryGetValue(entityOpenArgs.EntityType, out var openAction))
            {
                openAction(entityOpenArgs);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the live list itself rather than a copy, so it reflects presenters added or
        /// removed later.
        /// </summary>
        public IEnumerable<IPresenter> GetPresenters()
        {
            return activePresenters;
        }
    }
}
