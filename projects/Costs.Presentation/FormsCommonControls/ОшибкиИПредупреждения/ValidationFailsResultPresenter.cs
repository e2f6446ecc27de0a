using System;
using System.Collections.Generic;
using Costs.Presentation.Presenters;
using Costs.Statistic;
using Mirivex.Domain;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    /// <summary>
    /// Презентер представления для отображения списка сущностей, 
    /// прошедших валидацию с ошибками.
    /// </summary>
    public class ValidationFailsResultPresenter
    {
        private readonly IValidationFailsView view;
        private readonly IEventBus eventBus;
        private ValidationFailsPresenterBehavior behavior;

        /// <summary>
        /// Подписание на событие интерфейса <c>ValidationFailsView.EntityClick</c> 
        /// для в обработке <c>ViewEntityClick</c>
        /// </summary>
        /// <param name="id">Идентификатор презентера (
        /// актуально для режима с открытием вкладок)</param>
        /// <param name="view">Представления презентера</param>
        /// <param name="eventBus">для уведомления о щелчке по ошибке в представлении,
        /// отображающем объект валидации (закупка, план, документ)</param>
        public ValidationFailsResultPresenter(object id, 
            IValidationFailsView view, 
            IEventBus eventBus)
        {
            this.view = view;
            this.eventBus = eventBus;
            view.EntityClick += ViewEntityClick;
            behavior = new ValidationFailsPresenterBehavior();
        }

        /// <summary>
        /// Вызывает событие <c>ValidationInfoRowEvent</c> для дальнейшей
        /// обработки выбранной сущности основным интерфейсом приложения.
        /// </summary>
        private void ViewEntityClick(object sender, EventArgs e)
        {
            ValidationInfoRow validationFailItem = view.SelectedValidationFailItem;

            // A click with no selected row, or on a presenter built without an event bus, is
            // ignored.
            if (validationFailItem != null && eventBus != null)
            {
                eventBus.Raise(new ValidationInfoRowEvent { Row = validationFailItem });
            }
        }

        /// <summary>
        /// Отображение ошибок валидации
        /// </summary>
        public void ShowErrors(ValidationFailsResult failList, string title)
        {
            // The view is always refreshed, even when nothing failed, so a previously shown list
            // is replaced.
            view.SetValidationResult(behavior.GetValidationFailItems(failList), title);

            // The statistics event is logged only when there is at least one error or warning, and
            // carries a serializable copy of the result under the given title.
            if (failList.HasErrorsOrWarnings())
            {
                Statistics.Event("Ошибки и предупреждения",
                   title,
                   new SerializableValidationFailsResult(failList));
            }
        }

        /// <summary>
        /// Отображение ошибок валидации
        /// </summary>
        public void ShowErrors(List<ValidationInfoRow> failList, string title)
        {
            // Takes rows that are already built and logs no statistics event, unlike the other
            // overload.
            view.SetValidationResult(failList, title);
        }
    }
}
