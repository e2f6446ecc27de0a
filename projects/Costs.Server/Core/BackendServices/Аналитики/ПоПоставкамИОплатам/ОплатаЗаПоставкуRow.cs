/*
 * One oplatapostavki link between an ОплатаId and a ПоставкаId.
 */
namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class ОплатаЗаПоставкуRow
    {
        public int ОплатаId { get; set; }
        public int ПоставкаId { get; set; }
    }
}
