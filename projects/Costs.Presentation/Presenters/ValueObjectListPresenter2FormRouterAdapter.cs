/*
 * Adapts an editable list presenter to IFormRouter, so that FormManager.TryOpen can send entities
 * of type T to it. The static class lets callers build the adapter without naming the type
 * argument.
 */
using Mirivex.Presentation.ListPresenters;
using System;

namespace Costs.Presentation.Presenters
{
    public class ValueObjectListPresenter2FormRouterAdapter<T> : IFormRouter
    {
        private readonly IEditableListPresenter<T> valueObjectListPresenter;

        public ValueObjectListPresenter2FormRouterAdapter(IEditableListPresenter<T> valueObjectListPresenter)
        {
            this.valueObjectListPresenter = valueObjectListPresenter;
        }

        public bool TryOpen(EntityOpenArgs entityOpenArgs)
        {
            if (valueObjectListPresenter == null) return false;
            // The runtime type must equal T exactly, so subclasses of T are refused.
            if (typeof(T) != entityOpenArgs.Entity.GetType()) return false;
            return valueObjectListPresenter.TryOpen((T) entityOpenArgs.Entity);
        }
    }

    public static class ValueObjectListPresenter2FormRouterAdapter
    {
        public static ValueObjectListPresenter2FormRouterAdapter<T> Create<T>(IEditableListPresenter<T> valueObjectListPresenter)
        {
            return new ValueObjectListPresenter2FormRouterAdapter<T>(valueObjectListPresenter);
        }

        /// <summary>
        /// An object that is not an IEditableListPresenter&lt;T&gt; gives a null inner presenter,
        /// so TryOpen always returns false.
        /// </summary>
        public static ValueObjectListPresenter2FormRouterAdapter<T> Create<T>(Object obj)
        {
            return new ValueObjectListPresenter2FormRouterAdapter<T>(obj as IEditableListPresenter<T>);
        }
    }
}
