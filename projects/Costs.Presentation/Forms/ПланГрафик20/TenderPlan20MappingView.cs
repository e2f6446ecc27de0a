/*
 * Three UI mappers pair properties of plan-schedule domain objects with data sources exposed by
 * view interfaces: one for the plan as a whole, one for a special purchase and one for an ordinary
 * position. Each constructor declares every binding with Bind, ConstBind or ComponentBind. For the
 * nested change information, the reason and change type come from the view, while the version, the
 * comment and the include flag are bound to DummyDataSource objects instead.
 */
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Presentation.Properties;

namespace Costs.Presentation.Forms.ПланГрафик20
{
	#region Реализация ITenderPlan20MappingView

		public class TenderPlan20UIMapper : UIMapper<ПланГрафикЗакупок>
		{
			/// <summary>
			/// Maps a ПланГрафикЗакупок onto the view. Some view members are named differently from
			/// the properties they feed, for example РеестровыйНомер is bound to РеестровыйНомерПГ.
			/// </summary>
			public TenderPlan20UIMapper(ITenderPlan20MappingView view)
				: base(null)
			{
                Bind(x => x.ExtId, view.ExtId);
                Bind(x => x.Год, view.Год);
                Bind(x => x.ВерсияЕИС, view.ВерсияЕИС);
                Bind(x => x.ДатаУтвержденияВерсии, view.ДатаУтвержденияВерсии);
                Bind(x => x.ДатаУтвержденияБазовойВерсии, view.ДатаУтвержденияБазовойВерсии);
                Bind(x => x.Заказчик, view.Заказчик);
				Bind(x => x.НормативноПравовойАкт, view.НормативноПравовойАктПланаГрафика);
				Bind(x => x.РеестровыйНомер, view.РеестровыйНомерПГ);
				Bind(x => x.Утвердил, view.Утвердил);
				// The position collection is bound as a whole to the view's Позиции source.
				// Individual positions are mapped by their own mapper type.
				Bind(x => x.Позиции, view.Позиции);
				Bind(x => x.ОсобыеЗакупки, view.ОсобыеЗакупки);
                Bind(x => x.ОтправлятьВнешниеНомераПозиций, view.ОтправлятьВнешниеНомераПозиций);
            }
		}
	
        #endregion
        #region Реализация IОсобаяЗакупкаПланаГрафикаЗакупокMappingView

    /// <summary>
    /// Maps a special purchase, an item that is not an ordinary position. The type of every item
    /// this instance maps is fixed by the constructor argument.
    /// </summary>
    public class ОсобаяЗакупкаПланаГрафикаЗакупокUIMapper : UIMapper<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
        public ОсобаяЗакупкаПланаГрафикаЗакупокUIMapper(IОсобаяЗакупкаПланаГрафикаЗакупокMappingView view, ТипОсобойЗакупки типИтоговойПозицииПланаЗакупок)
            :base(null) 
        {
            Bind(x => x.ГодРазмещенияИзвещения, view.ГодРазмещенияИзвещения);
            Bind(x => x.Номер, view.Номер);
            Bind(x => x.РеестровыйНомер, view.НомерППГ);
            Bind(x => x.Икз, view.Икз);
            Bind(x => x.ПланыОплаты, view.ПланОплаты);
            // The Тип property takes the constant passed to the constructor, not a view value.
            // Separate mapper instances are therefore needed for different special purchase types.
            ConstBind(x => x.Тип,типИтоговойПозицииПланаЗакупок);
            // ИнформацияОбИзменении is mapped as a nested component through the z mapper. Only the
            // reason and the change type come from the view.
            this.ComponentBind(x => x.ИнформацияОбИзменении, z =>
            {
                // ВерсияПланГрафика and КомментарийКИзменению get DummyDataSource objects built
                // with null. ВключитьВИзменения gets one built with the parameterless constructor.
                z.Bind(x => x.ВерсияПланГрафика, new DummyDataSource<int?>(null));
                z.Bind(x => x.КомментарийКИзменению, new DummyDataSource<string>(null));
                z.Bind(x => x.ПричинаВнесенияИзменений, view.ПричинаВнесенияИзменений);
                z.Bind(x => x.ТипИзменения, view.ТипИзменения);
                z.Bind(x => x.ВключитьВИзменения, new DummyDataSource<bool>());
            });

            // Свойства для особой закупки
            Bind(x => x.ЦентрализованнаяЗакупка, view.ЦентрализованнаяЗакупка);
            Bind(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки, view.УполномоченнаяОрганизацияЦентрализованнойЗакупки);
        }
    }
	
        #endregion
        #region Реализация IПозицияПланаГрафикаЗакупокMappingView

    /// <summary>
    /// Maps an ordinary plan-schedule position. It covers the common fields, the centralized and
    /// joint purchase settings, the public discussion flags and the construction and energy-service
    /// markers.
    /// </summary>
    public class ПозицияПланаГрафикаЗакупокUIMapper : UIMapper<ПозицияПланаГрафикаЗакупок>
    {
        public ПозицияПланаГрафикаЗакупокUIMapper(IПозицияПланаГрафикаЗакупокMappingView view)
            :base(null) 
        {
            // Позиция
            Bind(x => x.ГодРазмещенияИзвещения, view.ГодРазмещенияИзвещения);
            Bind(x => x.Номер, view.Номер);
            Bind(x => x.РеестровыйНомер, view.РеестровыйНомерППГ);
            Bind(x => x.Икз, view.Икз);
            Bind(x => x.ПланыОплаты, view.ПланОплаты);
            Bind(x => x.ОКПД2, view.ОКПД2);
            // The purchase object name comes from the view member Название.
            Bind(x => x.НаименованиеОбъектаЗакупки, view.Название);
            Bind(x => x.ЦентрализованнаяЗакупка, view.ЦентрализованнаяЗакупка);
            Bind(x => x.ОрганизаторТоргов, view.ОрганизаторТоргов);
            Bind(x => x.СовместныеТорги, view.СовместныеТорги);
            Bind(x => x.ОбщественноеОбсуждениеОбязательно, view.ОбщественноеОбсуждениеОбязательно);
            Bind(x => x.ОбщественноеОбсуждениеВЕИС, view.ОбщественноеОбсуждениеВЕИС);
            Bind(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки, view.УполномоченнаяОрганизацияЦентрализованнойЗакупки);
            // This is the same nested change-information binding as in the special purchase
            // mapper, so edits there must be repeated here.
            this.ComponentBind(x => x.ИнформацияОбИзменении, z =>
            {
                z.Bind(x => x.ВерсияПланГрафика, new DummyDataSource<int?>(null));
                z.Bind(x => x.КомментарийКИзменению, new DummyDataSource<string>(null));
                z.Bind(x => x.ПричинаВнесенияИзменений, view.ПричинаВнесенияИзменений);
                z.Bind(x => x.ТипИзменения, view.ТипИзменения);
                z.Bind(x => x.ВключитьВИзменения, new DummyDataSource<bool>());
            });
            Bind(x => x.СтроительныеРаботы, view.СтроительныеРаботы);

            Bind(x => x.ЭнергосервисныйКонтракт, view.ЭнергосервисныйКонтракт);
        }
    }
	
        #endregion
}
