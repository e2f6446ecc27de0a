/*
 * Declares a supplier search control that is also an IComponent. Filter fields are data sources
 * for regions, dates, codes, names and drug attributes. Results arrive through
 * ОбновитьРезультатыPoиска, and the user's picks come back from GetВыбранныеПоставщики. Events
 * report the advanced search toggle, clicks on a registry number link (carrying its
 * SupplyRecordBase) and price selection changes (carrying an entity id).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Costs.ClientApi.ExternalServices.Interfaces;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    public interface IПоискПоставщиковControl : IComponent
    {
        event EventHandler РасширенныйПоискClicked;

        event ObjectHandler<SupplyRecordBase> РеестровыйНомерКонтрактаLinkClick;

        event EventHandler<EntityIdSelectedEventArgs> ЦеныSelectionChanged;

        Mirivex.UICommon.IDataSource<IList<Domain.ReadonlyСправочники.РегионКЛАДР>> Регионы { get; }

        Mirivex.UICommon.IDataSource<bool> ИскатьВСмежных { get; }

        /// <summary>
        /// FromDate and ToDate are both nullable, so either end of the date range may be left open.
        /// </summary>
        Mirivex.UICommon.IDataSource<DateTime?> FromDate { get; }
        Mirivex.UICommon.IDataSource<DateTime?> ToDate { get; }
        Mirivex.UICommon.IDataSource<string> ОКПД { get; }
        /// <summary>
        /// Код товара/работы/услуги по Каталогу товаров, работ, услуг для обеспечения государственных и муниципальных нужд
        /// </summary>
        Mirivex.UICommon.IDataSource<string> КТРУ { get; }
        Mirivex.UICommon.IDataSource<Domain.КлассификаторКода> КлассификаторКода { get; }
        Mirivex.UICommon.IDataSource<string> Наименование { get; }
        Mirivex.UICommon.IDataSource<string> МНН { get; }
        Mirivex.UICommon.IDataSource<string> ЛекарственнаяФорма { get; }
        Mirivex.UICommon.IDataSource<string> Дозировка { get; }

        bool РасширенныйПоискState { get; }
        /// <summary>
        /// Mode is the only settable property here, and it is typed by the nested ColntrolMode of
        /// ПоискПоставщиковControl.
        /// </summary>
        ПоискПоставщиковControl.ColntrolMode Mode { get; set; }

        List<SupplyRecordBase> GetВыбранныеПоставщики();

        string GetОКПДDescription();

        void ОбновитьРезультатыПоиска(IList<SupplyRecordBase> items);

        void SetИскатьВСмежныхEnabled(bool enabled);

        void SetРанееВыбранныеКонтракты(List<string> реестровыеНомера);
    }
}
