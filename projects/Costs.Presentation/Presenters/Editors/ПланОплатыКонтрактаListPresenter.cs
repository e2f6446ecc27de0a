/*
 * Lists ПланОплатыКонтракта values and edits them through the list base class. The editor provider
 * is wrapped in a lambda, so each request for an editor calls it again. allowUpdate defaults to
 * true.
 */
using System;
using Costs.Domain.ПланыОплат;
using JetBrains.Annotations;
using NLog;
using Mirivex.Presentation.Mapping;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;


namespace Costs.Presentation.Presenters.Editors
{
    public class ПланОплатыКонтрактаListPresenter : SimpleFillValueObjectListPresenter<ПланОплатыКонтракта>
    {
        public ПланОплатыКонтрактаListPresenter(IValueObjectListView<ПланОплатыКонтракта> view, Func<IModalExtendedEditor<ПланОплатыКонтракта>> editorProvider, bool allowUpdate = true) 
            : base(view, () => editorProvider(), allowUpdate)
        {
        }
    }
}
