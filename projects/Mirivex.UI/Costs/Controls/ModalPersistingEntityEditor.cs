namespace Costs.Controls
{
    using System;
    using Costs.Domain;
    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;
    using Mirivex.Helpers;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;

    /// <summary>
    /// Модальный редактор: отображает форму и позволяет отредактировать переданную сущность или же создать
    /// новую. После нажатия кнопки "ОК" выполняется валидация модели, и в случае валидности
    /// данных они сохраняются с помощью сервиса сущностей IEntityService.
    /// </summary>
    /// <typeparam name="T">Тип редактируемой сущности.</typeparam>
    public class ModalPersistingEntityEditor<T> : IModalEditor<T> where T : class, IEntity, new()
    {
        private readonly MappedEditViewEditor<T> editViewEditor;

        /// <summary>
        /// Поле для редактирования представления.
        /// </summary>
        private readonly IEditorViewOk view;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ModalPersistingEntityEditor{T}"/>.
        /// </summary>
        /// <param name="view">Представление.</param>
        /// <param name="mapper">Маппер.</param>
        /// <param name="entityService">Сервис репозитория сущностей.</param>
        public ModalPersistingEntityEditor(IEditorViewOk view, IUIMapper mapper, IEntityService<T> entityService)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (mapper == null)
            {
                throw new ArgumentNullException("mapper");
            }

            // The editor gets Validate through a lambda, so a handler assigned to Validate after
            // construction is still used; while it is null the lambda returns null.
            this.editViewEditor = new MappedEditViewEditor<T>(view, mapper, x => this.Validate?.Invoke(x), this.Commit);
            this.view = view;
            this.EntityService = entityService ?? throw new ArgumentNullException(nameof(entityService));
        }

        /// <summary>
        /// Задача внешней валидации добавления
        /// </summary>
        public Func<T, ValidationResult> Validate { get; set; }

        /// <summary>
        /// Gets режим редактора
        /// </summary>
        public EditorMode Mode => this.editViewEditor.Mode;

        private IEntityService<T> EntityService { get; }

        /// <summary>
        /// With dryRun set, the model is only checked by the service and nothing is saved or
        /// announced.
        /// </summary>
        private ValidationResult Commit(T model, bool ignoreWarnings, bool dryRun)
        {
            EntityActionResult result;
            if (dryRun)
            {
                result = this.EntityService.Validate(model);
                return result.GetValidationResults();
            }

            // A transient model is added, any other is updated; ignoreWarnings is passed on so the
            // service can save despite warnings.
            if (model.IsTransient())
            {
                result = this.EntityService.Add(model, ignoreWarnings);
            }
            else
            {
                result = this.EntityService.Update(model, ignoreWarnings);
            }

            if (!result.IsFail)
            {
                // The id from the service is written back so that a newly added entity leaves the
                // editor with its key; this assumes a successful result always carries an id.
                model.Id = result.Id.Value;
                // Other forms learn of the change through the event bus; the call is skipped when
                // no bus is set.
                GlobalFormObjects.EventBus?.Raise(new EntityChangedEventArgs<T>(model));
                return ValidationResult.Ok;
            }

            return result.GetValidationResults();
        }

        /// <summary>
        /// Метод запускает операцию редактирования сущности (без состояния добавления).
        /// </summary>
        /// <param name="entity">Сущность, которую необходимо редактировать.</param>
        /// <returns>Сущность с внесенными в нее изменениями.</returns>
        public T StartEdit(T entity)
        {
            return this.EditAndSave(entity, false);
        }

        /// <summary>
        /// Метод запускает операцию добавления (с состоянием добавления).
        /// </summary>
        /// <returns>Сущность с заполененными данными.</returns>
        public T StartAdd()
        {
            return this.EditAndSave(new T(), true);
        }

        private T EditAndSave(T entity, bool add)
        {
            if (add)
            {
                this.view.Title = AttributeReflectionUtil.GetMirivexTypeDescription(typeof(T)) + " (добавление)";
            }
            else
            {
                // The edit title quotes the entity's own ToString text after the type description.
                this.view.Title = $@"{AttributeReflectionUtil.GetMirivexTypeDescription(typeof(T))} ""{entity}""";
            }

            // Returns whatever the mapped editor hands back once the form closes.
            return this.editViewEditor.Edit(entity, add ? EditorMode.Add : EditorMode.Edit);
        }
    }
}
