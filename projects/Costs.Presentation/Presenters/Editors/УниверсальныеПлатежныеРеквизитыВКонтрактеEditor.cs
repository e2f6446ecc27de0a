/*
 * Opens universal payment details within a contract in a modal editor. New entities are created
 * empty, and on every Shown event the view's dependent controls are updated for the current
 * values.
 */
using Costs.Domain.Контракты;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Presenters.Editors
{
    public class УниверсальныеПлатежныеРеквизитыВКонтрактеEditor : ModalEditorPresenter<УниверсальныеПлатежныеРеквизитыВКонтракте>
    {
        private readonly IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView view;

        public УниверсальныеПлатежныеРеквизитыВКонтрактеEditor(IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView view, IUIMapper uiMapper)
            : base(view, uiMapper)
        {
            this.view = view;
            view.Shown += (s, e) => View_Shown();
        }

        /// <summary>
        /// Called after the form is displayed, so the dependent controls match the loaded payment
        /// purpose and account type before the user edits anything.
        /// </summary>
        private void View_Shown()
        {
            view.OnНазначениеПлатежныхРеквизитовChanged(false);
            view.OnТипЛицевогоСчетаChanged();
        }

        protected override УниверсальныеПлатежныеРеквизитыВКонтракте CreateEntityOnAddNew() => new УниверсальныеПлатежныеРеквизитыВКонтракте();
    }
}
