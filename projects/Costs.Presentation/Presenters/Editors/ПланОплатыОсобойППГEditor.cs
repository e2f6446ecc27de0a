/*
 * Modal editor for ПланОплатыОсобойППГ built on ModalEditorPresenter, which receives the view and
 * UI mapper. This class only supplies an empty entity for add. Unlike
 * ПланОплатыОсобойЗакупкиEditor, it takes a data source of payment plans and does not touch the
 * Подразделение field.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Presenters.Editors
{
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using Domain.ПГ;
    using Domain.ПГ20;

    public class ПланОплатыОсобойППГEditor : ModalEditorPresenter<ПланОплатыОсобойППГ>
    {
        private readonly IПланОплатыОсобойППГEditView view;
        private readonly IDataSource<ICollection<ПланОплатыОсобойППГ>> планыОплатыDataSource;

        public ПланОплатыОсобойППГEditor(IПланОплатыОсобойППГEditView view, IUIMapper uiMapper, 
            IDataSource<ICollection<ПланОплатыОсобойППГ>> планыОплатыDataSource)
            : base(view, uiMapper)
        {
            this.view = view;
            this.планыОплатыDataSource = планыОплатыDataSource;
        }

        protected override ПланОплатыОсобойППГ CreateEntityOnAddNew()
        {
            return new ПланОплатыОсобойППГ();
        }
    }
}
