/*
 * Read-only view of what decree checks evaluate about a plan position or a purchase: dates,
 * classifier and regulation codes, method, price, advances, securities, preferences and funding
 * sources. Nested interfaces supply the purchase, the plan position, the method and the
 * specifications. ПроверяемаяСущность names which of the two is being checked.
 */
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IИнформацияОЗакупке
    {
        /// <summary>
        /// Both dates are nullable, so a check must handle a purchase with no publication or no
        /// contract yet.
        /// </summary>
        DateTime? ДатаПубликации { get; }
        DateTime? ДатаЗаключенияКонтракта { get; }
        bool ДатаПубликацииОкругленаДоМесяца { get; }
        DateTime? GetДатаПубликацииStart();
        DateTime? GetДатаПубликацииEnd();
        List<string> ОКВЭДList { get; }
        string ЗапретПо14ст { get; }
        List<string> КодыНПА { get; }
        List<НпаInfo> НПАs { get; }
        bool IsАукцион { get; }
        bool IsКонкурс { get; }
        decimal НМЦК { get; }
        /// <summary>
        /// The advance is given twice, from the notice and from the contract; each has a flag plus
        /// a nullable amount and percent, so either figure may be missing.
        /// </summary>
        bool АвансУказан { get; }
        decimal? РазмерАванса { get; }
        decimal? РазмерАвансаВПроцентах { get; }
        bool АвансВКонтрактеУказан { get; }
        decimal? РазмерАвансаВКонтракте { get; }
        decimal? РазмерАвансаВКонтрактеВПроцентах { get; }
        bool Нацпроект { get; }
        IЗакупкаДляПостановлений Закупка { get; }
        IПозицияПгДляПостановлений Позиция { get; }
        IСпособЗакупкиДляПостановлений СпособЗакупки { get; }
        IEnumerable<IСпецификацияДляПостановлений> GetСпецификации();
        IПреференцииИТребованияДляПостановлений ПреференцииИТребования { get; }
        /// <summary>
        /// Both securities share one interface; a check gets an amount by passing a base price,
        /// such as НМЦК, to CalculateРазмерОбеспечения.
        /// </summary>
        IОбеспечениеЗакупкиДляПостановлений ОбеспечениеЗаявок { get; }
        IОбеспечениеЗакупкиДляПостановлений ОбеспечениеИсполнения { get; }

        IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзИзвещения { get; }
        IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзКонтракта { get; }

        ПроверяемаяСущность ПроверяемаяСущность { get; }
    }

    public interface IИсточникФинансированияДляПостановлений
    {
        /// <summary>
        /// Unlike the other members of these decree interfaces, the budget type has a setter and
        /// may be null.
        /// </summary>
        ВидБюджета? ВидБюджета { get; set; }
    }

    public enum ПроверяемаяСущность
    {
        ПозицияПг,
        Закупка,
    }
}
