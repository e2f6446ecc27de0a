/*
 * Wraps an IКонкурентныеПроцедурыCalculator, with FillView and FillModel to sync it with a view.
 */
namespace Costs.Tools.Калькуляторы
{
    public interface IКонкурентныеПроцедурыCalculatorProvider
    {
        void FillView();

        void FillModel();

        Domain.Caculators.КонкурентныеПроцедуры.IКонкурентныеПроцедурыCalculator Calculator { get; }
    }
}
