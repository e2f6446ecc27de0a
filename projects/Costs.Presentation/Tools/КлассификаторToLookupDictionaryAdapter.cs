/*
 * Lets a КлассификаторPresenter act as a single-selection lookup dictionary. RunChoose subscribes
 * to the presenter's ЭлементChosen event, starts it in lookup mode with the optional preselected
 * element, and returns whatever the handler stored by the time RunAsLookup returns. The
 * subscription is removed when the presenter raises Closed, and that event is then re-raised from
 * this adapter. Refreshing, multiselect choice and selection-change events throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Tools
{
    /// <summary>
    /// Класс-прослойка для страстадетательного использования КлассификаторPresenter в качестве словаря в режиме выбора элемента
    /// </summary>
    /// <typeparam name="T">тип справочника или элемента справочника</typeparam>
    public class КлассификаторToLookupDictionaryAdapter<T> : IDictionaryPresenter<T>    
        where T : class, IЭлементСправочника
    {
        private readonly КлассификаторPresenter классификаторPresenter;
        private T chosenElement;

        /// <summary>
        /// Всегда указывает, что нужно загружать столько, сколько может показать пользователю
        /// Для данного класса значение не имеет ВООБЩЕ никакого значения
        /// </summary>
        public bool UseDeferredLoad { get; set; }

        public DictionaryMode Mode => DictionaryMode.SingleEntity;

        /// <summary>
        /// Initialised with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler Closed = (a, b) => { };

        public КлассификаторToLookupDictionaryAdapter(КлассификаторPresenter классификаторPresenter)
        {
            this.классификаторPresenter = классификаторPresenter;
            this.классификаторPresenter.Closed += КлассификаторPresenterOnClosed;
        }

        private void КлассификаторPresenterOnClosed(object sender, EventArgs eventArgs)
        {
            // Each RunChoose adds one subscription, and this removes it when the presenter closes.
            классификаторPresenter.ЭлементChosen -= OnКлассификаторPresenterOnЭлементChosen;
            Closed(this, eventArgs);
        }

        public IView View => классификаторPresenter.View;

        public PresenterId PresenterId => классификаторPresenter.PresenterId;

        public event System.ComponentModel.CancelEventHandler Opening
        {
            add { классификаторPresenter.Opening += value; }
            remove { классификаторPresenter.Opening -= value; }
        }

        /// <summary>
        /// Никогда не срабатывает
        /// </summary>
        public event EventHandler<SomeEntityDeletedEventArgs<T>> OnSomeEntityDeleted;

        public T RunChoose(T defaultChosenEntity)
        {
            // A null default gives an empty list, so the lookup opens with nothing preselected.
            var loopupDefaultChosenElements = new List<IЭлементСправочника>(); 
            if (defaultChosenEntity != null)
                loopupDefaultChosenElements.Add(defaultChosenEntity);

            // Reset so that an earlier choice is not returned when nothing is chosen this time.
            chosenElement = null;
            классификаторPresenter.ЭлементChosen += OnКлассификаторPresenterOnЭлементChosen;
            классификаторPresenter.RunAsLookup(loopupDefaultChosenElements, null);
            return chosenElement;
        }

        public void RefreshList()
        {
            throw new NotSupportedException();
        }

        public void RunMultiselectChoose(IList<T> defaultChoosedEntities)
        {
            throw new NotSupportedException();
        }

        public event ObjectHandler<T> EntitySelectionChanged
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        private void OnКлассификаторPresenterOnЭлементChosen(object sender, ObjectEventArgs<List<IЭлементСправочника>> args)
        {
            // Only the first chosen element counts. Its Код is looked up again through GetЭлемент
            // and cast with as, so a missing element or one not of type T yields null, as does a
            // null or empty list.
            chosenElement = args.Value != null && args.Value.Count != 0 ?
                классификаторPresenter.GetЭлемент(args.Value.First().Код) as T
                : null;
        }

        public void RunAsDictionary(bool modal = false)
        {
            // The modal argument is not passed on; the presenter is always started with null.
            классификаторPresenter.RunAsDictionary(null);
        }

        public void Dispose()
        {
        }
    }
}
