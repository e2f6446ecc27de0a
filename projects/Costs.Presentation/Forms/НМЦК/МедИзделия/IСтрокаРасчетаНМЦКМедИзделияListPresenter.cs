/*
 * Defines the edit callback and the presenter contract for the grid of med-device calculation
 * rows. The presenter edits the row list and is also the data source for that list.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    /// <summary>
    /// Receives both the row before the edit and the row after it, so a handler can compare or
    /// replace one with the other.
    /// </summary>
    public delegate void НМЦКСтрокаРасчетаМедИзделияEditHandler(СтрокаРасчетаНМЦКМедИзделия стараяСтрока,
                                                         СтрокаРасчетаНМЦКМедИзделия новаяСтрока);

    /// <summary>
    /// Its data source type matches IРасчетНМЦКМедИзделияMappingView.СтрокиРасчета, so the
    /// presenter can stand wherever that property's value is needed.
    /// </summary>
    public interface IСтрокаРасчетаНМЦКМедИзделияListPresenter : IEditableObjectListPresenter<СтрокаРасчетаНМЦКМедИзделия>,
                                                 IDataSource<ICollection<СтрокаРасчетаНМЦКМедИзделия>>
    {
        void SetDeleteColumnEnabled(bool enabled);
        /// <summary>
        /// Binds by an index, while UnbindCollectionElement takes a value named order; callers must
        /// pass whichever each method expects.
        /// </summary>
        void AddBindCollectionElement(int index);
        void UnbindCollectionElement(int order);
        event EventHandler ДобавитьСтолбецЦеныClicked;
        event EventHandler УдалитьСтолбецЦеныClicked;
        event EventHandler ОкпдFromLookupChanged;
    }
}
