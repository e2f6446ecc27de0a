/*
 * Base presenter for dictionary list screens. The constructor wires every view button to a
 * handler, and the list is loaded only when the view raises Shown. RunAsDictionary shows the list
 * for browsing, in a tab or modally. RunChoose shows it as a modal picker and returns the chosen
 * entity. Subclasses supply the add, copy, edit and view actions, and can override hooks for DTO
 * mapping, single-row refresh, delete vetoes and post-load steps. The active flag is set by the
 * Run methods and cleared on Closed. It decides whether editor results are still applied to the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;
using Mirivex.Clr;
using Mirivex.Presentation.DataSources;
using Costs.Domain;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Mirivex.Clr.Standard;

namespace Mirivex.Presentation.ListPresenters
{
    /// <summary>
    /// Базовый класс для презентеров в режиме работы со справочниками
    /// </summary>
    public abstract class DictionaryPresenterBase<T> : BasePresenter, IDictionaryPresenter<T>
        where T : class, IEntity, ICopyFactory<T>
    {
        protected readonly IDictionaryView view;
     
        private readonly ILog _log;
        private readonly string _viewName;

        private IList<T> _result;

        /// <summary>
        /// Entity to preselect, set by RunChoose and applied in View_Shown when not in multiselect
        /// mode.
        /// </summary>
        private T preChoosedEntity;

        private IList<T> preChoosedEntities;

        /// <summary>
        /// True after a Run method passes OnOpening and until the view closes; OnEditingFinished
        /// does nothing while it is false.
        /// </summary>
        protected bool active;

        protected readonly IEntityDictionaryService<T> entityService;

        public event EventHandler<SomeEntityDeletedEventArgs<T>> OnSomeEntityDeleted;

        protected abstract void StartAdd(Action<T> onFinished);

        protected abstract void StartAddOnBase(T templateEntity, Action<T> onFinished);

        protected abstract void StartView(int id);

        protected abstract void StartEdit(int id, Action<T> onFinished);

        /// <summary>
        /// Null when no row is focused. Open, delete, copy and show-dependencies treat null as "do
        /// nothing".
        /// </summary>
        protected Int32? FocusedEntityId
        {
            get { return view.GetFocusedEntity()?.Id; }
        }

        /// <summary>
        /// The Run methods set this only through SetMultiselect, and View_Shown applies it to the
        /// view again after loading.
        /// </summary>
        public bool MultiselectMode { get; private set; }

        public bool AllowEdit { get; set; }

        /// <summary>
        /// Set by SetDictionaryMode; SetButtonsAccessibility shows the Choose button only when it
        /// is Lookup.
        /// </summary>
        protected DictionaryMode dictionaryMode;

        /// <summary>
        /// Only subscribes to view events and sets AllowEdit to true. No data is read until the
        /// view raises Shown.
        /// </summary>
        protected DictionaryPresenterBase(
            PresenterId id,
            IDictionaryView view,
            IEntityDictionaryService<T> entityService)
            : base(id, view)
        {
            _log = GlobalFormObjects.Log;
            _viewName = view.GetType().Name;
            this.view = view;
            this.entityService = entityService;
            this.view.FocusedElementChanged += lookupView_FocusedElementChanged;
            this.view.AddClicked += lookupView_НажатаКнопкаДобавить;
            this.view.AddCopyClicked += OnAddCopyClicked;
            this.view.OpenClicked += lookupView_openClicked;
            this.view.DeleteClicked += lookupView_НажатаКнопкаУдалить;
            this.view.DeleteSeveralClicked += lookupView_НажатаКнопкаУдалитьНесколько;
            this.view.ShowDependenciesClicked += lookupView_НажатаКнопкаПоказатьЗависимости;
            this.view.RefreshClicked += lookupView_НажатаКнопкаОбновить;
            this.view.ChooseClicked += LookupView_НажатаКнопкаВыбрать;
            view.Shown += View_Shown;
            view.Closed += View_Closed;

            AllowEdit = true;

            _log.Debug("DictionaryPresenterBase ctor for {0}", _viewName);
        }

        /// <summary>
        /// Replaces all rows in the view. It does not call BeginDataUpdate itself; RefreshList
        /// wraps it in Begin/EndDataUpdate.
        /// </summary>
        private void FillEntityList()
        {
            _log.Debug("FillEntityList for {0}", _viewName);

            var entityList = GetAllEntities();
            _log.Debug("FillEntityList for {0} 1", _viewName);

            view.Clear();
            view.AddEntities(entityList);
            _log.Debug("FillEntityList for {0} done", _viewName);
        }

        /// <summary>
        /// Loads every entity from the service, ascending by Id (for example Ids 7, 2, 5 come back
        /// as 2, 5, 7). Overrides may return DTOs instead of T, matching ToDto.
        /// </summary>
        protected virtual IList<IEntity> GetAllEntities()
        {
            return entityService.GetAll().Cast<IEntity>().OrderBy(x => x.Id).ToList();
        }

        #region Показ справочника

        /// <summary>
        /// The mode and multiselect are set before OnOpening. If OnOpening returns false, nothing
        /// is shown and active stays unchanged.
        /// </summary>
        public void RunAsDictionary(bool modal = false)
        {
            _log.Debug("RunAsDictionary for {0}", _viewName);
            SetDictionaryMode(DictionaryMode.Dictionary);
            SetMultiselect(false);

            if (!OnOpening())
            {
                return;
            }

            active = true;
            SetButtonsAccessibility();

            // The modal variant overrides what SetButtonsAccessibility just set: modify visible,
            // choose hidden and add enabled, whatever AllowEdit is.
            if (modal)
            {
                view.SetModifyButtonVisibility(true);
                view.SetChooseButtonVisibility(false);
                view.SetAddButtonsEnabling(true);

                view.ShowModal(false);
            }
            else
            {
                view.ShowInTab();
            }
        }

        /// <summary>
        /// Returns null when OnOpening refuses or the dialog result is not OK. Otherwise it returns
        /// the first selected entity, or null if none is selected.
        /// </summary>
        public T RunChoose(T defaultChosenEntity = null)
        {
            SetDictionaryMode(DictionaryMode.Lookup);
            SetMultiselect(false);
            if (!OnOpening())
            {
                return null;
            }

            active = true;
            // Must be set before ShowModal, because the view's Shown event, handled in View_Shown,
            // reads it to preselect the row.
            preChoosedEntity = defaultChosenEntity;
            SetButtonsAccessibility();
            if (view.ShowModal(true) != DialogResult.OK)
            {
                return null;
            }

            return GetSelectedEntities().FirstOrDefault();
        }

        /// <summary>
        /// Passed as the callback to the Start methods. It is ignored once the view has closed or
        /// for a null entity. In the base class the row update always falls back to a full
        /// RefreshList, because FillEntityListItem returns false. The edited entity is then focused
        /// through its DTO.
        /// </summary>
        protected void OnEditingFinished(T entity)
        {
            if (!active)
            {
                return;
            }

            if(entity==null)
                return;
            RefreshListItems(entity.AsEnumerable());
            view.SetFocusedEntity(ToDto(entity));
        }

        /// <summary>
        /// Сущность, на которую указывает курсор или null, если курсор не сфокусирован на элементе в первом столбце дерева
        /// </summary>
        protected T GetFocusedEntity()
        {
            // Reloads the entity from the service by Id rather than using the view's row object,
            // so it yields a T even when the view holds DTOs.
            return FocusedEntityId != null ? entityService.Get(FocusedEntityId.Value) : null;
        }

        protected Int32 GetSelectedEntitiesCount()
        {
            // A null selection from the view counts as zero.
            return view.GetSelectedEntities()?.Count ?? 0;
        }

        /// <summary>
        /// Все выделенные сущности из первого столбца
        /// </summary>
        protected IList<T> GetSelectedEntities()
        {
            // If every row is already a T, the rows are cast directly. Otherwise, for example when
            // ToDto produces DTOs, each row is fetched by Id from the service, one Get per row. An
            // empty selection passes All and yields an empty list.
            var rows = view.GetSelectedEntities();
            if (rows == null)
            {
                return new List<T>();
            }
            // If all are T don't cast to store
            return rows.All(x => x is T) ? 
                rows.Cast<T>().ToList() :
                rows.Select(x => entityService.Get(x.Id)).ToList();
        }

        #endregion

        #region Заполнение

        /// <summary>
        /// Tries to update each row in place. Once one FillEntityListItem returns false, the
        /// short-circuit || skips the call for the remaining entities. For example, with entities A
        /// and B, if A returns false then B is never attempted, and a single full RefreshList runs
        /// after EndDataUpdate.
        /// </summary>
        protected void RefreshListItems(IEnumerable<T> entities)
        {
            _log.Debug("RefreshListItems for {0}", _viewName);
            var notfound = false;
            // The finally block guarantees EndDataUpdate even if a row update throws.
            view.BeginDataUpdate();
            try
            {
                foreach (var entity in entities)
                {
                    notfound = notfound || !FillEntityListItem(entity);
                }
            }
            finally
            {
                view.EndDataUpdate();
            }
            if (notfound)
            {
                RefreshList();
            }

            _log.Debug("RefreshListItems for {0} done", _viewName);
        }

        /// <summary>
        /// Overrides return true when the row was updated in place; false makes RefreshListItems
        /// reload the whole list.
        /// </summary>
        protected virtual Boolean FillEntityListItem(T entity)
        {
            // not override functionlity
            return false;
        }

        /// <summary>
        /// Captures focus, selection and saved view state before reloading. It restores them in
        /// that order afterwards, so the user's position survives the reload. The elapsed
        /// milliseconds are reported as a Reload performance statistic.
        /// </summary>
        protected virtual void RefreshList()
        {
            _log.Debug("RefreshList for {0}", _viewName);
            var measureTimer = new Stopwatch();
            measureTimer.Start();
            var focusedEntity = view.GetFocusedEntity();
            var selectedEntities = view.GetSelectedEntities();
            var state = view.SaveState();
            view.BeginDataUpdate();
            try
            {
                FillEntityList();
            }
            finally
            {
                view.EndDataUpdate();
            }
            view.SetFocusedEntity(focusedEntity);
            view.SetSelectedEntities(selectedEntities);
            view.Restore(state);

            measureTimer.Stop();
            SendUIPerformanceStat(StatisticActions.UIPerformance.Reload, measureTimer.ElapsedMilliseconds);
            _log.Debug("RefreshList for {0} done", _viewName);
        }

        /// <summary>
        /// Keeps the view's mode and the MultiselectMode property in step.
        /// </summary>
        private void SetMultiselect(Boolean multiselectMode)
        {
            view.SetMultiselectMode(multiselectMode);
            MultiselectMode = multiselectMode;
        }

        #endregion

        /// <summary>
        /// The first data load happens here, framed by the Before/AfterFirstRefreshList hooks.
        /// Preselection is applied after loading so the target rows exist.
        /// </summary>
        protected virtual void View_Shown(object sender, EventArgs e)
        {
            _log.Debug("View_Shown for {0}", _viewName);
            BeforeFirstRefreshList();
            RefreshList();
            AfterFirstRefreshList();
            view.SetMultiselectMode(MultiselectMode);

            if (MultiselectMode)
            {
                if (preChoosedEntities != null)
                    view.SetSelectedEntities(preChoosedEntities.WithEnumerable().Select(ToDto).ToList());
            }
            else
            {
                if (preChoosedEntity != null)
                    view.SetSelectedEntities(ToDto(preChoosedEntity).AsList());
            }
            _log.Debug("View_Shown for {0} done", _viewName);
        }

        /// <summary>
        /// Получить DTO сущности для отображения в справочнике
        /// </summary>
        protected virtual IEntity ToDto(T entity)
        {
            return entity;
        }

        /// <summary>
        /// Hook run after a user-requested refresh; the base does nothing.
        /// </summary>
        protected virtual void RefreshFormAfterRefreshList()
        {
        }

        /// <summary>
        /// By default deletion is allowed exactly when editing is.
        /// </summary>
        protected virtual Boolean IsAllowDelete()
        {
            return AllowEdit;
        }

        /// <summary>
        /// A non-empty return vetoes the deletion and is shown to the user; null or empty allows
        /// it. Both delete paths call it with a one-element list.
        /// </summary>
        protected virtual String CanDeleteEntities(IList<IEntity> toDelete)
        {
            return string.Empty;
        }

        #region killer-methods

        protected virtual void lookupView_НажатаКнопкаДобавить(object sender, EventArgs eventArgs)
        {
            // Add is ignored entirely when editing is not allowed.
            if (!AllowEdit)
            {
                return;
            }
            StartAdd(OnEditingFinished);
        }

        /// <summary>
        /// Базовая реализация извлекает сфокусированную сущность и выполняет StartAddOnBase(T entity, Action&lt;T&gt; onFinished).
        /// </summary>
        protected virtual void OnAddCopyClicked(object sender, EventArgs e)
        {
            // Copying needs both edit rights and a focused row; the focused entity is reloaded
            // from the service before being passed on.
            if (!AllowEdit)
                return;
            if (FocusedEntityId == null)
                return;

            StartAddOnBase(GetFocusedEntity(), OnEditingFinished);
        }
        #endregion

        /// <summary>
        /// Choose is visible only in Lookup mode; modify, delete-several and add follow AllowEdit.
        /// </summary>
        protected virtual void SetButtonsAccessibility()
        {
            view.SetModifyButtonVisibility(AllowEdit);
            view.SetDeleteSeveralButtonVisibility(AllowEdit);
            view.SetChooseButtonVisibility(dictionaryMode == DictionaryMode.Lookup);
            view.SetAddButtonsEnabling(AllowEdit);
        }

        #region init

        /// <summary>
        /// Hook run once on Shown before the first load; the base does nothing.
        /// </summary>
        protected virtual void BeforeFirstRefreshList()
        {
        }

        /// <summary>
        /// Hook run once on Shown after the first load and before preselection.
        /// </summary>
        protected virtual void AfterFirstRefreshList()
        {
        }

        /// <summary>
        /// Called after each successful delete with the deleted Id, from both the single and the
        /// multiple delete paths.
        /// </summary>
        protected virtual void AfterDeleteEntityAction(int entityId)
        {
        }

        #endregion

        #region Обработка событий камеры

        /// <summary>
        /// Clearing active makes later editor results bypass the list.
        /// </summary>
        private void View_Closed(Object sender, EventArgs e)
        {
            active = false;
            _log.Debug("View_Closed for {0}", _viewName);
        }

        /// <summary>
        /// Если выбранная сущность(и) имеется(ются) режим выбора завершается
        /// </summary>
        private void LookupView_НажатаКнопкаВыбрать(object sender, EventArgs e)
        {
            // In single-select mode Choose does nothing without a selection. In multiselect mode
            // the view is hidden even when nothing is selected, and the possibly empty selection
            // is recorded.
            if (GetSelectedEntitiesCount() == 0 && (!MultiselectMode))
            {
                return;
            }
            if (view.IsModal)
            {
                view.HideView();
            }
            if (MultiselectMode)
            {
                EntitiesChosen(GetSelectedEntities());
            }
        }

        private void EntitiesChosen(IList<T> ts)
        {
            _result = ts;
        }

        /// <summary>
        /// Оновить объекты на камере
        /// </summary>
        private void lookupView_НажатаКнопкаОбновить(object sender, EventArgs e)
        {
            // Full reload, followed by the subclass hook.
            RefreshList();
            RefreshFormAfterRefreshList();
        }

        /// <summary>
        /// Checks run in order: a focused row, delete permission, user confirmation, then the
        /// CanDeleteEntities veto. Only after all of them does the service delete. Exceptions other
        /// than the two caught here propagate to the caller.
        /// </summary>
        private void lookupView_НажатаКнопкаУдалить(object sender, EventArgs eventArgs)
        {
            if (FocusedEntityId == null)
            {
                return;
            }
            if (!IsAllowDelete())
            {
                return;
            }
            if (!view.RequestDelete())
            {
                return;
            }

            var removed = false;
            try
            {
                // The view's row object, possibly a DTO, is used; only its Id reaches the service
                // and the events.
                IEntity entity = view.GetFocusedEntity();
                if (entity == null)
                    return;

                var cantDeleteMesg = CanDeleteEntities(entity.AsList());
                if (!String.IsNullOrEmpty(cantDeleteMesg))
                {
                    view.ИнформироватьОНевозможностиУдаления(cantDeleteMesg);
                    return;
                }

                // After the service delete, the row is removed from the view, OnSomeEntityDeleted
                // and the event-bus event are raised, and the hook runs, in that order.
                entityService.Delete(entity.Id);
                removed = view.RemoveEntity(entity);
                OnSomeEntityDeleted?.Invoke(this, new SomeEntityDeletedEventArgs<T>()
                {
                    EntityId = entity.Id
                });
                GlobalFormObjects.EventBus.Raise(new SomeEntityDeletedEvent<T>()
                {
                    EntityId = entity.Id
                });
                AfterDeleteEntityAction(entity.Id);
            }
            catch (ValidationErrorsException ex)
            {
                view.ИнформироватьОНевозможностиУдаления(ex.ValidationResult.ErrorsToString());
                return;
            }
            catch (EntityHaveDependenciesException)
            {
                view.ИнформироватьОНевозможностиУдаления("Объект не может быть удален т.к. он имеет зависимости");
                ShowDependencies();
                return;
            }

            // A full reload runs only when the view could not remove the row itself.
            if (removed)
                return;

            RefreshList();
        }

        private void lookupView_НажатаКнопкаПоказатьЗависимости(object sender, EventArgs e)
        {
            ShowDependencies();
        }

        /// <summary>
        /// Loads the focused entity from the service and asks the service for its dependencies
        /// before showing them.
        /// </summary>
        private void ShowDependencies()
        {
            if (FocusedEntityId == null)
                return;
            var focusedEntity = GetFocusedEntity();
            if (focusedEntity == null)
                return;
            view.ShowDependencies(focusedEntity,
                entityService.GetDependencies(focusedEntity));
        }

        /// <summary>
        /// Deletes the items the view returns, inside a wait form; a null or empty request does
        /// nothing. Vetoes from CanDeleteEntities are collected and shown after the wait form. Any
        /// exception from the service is recorded against its entity and shown as one errors
        /// dialog. The list reloads once if at least one delete succeeded. For example, with three
        /// items where one is vetoed, one throws and one succeeds: one reload, one error entry, one
        /// veto line.
        /// </summary>
        private void lookupView_НажатаКнопкаУдалитьНесколько(object sender, EventArgs e)
        {
            if (!IsAllowDelete())
            {
                return;
            }

            var toDelete = view.RequestItemsForDeleting();
            if (!toDelete.WithEnumerable().Any())
                return;

            var deleted = 0;
            var validationFailsResult = new ValidationFailsResult();
            var cannotDeleteMsgs = new List<String>();
            view.ShowWait(() =>
                              {
                                  foreach (var entity in toDelete)
                                  {
                                      var cantDeleteMsg = CanDeleteEntities(entity.AsList());
                                      if (!String.IsNullOrEmpty(cantDeleteMsg))
                                      {
                                          cannotDeleteMsgs.Add(cantDeleteMsg);
                                          continue;
                                      }

                                      try
                                      {
                                          entityService.Delete(entity.Id);
                                          OnSomeEntityDeleted?.Invoke(this,
                                              new SomeEntityDeletedEventArgs<T>()
                                              {
                                                  EntityId = entity.Id
                                              });
                                          AfterDeleteEntityAction(entity.Id);
                                          deleted++;
                                      }
                                      catch (Exception exc)
                                      {
                                          validationFailsResult.AddEntityError(entity, exc.Message);
                                      }
                                  }

                                  if (validationFailsResult.HasErrorsOrWarnings())
                                  {
                                      GlobalFormObjects.ShowErrors(
                                          validationFailsResult.ToValidationResult());
                                  }
                                  if (deleted > 0)
                                  {
                                      RefreshList();
                                  }
                              }, $"Удаляем...");
            if (cannotDeleteMsgs.Any())
            {
                // Veto messages are joined one per line with CRLF.
                view.ИнформироватьОНевозможностиУдаления(String.Join("\r\n", cannotDeleteMsgs));
            }
        }

        private void editor_EditingFinished(Object sender, EntityEventArgs<T> e)
        {
            if (!active)
            {
                return;
            }

            RefreshListItems(e.Entity.AsEnumerable());
            view.SetFocusedEntity(ToDto(e.Entity));
        }

        /// <summary>
        /// With AllowEdit the focused entity opens for editing; otherwise it opens read-only
        /// through StartView.
        /// </summary>
        private void lookupView_openClicked(object sender, EventArgs eventArgs)
        {
            var focusedEntityId = FocusedEntityId;
            if (focusedEntityId == null)
                return;
            _log.Debug("lookupView_openClicked for {0} done", _viewName);
            if (AllowEdit)
            {
                StartEdit(focusedEntityId.Value, OnEditingFinished);
            }
            else
            {
                StartView(focusedEntityId.Value);
            }
        }

        #endregion

        #region Уведомление справочника о режиме работы

        /// <summary>
        /// Tells the view whether it is a lookup and stores the mode for SetButtonsAccessibility.
        /// </summary>
        private void SetDictionaryMode(DictionaryMode mode)
        {
            view.SetLookupMode(mode == DictionaryMode.Lookup);
            dictionaryMode = mode;
        }

        #endregion

        /// <summary>
        /// Context buttons are enabled only while a row is focused.
        /// </summary>
        private void lookupView_FocusedElementChanged(object sender, EventArgs e)
        {
            view.SetContextButtonsEnabling(FocusedEntityId != null);
        }

        #region Реализация IDisposable

        /// <summary>
        /// Освобождает ресурсы, используемые камерой
        /// </summary>

        public void Dispose()
        {
            (view as IDisposable)?.Dispose();
        }

        #endregion

    }
}
