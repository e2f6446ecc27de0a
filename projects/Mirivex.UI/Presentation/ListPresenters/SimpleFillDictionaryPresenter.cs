/*
 * Exposes DictionaryPresenter through a public constructor and adds nothing else, so loading,
 * editor dispatch and event-bus refresh behave exactly as in DictionaryPresenter.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;
using Costs.Domain;

namespace Mirivex.Presentation.ListPresenters
{
    public class SimpleFillDictionaryPresenter<T> : DictionaryPresenter<T>
        where T : class, IEntity, ICopyFactory<T>
    {
        public SimpleFillDictionaryPresenter(
            PresenterId id,
            IDictionaryView dictionaryView,
            IEntityService<T> entityService,
            Func<bool?, IAggregateRootEditor<T>> editorProvider)
            : base(id, dictionaryView, entityService, editorProvider)
        {
        }
    }
}
