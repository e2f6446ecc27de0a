/*
 * Adds a КБКStub4ПЗ code to the year-split amounts of Агрегат.
 */
namespace Costs.Domain.ПГ20
{
    public class АгрегатВРазрезеКбк : Агрегат
    {
        public КБКStub4ПЗ КБК { get; set; }
    }
}
