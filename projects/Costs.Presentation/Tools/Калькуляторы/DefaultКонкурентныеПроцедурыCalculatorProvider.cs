/*
 * Wraps one calculator for the procedures presenter. FillModel runs the calculation, FillView does
 * nothing, and ToString returns the calculator's Название.
 */
using Costs.Domain.Caculators.КонкурентныеПроцедуры;


namespace Costs.Tools.Калькуляторы
{
 public class DefaultКонкурентныеПроцедурыCalculatorProvider<TCalculator> : IКонкурентныеПроцедурыCalculatorProvider
  where TCalculator : IКонкурентныеПроцедурыCalculator
 {
  private readonly TCalculator calculator;

  public DefaultКонкурентныеПроцедурыCalculatorProvider(TCalculator calculator)
  {
   this.calculator = calculator;
  }

  public void FillView()
  {
  }

  public void FillModel()
  {
   Calculator.Calculate();
  }

  public IКонкурентныеПроцедурыCalculator Calculator => calculator;

  public override string ToString()
  {
   return Calculator.Название;
  }
 }
}
