namespace Costs.Domain
{
    /// <summary>
    /// Выбор классификатора продукции по году публикации закупки.
    /// </summary>
    public static class ОКПДОКВЭДHelper
    {
        /// <summary>
        /// Год, начиная с которого используется справочник ОКПД2 (Приказ Росстандарта от 31.01.2014 N 14).
        /// </summary>
        private const int ГодПереходаНаОКПД2 = 2016;

        /// <summary>
        /// True for purchases published in 2016 or later, which use ОКПД2 instead of ОКПД.
        /// </summary>
        public static bool ИспользоватьОКПД2(int год) => год >= ГодПереходаНаОКПД2;

        /// <summary>
        /// Классификатор видов деятельности для даты публикации. Поставляется только ОКВЭД2, поэтому
        /// он возвращается для любой даты.
        /// </summary>
        public static Costs.Decree.Dictionary.Interfaces.IПростойСправочник ОКВЭДSelector(System.DateTime дата) =>
            Costs.Decree.Dictionary.КлассификаторStandard.ОКВЭД2;
    }
}
