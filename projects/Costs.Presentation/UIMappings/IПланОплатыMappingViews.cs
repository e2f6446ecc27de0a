/*
 * Declares a family of payment-plan view interfaces that share Год, КБК and Статья through
 * IПланОплатыBaseMappingView. Each of the five derived interfaces adds the values of one kind of
 * plan. Code that needs only the common fields can take the base interface and work with any of
 * them.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПланОплатыBaseMappingView
    {
        IDataSource<int> Год { get; }
        IDataSource<КБК> КБК { get; }
        IDataSource<Статья> Статья { get; }
    }

    /// <summary>
    /// IПланОплатыПГMappingView and IПланОплатыОсобойППГMappingView declare the same three members,
    /// but as distinct interfaces a view implementing one cannot be used where the other is
    /// expected.
    /// </summary>
    public interface IПланОплатыПГMappingView : IПланОплатыBaseMappingView
    {
        IDataSource<decimal> ОбщаяСумма { get; }
        IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }
        IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }
    }

    public interface IПланОплатыОсобойППГMappingView : IПланОплатыBaseMappingView
    {
        IDataSource<decimal> ОбщаяСумма { get; }
        IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }
        IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }
    }

    public interface IПланОплатыЗакупкиMappingView : IПланОплатыBaseMappingView
    {
        /// <summary>
        /// Год from the base is a plain int, while ОплатаИзБюджетаНаГод is nullable and can stay
        /// unset on its own.
        /// </summary>
        IDataSource<int?> ОплатаИзБюджетаНаГод { get; }

        IDataSource<string> ЭтапCode { get; }

        IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }

        IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }

        IDataSource<ICollection<ЭлементЛимита>> СуммыПоПериодам { get; }
    }

    public interface IПланОплатыКонтрактаMappingView : IПланОплатыBaseMappingView
    {
        /// <summary>
        /// Месяц is nullable, so a row can be left without a month.
        /// </summary>
        IDataSource<int?> Месяц { get; }
        IDataSource<decimal> СуммаВРублях { get; }
        IDataSource<string> Примечание { get; }
        IDataSource<int?> ГодИзБюджета { get; }
        IDataSource<decimal?> СуммаВРубляхНацПроект { get; }

        /// <summary>
        /// The key type is the nested ПланОплатыКонтрактаЭтапKey of ПланОплатыКонтракта.
        /// </summary>
        IDataSource<ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey>
            ЭтапKey { get; }
        IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }

        IDataSource<Domain.ПланыОплат.КодПоступленияСредств?> КодПоступления { get; }

        IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }

        IDataSource<Domain.Контракты.НДС> НДС { get; }
    }

    public interface IПланОплатыПЗ223MappingView : IПланОплатыBaseMappingView
    {
        IDataSource<decimal> Сумма { get; }
    }
}
