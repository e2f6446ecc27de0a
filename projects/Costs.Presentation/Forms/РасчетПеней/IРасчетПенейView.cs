/*
 * View contract for the РасчетПеней screen: it raises events on date changes, on clicks and when a
 * recalculation is needed, and the presenter pushes back the result, fixed date, formula and
 * button state. CalculationResult, FormEnabled and FixedDate are write-only, so they cannot be
 * read back from the view.
 */
using System;
using System.Runtime.CompilerServices;
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.РасчетПеней
{
    public interface IРасчетПенейView : IView
    {
        event EventHandler OnFromDateChanged;
        event EventHandler OnToDateChanged;
        event EventHandler СтавкаЦбLinkClicked;
        event EventHandler ПечатьClicked;
        event EventHandler РассчитатьNeeded;
        event EventHandler СохранитьВКонтрактClicked;
        ПениCalculationResult CalculationResult { set; }
        РасчетПениViewParameters Parameters { get; set; }
        bool FormEnabled { set; }
        ПениCalculatorFromDateFix FixedDate { set; }
        string CalculationFormula { get; set; }
        void SetСохранитьВКонтрактEnabled(bool enabled);
        void SetСохранитьПениLayoutControlItemVisible(bool visible);
        void SetСохранитьВКонтрактButtonText(string text);
    }
}
