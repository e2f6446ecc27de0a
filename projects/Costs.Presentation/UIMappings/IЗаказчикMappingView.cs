/*
 * Binds a Заказчик record: codes and names as plain strings, a contact, yearly purchase volumes,
 * budgets, bool flags, a time zone offset, a nested IУполномоченныйОрганMappingView, and a link to
 * another Заказчик.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
   public interface IЗаказчикMappingView
    {
        IDataSource<string> Наименование { get; }
        IDataSource<string> Руководитель { get; }
        IDataSource<string> Адрес { get; }       
        /// <summary>
        /// Codes such as ИНН, КПП, ОГРН and ОКТМО are strings, so this interface enforces no
        /// numeric range or format on them.
        /// </summary>
        IDataSource<string> ИНН { get; }
        IDataSource<string> КПП { get; }
        IDataSource<string> ИКО { get; }
        IDataSource<string> ИКУ { get; }        
        IDataSource<string> ОГРН { get; }
        IDataSource<string> ОКТМО { get; }
        IDataSource<string> ОКТМОППО { get; }
        IDataSource<string> ОКАТО { get; }        
        IDataSource<string> РеестровыйНомерВСПЗ { get; }       
        IDataSource<string> ОргПравоваяФормаКод { get; }
        IDataSource<string> ПубличноПравовоеОбразование { get; }       
        IDataSource<string> ОКПО { get; }
        IDataSource<string> ОКФС { get; }
        IDataSource<string> ТипОрганизации { get; }              
        IDataSource<КонтактнаяИнформация> КонтактноеЛицо { get; }
        IDataSource<IList<ОбъемЗакупокНаГод>> ОбъемыЗакупокПоГодам { get; }
        IDataSource<bool> УчитыватьОграничениеНаЗакупкиМалогоОбъема { get; }
        IDataSource<bool> ЕстьСчета80и90 { get; }
        IDataSource<DateTime?> ДатаПостановкиНаУчет { get; }       
        IDataSource<УровеньОрганизации?> УровеньОрганизации { get; }       
        IDataSource<IList<БюджетЗаказчика>> БюджетыЗаказчика { get; }
        /// <summary>
        /// This is not a data source but a whole nested mapping view, so the implementer must
        /// supply an object that itself implements IУполномоченныйОрганMappingView.
        /// </summary>
        IУполномоченныйОрганMappingView УполномоченныйОрганMappingView { get; }
        /// <summary>
        /// Refers to another Заказчик of the same type.
        /// </summary>
        IDataSource<Заказчик> СпециализированнаяОрганизация { get; }
        IDataSource<int?> ЧасоваяЗонаMsk { get; }        
    }
}
