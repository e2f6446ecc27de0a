/*
 * Links a list view that marks validation failures to a second presenter that shows full error
 * text. The ShowErrors overloads convert a validation result into rows through
 * ValidationFailsPresenterBehavior and pass them to the view; HideErrors clears them. When the
 * view reports a focused row, that row's failure alone is sent to the detail presenter under a
 * fixed caption.
 */
using System.Collections.Generic;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Lists
{
    public class ValidableListPresenter<T>
    {
        private readonly IValidableListControl<T> view;
        private ValidationFailsPresenterBehavior behavior;
        private ValidationFailsResultPresenter presenterДляПодробногоОписанияОшибок;

        public ValidableListPresenter(IValidableListControl<T> view, ValidationFailsResultPresenter presenterДляПодробногоОписанияОшибок)
        {
            this.view = view;
            this.presenterДляПодробногоОписанияОшибок = presenterДляПодробногоОписанияОшибок;
            view.EntityClick += ViewEntityClick;
            behavior = new ValidationFailsPresenterBehavior();
        }

        void ViewEntityClick(object sender, ValidationFailsEntityClickEventArgs e)
        {
            // The one row is wrapped in a new list because ShowErrors on the detail presenter
            // takes a list.
            presenterДляПодробногоОписанияОшибок.ShowErrors(new List<ValidationInfoRow>{e.ValidationInfoRow}, "Ошибки в строке");
        }

        public void ShowErrors(ValidationFailsResult failList)
        {
            view.SetValidationResult(behavior.GetValidationFailItems(failList));
        }

        public void ShowErrors(IEnumerable<EntityValidationResult> failList)
        {
            view.SetValidationResult(behavior.GetValidationFailItems(failList));
        }

        public void HideErrors()
        {
            view.ClearValidationResult();
        }
    }
}
