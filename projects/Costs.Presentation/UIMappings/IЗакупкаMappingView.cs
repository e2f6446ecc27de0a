/*
 * Binds a Закупка with its customer, responsible person, method, files, notifications, integration
 * info and lot data. The Контракт, ПланированиеЗакупки, ПроведениеЗакупки and ЗапросЦен sources
 * use IActivableDataSource instead of IDataSource. Two methods let the view add its own bindings
 * to the UIMapper instances for Закупка and Контракт.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЗакупкаMappingView
    {
        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<ОтветственноеЛицо> ОтветственноеЛицо { get; }
        IActivableDataSource<Контракт> Контракт { get; }
        IDataSource<СпособЗакупки> СпособЗакупки { get; }
        IActivableDataSource<ПланированиеЗакупки> ПланированиеЗакупки { get; }
        IActivableDataSource<ПроведениеЗакупки> ПроведениеЗакупки { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВЗакупке>> ПрикрепленныеФайлы { get; }
        IDataSource<ICollection<ПользовательскоеУведомление>> ПользовательскиеУведомления { get; }        
        IDataSource<ИнформацияОбИнтеграцииСООС> ИнформацияОбИнтеграцииСОСС { get; }
        IDataSource<bool> ЗакупкаОтменена { get; }
        IDataSource<ОснованиеЗаключенияКонтрактаЕП> ОснованиеЗаключенияКонтрактаЕПValueSource { get; }
        /// <summary>
        /// The caller passes in the mapper, and the view adds bindings to it instead of returning
        /// any.
        /// </summary>
        void AddMoreЗакупкаBindings(UIMapper<Закупка> mapper);
        void AddMoreЗакупкаКонтрактBindings(UIMapper<Контракт> m);
        IDataSource<bool> МноголотоваяЗакупка { get; }
        IDataSource<int?> НомерЛота { get; }
        /// <summary>
        /// The event carries only EventArgs, so handlers read IdДляВерсииНеПрошедшейКонтроль below
        /// to get the nullable id.
        /// </summary>
        event EventHandler ВерсияНеПрошедшаяКонтрольChanged;
        long? IdДляВерсииНеПрошедшейКонтроль { get; }
        IActivableDataSource<ЗапросЦен> ЗапросЦен { get; }
    }
}
