/*
 * Holds a prescription either as registry data or as a description of one missing from the
 * registry; the two references are independent.
 */
namespace Costs.Domain.Изменения
{
    public class ПредписаниеОрганаКонтроля
    {
        public ДанныеОПредписании ДанныеОПредписании { get; set; }

        public ПредписаниеОтсутствуетВРеестре ПредписаниеОтсутствуетВРеестре { get; set; }
    }
}
