/*
 * Lists the totals a calculator exposes for the 223-type SMP report, with the reporting year.
 */
namespace Costs.Tools.Core
{
    public interface IОтчетСмп223Calculator
    {
        decimal СГОЗ();
        decimal ОбъемВсехЗакупок();
        decimal ОбъемДоговоровСмспБезОграничений();
        decimal ОбъемДоговоровМикроБезОграничений();
        decimal ОбъемДоговоровСмспТолькоСмсп();
        decimal ОбъемДоговоровМикроТолькоСмсп();
        decimal ОбъемДоговоровСмспСТребованиемСубподряда();
        decimal ОбъемДоговоровМикроСТребованиемСубподряда();
        decimal ОбъемДоговоровСмспПункт27Свыше400();
        decimal ОбъемДоговоровМикроПункт27Свыше400();
        int Год { get; }
    }
}
