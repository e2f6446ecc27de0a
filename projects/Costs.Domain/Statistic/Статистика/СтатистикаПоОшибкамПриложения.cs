/*
 * Error texts for application statistics, covering license loading, blacklisted licenses, server
 * errors, unhandled exceptions and program updates.
 */
namespace Costs.Statistic.Статистика
{
    public class СтатистикаПоОшибкамПриложения
    {
        public const string ЗагрузкаЛицензии = "Load License";

        public const string ЛицензияИзЧерногоСписка = "Blacklisted License";

        public const string  РаботаСервера = "Server Error";

        public const string НеобработанноеИсключение = "Unhandled Exception";

        public const string ОбновлениеПрограммы = "Program Update";
    }
}
