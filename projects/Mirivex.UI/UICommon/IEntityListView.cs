/*
 * View contract for a list of reference-type entities, filled through AddEntity and reporting user
 * actions through three events.
 */
using System;

namespace Mirivex.UICommon
{
    public interface IEntityListView<T> where T:class 
    {
        #region Methods

        void ОчиститьСписок();
        void ДоступностьКонтекстныхКнопок(bool доступность);
        void AddEntity(T entity);

        #endregion Methods

        #region Events

        event EntityIntIdActionHandler ВыбранЭлемент;

        event EventHandler AddClicked;
        event EventHandler НажатаКнопкаУдалить;

        #endregion Events
    }
}
