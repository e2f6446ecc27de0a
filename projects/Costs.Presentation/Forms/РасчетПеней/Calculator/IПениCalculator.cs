/*
 * Calculate turns parameters into a result, and GetFixedDate gives a date fix for a start date.
 * The law-type enum is stored as a byte.
 */
using Costs.Domain.Закупки;
using System;
namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public enum ПениCalculationЗаконType : byte
    {
        Unknown = 0,
        Fz44 = 5,
        Fz223 = 10
    }

    public interface IПениCalculator
    {
        ПениCalculationResult Calculate(ПениCalculationParameters args);
        ПениCalculatorFromDateFix GetFixedDate(DateTime fromDate);
    }
}
