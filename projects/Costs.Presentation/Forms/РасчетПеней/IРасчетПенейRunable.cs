/*
 * Runnable entry that starts the calculation with view parameters and an optional закупкаId.
 */
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.РасчетПеней
{
    public interface IРасчетПенейRunable : IRunable
    {
        void Run(РасчетПениViewParameters данные, int? закупкаId = null);
    }
}
