/*
 * Dictionary presenter for hierarchical entities shown in a tree view; it adds no behaviour to
 * DictionaryPresenter<T> and passes its arguments straight to it, only requiring IHierarchyItem
 * alongside IEntity and ICopyFactory.
 */
using System;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
    public class HierarchyDictionaryPresenter<T> : DictionaryPresenter<T>
        where T : class, IHierarchyItem, IEntity, ICopyFactory<T>
    {
        public HierarchyDictionaryPresenter(
            PresenterId id,
            IDictionaryTreeView<T> dictionaryView,
            IEntityService<T> entityService, 
            Func<bool?, IAggregateRootEditor<T>> editorProvider) 
            : base (id, dictionaryView, entityService, editorProvider)
        {
        }
    }
}
