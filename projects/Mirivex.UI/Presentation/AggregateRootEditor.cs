/*
 * Runs an editor form for a single aggregate root. A Start method loads or creates the entity,
 * pushes it into the controls through uiMapper and shows the form. OK reads the controls back into
 * the same instance, saves it through the entity service, and then closes the form or reloads the
 * entity. Unsaved changes are found by comparing a hash of the entity's JSON, taken when the form
 * is shown or after a saved reload, with one taken at closing. editedEntity, Mode,
 * originalEntityDigest and savedAndExiting are shared by the view event handlers and the start,
 * save and reload paths.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.СообщенияВалидации;
using Costs.NetUtils;
using Costs.Statistic.Статистика;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Mirivex.Presentation
{
    /// <summary>
    /// The new() constraint serves StartAdd, and ICopyFactory serves StartAddOnBase.
    /// </summary>
    public class AggregateRootEditor<T> : BasePresenter, 
        IAggregateRootEditor<T>, INotifyViewShown
        where T: class, IAggregateRoot, IVersionedEntity, IValidable, ICopyFactory<T>, new()
    {
        private static CostsJsonSerializerSettings _jsonSettings;

        /// <summary>
        /// The digest serializer writes decimals through DecimalJsonConverter. A value whose scale
        /// changes between the entity and the controls, such as 1.50m becoming 1.5m, therefore
        /// hashes the same and is not seen as a change.
        /// </summary>
        static AggregateRootEditor()
        {
            _jsonSettings = new CostsJsonSerializerSettings();
            _jsonSettings.Converters.Add(new DecimalJsonConverter());
        }
        private readonly IEditorView view;
        private readonly IEntityService<T> entityService;

        /// <summary>
        /// Baseline hash of the entity's JSON; cleared to empty after ReplaceInstance with an
        /// unsaved entity.
        /// </summary>
        private string originalEntityDigest;
        /// <summary>
        /// Set just before a successful save closes the form, so FormClosing lets the form close
        /// without the unsaved-changes prompt.
        /// </summary>
        private bool savedAndExiting;
        private T editedEntity;
        private readonly Mirivex.Clr.ILog _log;
        private EditorMode _mode;
        /// <summary>
        /// SetEditedEntity keeps OpenEntityId in step: null while the entity has Id 0, otherwise
        /// its Id.
        /// </summary>
        private EditorPresenterId presenterId = new EditorPresenterId(typeof(T), null);
        private string _viewName;
        protected readonly IUIMapper uiMapper;

        public event EventHandler ViewShown;
        public event EventHandler ViewShownCanceled;

        /// <summary>
        /// With this set, OK saves and keeps the editor open on the stored entity instead of
        /// closing it; NotifySaved is raised after such a save.
        /// </summary>
        protected bool DontCloseOnSave { get; set; }

        protected event EventHandler NotifySaved;

        public AggregateRootEditor(
            IEditorView view,
            IUIMapper uiMapper,
            IEntityService<T> entityService)
            : base(null, view)
        {
            _log = GlobalFormObjects.Log;
            this.view = view;
            this.uiMapper = uiMapper;
            this.entityService = entityService;

            _viewName = view.GetType().Name;

            // Invalid control data stops the save and leaves the form open. A failed TrySave also
            // leaves it open, with any messages already shown by TrySave.
            view.OkClicked +=
                (a, b) =>
                    {
                        _log.Debug("view.OkClicked of {0}", _viewName);
                        if (!IsDataSourceValid())
                        {
                            ShowUserValidationResult();
                            return;
                        }
                        if (TrySave(GetEntityFromUI()))
                        {
                            if (DontCloseOnSave)
                            {
                                ReloadEntity();
                                NotifySaved?.Invoke(this, EventArgs.Empty);
                                return;
                            }
                            savedAndExiting = true;
                            view.CloseDialog(DialogResult.OK);
                        }
                    };

            // The branches run in priority order. A completed save forces the close through even
            // if another handler canceled it. A close already canceled elsewhere is only reported
            // to the MDI tracking. Otherwise, in Edit mode only, the close is canceled when the
            // entity changed and view.ПодтвердитьВыходБезСохраненияИзменений returns false. Add
            // and View modes close without this check.
            view.FormClosing +=
                (a, e) =>
                    {
                        _log.Debug("view.FormClosing of {0}", _viewName);

                        if (e.CloseReason == CloseReason.MdiFormClosing)
                        {
                            GlobalFormObjects.ReportMdiClosing();
                        }
                        if (savedAndExiting)
                        {
                            e.Cancel = false;
                        }
                        else if (e.Cancel)
                        {
                            if (e.CloseReason == CloseReason.MdiFormClosing)
                            {
                                GlobalFormObjects.ReportMdiClosingCanceled();
                            }
                        }
                        else if (Mode == EditorMode.Edit
                            && !EntityWasNotChanged()
                            && !view.ПодтвердитьВыходБезСохраненияИзменений())
                        {
                            e.Cancel = true;
                            if (e.CloseReason == CloseReason.MdiFormClosing)
                            {
                                GlobalFormObjects.ReportMdiClosingCanceled();
                            }
                        }
                    };
            view.CancelClicked +=
                (a, b) =>
                    {
                        _log.Debug("view.CancelClicked of {0}", _viewName);
                        view.CloseDialog(DialogResult.Cancel);
                    };
            view.Shown += (a, b) => { OnViewShown(); };
            // FormClosed gets null when no entity was ever set; a garbage collection is then
            // started on a pool task.
            view.Closed += 
                (a, b) => 
                    {
                        _log.Debug("view.Closed of {0}", _viewName);
                        FormClosed(editedEntity?.Id);
                        Task.Factory.StartNew(() => { GC.Collect(); });
                    };

            _log.Debug(
                "AggregateRootEditor ctor of {0}", _viewName);
        }

        protected virtual void FormClosed(int? id)
        {
        }

        public EditorMode Mode
        {
            get
            {
                return _mode;
            }
            private set
            {
                _mode = value;
                // View mode disables OK, so a viewed entity cannot be saved from the form.
                view.OkEnabled = _mode != EditorMode.View;
            }
        }

        public override PresenterId PresenterId
        {
            get
            {
                return presenterId;
            }
        }

        public void StartAdd()
        {
            _log.Debug("StartAdd of {0}", _viewName);

            ShowEditor(new T(), EditorMode.Add);
        }

        /// <summary>
        /// A missing entity raises ViewShownCanceled and shows nothing; LoadEntity has already told
        /// the user when the id was non-zero.
        /// </summary>
        public void StartView(int id)
        {
            _log.Debug("StartView of {0}", _viewName);

            var editedEntity = LoadEntity(id);
            if (editedEntity == null)
            {
                ViewShownCanceled?.Invoke(this, null);
                return;
            }

            ShowEditor(editedEntity, EditorMode.View);
        }

        /// <summary>
        /// Returns false instead of showing the editor when the service has no entity with this id.
        /// </summary>
        public bool StartEdit(int id)
        {
            _log.Debug("StartEdit (id) of {0}", _viewName);

            var editedEntity = LoadEntity(id);
            if (editedEntity == null)
            {
                ViewShownCanceled?.Invoke(this, null);
                return false;
            }

            StartEdit(editedEntity);

            return true;
        }

        public void StartEdit(T entity)
        {
            _log.Debug("StartEdit (entity) of {0}", _viewName);

            ShowEditor(entity, EditorMode.Edit);
        }

        /// <summary>
        /// Opens in Add mode on the result of baseEntity.CreateCopy, so CorrectNewEntity runs on
        /// that result.
        /// </summary>
        public void StartAddOnBase(T baseEntity)
        {
            _log.Debug("StartAddOnBase of {0}", _viewName);

            ShowEditor(baseEntity.CreateCopy(), EditorMode.Add);
        }

        /// <summary>
        /// 0 while no entity is set; ReloadEntity then asks the service for id 0, and a miss there
        /// shows no message.
        /// </summary>
        public int EditedEntityId => editedEntity?.Id ?? 0;

        /// <summary>
        /// The baseline is taken after UpdateEntity reads the controls back. Whatever the controls
        /// change on display is already in it and does not count as a user edit.
        /// </summary>
        protected virtual void OnViewShown()
        {
            _log.Debug("OnViewShown of {0}", _viewName);
            UpdateEditedEntityDigest();
            ViewShown?.Invoke(this, null);
        }

        protected virtual void OnBeforeEditorStart(T entity)
        {
            _log.Debug("OnBeforeEditorStart of {0}", _viewName);
        }

        protected virtual void CorrectNewEntity(T entity)
        {
            _log.Debug("CorrectNewEntity of {0}", _viewName);
        }
        protected virtual void CorrectBeforeFillView(T entity)
        {
            _log.Debug("CorrectBeforeFillView of {0}", _viewName);
        }
        protected virtual void AfterFillView(T entity)
        {
            _log.Debug("AfterFillView of {0}", _viewName);
        }
        protected virtual void AddExtraPropertiesToInsertOrUpdateStatistic(T entity, JObject json)
        {
        }
        protected virtual void ShowUserValidationResult()
        {
            _log.Debug("ShowUserValidationResult of {0}", _viewName);
            uiMapper.ShowUserValidationResult();
        }

        protected virtual void UpdateEntityExtra(T editedEntity)
        {

        }

        /// <summary>
        /// Order matters. The new instance is set, an Add editor becomes Edit once the entity is
        /// saved, and the controls are filled and read back into the entity. Only then is the
        /// baseline hashed (saved) or cleared (unsaved).
        /// </summary>
        protected void ReplaceInstance(T newEntity, bool isSaved)
        {
            _log.Debug("ReplaceInstance of {0}", _viewName);

            SetEditedEntity(newEntity);

            if (Mode == EditorMode.Add && isSaved)
            {
                Mode = EditorMode.Edit;
            }

            FillView();

            UpdateEntity();
            if (isSaved)
            {
                UpdateEditedEntityDigest();
            }
            else
            {
                ResetEditedEntityDigest();
            }
            _log.Debug("ReplaceInstance of {0} done", _viewName);
        }

        protected bool IsDataSourceValid()
        {
            return uiMapper.IsDataSourceValid;
        }

        /// <summary>
        /// Saves with warnings ignored and, on success, reloads the stored entity; returns true
        /// even when that reload finds nothing.
        /// </summary>
        protected bool AutoSave()
        {
            _log.Debug("AutoSave of {0}", _viewName);

            T entity = GetEntityFromUI();

            if (SaveEntityToService(entity, true).IsFail)
            {
                return false;
            }

            ReloadEntity();

            return true;
        }

        /// <summary>
        /// As AutoSave, and hands out what the service said about the entity when it refused it.
        /// </summary>
        protected bool AutoSave(out ValidationResult validationResult)
        {
            _log.Debug("AutoSave of {0}", _viewName);

            T entity = GetEntityFromUI();
            var result = SaveEntityToService(entity, true);
            // Assigned before the failure check, so the caller gets the service's result on
            // success as well.
            validationResult = result.GetValidationResult();
            if (result.IsFail)
            {
                return false;
            }

            ReloadEntity();

            return true;
        }

        /// <summary>
        /// Reads the controls into the entity first, so edits not yet pushed from the controls are
        /// included; the digests are compared ordinally.
        /// </summary>
        private bool EntityWasNotChanged()
        {
            _log.Debug("        private bool EntityWasNotChanged()\r\n of {0}", _viewName);

            UpdateEntity();

            return string.Equals(originalEntityDigest, CalculateEntityDigest(editedEntity), StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns the edited instance itself, after filling it from the controls, not a separate
        /// object.
        /// </summary>
        public T GetEntityFromUI()
        {
            _log.Debug("GetEntityFromUI of {0}", _viewName);

            UpdateEntity();

            return editedEntity;
        }

        /// <summary>
        /// The first save keeps warnings active. If the failure carries errors or warnings, they
        /// are shown and the user is asked to continue. A yes repeats the save with warnings
        /// ignored, and a failure there is shown with a closing message. A failure with neither
        /// errors nor warnings returns false without any message.
        /// </summary>
        protected bool TrySave(T entity)
        {
            _log.Debug("TrySave of {0}", _viewName);

            EntityActionResult result = SaveEntityToService(entity, false);
            if (! result.IsFail)
            {
                return true;
            }

            CostsValidationResults validationResult = result.GetValidationResults();
            if (validationResult.HasErrorsOrWarnings())
            {
                // HasErrorsOrWarnings also covers errors, so a result with only errors reaches
                // this question too.
                RaiseErrors(entity, validationResult, "Предупреждения при сохранении");

                if (view.IsContinueBecauseWarnings("Предупреждения"))
                {
                    EntityActionResult result2 = SaveEntityToService(entity, true);
                    if (result2.IsFail)
                    {
                        RaiseErrors(entity, result2.GetValidationResults(), "Ошибки при попытке соранения");
                        view.ShowInfo("Не удалось выполнить сохранение");
                        return false;
                    }
                    return true;
                }

                return false;
            }

            return false;
        }

        private void RaiseErrors(T entity, CostsValidationResults validationResult, string title)
        {
            // Shows validationResult through the global error display after casting it to
            // ValidationResult.
            GlobalFormObjects.ShowErrors((ValidationResult)validationResult);
        }

        /// <summary>
        /// An editor whose start fails is never shown: ViewShownCanceled tells its listeners so (the wait form opened
        /// for it closes), and the error goes on to the caller.
        /// </summary>
        private void ShowEditor(T entity, EditorMode mode)
        {
            try
            {
                StartEditor(entity, mode);
            }
            catch
            {
                ViewShownCanceled?.Invoke(this, null);
                throw;
            }
        }

        /// <summary>
        /// Steps run in this order: Mode first (setting OkEnabled), then the entity,
        /// CorrectNewEntity in Add mode only, CorrectBeforeFillView, filling the controls, and the
        /// Opening check. A canceled Opening returns with the controls already filled, before
        /// OnBeforeEditorStart runs and before the view is shown. The view's caption text is the
        /// entity's ToString.
        /// </summary>
        private void StartEditor(T entity, EditorMode mode)
        {
            _log.Debug("ShowEditor of {0}", _viewName);

            Mode = mode;

            SetEditedEntity(entity);

            if (mode == EditorMode.Add)
            {
                CorrectNewEntity(entity);
            }

            CorrectBeforeFillView(entity);

            FillView();

            if (!OnOpening())
            {
                _log.Debug("ShowEditor of {0} canceled", _viewName);
                ViewShownCanceled?.Invoke(this, null);
                return;
            }

            _log.Debug("ShowEditor of {0} 1", _viewName);

            OnBeforeEditorStart(editedEntity);

            _log.Debug("ShowEditor of {0} 2", _viewName);

            view.ShowEditor(Mode, editedEntity.ToString());

            _log.Debug("ShowEditor of {0} done", _viewName);
        }

        /// <summary>
        /// A null entity throws here before any state changes; Id 0 marks an unsaved entity and
        /// clears OpenEntityId.
        /// </summary>
        private void SetEditedEntity(T value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("edited entity");
            }

            editedEntity = value;
            presenterId.OpenEntityId = editedEntity.Id == 0
                ? (int?)null
                : editedEntity.Id;
        }

        /// <summary>
        /// Copies data from the controls into the entity; FillView below goes the other way.
        /// </summary>
        private void UpdateEntity()
        {
            _log.Debug("UpdateEntity of {0}", _viewName);

            uiMapper.FillObject(editedEntity);

            UpdateEntityExtra(editedEntity);

            _log.Debug("UpdateEntity of {0} done", _viewName);
        }

        private void FillView()
        {
            _log.Debug("FillView of {0}", _viewName);

            uiMapper.FillDataSource(editedEntity);
            AfterFillView(editedEntity);

            _log.Debug("FillView of {0} done", _viewName);
        }

        private void UpdateEditedEntityDigest()
        {
            UpdateEntity();
            originalEntityDigest = CalculateEntityDigest(editedEntity);
        }

        private void ResetEditedEntityDigest()
        {
            originalEntityDigest = string.Empty;
        }

        /// <summary>
        /// A miss with a non-zero id tells the user through
        /// view.ИнформироватьОТомЧтоСущностьУдалена; a miss with id 0 returns null silently.
        /// </summary>
        private T LoadEntity(int id)
        {
            _log.Debug("LoadEntity of {0}", _viewName);
            var res = entityService.Get(id);
            _log.Debug("LoadEntity of {0} done", _viewName);

            if (res == null)
            {
                if (id != 0)
                {
                    view.ИнформироватьОТомЧтоСущностьУдалена();
                }

                return null;
            }

            return res;
        }

        /// <summary>
        /// Reloads by the current Id and installs the result as saved, which moves an Add editor to
        /// Edit and takes a new baseline. Returns null and changes nothing when the service has no
        /// entity.
        /// </summary>
        protected T ReloadEntity()
        {
            _log.Debug("ReloadEntity of {0}", _viewName);

            var savedEditedEntity = LoadEntity(EditedEntityId);

            if (savedEditedEntity == null)
            {
                return null;
            }

            ReplaceInstance(savedEditedEntity, true);

            return savedEditedEntity;
        }

        /// <summary>
        /// IsTransient picks Add or Update. On success a new entity takes its Id from the result,
        /// EntityChangedEventArgs goes out on the global event bus, and statistics are sent with
        /// the AddExtraPropertiesToInsertOrUpdateStatistic hook. A failed result does none of this.
        /// </summary>
        private EntityActionResult SaveEntityToService(T entity, bool ignoreWarnings)
        {
            _log.Debug("SaveEntityToService of {0}", _viewName);

            bool isTransient = entity.IsTransient();
            EntityActionResult result = isTransient
                ? entityService.Add(entity, ignoreWarnings)
                : entityService.Update(entity, ignoreWarnings);

            _log.Debug("SaveEntityToService of {0} 1", _viewName);

            if (! result.IsFail)
            {
                if (isTransient)
                {
                    entity.Id = result.Id.Value;
                }

                RaiseEntityChanged(entity);

                _log.Debug("SaveEntityToService of {0} 2", _viewName);

                // пишем статистику
                EntityStatisticsUtil.SendEntityStats(entity, isTransient, result.Id.Value, AddExtraPropertiesToInsertOrUpdateStatistic);
            }

            _log.Debug("SaveEntityToService of {0} done", _viewName);

            return result;
        }

        private void RaiseEntityChanged(T e)
        {
            GlobalFormObjects.EventBus.Raise(new EntityChangedEventArgs<T>(e));
        }

        /// <summary>
        /// Hashes the UTF-8 JSON of the entity, written with _jsonSettings.
        /// </summary>
        private string CalculateEntityDigest(T value)
        {
            _log.Debug("CalculateEntityDigest of {0}", _viewName);

            var res = HashUtils.GetMurmurHashUtf8(JsonConvert.SerializeObject(value, _jsonSettings));

            _log.Debug("CalculateEntityDigest of {0} done", _viewName);

            return res;
        }

        /// <summary>
        /// Write-only converter for the digest JSON; ReadJson throws, so these settings cannot read
        /// JSON back.
        /// </summary>
        class DecimalJsonConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(decimal) || objectType == typeof(decimal?);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                var d = (decimal)value;

                // Uses invariant culture with up to 14 optional decimals: 1.50m writes 1.5, 2.00m
                // writes 2, and digits past the 14th are rounded off. WriteRawValue then emits the
                // text as an unquoted number.
                var str = d.ToString("0.##############", System.Globalization.CultureInfo.InvariantCulture);

                writer.WriteRawValue(str);
            }
        }
    }
}
