/*
 * Edits a ПользовательскоеУведомление in a modal editor, with the fields mapped to the same view
 * through ПользовательскоеУведомлениеUIMapper.
 */
namespace Costs.Presentation.Forms.Закупки.Уведомления
{
    using System;
    using Costs.Domain.Закупки;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.View.Editors;
    using Mirivex.Presentation;

    internal class ПользовательскоеУведомлениеPresenter : ModalEditorPresenter<ПользовательскоеУведомление>
    {
        public ПользовательскоеУведомлениеPresenter(ПользовательскоеУведомлениеEditView view) : base(view, new ПользовательскоеУведомлениеUIMapper(view))
        {
        }

        protected override ПользовательскоеУведомление CreateEntityOnAddNew()
        {
            // A newly added notification is dated today at midnight, with no time part.
            return new ПользовательскоеУведомление { Дата = DateTime.Today };
        }
    }
}
