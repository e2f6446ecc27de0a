using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
    /// <summary>
    /// Presenter для классификатора, который в качестве узаданных значений принимает внешний список
    /// и, при необходимости, осуществляет переход на классификатор.
    /// </summary>
    public interface IКлассификаторСЛукапомPresenter
    {
        /// <summary>
        /// Событие происходит при выборе элемента справочника.
        /// </summary>
        event ObjectHandler<List<IЭлементСправочника>> ЭлементChosen;

        /// <summary>
        /// Закрывает вью само, не дожидаясь возможно отложенного закрытия из колбэка.
        /// </summary>
        void CloseView();

        /// <summary>
        /// Запускает выполнение вью в режиме Lookup.
        /// В качестве возможных значений для выбора используется передаваемый в качестве параметра список.
        /// Кнопка Выбор на lookup не отображается, но по кнопке "..." на элементе управления конечно произойдет
        /// переход на классификатор.
        /// </summary>
        void RunAsLookup(List<IЭлементСправочника> elems, string searchText = null);
    }
}
